// Site helper written from its callers (VitaminRedirect, MathMLEdit, OnlineSinav, OnlineSinavPage):
// the pieces of the links to the Vitamin study site and of query strings. The site's addresses
// come from Web.config (appSettings VitaminURL, VitaminKazanimCheckURL; the check address ends
// where the objective code is appended; one that begins with "~/" is a page of this site, at the
// local address the request came in on, not the host the client names).
using System;
using System.Configuration;

namespace BelteRio.GNL.Business
{
    public static class Vitamin
    {
        public static string vitaminURL { get { return ConfigurationManager.AppSettings["VitaminURL"]; } }
        public static string vitaminKazanimCheckURL
        {
            get
            {
                string adres = ConfigurationManager.AppSettings["VitaminKazanimCheckURL"];
                if (adres == null || !adres.StartsWith("~/"))
                    return adres;
                return new UriBuilder(System.Web.HttpContext.Current.Request.Url) { Host = System.Web.HttpContext.Current.Request.ServerVariables["LOCAL_ADDR"] }.Uri.GetLeftPart(UriPartial.Authority) + System.Web.VirtualPathUtility.ToAbsolute(adres);
            }
        }

        public const string questionMark = "?";
        public const string equalMark = "=";
        public const string ampersandMark = "&";
        public const string exclamationMark = "!";

        public const string vitaminParamFirst = "kazanim=";
        public const string vitaminParamSecond = "&okul=";
        public const string vitaminParamSecondValueIO = "io";
        public const string vitaminParamSecondValueOO = "oo";
        public const string vitaminParamSira = "&sira=";
        public const string vitaminParamSinavAciklama = "&sinav=";
    }
}
