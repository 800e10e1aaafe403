// Stand-in for the ReportService2005 web-service proxy (namespace BelteRio.WellaRix.ReportServer2005,
// a web reference to Reporting Services): no report server runs here. GetReportParameters answers
// with the parameters it is handed.
using System.Net;

namespace BelteRio.WellaRix.ReportServer2005
{
    public class ReportingService2005
    {
        public ICredentials Credentials { get; set; }

        public string Url { get; set; }

        public ReportParameter[] GetReportParameters(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials)
        {
            if (Values == null)
                return new ReportParameter[0];
            ReportParameter[] parameters = new ReportParameter[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                parameters[i] = new ReportParameter { Name = Values[i].Name };
            return parameters;
        }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
    }

    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class DataSourceCredentials
    {
    }
}
