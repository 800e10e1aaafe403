using System;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Base of the edit host pages (OgretimProgramiEdit). Written from its caller: only EditURL.
    /// </summary>
    public class PageBase : Page
    {
        /// <summary>
        /// The module file named after the page in the request's path
        /// ("OgretimProgramiEdit.aspx/X.ascx" gives "X.ascx"), with the characters of separator
        /// trimmed from both ends; defaultValue when the path names none. withQuery appends the
        /// request's query string.
        /// </summary>
        public string EditURL(string separator, string defaultValue, bool withQuery)
        {
            string url = Request.PathInfo.Trim(separator.ToCharArray());
            if (url == string.Empty)
                url = defaultValue;
            if (withQuery)
                url += Request.Url.Query;
            return url;
        }
    }
}
