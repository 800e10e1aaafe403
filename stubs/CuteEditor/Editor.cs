// Stand-in for CuteEditor.Editor (the CuteEditor HTML editor control, not served by any registry):
// a multi-line TextBox that keeps its HTML in Text. Of the real editor's toolbar there is only the
// place for a page's own buttons ("insertcustombutonhere"), just before the text area; galleries and
// file storage are not there: their settings are kept and do nothing.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CuteEditor
{
    public enum AutoConfigure
    {
        None,
        FullW3C
    }

    public enum URLType
    {
        VirtualRelativeDirectory
    }

    public class Editor : TextBox
    {
        private readonly NameValueCollection setting = new NameValueCollection();
        private readonly List<string> initializeScriptCode = new List<string>();

        public Editor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public int MaxHTMLLength { get; set; }

        public bool ShowBottomBar { get; set; }

        public string EditorWysiwygModeCss { get; set; }

        public string CustomCulture { get; set; }

        public URLType URLType { get; set; }

        public string SecurityPolicyFile { get; set; }

        public AutoConfigure AutoConfigure { get; set; }

        public bool EnableStripStyleTagsCodeInjection { get; set; }

        public NameValueCollection Setting
        {
            get { return setting; }
        }

        private ToolControlCollection toolControls;

        /// <summary>The toolbar's place for a page's buttons, put before the text area the first time it is asked for.</summary>
        public ToolControlCollection ToolControls
        {
            get
            {
                if (toolControls == null)
                {
                    toolControls = new ToolControlCollection();
                    if (Parent != null)
                        Parent.Controls.AddAt(Parent.Controls.IndexOf(this), toolControls.Yer.Control);
                }
                return toolControls;
            }
        }

        /// <summary>The text of the HTML, without its tags.</summary>
        public string PlainText
        {
            get { return HttpUtility.HtmlDecode(Regex.Replace(Text ?? string.Empty, "<[^>]*>", string.Empty)); }
        }

        public void SetSecurityAllowCreateFolder(bool allow)
        {
            setting["security:AllowCreateFolder"] = allow.ToString();
        }

        public void SetSecurityGalleryPath(string path)
        {
            setting["security:ImageGalleryPath"] = setting["security:MediaGalleryPath"] =
                setting["security:FlashGalleryPath"] = setting["security:FilesGalleryPath"] = path;
        }

        public void SetSecurityFlashGalleryPath(string path)
        {
            setting["security:FlashGalleryPath"] = path;
        }

        /// <summary>The script runs in the browser once the page has loaded, with editor set to the text area.</summary>
        public void AddInitializeScriptCode(string code)
        {
            initializeScriptCode.Add(code);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (initializeScriptCode.Count > 0)
                Page.ClientScript.RegisterStartupScript(typeof(Editor), "init_" + ClientID,
                    "(function(editor){" + string.Join("\n", initializeScriptCode.ToArray()) + "})(document.getElementById('" + ClientID + "'));", true);
        }
    }

    /// <summary>The editor's toolbar items by name: only the place for a page's buttons.</summary>
    public class ToolControlCollection
    {
        internal readonly ToolControl Yer = new ToolControl { Control = new PlaceHolder() };

        public ToolControl this[string name]
        {
            get { return name == "insertcustombutonhere" ? Yer : null; }
        }
    }

    public class ToolControl
    {
        public Control Control { get; set; }
    }
}
