/*
 * Builds a popup control for editing an equation and pasting it as an image into an editor. On the
 * first request, Page_Load reads the editor name, gallery path, compressed MathML and file id from
 * the query string. It keeps the last three in ViewState-backed properties so they survive the
 * Paste postback. On Paste, the handler fetches a PNG rendering of the hidden-field equation and
 * saves it as an image record under GalleryPath. It then registers a script that inserts a sized
 * img tag whose link carries the saved id and the compressed equation.
 */
using System;
using System.IO;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.SB
{
    public partial class CodeCogsEdit : PortalModuleControl
    {
        /// <summary>
        /// Galeri Path
        /// </summary>
        public String GalleryPath
        {
            // An unset key is first stored as an empty string, so this getter and the two below
            // never return null.
            get
            {
                if (ViewState["GalleryPath"] == null)
                    ViewState["GalleryPath"] = string.Empty;

                return ViewState["GalleryPath"].ToString();
            }
            set { ViewState["GalleryPath"] = value; }
        }


        /// <summary>
        /// Set once in Page_Load to the decompressed equation with every backslash doubled. A
        /// non-empty value makes Page_Load register the SetEquation script.
        /// </summary>
        public String MathML
        {
            get
            {
                if (ViewState["MathML"] == null)
                    ViewState["MathML"] = string.Empty;

                return ViewState["MathML"].ToString();
            }
            set { ViewState["MathML"] = value; }
        }

        /// <summary>
        /// Passed as the image record's Id on Paste, and stays empty when the query string has no
        /// fileID.
        /// </summary>
        public String FileID
        {
            get
            {
                if (ViewState["FileID"] == null)
                    ViewState["FileID"] = string.Empty;

                return ViewState["FileID"].ToString();
            }
            set { ViewState["FileID"] = value; }
        }

        #region Page Events

        /// <summary>
        /// Event called onload page.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, and postbacks rely on the ViewState values
            // stored here.
            if (!Page.IsPostBack)
            {

                // EditorName is required, because without it the indexer returns null and ToString
                // throws.
                hiddenFieldEditorName.Value = Request.QueryString["EditorName"].ToString();

                abCodeCogsEdit.ButtonList.Add(ActionBarButtonType.Paste);
                abCodeCogsEdit.ButtonList.Add(ActionBarButtonType.Close);
                // Indexes 0 and 1 follow the add order above: Paste, then Close.
                abCodeCogsEdit.ButtonList[0].ClientOnClick = "pasteMHtml();";
                abCodeCogsEdit.ButtonList[1].ClientOnClick = "return radCloseNoReloadWindow();";

               

                // Only a path inside the gallery of the user's institution ("/KurumID"), where the editors' callers build it.
                if (Request.QueryString["galleryPath"] != null && (Request.QueryString["galleryPath"] + "/").StartsWith("/" + currentUser.KurumID + "/"))
                {
                    // Appending "/" before the prefix test accepts "/12" and "/12/a" for KurumID
                    // 12 but rejects "/123". A rejected path leaves GalleryPath empty.
                    GalleryPath = Request.QueryString["galleryPath"].ToString();
                }


                if (Request.QueryString["mlText"] != null)
                {
                    // UrlDecode turns '+' into a space, so spaces are turned back into '+' before
                    // decompressing.
                    var qString = Server.UrlDecode(Request.QueryString["mlText"].ToString()).Replace(" ", "+");
                    MathML = Compressor.Decompress(qString);
                    MathML = MathML.Replace("\\", "\\\\");
                }

                if (Request.QueryString["fileID"] != null)
                {
                    FileID = Request.QueryString["fileID"].ToString();
                }

                // Stops setEQ from being registered twice in the same request.
                if (Page.ClientScript.IsStartupScriptRegistered("setEQ")) return;

                if (MathML != string.Empty)
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "setEQ",
                                                            "SetEquation();", true);
                }
            }
        }

        #endregion

        #region Action Bar Events

        /// <summary>
        /// Only Paste does anything here, and other button types fall through the switch.
        /// </summary>
        protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Paste:
                    #region Paste
                    // The returned bytes are both saved and loaded as a Bitmap below, so they must
                    // decode as an image.
                    byte[] file =
                        BelteRio.GNL.Business.ImageConverter.DownloadFile(BelteRio.GNL.Business.ImageConverter.CodeCogsPngImageLink +
                                                    HttpUtility.UrlEncode(eqMLHidden.Value));

                    // The tick count in the name keeps successive saves from sharing a file name.
                    ImagesBLL image = new ImagesBLL
                                          {
                                              Id = FileID,
                                              ParentPath = GalleryPath,
                                              Isdir = false,
                                              CreateDt = DateTime.Now,
                                              FileData = file,
                                              FileName = "EQ" + DateTime.Now.Ticks + ".png",
                                              FileSize = file.Length
                                          };

                    image.Path = string.Concat(image.ParentPath, "/", image.FileName);
                    // Save returns the id that the download link below refers to.
                    string id = image.Save();

                    MemoryStream strm = new MemoryStream(file);
                    System.Drawing.Image image2 = new Bitmap(strm);

                    // Scales by 110/300, so a 300 px height gives 110 and 150 gives 55. Replacing
                    // a comma with a dot keeps HTML numbers valid under decimal-comma cultures,
                    // for example 36,666 becomes 36.666.
                    string orjheight = Convert.ToString(((Convert.ToDouble(image2.Height) * 110) / 300)).Replace(",", ".");
                    string orjwidth = Convert.ToString(((Convert.ToDouble(image2.Width) * 110) / 300)).Replace(",", ".");
                    strm.Close();

                    string path = Page.Request.Url.Scheme + "://" +
                                  Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx");

                    // mlText uses the same compressed form that Page_Load decompresses, so the
                    // pasted link carries the equation's source.
                    path += "?fileid=" + id + "&mlText=" + Server.UrlEncode(Compressor.Compress(eqMLHidden.Value));

                    // The tag goes inside a double-quoted script string, which is why its
                    // attributes use single quotes. The size is set both as attributes and as
                    // inline CSS.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "EQPaste", "PasteEQHTML(\"<img src='" + path + "' width=" + orjwidth + " height=" + orjheight + " style='width:" + orjwidth + "px;height:"+orjheight+"px;'/>\")",
                                                             true);
                    #endregion
                    break;
            }
        }


        #endregion

    }
}
