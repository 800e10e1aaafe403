/*
 * Exports a report from a report server as a byte array. The constructor reads the server URL and
 * account settings from appSettings and creates two web-service clients with the same credentials:
 * one for report metadata and one for execution. Export loads the report at Parameters.ReportPath
 * and copies each parameter's first value into the execution session. It then renders in the
 * format named by the ExportFormat's Description and returns the bytes. Parameters can come from
 * the ReportParameters object or from RptParams. When RptParams is set, it replaces the object's
 * RptParameters at export time.
 */
#region Namespaces

using System;
using System.Configuration;
using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.OD.Business;
using BelteRio.OD.Data;


using System.Security.Principal;

using Microsoft.Reporting.WebForms;
using System.ComponentModel;
using System.Security.Permissions;

using System.Security.Cryptography;


using BelteRio.WellaRix.ReportExecution2005;
using BelteRio.WellaRix.ReportServer2005;
using System.Security.Authentication;
using System.Web;

#endregion

namespace BelteRio.WellaRix.DesktopModules.Reports
{
    public class ReportExport
    {
        #region sabitler

        /// <summary>
        /// Export passes each member's Description string to Render as the format name, so it must
        /// match a rendering format the server supports.
        /// </summary>
        public enum ExportType
        {
            [Description("EXCEL")]
            EXCEL = 1,
            [Description("PDF")]
            PDF = 2,
            [Description("IMAGE")]
            IMAGE = 3,
            [Description("MHTML")]
            MHTML = 4,
            [Description("CSV")]
            CSV = 5,
            [Description("XML")]
            XML = 6
        }

        #endregion
        #region degiskenler

        private const string RPT_ERROR = "RPT_ERROR";

        private int _reportParameterSize;
        private Microsoft.Reporting.WebForms.ReportParameter[] _rptParams;

        private ReportParameters _parameters;

        private string _reportServerUrl;
        private string _reportServerUsername;
        private string _reportServerPassword;
        private string _reportServerDomain;

        private ReportingService2005 _rs;
        private ReportExecutionService _rsExec;

        private ExportType _exportFormat = ExportType.PDF;
        #endregion

        #region sinif ozellikleri

        public int ReportParameterSize
        {
            get { return this._reportParameterSize; }
            // Setting the size allocates a new array of that length and throws away any earlier
            // RptParams. Every slot starts as null and must be filled before Export, which reads
            // the Name and Values of each element.
            set { this._reportParameterSize = value; this._rptParams = new Microsoft.Reporting.WebForms.ReportParameter[this._reportParameterSize]; }
        }
        /// <summary>
        /// This only builds a parameter; it does not store it in RptParams.
        /// </summary>
        public Microsoft.Reporting.WebForms.ReportParameter ReportParameter(string name, string value)
        { return new Microsoft.Reporting.WebForms.ReportParameter(name, value); }
        public Microsoft.Reporting.WebForms.ReportParameter[] RptParams
        {
            get { return this._rptParams; }
            set { this._rptParams = value; }
        }

        public ReportParameters Parameters
        {
            get
            {
                // The object is created lazily, so this getter never returns null, even when no
                // parameters were supplied.
                if (this._parameters == null) this._parameters = new ReportParameters();
                return this._parameters;
            }
            set { this._parameters = value; }
        }
        public ExportType ExportFormat
        {
            get { return _exportFormat; }
            set { _exportFormat = value; }
        }
        public string reportServerUrl { get { return _reportServerUrl; } }
        public string reportServerUsername { get { return _reportServerUsername; } }
        public string reportServerPassword { get { return _reportServerPassword; } }
        public string reportServerDomain { get { return _reportServerDomain; } }

        public ReportingService2005 rs { get { return this._rs; } }
        public ReportExecutionService rsExec { get { return this._rsExec; } }

        #endregion

