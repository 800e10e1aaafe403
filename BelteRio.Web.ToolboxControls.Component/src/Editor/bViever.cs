/*
 * Extends the CuteEditor editor so its HTML is read and written as UTF-8 bytes, marks the form as
 * changed, and opens a separate edit window. SetText decodes the bytes and, through
 * getModifiedText, turns the placeholder "[ServerDownloadPath]/DownloadImage.Aspx" and
 * root-relative image sources into absolute URLs on the current host, and writes six Turkish
 * letters as numeric character references. GetText turns those URLs back into the placeholder
 * before encoding. OnLoad hooks onchange to the page function OnChgFrm. OnPreRender registers
 * script that opens the edit window on F12 or from the link that the render overrides place under
 * the editor.
 */
using System;
using CuteEditor;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Threading;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component.Editor
{
    public class bViever : CuteEditor.Editor
    {

        /// <summary>
        /// Kept in ViewState so it survives postbacks; the first read stores and returns an empty
        /// string. OnPreRender passes it URL-encoded as the galleryPath query value.
        /// </summary>
        public string GalleryPath
        {
            get
            {
                if (ViewState["GalleryPath"] == null)
                {
                    ViewState["GalleryPath"] = String.Empty;
                }
                return ViewState["GalleryPath"].ToString();
            }
            set
            {
                ViewState["GalleryPath"] = value;
            }
        }

        /// <summary>
        /// Defaults to true when never set; while true, OnLoad puts OnChgFrm(); in front of the
        /// onchange handler.
        /// </summary>
        public bool ChangeCtrl
        {
            get
            {
                if (ViewState["ChangeCtrl"] == null)
                    return true;
                return (bool)ViewState["ChangeCtrl"];
            }
            set { ViewState["ChangeCtrl"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            MaxHTMLLength = 256000;
            ShowBottomBar = false;
            base.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            // Resolving the app-relative path gives a CSS URL that works from pages at any folder
            // depth.
            EditorWysiwygModeCss = this.Page.ResolveUrl("~/App_Themes/EditorWysiwygMode.css");
            // The editor follows the UI culture of the thread handling the current request.
            CustomCulture = Thread.CurrentThread.CurrentUICulture.Name;
            URLType = URLType.VirtualRelativeDirectory;
            SecurityPolicyFile = "default.config";
            AutoConfigure = AutoConfigure.None;
            EnableStripStyleTagsCodeInjection = false;
        }
        protected override void OnLoad(EventArgs e)
        {
            // OnChgFrm must exist on the hosting page.
            base.OnLoad(e);
            // The Contains check stops repeated loads from adding the call twice, and any existing
            // handler runs after it. For example, an onchange of "x();" becomes "OnChgFrm();x();".
            if (ChangeCtrl && (this.Attributes["onchange"] == null || !this.Attributes["onchange"].Contains("OnChgFrm();")))
                this.Attributes["onchange"] = "OnChgFrm();" + this.Attributes["onchange"];
        }

        public static string getModifiedText(byte[] dBytes, System.Web.UI.Page mpage)
        {
            String retVal;
            UTF8Encoding enc = new UTF8Encoding();

            if (dBytes == null)
            {
                retVal = "";
            }
            else
            {
                retVal = enc.GetString(dBytes);
                string path = mpage.Request.Url.Scheme + "://" + mpage.Request.Url.Authority + mpage.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx");
                retVal = retVal.Replace("[ServerDownloadPath]/DownloadImage.Aspx", path);
                // Only src attributes that start with exactly this root path are rewritten to the
                // absolute URL.
                retVal = retVal.Replace("src=\"/DesktopModules/SB/DownloadImage.Aspx", "src=\"" + path);                
                // Only these six letters are escaped; any other non-ASCII characters stay as
                // decoded.
                retVal = retVal.Replace("ğ", "&#287;");
                retVal = retVal.Replace("ı", "&#305;");
                retVal = retVal.Replace("ş", "&#351;");
                retVal = retVal.Replace("Ğ", "&#286;");
                retVal = retVal.Replace("İ", "&#304;");
                retVal = retVal.Replace("Ş", "&#350;");
            }

            return retVal;
        }

        public void SetText(byte[] dBytes)
        {
            UTF8Encoding enc = new UTF8Encoding();
            // This decode is overwritten whenever Page exists. Without a Page no URL or character
            // changes are made, and null bytes give an empty string.
            string retVal = dBytes == null ? "" : enc.GetString(dBytes);
            if (Page != null)
                retVal = getModifiedText(dBytes, Page);
            Text = retVal;
        }

        public byte[] GetText()
        {
            UTF8Encoding enc = new UTF8Encoding();

            // The absolute URL is built the same way as in getModifiedText, so text set through
            // SetText on the same host maps back to the placeholder.
            string retVal = this.Text;
            if (Page != null)
                retVal = retVal.Replace(Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"), "[ServerDownloadPath]/DownloadImage.Aspx");

            // The app-relative form is replaced only when the first step left no placeholder. Text
            // that already has one keeps any app-relative URLs as they are.
            if (!retVal.Contains("[ServerDownloadPath]/DownloadImage.Aspx"))
                retVal = retVal.Replace(Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"), "[ServerDownloadPath]/DownloadImage.Aspx");


            return enc.GetBytes(retVal);
        }

        protected override void OnPreRender(EventArgs e)
        {

            base.OnPreRender(e);

            // The block is registered once per page under the key editEditor, so every editor on
            // the page shares it. The galleryPath it carries is the one from the first editor that
            // registers it.
            string onloadFunk = "bWindowLoader.aspx?tabid=6&tabindex=21&";
            // bViewerKeyDown calls OnChgFrm on every key. It finds the editor ID by stripping
            // '_Frame' from the iframe id, and on key code 123 (F12) it opens showEdit and cancels
            // the key.
            string js = "function showEdit(editControlID){" +
                  "window.open('" + onloadFunk + "controlID=' + editControlID + '&galleryPath=" + Page.Server.UrlEncode(GalleryPath) + "', 'soruduzenle','location=0,status=1,scrollbars=1,toolbar=0,width=900,height=500');}" +
                  "function bViewerKeyDown(e){OnChgFrm();var edit = e.srcElement.document.parentWindow.frameElement.id.replace('_Frame','');" +
                  "if(e.keyCode==123) {showEdit(edit); e.keyCode=0;e.returnValue = false;}}" +
                  "function bViewerOnLoad(objId){var editdoc = document.getElementById(objId+'_Frame').Document;" +
                  "if(editdoc.attachEvent)    editdoc.attachEvent('onkeydown',bViewerKeyDown);" +
                  "else if(editdoc.addEventListener)    editdoc.addEventListener('keydown',bViewerKeyDown,true);}";
            if (!this.Page.ClientScript.IsStartupScriptRegistered(this.GetType(), "editEditor"))
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "editEditor", js, true);

            // Each visible, enabled editor registers its own startup script. That script waits
            // 1000 ms after window load and then attaches the keydown handler to the document of
            // the editor's iframe.
            if (this.Visible && this.Enabled)
            {
                string onLoadScript = "var intervalVal;var " + this.ClientID + "_obj = document.getElementById('" + this.ClientID + "');" +
                                      "if (" + this.ClientID + "_obj != null) {" +
                                      "if(window.attachEvent) window.attachEvent('onload',function(){intervalVal = setTimeout(function(){bViewerOnLoad('" + this.ClientID + "')},1000)});" +
                                      "else if(window.addEventListener) window.addEventListener('load',function(){intervalVal = setTimeout(function(){bViewerOnLoad('" + this.ClientID + "')},1000)},false);}";
                Page.ClientScript.RegisterStartupScript(this.GetType(), "editOnLoad_" + ClientID, onLoadScript, true);
            }

        }

        /// <summary>
        /// Opens a table whose cell ClientID_content holds the editor. RenderEndTag closes it, so
        /// the two overrides must stay paired.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            string retVal = "<table cellPadding=\"0\" cellSpacing=\"0\">   <tr>       <td id=\"" + ClientID + "_content\">";
            writer.Write(retVal);
            base.RenderBeginTag(writer);
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            string editLink = "<a style='color:#bf2b2e' ";
            // When the editor is disabled, the link gets no href or onclick, only a disabled
            // attribute. The link text comes from the resource key bViewer_Duzenle.
            if (this.Enabled)
                editLink += "href=# onclick='return showEdit(\"" + ClientID + "\")'";
            else
                editLink += "disabled='disabled'";
            editLink += ">"+ResourceManager.GetString("bViewer_Duzenle")+"</a>";

            string retVal = "</td></tr>   <tr>       <td id=\"" + ClientID + "_bottom\">           <table cellPadding=\"0\" cellSpacing=\"0\" border=\"0\" style=\"width:100%;\">           <tr><td style=\"text-align:left;\"></td>               <td style=\"text-align:right;font-size:8pt;\">" + editLink + "</td></tr>           </table>       </td>   </tr></table>";
            writer.Write(retVal);
            base.RenderEndTag(writer);
        }
    }
}
