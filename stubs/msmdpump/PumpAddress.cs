// Part of the stand-in for Analysis Services' HTTP access point: the cube's address in the
// connection string (http://olap/...) goes to the site that serves the current request, where
// XmlaPump answers, so that no port is named in the settings. The site's httpModules start it:
// it registers itself for that address as the site starts.
using System;
using System.Net;
using System.Web;

namespace msmdpump
{
    public class PumpAddress : IHttpModule, IWebRequestCreate
    {
        public void Init(HttpApplication application)
        {
            WebRequest.RegisterPrefix("http://olap/", this);
        }

        public void Dispose()
        {
        }

        public WebRequest Create(Uri uri)
        {
            return WebRequest.CreateDefault(new Uri(HttpContext.Current.Request.Url, uri.PathAndQuery));
        }
    }
}
