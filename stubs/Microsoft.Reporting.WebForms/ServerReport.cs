// Stand-in for Microsoft.Reporting.WebForms.ServerReport (ReportViewer library, not served by any
// registry): holds the server address, report path, credentials and parameters that the code sets,
// for the stand-in ReportViewer to show. It calls no report server.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WebForms
{
    public sealed class ServerReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public IReportServerCredentials ReportServerCredentials { get; set; }

        public Uri ReportServerUrl { get; set; }

        public string ReportPath { get; set; }

        /// <summary>A parameter set again replaces the one of the same name.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        internal List<ReportParameter> Parameters
        {
            get { return parameters; }
        }
    }
}
