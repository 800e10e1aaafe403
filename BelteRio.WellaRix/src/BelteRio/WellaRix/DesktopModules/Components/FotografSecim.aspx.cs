/*
 * Lets a user upload, replace or clear the photo of one person record, and shows the result in the
 * window that opened this page. The person ID, the image type and the ID of the opener's image
 * element come from the query string on the first request and are kept in ViewState for later
 * postbacks. Save and Delete clicks on the action bar go to save and delete. Both write the Photo
 * bytes through KisilerBLL and then register a startup script that points the opener element's src
 * at the new picture. When no photo applies, DrawDefaultImage picks a themed placeholder from the
 * image type.
 */
using System;



using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;



using System.Resources;

using System.IO;

using BelteRio.GNL.Business;

using BelteRio.GNL.Business.Entities;


using BelteRio.GNL.Data;

using BelteRio.Web.ToolboxControls.Component;



namespace BelteRio.WellaRix.DesktopModules.Components

{
    public partial class FotografSecim : MainPage

    {

        #region Properties

        /// <summary>
        /// Kept in ViewState so the value read from the query string survives postbacks; the getter
        /// stores and returns an empty string when nothing was set, and trims the value
        /// (BaseControlID below is not trimmed).
        /// </summary>
        public string KisiID

        {

            set

            {

                ViewState["KisiID"] = value;

            }

            get

            {

                if (ViewState["KisiID"] == null)

                {

                    ViewState["KisiID"] = string.Empty;

                }

                return ViewState["KisiID"].ToString().Trim();

            }

        }



        public string ImageType

        {

            set

            {

                ViewState["ImageType"] = value;

            }

            get

            {

                if (ViewState["ImageType"] == null)

                {

                    ViewState["ImageType"] = string.Empty;

                }

                return ViewState["ImageType"].ToString().Trim();

            }

        }



        public string BaseControlID

        {

            set

            {

                ViewState["BaseControlID"] = value;

            }

            get

            {

                if (ViewState["BaseControlID"] == null)

                {

                    ViewState["BaseControlID"] = string.Empty;

                }

                return ViewState["BaseControlID"].ToString();

            }

        }

        #endregion



        #region Events

        protected void Page_Load(object sender, EventArgs e)

        {

            // Query string values are read only on the first request; postbacks use the ViewState
            // copies.
            if (!Page.IsPostBack)

            {

                if (Request.QueryString["KisiID"] != null)

                {

                    KisiID = Request.QueryString["KisiID"];

                }



                if (Request.QueryString["Type"] != null)

                {

                    ImageType = Request.QueryString["Type"].ToString().Trim();

                }



                BaseControlID = Request.QueryString["obj"].ToString();



                this.actionBar.Add(ActionBarButtonType.Save);

                this.actionBar.Add(ActionBarButtonType.Delete);

                this.actionBar.Add(ActionBarButtonType.Cancel);

                // Buttons are indexed in the order added: 0 Save, 1 Delete, 2 Cancel. So Cancel
                // closes the window on the client without posting back, and Delete and Cancel skip
                // page validation.
                this.actionBar.ButtonList[2].ClientOnClick = "window.close();return false;";

                this.actionBar.ButtonList[1].CausesValidation = false;

                this.actionBar.ButtonList[2].CausesValidation = false;



                load();

            }

        }



        protected void actionBar_ActionBarClick(ActionBarEventArgs e)

        {

            switch (e.Button.Type)

            {

                case ActionBarButtonType.Save:

                    this.save();

                    break;

                case ActionBarButtonType.Delete:

                    this.delete();

                    break;

            }

        }

        #endregion



        #region Methods

        public void save()

