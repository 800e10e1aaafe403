// Site helper written from its callers (MathMLEdit, CodeCogsEdit): fetches a formula image from a
// rendering service: the LaTeX (CodeCogsPngImageLink) and MathML (EquationImageLink, with the QS_
// parameters) renderers' addresses come from Web.config's appSettings. For the booklet's Word
// export (SinavKitapcigiOlusturma_KitapcikSorulari): an image kept in SB_Images, read by its id,
// and an image as base64 text.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace BelteRio.GNL.Business
{
    public class ImageConverter
    {
        public static string CodeCogsPngImageLink { get { return Adres("CodeCogsPngImageLink"); } }
        public static string EquationImageLink { get { return Adres("EquationImageLink"); } }

        /// <summary>The setting's address; one that begins with "~/" is a page of this site, at the address the request came to.</summary>
        private static string Adres(string ayar)
        {
            string adres = ConfigurationManager.AppSettings[ayar];
            if (adres == null || !adres.StartsWith("~/"))
                return adres;
            return System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + System.Web.VirtualPathUtility.ToAbsolute(adres);
        }

        public const string QS_MATHML = "mathml";
        public const string QS_FONT = "font";
        public const string QS_SIZE = "size";
        public const string QS_TYPE = "type";

        public static byte[] DownloadFile(string url)
        {
            using (WebClient client = new WebClient())
                return client.DownloadData(url);
        }

        /// <summary>An image file of the database (FileName, FileData).</summary>
        public class ImageBLL : BelteRio.SB.Business.Entities.ImagesBLL { }

        public ImageBLL GetImage(string fileID)
        {
            ImageBLL image = new ImageBLL();
            image.Get(fileID);
            return image;
        }

        public string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
