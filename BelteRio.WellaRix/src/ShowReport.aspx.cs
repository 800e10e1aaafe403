/*
 * Shows the output of a report run and offers export and e-mail. On first load it fills the e-mail
 * box from a cookie and fills the format list. It runs
 * DesktopModules_Reports_ReportExporter.execute. An empty result shows nothing, a result starting
 * with "ERR" is shown as error text, and any other result is a file name under WordDocs shown in
 * the PDF viewer. Sending e-mail saves the address in the cookie and sends the browser to
 * ReportExporter.aspx with type PDF and that address. The error link shows the message kept in
 * session under RPT_ERROR.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PdfViewer;
using System.Text;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;


public class DesktopModules_Reports_ShowReport : System.Web.UI.Page
{
    /// <summary>
    /// The same string names both the cookie and the key of the value stored inside it.
    /// </summary>
    private const string EMAIL_COOKIE_NAME = "COOKIE_TO_EMAIL_ADDRESS";
    private string _reportURL;

    protected bTextBox btextBox_errorMain;
    protected bHyperLink backLnk;
    protected bDropDownList fileformatDdl;
    protected bHyperLink exportLnk;
    protected bTextBox bTextBoxEMail;
    protected bButton BButton_SendEMail;
    protected ShowPdf ShowPdf1;
    protected bLabel acrobatLbl;
    protected bLinkButton bLinkButton_showError;
    protected bTextBox btextBox_Error;

    public string ReportURL
    {
        get { return _reportURL; }
        set { _reportURL = value; }
    }
    

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            HttpCookie cookie;
            if (Request.Cookies[EMAIL_COOKIE_NAME] != null)
            {
                cookie = Request.Cookies.Get(EMAIL_COOKIE_NAME);
                this.bTextBoxEMail.Text = cookie.Values[EMAIL_COOKIE_NAME];
            }

            fileFormats();

            DesktopModules_Reports_ReportExporter reporter = new DesktopModules_Reports_ReportExporter();
            string fileName = reporter.execute(false, Page);

            if (fileName == "")
                return;

            // Results beginning with "ERR" are error text and go into both error boxes instead of
            // the viewer.
            if (fileName.Substring(0, 3) == "ERR")
            {
                this.btextBox_Error.Text = fileName;
                this.btextBox_errorMain.Style[HtmlTextWriterStyle.Display] = "block";
                this.btextBox_errorMain.Text =fileName;
                
            }
            else
            {
                // The result is a file name relative to the WordDocs folder, two levels up from
                // this page.
                string url = "../../WordDocs/" + fileName;
                ShowPdf1.FilePath = url;
            }
        }
        // This runs on every request, postbacks included, so the send button is enabled only while
        // the box holds non-blank text.
        this.BButton_SendEMail.Enabled = (this.bTextBoxEMail.Text.Trim() != "");
    }
    protected void BButton_SendEMail_Click(object sender, EventArgs e)
    {
        string email = this.bTextBoxEMail.Text.Trim();
        if (email == "")
            return;

        // Removing the request copy does not touch the browser; the new response cookie below
        // replaces the stored address.
        Request.Cookies.Remove(EMAIL_COOKIE_NAME);

        HttpCookie cookie;
        cookie  = new HttpCookie(EMAIL_COOKIE_NAME);
        cookie.Values.Add(EMAIL_COOKIE_NAME, email);
        cookie.Expires = System.DateTime.Now.AddDays(300);
        Response.Cookies.Add(cookie);

        string url = "window.location.href = \"ReportExporter.aspx?type=PDF&TOEmail='" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(email)) + "'\"";
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "SEND_EMAIL", url, true);
    }
    private void fileFormats()
    {
        // The first item is a prompt entry placed ahead of the format names.
        this.fileformatDdl.Items.Add("Format Seçiniz");
        this.fileformatDdl.Items.Add("EXCEL");
        this.fileformatDdl.Items.Add("PDF");
        this.fileformatDdl.Items.Add("IMAGE");
        this.fileformatDdl.Items.Add("MHTML");
        this.fileformatDdl.Items.Add("CSV");
        this.fileformatDdl.Items.Add("XML");
        this.fileformatDdl.Items.Add("E-MAIL");
        this.fileformatDdl.DataBind();
    }
    protected void bLinkButton_showError_Click(object sender, EventArgs e)
    {
        // The resource text is the default used when the session holds no RPT_ERROR value.
        string s = ResourceManager.GetString("Report_HataBulunamadi");

        if (Session["RPT_ERROR"] != null)
            s = Session["RPT_ERROR"].ToString();
        this.btextBox_Error.Text = s;

        // The message is escaped before it goes inside the quoted alert so quotes or line breaks
        // in it do not break the script.
        s = "alert('RPT_ERROR:[" + HttpUtility.JavaScriptStringEncode(s) + "]');";
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "RPT_ERROR", s, true);
    }
    
}
