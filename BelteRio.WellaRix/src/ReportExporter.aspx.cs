/*
 * Renders a Reporting Services report through the ReportService2005 and ReportExecution2005 web
 * services. It delivers the result as a PDF file, an e-mail attachment or a direct download.
 * execute reads the ReportParameters kept in session under "ReportParam", reuses an earlier PDF
 * whose path is in session when that file still exists, and otherwise renders anew. PDFs are
 * rewritten with iTextSharp into the WordDocs folder and their path is stored in session; other
 * formats are written straight to the response. Errors are stored in session under RPT_ERROR and
 * also returned.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using BelteRio.WellaRix.ReportServer2005;
using Microsoft.Reporting.WebForms;
using BelteRio.WellaRix.ReportExecution2005;
using System.Runtime.InteropServices;
using System.IO;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.Charting;
using Telerik.WebControls;

public partial class DesktopModules_Reports_ReportExporter : System.Web.UI.Page 
{
    #region Consts

    /// <summary>
    /// Holds the path of a PDF rendered earlier; execute consumes it to skip rendering when that
    /// file still exists.
    /// </summary>
    public static string PDFFILENAME_SESSION_KEY = "RPT_PDFFILENAME";
    /// <summary>
    /// execute clears this key at the start of each call and then sets it to the path of the PDF it
    /// produced or reused.
    /// </summary>
    public static string EXPORT_PDFFILENAME_SESSION_KEY = "EXPORT_RPT_PDFFILENAME";

    private const string RPT_ERROR = "RPT_ERROR";//Report Execution esnasında ortaya çıkabilecek hataları tutar.


    #endregion


    /// <summary>
    /// Rendering runs on load with isOnlyPDF false, and the returned string is discarded here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        execute(false,this.Page);
    }

    /// <summary>
    /// The return value depends on the path taken. A PDF with no mail and isOnlyPDF false returns
    /// its file name (the part after WordDocs\). A failure returns an "ERR: " message. Every other
    /// case returns an empty string.
    /// </summary>
    public string execute(bool isOnlyPDF,Page _page)
    {
        string _url = ConfigurationManager.AppSettings["ReportServerUrl"];
        string _username = ConfigurationManager.AppSettings["ReportServerUserName"];
        string _password = ConfigurationManager.AppSettings["ReportServerPassword"];
        string _domain = ConfigurationManager.AppSettings["ReportServerDomain"];
        string historyID = null;
        string devInfo = null;
        string _type = "PDF";


        Byte[] _results = null;
        string _format = string.Empty;
        string _encoding = string.Empty;
        string _mimeType = string.Empty;
        string _filePath = string.Empty;
        bool isFirstReportExecution = true;
        string _email = "";
        BelteRio.WellaRix.ReportExecution2005.Warning[] warnings = null;
        string[] streamIDs = null;
        ReportingService2005 rs = null;
        ReportExecutionService rsExec = null;

        // A missing type defaults to PDF; any other value is passed to Render as the format name.
        _type = _page.Request.QueryString["type"] == null ? "PDF" : Request.QueryString["type"].ToString();
        _email = _page.Request.QueryString["TOEmail"] == null ? "" : Request.QueryString["TOEmail"].ToString();
        
        // Error text and export path left by an earlier call are dropped so they cannot be read as
        // this call's results.
        if (_page.Session[RPT_ERROR] != null)
        {
            _page.Session.Remove(RPT_ERROR);
        }
        if (_page.Session[EXPORT_PDFFILENAME_SESSION_KEY] != null)
        {
            _page.Session.Remove(EXPORT_PDFFILENAME_SESSION_KEY);
        }
        // Reuse applies only to PDF output. The stored path is removed whether or not the file
        // exists, so it serves a single call.
        if (_page.Session[PDFFILENAME_SESSION_KEY] != null && _type == "PDF")
        {
            //pdf sayfa numaraları kullanıcının gözüne batıyordu bizde kullanıcı bu raporu daha önceden 
            //almakta ise aynı sonuçları vereceğinden ve pdf runtime çok çok pahalı olduğundan dolayı
            //aynı rapor daha önceden üretilmiş mi diye tekrar bakıyoruz.
            _filePath = _page.Session[PDFFILENAME_SESSION_KEY].ToString();
            _page.Session.Remove(PDFFILENAME_SESSION_KEY);
            // Bu PDF önceden üretilmiş mi diye kontrol et
            if(File.Exists(_filePath))
                isFirstReportExecution=false;
        }
        // The web service clients are created only when rendering is needed; when an earlier PDF
        // is reused, rs and rsExec stay null and are not touched.
        if (isFirstReportExecution)
        { 
            rs = new ReportingService2005();
            rsExec = new ReportExecutionService();
            rs.Credentials = new ReportCredentials(_username, _password, _domain).NetworkCredentials;
            rsExec.Credentials = new ReportCredentials(_username, _password, _domain).NetworkCredentials;
            rs.Url = _url + "/ReportService2005.asmx";
            rsExec.Url = _url + "/ReportExecution2005.asmx";
        }

        try
        {

            // If no ReportParameters object is in session, the following dereference throws and
            // the catch below returns its message.
            ReportParameters rptParams = _page.Session["ReportParam"] as ReportParameters;


            if (isFirstReportExecution)
            {
                string historyId = null;
                bool forRendering = true;
                BelteRio.WellaRix.ReportServer2005.ParameterValue[] values = null;
                BelteRio.WellaRix.ReportServer2005.DataSourceCredentials[] datasources = null;

                string reportPath = rptParams.ReportPath;
                BelteRio.WellaRix.ReportExecution2005.ParameterValue[] parameters;

                rs.GetReportParameters(reportPath, historyId, forRendering, values, datasources);

                rsExec.LoadReport(reportPath, historyID);
 
                // Only the first value of each report parameter is sent, and the parameters are
                // set with the en-us culture.
                if (rptParams.RptParameters.Length > 0)
                {
                    parameters = new BelteRio.WellaRix.ReportExecution2005.ParameterValue[rptParams.RptParameters.Length];
                    for (int i = 0; i < rptParams.RptParameters.Length; i++)
                    {
                        parameters[i] = new BelteRio.WellaRix.ReportExecution2005.ParameterValue();
                        parameters[i].Name = rptParams.RptParameters[i].Name;
                        parameters[i].Value = rptParams.RptParameters[i].Values[0];
                    }
                    rsExec.SetExecutionParameters(parameters, "en-us");
                }
                // A 21 cm by 30.2 cm page with the session's top and left margins is used only
                // when both margins are present. Both keys are removed afterwards, so they affect
                // this render alone.
                if (_page.Session["RS_TOPMARGIN"] != null && _page.Session["RS_LEFTMARGIN"] != null)
                {
                    devInfo =
                    "<DeviceInfo>" +
                    "  <OutputFormat>PDF</OutputFormat>" +
                    "  <PageWidth>21cm</PageWidth>" +
                    "  <PageHeight>30.2cm</PageHeight>" +
                    "  <MarginTop>" + _page.Session["RS_TOPMARGIN"].ToString() + "</MarginTop>" +
                    "  <MarginLeft>" + _page.Session["RS_LEFTMARGIN"].ToString() + "</MarginLeft>" +
                    "  <MarginRight>0.0cm</MarginRight>" +
                    "  <MarginBottom>0.0cm</MarginBottom>" +
                    "<StartPage>0</StartPage>" +
                    "</DeviceInfo>";
                    _page.Session.Remove("RS_TOPMARGIN");
                    _page.Session.Remove("RS_LEFTMARGIN");
                }

                // devInfo stays null when no margins were given, so the report is rendered with
                // its own page settings.
                _results = rsExec.Render(_type, devInfo,
                out _format, out _mimeType,out _encoding,out warnings, out streamIDs);
            }

            // Built from the last path segment plus the rendered extension, e.g. "/X/Rpt" with
            // "pdf" gives "Rpt.pdf". Only the non-PDF branch uses it, and that branch always
            // renders, so _format is set there.
            string extensionName = rptParams.ReportPath.Substring(rptParams.ReportPath.LastIndexOf("/")+1) + "." +_format;

            if (_type == "PDF")
            {
                if (_filePath == string.Empty)
                {
                    // New PDFs get a GUID file name under WordDocs in the application root, so
                    // separate runs do not overwrite each other's files.
                    _filePath = Path.Combine(Server.MapPath("~/"), "WordDocs\\" + System.Guid.NewGuid() + ".pdf");
                }
                _page.Session[EXPORT_PDFFILENAME_SESSION_KEY] = _filePath;
                string folderName = Path.GetDirectoryName(_filePath);
                if (!System.IO.Directory.Exists(folderName))
                    System.IO.Directory.CreateDirectory(folderName);

                if (isFirstReportExecution)
                {
                    // The rendered bytes are rewritten with form fields flattened and full
                    // compression, and the '5' argument sets PDF version 1.5. Close writes the
                    // file and closes the FileStream opened here.
                    iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(_results);
                    iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, new FileStream(_filePath, FileMode.Create), '5');
                    stamper.FormFlattening = true;
                    stamper.SetFullCompression();
                    stamper.Close();
                }
                // A real address triggers mail. The literal two quotes "''" mean no address and
                // lead to the redirect below.
                if (_email != "" && _email != "''")
                {
                    // SMTP settings are read from the KurumBLL record for the session user's
                    // KurumID and written into SendMail's static fields before sending.
                    CurrentUser _user = (CurrentUser)Session["currentUser"];
                    KurumBLL _kurumBLL = new KurumBLL();
                    _kurumBLL.KurumID = _user.KurumID;
                    _kurumBLL.Get();
                    SendMail._host = _kurumBLL.SmtpHost;
                    SendMail._username = _kurumBLL.SmtpUserName;
                    SendMail._password = _kurumBLL.SmtpPassword;
                    SendMail._port = _kurumBLL.SmtpPort;
                    // ShowReport hands the address on in quotes ('...').
                    string msg = SendMail.MailSend(_email.Trim('\''), _kurumBLL.SmtpUserName, "K12GARTEDOR", "K12GARTEDOR", _filePath);
                    // An empty string from MailSend counts as success and shows the OK message;
                    // any other text is shown as the error.
                    if (msg == "")
                    {
                        new bMessageBox(this).showMessage("SinavPuanHesaplama_MSGOK");
                    }
                    else
                    {
                        new bMessageBox(this).showMessage(msg);
                    }
                }
                else if (!isOnlyPDF)
                {
                    if ( _email=="''")
                    {
                        // The file name is the text after "WordDocs\" (9 characters), e.g.
                        // "...\WordDocs\ab.pdf" gives "ab.pdf". Redirect with false lets the
                        // request finish instead of ending it at once.
                        string sIzlenecekRapor = Server.HtmlEncode(_filePath.Substring(_filePath.LastIndexOf("WordDocs\\") + 9));
                        string PDFlinki = "~/WordDocs/" + sIzlenecekRapor;
                        Response.Redirect(PDFlinki, false);
                        return sIzlenecekRapor;
                    }
                    else
                    {
                        string sIzlenecekRapor = Server.HtmlEncode(_filePath.Substring(_filePath.LastIndexOf("WordDocs\\") + 9));
                        return sIzlenecekRapor;
                        
                    }
                }
            }
            else
            {
                // Non-PDF output replaces the response with the raw rendered bytes, sent as an
                // attachment named extensionName.
                _page.Response.Clear();
                _page.Response.AddHeader("Content-Disposition", "attachment; filename=" + extensionName);
                _page.Response.AddHeader("Content-Length", _results.Length.ToString());
                _page.Response.ContentType = _mimeType;
                _page.Response.BinaryWrite(_results);
            }
        }
        catch (Exception ex)
        {
            string msg = "";
            try
            {
                 // Single and double quotes become backticks, e.g. it's "x" becomes it`s `x`.
                 msg = "ERR: " + ex.Message.Replace("'", "`").Replace("\"", "`");
            }
            catch { }
            // The same message is stored in session and returned, so callers can read it either
            // way.
            _page.Session[RPT_ERROR] = msg;
            return msg;
        }

        return "";
    }
}
