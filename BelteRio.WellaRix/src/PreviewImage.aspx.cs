/*
 * Serves a stored content item as raw bytes, optionally shrunk so its longer side fits a given
 * size. Page_Load reads id and an optional ss value from the query string into ViewState.
 * loadImage then fetches the record through SoruCokluOrtamIcerikleriBLL and writes either the
 * original bytes or a resized JPEG. If any step of the resize throws, ResizeFromStream returns a
 * gray placeholder JPEG that shows the file name instead.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BelteRio.GNL.Business;
using BelteRio.SB.Data;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;

public partial class DesktopModules_SB_PreviewImage : System.Web.UI.Page
{
    #region props
    /// <summary>
    /// The getter throws when nothing is stored; Page_Load sets it before loadImage reads it.
    /// </summary>
    private new string id
    {
        get { return ViewState["id"].ToString(); }
        set { ViewState["id"] = value; }
    }
    private int SideSize
    {
        // -1 means no size was requested, and loadImage then sends the stored bytes unchanged.
        get { return ViewState["ss"] != null ? Convert.ToInt32(ViewState["ss"].ToString()) : -1; }
        set { ViewState["ss"] = value; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            id = Request.QueryString["id"].ToString();
            // The text "undefined" counts as no size, the same as a missing parameter.
            if (Request.QueryString["ss"] != null && Request.QueryString["ss"].ToString() != "undefined")
                SideSize = Convert.ToInt32(Request.QueryString["ss"].ToString());
            loadImage();
        }
    }

    private void loadImage()
    {
        SoruCokluOrtamIcerikleriBLL BLL = new SoruCokluOrtamIcerikleriBLL();
        BLL.get(id);
        byte[] b = null;
        MemoryStream mem = new MemoryStream(BLL.Icerik);
        if (SideSize != -1)
        {
            // The resized output is always JPEG, whatever format was stored.
            b = ResizeFromStream(BLL.DosyaAdi , SideSize , mem);
            Response.BinaryWrite(b);
        }
        else
        {
            Response.BinaryWrite(BLL.Icerik);
        }
    }

    public byte[] ResizeFromStream(string fileName, int MaxSideSize, System.IO.Stream Buffer)
    {
        byte[] result = null;
        int newWidth;
        int newHeight;
        try
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Buffer);
            int orgWidth = bmp.Width;
            int orgHeight = bmp.Height;

            int maxValue;
            // maxValue is the longer side, and the scale factor is based on it.
            if (orgWidth >= orgHeight)
                maxValue = orgWidth;
            else
                maxValue = orgHeight;

            // Only shrinks: an 800x600 image with MaxSideSize 300 gets a multiplier of 0.375 and
            // becomes 300x225, while a 200x100 image keeps its size.
            if (maxValue > MaxSideSize)
            {
                double multiplier = MaxSideSize / (double)maxValue;
                newWidth = Convert.ToInt32(multiplier * orgWidth);
                newHeight = Convert.ToInt32(multiplier * orgHeight);
            }
            else
            {
                newWidth = orgWidth;
                newHeight = orgHeight;
            }

            System.Drawing.Size size = new System.Drawing.Size(newWidth, newHeight);
            System.Drawing.Image image = System.Drawing.Image.FromStream(Buffer);
            // A blank bitmap of the target size; DrawImage scales the whole source into its
            // rectangle.
            System.Drawing.Image resizedImg = new System.Drawing.Bitmap(size.Width, size.Height);
            System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(resizedImg);
            // High-quality compositing, smoothing and bicubic interpolation keep the downscaled
            // image smooth.
            graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, size.Width, size.Height);
            graphic.DrawImage(image, rectangle);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            resizedImg.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            result = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(result, 0, Convert.ToInt32(ms.Length));
            graphic.Dispose();
            image.Dispose();
            ms.Close();
            ms.Dispose();
        }
        catch (System.Exception)
        {
            // The placeholder is square and 20 pixels smaller than requested, so 300 gives
            // 280x280. "Failed File" and the file name are drawn in red at y 5 and y 50.
            int sizeFixed = MaxSideSize - 20;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(sizeFixed, sizeFixed);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Gray), new System.Drawing.Rectangle(0, 0, sizeFixed, sizeFixed));
            System.Drawing.Font f = new System.Drawing.Font("Courier", 8);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            g.DrawString("Failed File", f, b, 10, 5);
            g.DrawString(fileName, f, b, 10, 50);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            result = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(result, 0, Convert.ToInt32(ms.Length));
            ms.Close();
            ms.Dispose();
            bmp.Dispose();
            b.Dispose();
            g.Dispose();
            f.Dispose();
        }
        return result;
    }
}
