using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Buildings / floors / rooms (Menu_SinavYonetimi_OkulMekanBilgileri, DesktopModules/Sinav/MekanTanimlari.ascx)
    /// through the running site, as the seeded administrator: New with nothing selected, a building;
    /// the building selected, New, a floor; the floor selected, New, a room with its code and
    /// capacity. Each shows in the tree and is in SNV_Binalar / SNV_Katlar / SNV_Mekanlar.
    /// </summary>
    public class MekanTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=1";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniBinaKatVeMekan_KaydedilirVeAgactaGosterilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string bina = "Bina" + ek, kat = "Kat" + ek, mekan = "Mekan" + ek;
            site.SignIn();
            string sayfa = site.Get(Modul);
            try
            {
                // A building: New with no node selected offers the building type only.
                sayfa = Kaydet(sayfa, "", 1, bina, new Dictionary<string, string>());
                DataRow binaSatiri = Dugum(bina);
                Assert.NotNull(binaSatiri);
                Assert.Equal(1, Convert.ToInt32(binaSatiri["TIP"]));
                Assert.True(binaSatiri.IsNull("ParentID"));

                // A floor of the selected building.
                sayfa = Kaydet(sayfa, Yol(sayfa, bina), 2, kat, new Dictionary<string, string>());
                DataRow katSatiri = Dugum(kat);
                Assert.NotNull(katSatiri);
                Assert.Equal(2, Convert.ToInt32(katSatiri["TIP"]));
                Assert.Equal(binaSatiri["ID"].ToString(), katSatiri["ParentID"].ToString());

                // A room on the selected floor, with its code and capacity.
                sayfa = Kaydet(sayfa, Yol(sayfa, kat), 3, mekan, new Dictionary<string, string>
                {
                    { "bTextBoxMekanKodu", "M" + ek }, { "bTextBox_MekanKapasitesi", "30" }
                });
                DataRow mekanSatiri = Dugum(mekan);
                Assert.NotNull(mekanSatiri);
                Assert.Equal(katSatiri["ID"].ToString(), mekanSatiri["ParentID"].ToString());
                MekanlarBLL oda = new MekanlarBLL();
                oda.Get(mekanSatiri["ID"].ToString());
                Assert.Equal("M" + ek, oda.MekanKodu);
                Assert.Equal(30, oda.Kapasite);

                // The tree shows the room under the floor under the building.
                Assert.Matches(bina + "<(?:(?!</li>).)*" + kat + "<(?:(?!</li>).)*" + mekan + "<", sayfa);
            }
            finally
            {
                Sil(mekan, kat, bina);
            }
        }

        /// <summary>Selects the node at <paramref name="yol"/> (none when empty) and presses New: the form.</summary>
        private string YeniFormu(string sayfa, string yol)
        {
            string form = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "tvBinalar$sel", yol } }, "actionBar$__New"));
            Assert.Contains(SiteClient.FieldName(form, "txtAciklama"), form);
            return form;
        }

        /// <summary>New under the node at <paramref name="yol"/>, fills the form as type <paramref name="tur"/> and saves.</summary>
        private string Kaydet(string sayfa, string yol, int tur, string aciklama, Dictionary<string, string> alanlar)
        {
            string form = YeniFormu(sayfa, yol);
            // The type list offers the one type that fits the selected node.
            Assert.Matches("<option[^>]*value=\"" + tur + "\"", form);
            alanlar["txtAciklama"] = aciklama;
            alanlar["bDropDownList_MekanTuru"] = tur.ToString();
            string sonuc = SiteClient.Read(site.Post(Modul, form, alanlar, "actionBarPanel$__Save"));
            Assert.Contains(">" + aciklama + "<", sonuc);
            return sonuc;
        }

        /// <summary>The tree path of the node showing <paramref name="aciklama"/>.</summary>
        private static string Yol(string sayfa, string aciklama)
        {
            Match m = Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*','([0-9_]+)'[^>]*>" + aciklama + "<");
            Assert.True(m.Success, "the tree has no node " + aciklama);
            return m.Groups[1].Value;
        }

        private static DataRow Dugum(string aciklama)
        {
            return new BinalarBLL().FindByKurumID(KurumID).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => r["Aciklama"].ToString() == aciklama);
        }

        private static void Sil(string mekan, string kat, string bina)
        {
            DataRow r;
            if ((r = Dugum(mekan)) != null) new MekanlarBLL().Delete(r["ID"].ToString());
            if ((r = Dugum(kat)) != null) new KatlarBLL().Delete(r["ID"].ToString());
            if ((r = Dugum(bina)) != null) new BinalarBLL().Delete(r["ID"].ToString());
        }
    }
}
