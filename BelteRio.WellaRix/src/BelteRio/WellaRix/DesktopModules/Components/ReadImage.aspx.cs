/*
 * Streams a person's photo as a JPEG response, or a theme placeholder image when there is none.
 * Page_Load turns off caching, reads the KisiID and Type query-string values (trimmed, empty when
 * absent) and passes them to ShowPhoto. ShowPhoto loads the person and writes the stored photo
 * bytes. When the id is empty or the photo is null or zero-length, it calls DrawDefaultImage
 * instead, which picks a file under the current theme's images folder by Type and writes that
 * file's bytes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Components
{
    public partial class ReadImage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // An expiry one second in the past plus NoCache makes browsers and proxies fetch the
            // image again each time, so a changed photo is not served from an older cached copy.
            Response.Cache.SetExpires(DateTime.Now.AddSeconds(-1));
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetAllowResponseInBrowserHistory(false);

            // Both start empty, so a missing query-string key is handled the same way as an empty
            // value further down.
            string kisiId = string.Empty;
            string imageType = string.Empty;

            if (Request.QueryString["KisiID"] != null)
            {
                kisiId = Request.QueryString["KisiID"].ToString().Trim();
            }

            if (Request.QueryString["Type"] != null)
            {
                imageType = Request.QueryString["Type"].ToString().Trim();
            }

            ShowPhoto(kisiId, imageType);         

        }

        private void ShowPhoto(string kisiId, string imageType)
        {
            // Because the value was trimmed, an id made only of spaces also takes the placeholder
            // branch.
            if (kisiId != string.Empty)            
            {

                KisilerBLL kisi = new KisilerBLL();

                // Get's result is converted into this same instance, so Photo is read from it
                // afterwards.
                kisi.ConvertToEntity(kisi.Get(kisiId));

                if (kisi.Photo != null && kisi.Photo.Length > 0)
                {
                    Response.ContentType = "image/JPEG";
                    Response.BinaryWrite(kisi.Photo);
                }
                else
                {
                    // kişinin resmi boş
                    DrawDefaultImage(imageType);
                }
            }
            else
            {
                // kişi daha yapaılmamış
                DrawDefaultImage(imageType);
            }
        }

        private void DrawDefaultImage(string imageType)
        {
            byte[] data;
            string imagePath = string.Empty;
            string themeName = this.Page.Theme;

            // Mono gives an empty name, not null, for a page without a theme.
            if (string.IsNullOrEmpty(themeName))
            {
                themeName = "Default";
            }

            // Type picks the file name. For example, Type "4" with theme Blue gives
            // "~/App_Themes/Blue/images/fotoBE.jpg". An empty or unrecognised Type falls to the
            // default branch, which gives the same file as "1".
            switch (imageType)
            {
                //öğrenci
                case "1":
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/foto.jpg";
                        break;
                    }
                //öğretmen
                case "2":
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/fotoE.jpg";
                        break;
                    }
                //kullanıcı
                case "3":
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/fotoK.jpg";
                        break;
                    }
                //öğrenci basılı
                case "4":
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/fotoBE.jpg";
                        break;
                    }
                //kullanıcı basılı
                case "5":
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/fotoBK.jpg";
                        break;
                    }

                default:
                    {
                        imagePath = "~/App_Themes/" + themeName + "/images/foto.jpg";
                        break;
                    }
            }

            // MapPath turns the app-relative path into a disk path. With FileMode.Open, a missing
            // file makes File.Open throw rather than return an empty image.
            using (System.IO.Stream fs = System.IO.File.Open(Server.MapPath(imagePath),
                System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (System.IO.BinaryReader l_Reader = new System.IO.BinaryReader(fs))
                {
                    Response.ContentType = "image/JPEG";
                    data = l_Reader.ReadBytes((int)fs.Length);
                }
            }
            // The bytes are written after both using blocks, so the file is already closed when
            // the response is sent.
            Response.BinaryWrite(data);
        }
    }
}
