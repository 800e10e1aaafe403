// Stand-in for the outside formula image services that ImageConverter calls (the MathML renderer:
// ?mathml=&font=&size=&type=; the LaTeX renderer: ?<latex>), which do not run here: a PNG as wide
// as the formula's text, a line under where the text would stand. It draws no letters.
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Web;

public class EquationImage : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        string formul = context.Request.QueryString["mathml"] ?? HttpUtility.UrlDecode(context.Request.Url.Query.TrimStart('?'));
        string metin = Regex.Replace(formul, "<[^>]*>", "");
        using (Bitmap resim = new Bitmap(10 + 8 * System.Math.Max(metin.Length, 1), 24))
        using (Graphics g = Graphics.FromImage(resim))
        {
            g.Clear(Color.White);
            g.DrawLine(Pens.Black, 5, 18, resim.Width - 5, 18);
            context.Response.ContentType = "image/png";
            resim.Save(context.Response.OutputStream, ImageFormat.Png);
        }
    }

    public bool IsReusable { get { return true; } }
}
