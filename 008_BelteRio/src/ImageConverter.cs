// Site helper written from its callers (MathMLEdit, CodeCogsEdit): fetches a formula image from a
// rendering service. CodeCogs renders LaTeX as PNG; the MathML renderer's address comes from
// Web.config (appSettings EquationImageLink) and takes the QS_ parameters.
using System.Configuration;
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
    }
}
