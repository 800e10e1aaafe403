using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The question text's full-screen editor (Menu_SB_SoruDuzenle, DesktopModules/SB/SoruDuzenle.ascx)
    /// opened from the question entry's editor as the teacher does, and its formula windows: a MathML
    /// formula (MathMLEdit.ascx) and a LaTeX one (CodeCogsEdit.ascx) become images of the gallery
    /// (the image service's stand-in, EquationImage.ashx, draws them) pasted into the editor; the
    /// LaTeX image opens its formula again. The figure window (jgexEdit.ascx) only closes.
    /// </summary>
    public class SoruDuzenleTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiFormulGaleriyeResimOlarakEditoreYapistirilir()
        {
            List<string> resimler = new List<string>();
            try
            {
                string giris = SoruGirisi.Ac(site, SoruGirisi.Oran);
                Match duzenle = Regex.Match(giris, "window\\.open\\('(bWindowLoader\\.aspx\\?tabid=6&tabindex=21&)controlID=' \\+ editControlID \\+ '&galleryPath=([^']*)'");
                Assert.True(duzenle.Success, "the entry's editors open no full-screen editor");
                string editor = Regex.Match(giris, "showEdit\\(\"([^\"]*BViever_SoruMetni)\"\\)").Groups[1].Value;
                string galeri = WebUtility.UrlDecode(duzenle.Groups[2].Value);
                string sayfa = site.Get(duzenle.Groups[1].Value + "controlID=" + editor + "&galleryPath=" + duzenle.Groups[2].Value);
                // The editor takes the entry editor's text, Save gives it back; its formula button.
                Assert.Contains("getElementById('" + editor + "')", sayfa);
                Assert.Matches("<textarea[^>]*designEditor", sayfa);
                string mathML = Regex.Match(WebUtility.HtmlDecode(sayfa), "RadShowWindow\\('([^']*)', 700, 500\\)").Groups[1].Value;
                Assert.Contains("EditorName=", mathML);

                // A MathML formula: its image is saved in the gallery and pasted as a link to it.
                string pencere = site.Get(mathML);
                string sonuc = SiteClient.Read(site.Post(mathML, pencere, new Dictionary<string, string>
                {
                    { "eqMLHidden", "<math><mi>x</mi><mo>+</mo><mn>1</mn></math>" }
                }, "bActionBar$__Apply"));
                resimler.Add(Resim(sonuc, galeri));

                // A LaTeX formula in the LaTeX window: as well; opened again from its image, the window
                // has its formula.
                string latex = "bWindowLoader.aspx?tabid=6&tabindex=23&EditorName=x&galleryPath=" + duzenle.Groups[2].Value;
                sonuc = SiteClient.Read(site.Post(latex, site.Get(latex), new Dictionary<string, string> { { "eqMLHidden", "\\frac{a}{b}" } }, "abCodeCogsEdit$__Paste"));
                resimler.Add(Resim(sonuc, galeri));
                string mlText = Regex.Match(sonuc, "&mlText=([^']*)'").Groups[1].Value;
                Assert.Contains("'\\\\frac{a}{b}'", site.Get(latex + "&mlText=" + mlText));

                Assert.Contains("radCloseNoReloadWindow();", site.Get("bWindowLoader.aspx?tabid=6&tabindex=22"));
            }
            finally
            {
                foreach (string id in resimler)
                {
                    DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand("DELETE FROM SB_Images WHERE id = @id");
                    SorularBLL.DAL.DALDatabase.AddInParameter(komut, "id", DbType.String, id);
                    SorularBLL.DAL.DALDatabase.ExecuteNonQuery(komut);
                }
            }
        }

        /// <summary>
        /// A gallery path outside the user's institution's folder (another institution's, here
        /// 615000's) given to the editor and the LaTeX window is not taken: the formula window's
        /// address does not carry it, and the formula's image is not saved under it.
        /// </summary>
        [Fact]
        public void KurumunDisindakiGaleriYoluAlinmaz()
        {
            const string baska = "/6b1d2f3a-6150-4c5e-8a9b-000000000001";
            string resim = null;
            try
            {
                string giris = SoruGirisi.Ac(site, SoruGirisi.Oran);
                string sayfa = site.Get("bWindowLoader.aspx?tabid=6&tabindex=21&controlID=x&galleryPath=" + WebUtility.UrlEncode(baska));
                string mathML = Regex.Match(WebUtility.HtmlDecode(sayfa), "RadShowWindow\\('([^']*)', 700, 500\\)").Groups[1].Value;
                Assert.Contains("EditorName=", mathML);
                Assert.DoesNotContain(baska, WebUtility.UrlDecode(mathML));

                string latex = "bWindowLoader.aspx?tabid=6&tabindex=23&EditorName=x&galleryPath=" + WebUtility.UrlEncode(baska);
                string sonuc = SiteClient.Read(site.Post(latex, site.Get(latex), new Dictionary<string, string> { { "eqMLHidden", "\\frac{c}{d}" } }, "abCodeCogsEdit$__Paste"));
                resim = Regex.Match(sonuc, "DownloadImage\\.Aspx\\?fileid=([0-9a-f-]{36})").Groups[1].Value;
                ImagesBLL kayit = new ImagesBLL();
                kayit.Get(resim);
                Assert.NotEqual(baska, kayit.ParentPath);
            }
            finally
            {
                DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand("DELETE FROM SB_Images WHERE id = @id");
                SorularBLL.DAL.DALDatabase.AddInParameter(komut, "id", DbType.String, resim ?? "");
                SorularBLL.DAL.DALDatabase.ExecuteNonQuery(komut);
            }
        }

        /// <summary>The image the page pastes: kept in the gallery, shown by its link. Returns its id.</summary>
        private string Resim(string sonuc, string galeri)
        {
            Match yapistir = Regex.Match(sonuc, "PasteEQHTML\\(\"<img src='[^']*/(DesktopModules/SB/DownloadImage\\.Aspx\\?fileid=([0-9a-f-]{36})&mlText=[^']*)'");
            Assert.True(yapistir.Success, "no formula image pasted");
            ImagesBLL resim = new ImagesBLL();
            resim.Get(yapistir.Groups[2].Value);
            Assert.Equal(galeri, resim.ParentPath);
            Assert.Equal(resim.FileData, site.Client.GetByteArrayAsync(new Uri(site.Site, yapistir.Groups[1].Value)).Result);
            return yapistir.Groups[2].Value;
        }
    }
}
