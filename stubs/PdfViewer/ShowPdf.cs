// Stand-in for PdfViewer.ShowPdf (a PDF viewer web control, not served by any registry): shows the
// file at FilePath in a frame, with a link to open it, and nothing while no file is set.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PdfViewer
{
    public class ShowPdf : WebControl
    {
        public ShowPdf()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public string FilePath
        {
            get { return (string)ViewState["FilePath"]; }
            set { ViewState["FilePath"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(FilePath))
                return;
            string url = HttpUtility.HtmlAttributeEncode(ResolveClientUrl(FilePath));
            writer.Write("<iframe src=\"" + url + "\" style=\"width:100%;height:"
                + (Height.IsEmpty ? "600px" : Height.ToString()) + ";border:0\"></iframe>");
            writer.Write("<a href=\"" + url + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(FilePath.Substring(FilePath.LastIndexOf('/') + 1)) + "</a>");
        }
    }
}
