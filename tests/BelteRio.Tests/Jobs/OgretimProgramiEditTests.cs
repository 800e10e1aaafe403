using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The curriculum modules' edit host (OgretimProgramiEdit.aspx) through the running site: the
    /// module named after the page in the address (here the model editor, KA/ModelEkleme.ascx)
    /// opens in it and its postbacks come back to it (the address's path info; run.sh's nginx
    /// hands it on).
    /// </summary>
    public class OgretimProgramiEditTests
    {
        private const string Adres = "OgretimProgramiEdit.aspx/ModelEkleme.ascx";

        [Fact]
        public void AdrestekiModulAcilirVeCalisir()
        {
            SiteClient site = new SiteClient();
            site.SignIn();
            string duzey = "Düzey " + Guid.NewGuid().ToString("N").Substring(0, 8);

            string sayfa = site.Get(Adres);
            Assert.Contains("action=\"#\"", sayfa);
            sayfa = OgretimProgramiOrnegi.Oku(site.Post(Adres, sayfa, new Dictionary<string, string> { { "txtDuzeyEkle", duzey }, { "btnYeniDuzeyEkle", "Ekle" } }));

            Assert.Contains(duzey, WebUtility.HtmlDecode(sayfa));
            Assert.Contains(ModelDuzeyBLL.Find().Tables[0].Rows.Cast<DataRow>(), r => (string)r["DuzeyAciklama"] == duzey);
        }
    }
}
