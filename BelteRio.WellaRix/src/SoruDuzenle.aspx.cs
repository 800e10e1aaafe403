/*
 * Configures a rich-text editor that runs in a popup window opened by another page. On the first
 * request it reads a target control id and a gallery path from the query string, keeping the path
 * only if it lies inside the user's institution folder. It then sets up the editor, points its
 * galleries at that path, and adds two custom toolbar images plus save and close buttons. Values
 * read at first load are kept in ViewState so they survive postbacks.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;

public partial class DesktopModules_SB_SoruDuzenle : PortalModuleControl
{
    protected CuteEditor.Editor designEditor;
    protected bActionBar actionBar;
    #region properties
    /// <summary>
    /// Each ViewState-backed getter stores and returns an empty string when nothing is set, so
    /// callers never get null.
    /// </summary>
    public string ControlID
    {
        get
        {
            if (this.ViewState["ControlID"] == null)
                this.ViewState["ControlID"] = string.Empty;
            return this.ViewState["ControlID"].ToString();
        }
        set
        {
            this.ViewState["ControlID"] = value;
        }
    }

    public string GalleryPath
    {
        get
        {
            if (this.ViewState["GalleryPath"] == null)
                this.ViewState["GalleryPath"] = string.Empty;
            return this.ViewState["GalleryPath"].ToString();
        }
        set
        {
            this.ViewState["GalleryPath"] = value;
        }
    }

    public string BrowsePath
    {
        get
        {
            if (this.ViewState["BrowsePath"] == null)
                this.ViewState["BrowsePath"] = string.Empty;
            return this.ViewState["BrowsePath"].ToString();
        }
        set
        {
            this.ViewState["BrowsePath"] = value;
        }
    }

    /// <summary>
    /// Set by loadMathMLProperties to the equation-window URL built for this editor instance.
    /// </summary>
    public string EquationUrl
    {
        get
        {
            if (this.ViewState["EquationUrl"] == null)
                this.ViewState["EquationUrl"] = string.Empty;
            return this.ViewState["EquationUrl"].ToString();
        }
        set
        {
            this.ViewState["EquationUrl"] = value;
        }
    }


    #endregion properties

    protected void Page_Load(object sender, EventArgs e)
    {
        // ControlID and GalleryPath are read only on the first request; later postbacks rely on
        // the values kept in ViewState.
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["controlID"] != null)
            {
                ControlID = Request.QueryString["controlID"].ToString();                     
            }
            // Only a path inside the gallery of the user's institution ("/KurumID"), where the editors' callers build it.
            if (Request.QueryString["galleryPath"] != null && (Request.QueryString["galleryPath"] + "/").StartsWith("/" + currentUser.KurumID + "/"))
            {
                // With KurumID 12, "/12/img" passes because "/12/img/" starts with "/12/".
                // "/123/x" fails because "/123/x/" does not. "/12" alone passes thanks to the
                // appended slash.
                GalleryPath = Request.QueryString["galleryPath"].ToString();
            }

            designEditor.EditorWysiwygModeCss = Page.ResolveUrl("~/App_Themes/EditorWysiwygMode.css");
            designEditor.AddInitializeScriptCode("initializeEditor(editor);");
            designEditor.MaxHTMLLength = 256000;
            designEditor.BorderStyle = BorderStyle.None;
            // The editor's UI language follows the current thread's UI culture name, for example
            // "tr-TR".
            designEditor.CustomCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            designEditor.SecurityPolicyFile = "default.config";
            designEditor.AutoConfigure = CuteEditor.AutoConfigure.FullW3C;
            designEditor.EnableStripStyleTagsCodeInjection = false;

            // Both helpers read GalleryPath, so it must be assigned above before they run.
            setEditorProperties();
            loadMathMLProperties();

            actionBar.Add(ActionBarButtonType.stnd_YeniKaydet);
            actionBar.Add(ActionBarButtonType.stnd_Kapat);
            // Buttons are indexed in the order added: [0] is the save button and [1] is the close
            // button. Each script closes the popup and returns focus to the opener window.
            actionBar.ButtonList[0].ClientOnClick = "setHTML();window.close();top.parent.opener.focus();return;";
            actionBar.ButtonList[1].ClientOnClick = "window.close();top.parent.opener.focus();return;";
        }        
    }

    
    #region Methods

    private void setEditorProperties()
    {
        // Without an accepted gallery path, the editor keeps its default gallery and storage
        // settings.
        if (GalleryPath == string.Empty)
        {
            return;
        }
        // The chained assignment gives all four gallery kinds (image, media, flash and files) the
        // same folder.
        designEditor.Setting["security:ImageGalleryPath"] = designEditor.Setting["security:MediaGalleryPath"] =
        designEditor.Setting["security:FlashGalleryPath"] = designEditor.Setting["security:FilesGalleryPath"] = GalleryPath;

        // The storage type is passed as an assembly-qualified name so the editor can load it by
        // name at run time.
        designEditor.Setting["CuteEditorFileStorageType"] = typeof(SqlFileStorage).AssemblyQualifiedName;
        designEditor.Setting["DownFile"] = Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx");
        designEditor.SetSecurityAllowCreateFolder(true);
        designEditor.SetSecurityFlashGalleryPath(GalleryPath);
        designEditor.SetSecurityGalleryPath(GalleryPath);
    }

    private void loadMathMLProperties()
    {
        Redirect r = new Redirect();
        CuteEditor.ToolControl insertcustombutonhere = designEditor.ToolControls["insertcustombutonhere"];
        if (insertcustombutonhere != null)
        {
            string url = r.URLbWindow(Redirect.SoruBankasi.Menu_SB_MathMLEdit);

            // The editor's client id lets the equation window find this editor. The gallery path
            // is URL-encoded because it is a query value, so "/12/img" becomes "%2f12%2fimg".
            url += "&EditorName=" + designEditor.ClientID;
            url += "&galleryPath=" + Server.UrlEncode(GalleryPath);
            // Kept in EquationUrl so the URL survives postbacks in ViewState.
            EquationUrl = url;
            Image img = new Image();
            img.ToolTip = "MathType";
            img.ImageUrl = "~/CuteSoft_Client/CuteEditor/ImageEditor/Images/mathml.gif";
            img.CssClass = "CuteEditorButton";
            setMouseEvents(img);
            // Opens the URL in a 700 by 500 window. Returning false stops the click's default
            // action.
            img.Attributes["onclick"] = "RadShowWindow('"+url+"', 700, 500);return false;";
            insertcustombutonhere.Control.Controls.Add(img);

            url = r.URLbWindow(Redirect.SoruBankasi.Menu_SB_JGEX);
            url = "RadShowWindow('" + url + "', 720, 430);return false;";
            Image img2 = new Image();
            img2.ToolTip = "Geometry";
            img2.ImageUrl = "~/CuteSoft_Client/CuteEditor/ImageEditor/Images/jgex.gif";
            img2.CssClass = "CuteEditorButton";
            setMouseEvents(img2);
            img2.Attributes["onclick"] = "window.location.href='http://www.geogebra.org/webstart/geogebra.jnlp'";
            insertcustombutonhere.Control.Controls.Add(img2);
        }
    }

    /// <summary>
    /// Gives the custom images the editor's own hover and press handlers so they behave like
    /// built-in buttons. It also cancels dragging of the image.
    /// </summary>
    private void setMouseEvents(WebControl control)
    {
        control.Attributes["onmouseover"] = "CuteEditor_ButtonCommandOver(this)";
        control.Attributes["onmouseout"] = "CuteEditor_ButtonCommandOut(this)";
        control.Attributes["onmousedown"] = "CuteEditor_ButtonCommandDown(this)";
        control.Attributes["onmouseup"] = "CuteEditor_ButtonCommandUp(this)";
        control.Attributes["ondragstart"] = "CuteEditor_CancelEvent()";
    }

    #endregion Methods
}
