<%@ WebHandler Language="C#" Class="Download" %>
// Sends a file that a page wrote into ~/WordDocs (OgrenciTercihRobotu's Excel export redirects
// to Download.ashx?File=<name>) as an attachment.
using System.IO;
using System.Web;

public class Download : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string file = Path.GetFileName(context.Request.QueryString["File"] ?? "");
        string path = context.Server.MapPath("~/WordDocs/" + file);
        if (file.Length == 0 || !File.Exists(path))
        {
            context.Response.StatusCode = 404;
            return;
        }
        context.Response.ContentType = "application/octet-stream";
        context.Response.AddHeader("Content-Disposition", "attachment; filename=" + file);
        context.Response.TransmitFile(path);
    }

    public bool IsReusable { get { return true; } }
}