        public ReportExport()
        {
            _reportServerUrl = ConfigurationManager.AppSettings["ReportServerUrl"];
            _reportServerUsername = ConfigurationManager.AppSettings["ReportServerUserName"];
            _reportServerPassword = ConfigurationManager.AppSettings["ReportServerPassword"];
            _reportServerDomain = ConfigurationManager.AppSettings["ReportServerDomain"];

            this._rs = new ReportingService2005();
            this._rsExec = new ReportExecutionService();
            // Each client gets its own ReportCredentials built from the same three settings.
            this._rs.Credentials = new ReportCredentials(this.reportServerUsername, this.reportServerPassword, this.reportServerDomain).NetworkCredentials;
            this._rsExec.Credentials = new ReportCredentials(this.reportServerUsername, this.reportServerPassword, this.reportServerDomain).NetworkCredentials;

            // The two service endpoint paths are appended to the configured base URL, so the
            // setting must hold only the server's base address.
            this._rs.Url = reportServerUrl + "/ReportService2005.asmx";
            this._rsExec.Url = reportServerUrl + "/ReportExecution2005.asmx";
        }

        public ReportExport(ReportParameters parameters, ExportType exportFormat)
            : this()
        {
            this._parameters = parameters;
            this._exportFormat = exportFormat;
        }

        public byte[] Export()
        {
            string historyID = null;
            string deviceInfo = null;
            // For example, ExportType.PDF gives "PDF" here, which is the format name passed to
            // Render below.
            string format = BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(ExportType), this._exportFormat);
            byte[] reportBytes;

            string encoding = string.Empty;
            string mimeType = string.Empty;
            string extension = string.Empty;
            BelteRio.WellaRix.ReportExecution2005.Warning[] warnings = null;
            string[] streamIDs = null;

            try
            {

                // This reads the field directly rather than the Parameters getter. A
                // ReportParameters object must already have been supplied through Parameters or
                // the two-argument constructor.
                string _reportPath = _parameters.ReportPath;

                string credentialsValue = null;
                bool forRenderingValue = true;
                BelteRio.WellaRix.ReportServer2005.ParameterValue[] parameterValue = null;
                BelteRio.WellaRix.ReportServer2005.DataSourceCredentials[] dataSourceCredentials = null;

                // The parameters are copied from _rptParams when it is set. Export therefore fails if
                // neither RptParams nor the supplied parameters hold an array, because the Length check below
                // reads a null array.
                if (this._rptParams != null) this._parameters.RptParameters = this._rptParams;

                rs.GetReportParameters(_reportPath,
                    credentialsValue,
                    forRenderingValue,
                    parameterValue,
                    dataSourceCredentials);


                // LoadReport opens the execution session that SetExecutionParameters and Render
                // act on, so it has to come first.
                rsExec.LoadReport(_reportPath, historyID);

                if (this._parameters.RptParameters.Length > 0)
                {
                    BelteRio.WellaRix.ReportExecution2005.ParameterValue[] reportExecutionService = new BelteRio.WellaRix.ReportExecution2005.ParameterValue[this._parameters.RptParameters.Length];

                    for (int i = 0; i < this._parameters.RptParameters.Length; i++)
                    {
                        reportExecutionService[i] = new BelteRio.WellaRix.ReportExecution2005.ParameterValue();
                        reportExecutionService[i].Name = this._parameters.RptParameters[i].Name;
                        // Only the first value of each parameter is sent. For example, Values
                        // {"a","b"} passes "a", and an empty Values array throws here.
                        reportExecutionService[i].Value = this._parameters.RptParameters[i].Values[0];
                    }

                    // The "en-us" argument is the language used to interpret the parameter values
                    // being set.
                    rsExec.SetExecutionParameters(reportExecutionService, "en-us");
                }

                // The extension, encoding, MIME type, warnings and stream IDs are not returned.
                // Callers must work out the content type from ExportFormat.
                reportBytes = rsExec.Render(format,
                    deviceInfo,
                    out extension,
                    out encoding,
                    out mimeType,
                    out warnings,
                    out streamIDs);

                return reportBytes;
            }
            catch (Exception p) { throw p; }
        }
    }
}
