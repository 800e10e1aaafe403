// Stand-in for Microsoft.Reporting.WebForms.ReportViewer (ReportViewer library, not served by any
// registry): a web control that renders the report it is given (path and parameters) as a plain
// HTML table. It keeps them in view state, so the report still shows after a postback.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : WebControl
    {
        private readonly ServerReport serverReport = new ServerReport();

        public ReportViewer()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public ProcessingMode ProcessingMode { get; set; }

        public ServerReport ServerReport
        {
            get { return serverReport; }
        }

        /// <summary>
        /// Only stored: nothing in this stub reads it, unlike the ReportViewer control, where it
        /// decides whether prompts for data source credentials are shown.
        /// </summary>
        public bool ShowCredentialPrompts { get; set; }

        /// <summary>
        /// Only stored as well; in the ReportViewer control it collapses the parameter prompt area,
        /// but this stub draws no prompt area at all.
        /// </summary>
        public bool PromptAreaCollapsed { get; set; }

        protected override object SaveViewState()
        {
            ArrayList names = new ArrayList();
            ArrayList values = new ArrayList();
            foreach (ReportParameter parameter in serverReport.Parameters)
            {
                string[] parameterValues = new string[parameter.Values.Count];
                parameter.Values.CopyTo(parameterValues, 0);
                names.Add(parameter.Name);
                values.Add(parameterValues);
            }
            return new object[] { base.SaveViewState(), serverReport.ReportPath,
                serverReport.ReportServerUrl == null ? null : serverReport.ReportServerUrl.ToString(),
                (int)ProcessingMode, names, values };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = (object[])savedState;
            base.LoadViewState(state[0]);
            serverReport.ReportPath = (string)state[1];
            serverReport.ReportServerUrl = state[2] == null ? null : new Uri((string)state[2]);
            ProcessingMode = (ProcessingMode)(int)state[3];
            ArrayList names = (ArrayList)state[4];
            ArrayList values = (ArrayList)state[5];
            for (int i = 0; i < names.Count; i++)
            {
                string[] parameterValues = (string[])values[i];
                ReportParameter parameter = new ReportParameter((string)names[i], parameterValues.Length > 0 ? parameterValues[0] : null);
                for (int j = 1; j < parameterValues.Length; j++)
                    parameter.Values.Add(parameterValues[j]);
                serverReport.SetParameters(new ReportParameter[] { parameter });
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(serverReport.ReportPath))
                return;
            writer.Write("<table class=\"ReportViewer\" border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
            writer.Write("<caption>" + HttpUtility.HtmlEncode(serverReport.ReportPath) + "</caption>");
            foreach (ReportParameter parameter in serverReport.Parameters)
            {
                string[] parameterValues = new string[parameter.Values.Count];
                parameter.Values.CopyTo(parameterValues, 0);
                writer.Write("<tr><th>" + HttpUtility.HtmlEncode(parameter.Name) + "</th><td>"
                    + HttpUtility.HtmlEncode(string.Join(", ", parameterValues)) + "</td></tr>");
            }
            writer.Write("</table>");
        }
    }
}
