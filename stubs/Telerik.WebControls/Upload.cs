// Stand-in for Telerik RadUpload / RadProgressManager / RadProgressArea (classic). The upload
// renders file inputs (and sets the form to multipart); on the postback the posted files become
// UploadedFiles, or InvalidFiles when their extension or size is not allowed, and are saved to
// TargetFolder when one is set. Upload progress is not reported: the progress controls render nothing.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls.RadUploadUtils;

namespace Telerik.WebControls
{
    [Flags]
    public enum ControlObjectsVisibility { None = 0, RemoveButtons = 1, CheckBoxes = 2, ClearButtons = 4, AddButton = 8, DeleteSelectedButton = 16, Default = 27, All = 31 }

    /// <summary>A file posted through a RadUpload.</summary>
    public class UploadedFile
    {
        readonly HttpPostedFile file;
        internal UploadedFile(HttpPostedFile file) { this.file = file; }

        public string FileName { get { return file.FileName; } }
        public int ContentLength { get { return file.ContentLength; } }
        public string ContentType { get { return file.ContentType; } }
        public Stream InputStream { get { return file.InputStream; } }
        public string GetName() { return Path.GetFileName(file.FileName.Replace('\\', '/')); }
        public string GetExtension() { return Path.GetExtension(GetName()); }
        public string GetNameWithoutExtension() { return Path.GetFileNameWithoutExtension(GetName()); }
        public void SaveAs(string fileName) { SaveAs(fileName, true); }
        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName)) throw new IOException("The file '" + fileName + "' already exists.");
            file.SaveAs(fileName);
        }
    }

    public class RadUpload : RadWebControl
    {
        UploadedFileCollection uploaded, invalid;
        /// <summary>
        /// Captions put in this table are never read, since the stub renders no captioned buttons,
        /// unlike Telerik, where they relabel the control's buttons.
        /// </summary>
        readonly Hashtable localization = new Hashtable();

        public RadUpload() : base(HtmlTextWriterTag.Div) { }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] AllowedFileExtensions { get { return (string[])ViewState["AllowedFileExtensions"] ?? new string[0]; } set { ViewState["AllowedFileExtensions"] = value; } }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] AllowedMimeTypes { get { return (string[])ViewState["AllowedMimeTypes"] ?? new string[0]; } set { ViewState["AllowedMimeTypes"] = value; } }
        /// <summary>Largest accepted file in bytes; 0 accepts any size.</summary>
        public int MaxFileSize { get { return ViewState["MaxFileSize"] == null ? 0 : (int)ViewState["MaxFileSize"]; } set { ViewState["MaxFileSize"] = value; } }
        public int InitialFileInputsCount { get { return ViewState["InitialFileInputsCount"] == null ? 1 : (int)ViewState["InitialFileInputsCount"]; } set { ViewState["InitialFileInputsCount"] = value; } }
        /// <summary>
        /// This count is never read here: the stub draws exactly the inputs that
        /// InitialFileInputsCount asks for and offers no way to add more, whereas in Telerik it
        /// caps how many inputs the user can add.
        /// </summary>
        public int MaxFileInputsCount { get { return ViewState["MaxFileInputsCount"] == null ? 0 : (int)ViewState["MaxFileInputsCount"]; } set { ViewState["MaxFileInputsCount"] = value; } }
        /// <summary>
        /// These flags are stored but ignored: the stub renders no add, remove, clear or
        /// delete-selected buttons and no check boxes, while in Telerik they choose which of those
        /// controls appear.
        /// </summary>
        public ControlObjectsVisibility ControlObjectsVisibility { get { return ViewState["ControlObjectsVisibility"] == null ? ControlObjectsVisibility.Default : (ControlObjectsVisibility)ViewState["ControlObjectsVisibility"]; } set { ViewState["ControlObjectsVisibility"] = value; } }
        public bool OverwriteExistingFiles { get { return ViewState["OverwriteExistingFiles"] != null && (bool)ViewState["OverwriteExistingFiles"]; } set { ViewState["OverwriteExistingFiles"] = value; } }
        public string TargetFolder { get { return (string)ViewState["TargetFolder"] ?? ""; } set { ViewState["TargetFolder"] = value; } }
        /// <summary>Name of a page script function called with (upload, {FileInputField}) when a file is chosen.</summary>
        public string OnClientFileSelected { get { return (string)ViewState["OnClientFileSelected"] ?? ""; } set { ViewState["OnClientFileSelected"] = value; } }
        /// <summary>Captions by name ("Add", "Remove", "Select"...).</summary>
        public Hashtable Localization { get { return localization; } }

        public UploadedFileCollection UploadedFiles { get { ReadFiles(); return uploaded; } }
        public UploadedFileCollection InvalidFiles { get { ReadFiles(); return invalid; } }

        void ReadFiles()
        {
            if (uploaded != null) return;
            uploaded = new UploadedFileCollection();
            invalid = new UploadedFileCollection();
            HttpContext context = HttpContext.Current;
            if (context == null || context.Request.HttpMethod != "POST") return;
            HttpFileCollection files = context.Request.Files;
            string prefix = UniqueID + "$file";
            for (int i = 0; i < files.Count; i++)
            {
                if (!files.AllKeys[i].StartsWith(prefix) || files[i] == null || files[i].FileName.Length == 0) continue;
                UploadedFile f = new UploadedFile(files[i]);
                (IsValid(f) ? uploaded : invalid).Add(f);
            }
        }

        bool IsValid(UploadedFile f)
        {
            if (MaxFileSize > 0 && f.ContentLength > MaxFileSize) return false;
            string ext = f.GetExtension();
            if (AllowedFileExtensions.Length > 0 && Array.FindIndex(AllowedFileExtensions, a => string.Equals(a.Trim(), ext, StringComparison.OrdinalIgnoreCase)) < 0) return false;
            if (AllowedMimeTypes.Length > 0 && Array.FindIndex(AllowedMimeTypes, a => string.Equals(a.Trim(), f.ContentType, StringComparison.OrdinalIgnoreCase)) < 0) return false;
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (TargetFolder.Length == 0 || Page == null || !Page.IsPostBack) return;
            string folder = Page.Server.MapPath(TargetFolder);
            foreach (UploadedFile f in UploadedFiles) f.SaveAs(Path.Combine(folder, f.GetName()), OverwriteExistingFiles);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadUpload");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string accept = string.Join(",", AllowedFileExtensions);
            for (int i = 0; i < Math.Max(1, InitialFileInputsCount); i++)
                writer.Write("<div><input type=\"file\" name=\"" + UniqueID + "$file" + i + "\"" + (accept.Length > 0 ? " accept=\"" + HttpUtility.HtmlAttributeEncode(accept) + "\"" : "")
                    + (OnClientFileSelected.Length > 0 ? " onchange=\"if(window['" + OnClientFileSelected + "'])window['" + OnClientFileSelected + "'](this.parentNode.parentNode,{FileInputField:this});\"" : "") + " /></div>");
        }
    }

    /// <summary>Upload progress is not tracked here; the manager renders nothing.</summary>
    public class RadProgressManager : WebControl
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadProgressArea : RadWebControl
    {
        readonly Hashtable localization = new Hashtable();
        /// <summary>Captions by name ("CancelButton", "TimeElapsed"...).</summary>
        public Hashtable Localization { get { return localization; } }
        protected override void Render(HtmlTextWriter writer) { }
    }
}

namespace Telerik.WebControls.RadUploadUtils
{
    public class UploadedFileCollection : RadItemCollection<UploadedFile> { }
}