        {

            KisilerBLL o_Kisiler = new KisilerBLL();

            // Loads the stored person so that Save below writes that record with the new Photo.
            o_Kisiler.ConvertToEntity(o_Kisiler.Get(KisiID));



            bool isFile = (bUploadResim.UploadedFiles.Count == 1);

            // Needs exactly one uploaded file and a known person; with a file but an empty KisiID
            // neither branch runs and nothing is saved.
            if (isFile == true && KisiID != string.Empty)

            {

                byte[] stream;

                using (BinaryReader br = new BinaryReader(bUploadResim.UploadedFiles[0].InputStream))

                {

                    stream = br.ReadBytes((int)bUploadResim.UploadedFiles[0].InputStream.Length);

                }



                o_Kisiler.Photo = stream;

                try

                {

                    o_Kisiler.Save();



                    // Rate, a millisecond value from 0 to 999, usually makes the URL differ from
                    // the previous one, so the browser requests the new image instead of reusing a
                    // cached copy.
                    image.ImageUrl = "~/DesktopModules/Components/ReadImage.aspx?KisiID=" + KisiID + "&Type=" + ImageType + "&Rate=" + DateTime.Now.Millisecond;



                    // The ID and the URL are JavaScript-encoded because they sit inside
                    // single-quoted string literals; the script changes the opener's image only if
                    // an element with that ID exists there.
                    string controlID = HttpUtility.JavaScriptStringEncode(BaseControlID);

                    string script = "if(window.opener.document.getElementById('" + controlID + "') != null)" +

                                    "window.opener.document.getElementById('" + controlID + "').src = '" + HttpUtility.JavaScriptStringEncode(Page.ResolveUrl(image.ImageUrl)) + "';";

                    Page.ClientScript.RegisterStartupScript(GetType(), "ParentSubmit", script, true);                    

                }

                catch

                {

                    // Any exception from saving or building the script falls back to the
                    // placeholder and marks KaydetBCustomValidator invalid so that its message
                    // shows.
                    image.ImageUrl = DrawDefaultImage(ImageType);

                    KaydetBCustomValidator.IsValid = false;

                }

            }

            else if (isFile == false)

            {

                // Reached when the upload count is anything but one, for example zero or two.
                DosyaBCustomValidator.IsValid = false;

            }

        }



        public void load()

        {

            if (KisiID != string.Empty)

            {

                image.ImageUrl = "~/DesktopModules/Components/ReadImage.aspx?KisiID=" + KisiID + "&Type=" + ImageType;

            }

            else

            {

                image.ImageUrl = DrawDefaultImage(ImageType);

            }

        }



        public void delete()

        {

            if (KisiID != string.Empty)

            {

                KisilerBLL o_Kisiler = new KisilerBLL();

                o_Kisiler.ConvertToEntity(o_Kisiler.Get(KisiID));

                // Clears the photo by saving an empty byte array; nothing happens when KisiID is
                // empty.
                o_Kisiler.Photo = new byte[0];

                o_Kisiler.Save();



                image.ImageUrl = DrawDefaultImage(ImageType);



                string controlID = HttpUtility.JavaScriptStringEncode(BaseControlID);

                string script = "if(window.opener.document.getElementById('" + controlID + "') != null)" +

                                "window.opener.document.getElementById('" + controlID + "').src = '" + HttpUtility.JavaScriptStringEncode(Page.ResolveUrl(image.ImageUrl)) + "';";

                Page.ClientScript.RegisterStartupScript(GetType(), "ParentSubmit", script, true);

            }

        }



        /// <summary>
        /// Maps image types "1" to "5" to placeholder files under the current theme, and any other
        /// value gets the same file as "1". For example, type "3" with theme T gives
        /// "~/App_Themes/T/images/fotoK.jpg".
        /// </summary>
        private string DrawDefaultImage(string imageType)

        {

            string image = string.Empty;



            switch (imageType)

            {

                case "1":

                    image = "~/App_Themes/" + Page.Theme + "/images/foto.jpg";

                    break;

                case "2":

                    image = "~/App_Themes/" + Page.Theme + "/images/fotoE.jpg";

                    break;

                case "3":

                    image = "~/App_Themes/" + Page.Theme + "/images/fotoK.jpg";

                    break;

                case "4":

                    image = "~/App_Themes/" + Page.Theme + "/images/fotoBE.jpg";

                    break;

                case "5":

                    image = "~/App_Themes/" + Page.Theme + "/images/fotoBK.jpg";

                    break;

                default:

                    image = "~/App_Themes/" + Page.Theme + "/images/foto.jpg";

                    break;

            }



            return image;

        }



        #endregion



        protected void DosyaBCustomValidator_ServerValidate(object source, ServerValidateEventArgs args)

        {

            // Both handlers always pass, so these validators fail only when save sets their
            // IsValid to false directly.
            args.IsValid = true;

        }

        protected void KaydetBCustomValidator_ServerValidate(object source, ServerValidateEventArgs args)

        {

            args.IsValid = true;

        }

    }



}
