// Site helper written from its callers (MathMLEdit, CodeCogsEdit): fetches a formula image from a
// rendering service. CodeCogs renders LaTeX as PNG; the MathML renderer's address comes from
// Web.config (appSettings EquationImageLink) and takes the QS_ parameters. For the booklet's Word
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
        public const string CodeCogsPngImageLink = "http://latex.codecogs.com/png.latex?";
        public static string EquationImageLink { get { return ConfigurationManager.AppSettings["EquationImageLink"]; } }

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
