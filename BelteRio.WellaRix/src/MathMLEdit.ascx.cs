/*
 * Lets a user build an equation and insert it into an editor as an image. On the first load it
 * reads the editor name, gallery path, compressed MathML and file id from the query string, and
 * fills the action bar and font lists. The three properties keep those values in ViewState, so
 * they are still there when Apply posts back. On Apply it fetches a PNG rendering of the MathML in
 * the hidden field, saves it to the gallery, and registers a script that pastes an img tag whose
 * link carries the saved file id and the recompressed MathML.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using System.IO;

public partial class DesktopModules_SB_MathMLEdit : PortalModuleControl
{
    /// <summary>
    /// Equation image category path in gallery
    /// </summary>
    public string GalleryPath
    {
        get
        {
            // A missing entry is stored as an empty string, so the ToString call below always has
            // a value to work on.
            if (ViewState["GalleryPath"] == null)
            {
                ViewState["GalleryPath"] = string.Empty;
            }
            return ViewState["GalleryPath"].ToString();
        }
        set { ViewState["GalleryPath"] = value; }
    }

    /// <summary>
    /// Equation MathML
    /// </summary>
    public string MathML
    {
        get
        {
            if (ViewState["MathML"] == null)
            {
                ViewState["MathML"] = string.Empty;
            }
            return ViewState["MathML"].ToString();
        }
        set { ViewState["MathML"] = value; }
    }

    /// <summary>
    /// editor file id on gallery
    /// </summary>
    public string FileID
    {
        get
        {
            if (ViewState["FileID"] == null)
            {
                ViewState["FileID"] = string.Empty;
            }
            return ViewState["FileID"].ToString();
        }
        set { ViewState["FileID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The hidden field carries the editor name to the client page; it is set only on the
            // first load.
            hiddenFieldEditorName.Value = Request.QueryString["EditorName"].ToString();

            bActionBar.ButtonList.Add(ActionBarButtonType.Apply);
            bActionBar.ButtonList.Add(ActionBarButtonType.Close);

            // Indexes 0 and 1 follow the order of the Add calls above (Apply, then Close), so
            // reordering those calls would swap the client handlers.
            bActionBar.ButtonList[0].ClientOnClick = "pasteMHtml();";
            bActionBar.ButtonList[1].ClientOnClick = "return radCloseNoReloadWindow();";

            fontDdl.Items.Add("Arial");
            fontDdl.Items.Add("Times New Roman");
            fontDdl.Items.Add("Tahoma");

            fontSizeDdl.Items.Add("8");
            fontSizeDdl.Items.Add("9");
            fontSizeDdl.Items.Add("10");
            fontSizeDdl.Items.Add("12");
            fontSizeDdl.Items.Add("14");
            fontSizeDdl.Items.Add("16");
            fontSizeDdl.Items.Add("18");
            // The size list starts at 8, the smallest entry.
            fontSizeDdl.SelectedValue = "8";

            fontTypeDdl.Items.Add("normal");
            fontTypeDdl.Items.Add("bold");
            fontTypeDdl.Items.Add("italic");

            #region Query String Control

            // Only a path inside the gallery of the user's institution ("/KurumID"), where the editors' callers build it.
            if (Request.QueryString["galleryPath"] != null && (Request.QueryString["galleryPath"] + "/").StartsWith("/" + currentUser.KurumID + "/"))
            {
                // Both sides end in "/", so only the institution folder or its subfolders match.
                // With KurumID 12, "/12/eq" passes, but "/123/eq" becomes "/123/eq/", which does
                // not start with "/12/". Any other path leaves GalleryPath empty.
                GalleryPath = Request.QueryString["galleryPath"].ToString();
            }

            if (Request.QueryString["mlText"] != null)
            {
                // UrlDecode turns '+' into a space, so spaces are turned back into '+' before
                // decompressing. This reverses the Compress and UrlEncode pair used when the link
                // is built on Apply.
                string encodedMathML = Server.UrlDecode(Request.QueryString["mlText"].ToString()).Replace(" ", "+");
                MathML = Compressor.Decompress(encodedMathML);
            }

            if (Request.QueryString["fileID"] != null)
            {
                FileID = Request.QueryString["fileID"].ToString();
            }
            #endregion
        }
    }

    /// <summary>
    /// Apply button click event, saves the EQ image to gallery and pastes the image link into the editor
    /// </summary>
    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        ActionBarButtonType actionBarButtonType = e.Button.Type;
        {
            switch (actionBarButtonType)
            {
                case ActionBarButtonType.Apply:

                    // Each setting is URL-encoded into the converter's query string, and the size
                    // is sent as an integer; the returned bytes are the PNG that is saved and
                    // measured below.
                    byte[] imagebyte = ImageConverter.DownloadFile(
                                           ImageConverter.EquationImageLink + Vitamin.questionMark +
                                           ImageConverter.QS_MATHML + Vitamin.equalMark +
                                           Server.UrlEncode(eqMLHidden.Value) + Vitamin.ampersandMark
                                           +
                                           ImageConverter.QS_FONT + Vitamin.equalMark +
                                           Server.UrlEncode(fontDdl.SelectedValue) +
                                           Vitamin.ampersandMark
                                           +
                                           ImageConverter.QS_SIZE + Vitamin.equalMark + Convert.ToInt32(fontSizeDdl.SelectedValue) +
                                           Vitamin.ampersandMark
                                           +
                                           ImageConverter.QS_TYPE + Vitamin.equalMark +
                                           Server.UrlEncode(fontTypeDdl.SelectedValue)
                                );

                    // Restores escaped angle brackets and replaces the dotless ı with i before the
                    // MathML is compressed into the link.
                    string decompressedMathML = eqMLHidden.Value.Replace("&lt;", "<").Replace(
                        "&gt;", ">").Replace("ı", "i");

                    string tempID = FileID;
                    ImagesBLL imagesBll = new ImagesBLL();
                    imagesBll.Id = tempID;
                    imagesBll.ParentPath = GalleryPath;
                    imagesBll.Isdir = false;
                    imagesBll.CreateDt = DateTime.Now;
                    imagesBll.FileData = imagebyte;
                    // The tick count gives each save a distinct file name, such as EQ followed by
                    // the current ticks and .png.
                    imagesBll.FileName = "EQ" + DateTime.Now.Ticks + ".png";
                    imagesBll.FileSize = imagebyte.Length;
                    imagesBll.Path = imagesBll.ParentPath + "/" + imagesBll.FileName;

                    // The string returned by Save becomes the fileid in the pasted link.
                    string dmlText = imagesBll.Save();

                    MemoryStream st = new MemoryStream(imagebyte);
                    System.Drawing.Image img = new System.Drawing.Bitmap(st);
                    // Pixel sizes are scaled by 110/300, so a 150 px tall image gives 55. Commas
                    // become dots so that a culture using a comma decimal separator still writes a
                    // value such as 45.5 in the HTML attributes.
                    string height = Convert.ToString((Convert.ToDouble(img.Height) * 110) / 300).Replace(",", ".");
                    string width = Convert.ToString((Convert.ToDouble(img.Width) * 110) / 300).Replace(",", ".");
                    st.Close();

                    // Builds an absolute URL from the request's scheme and host plus the resolved
                    // download path from the resources.
                    string link = Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + ResolveUrl(ResourceManager.GetString("Link_EquationImageDownload"));

                    link = link + "?fileid=" + dmlText + "&mlText=" + Server.UrlEncode(Compressor.Compress(decompressedMathML));

                    // The img markup uses single quotes inside a double-quoted script argument, so
                    // the call string stays balanced.
                    Page.ClientScript.RegisterStartupScript(GetType(), "aaaa",
                                                "PasteEQHTML(\"" + "<img src='" + link + "' width=" + width +
                                                " height=" + height + " style='width:" + width + "px;height:" +
                                                height + "px;'/>" + "\")", true);
                    // Only Apply posts back here; Close is handled entirely by its client script.
                    break;
            }
        }
    }
}
