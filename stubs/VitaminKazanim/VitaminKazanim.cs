// Stand-in for the Vitamin study site's outcome-code check (VitaminRedirect asks it about each code
// of a question's outcomes, ?kod=<code>), which does not run here: it knows the curriculum's codes,
// written as a letter and dotted numbers (M.5.1.3), and calls any other code undefined, in the
// site's answer: <result><curr><name>..</name></curr></result>.
using System.Text.RegularExpressions;
using System.Web;

public class VitaminKazanim : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string kod = context.Request.QueryString["kod"] ?? "";
        string ad = Regex.IsMatch(kod, "^\\p{Lu}+(\\.\\d+)+$") ? kod : "Objective code is undefined";
        context.Response.ContentType = "text/xml";
        context.Response.Write("<result><curr><name>" + HttpUtility.HtmlEncode(ad) + "</name></curr></result>");
    }

    public bool IsReusable { get { return true; } }
}
