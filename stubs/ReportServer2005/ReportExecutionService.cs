// Stand-in for the ReportExecution2005 web-service proxy (namespace
// BelteRio.WellaRix.ReportExecution2005, a web reference to Reporting Services): no report server runs
// here, so Render draws the loaded report's path and parameters as a plain document of the format asked.
using System;
using System.Collections.Generic;
using System.Net;

namespace BelteRio.WellaRix.ReportExecution2005
{
    public class ReportExecutionService
    {
        private ExecutionInfo execution;

        public ICredentials Credentials { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// HistoryID is ignored: the stub keeps only the report path, and it starts with no
        /// parameters.
        /// </summary>
        public ExecutionInfo LoadReport(string Report, string HistoryID)
        {
            execution = new ExecutionInfo { ReportPath = Report, Parameters = new ParameterValue[0] };
            return execution;
        }

        public ExecutionInfo SetExecutionParameters(ParameterValue[] Parameters, string ParameterLanguage)
        {
            if (execution == null)
                throw new InvalidOperationException("No report is loaded: call LoadReport first.");
            execution.Parameters = Parameters;
            return execution;
        }

        /// <summary>
        /// DeviceInfo is ignored and no report server is called; the warnings and stream IDs come
        /// back empty every time.
        /// </summary>
        public byte[] Render(string Format, string DeviceInfo, out string Extension, out string MimeType, out string Encoding, out Warning[] Warnings, out string[] StreamIds)
        {
            if (execution == null)
                throw new InvalidOperationException("No report is loaded: call LoadReport first.");
            List<string[]> rows = new List<string[]>();
            foreach (ParameterValue parameter in execution.Parameters)
                rows.Add(new string[] { parameter.Name, parameter.Value });
            Warnings = new Warning[0];
            StreamIds = new string[0];
            Encoding = null;
            return PlainDocument.Render(Format, execution.ReportPath, rows, out Extension, out MimeType);
        }
    }

    public class ExecutionInfo
    {
        public string ReportPath { get; set; }
        public ParameterValue[] Parameters { get; set; }
    }

    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class Warning
    {
    }
}
