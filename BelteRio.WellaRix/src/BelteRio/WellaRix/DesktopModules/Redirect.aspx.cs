/*
 * Redirects the browser to a URL passed in the "p" query value. The value is first HTML-decoded,
 * then URL-decoded, and each {MA} is turned back into "&". A URL that IsLocalUrl rejects gets
 * status 400 and no redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BelteRio.WellaRix.DesktopModules
{
    public partial class redirectaspx : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string url = Server.HtmlDecode(Request.QueryString["p"].ToString());
            url = Server.UrlDecode(url);
            url = url.Replace("{MA}", "&");
            if (!IsLocalUrl(url))
            {
                Response.StatusCode = 400;
                return;
            }
            Response.Redirect(url);
        }

        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            // Control characters such as tabs or line breaks are refused outright, before any
            // trimming.
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            string trimmed = url.Trim();
            // Values starting with "//", "/\" or "\" are refused, since browsers can read them as
            // pointing to another host.
            if (trimmed.Length == 0 || trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri absolute;
            // An absolute URL is allowed only with http or https and only on the host that served
            // this request. (Mono reads a path from the root, "/a.aspx", as an absolute file: URI;
            // such a path is local.)
            if (!trimmed.StartsWith("/") && Uri.TryCreate(trimmed, UriKind.Absolute, out absolute))
            {
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            // A relative value may hold a colon only after its first '/', '?' or '#'. For example,
            // "a.aspx?t=1:2" passes (colon at 10, '?' at 6), while "mailto:x" has no delimiter and
            // is refused.
            int colon = trimmed.IndexOf(':');
            if (colon >= 0)
            {
                int delimiter = trimmed.IndexOfAny(new char[] { '/', '?', '#' });
                if (delimiter < 0 || colon < delimiter)
                    return false;
            }
            return true;
        }
    }
}
