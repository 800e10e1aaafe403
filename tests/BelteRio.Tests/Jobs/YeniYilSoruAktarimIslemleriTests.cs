using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Teachers' questions into the new year (Menu_YeniYilSoruAktarimIslemleri,
    /// DesktopModules/Aktarim/YeniYilSoruAktarimIslemleri.ascx) through the running site, as the
    /// seeded administrator: the seeded teacher ticked and Aktar pressed, the teacher's two questions
    /// of 2009-2010 (db/611_aktarim.sql) are copied onto the 2010-2011 topic made from theirs, with
    /// their text and the correct choice, and the question entry on that topic opens on them; with
    /// no teacher ticked nothing is copied.
    /// </summary>
    public class YeniYilSoruAktarimIslemleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=23&tabindex=1";
        private const string OkulSoruBankaID = "6b1d2f3a-0034-4c5e-8a9b-000000000001";
        /// <summary>The 2010-2011 topic made from the 2009-2010 one.</summary>
        private const string YeniDugumID = "6b1d2f3a-6118-4c5e-8a9b-000000000001";
        private const string Soru1ID = "6b1d2f3a-6119-4c5e-8a9b-000000000001";
        private const string Soru2ID = "6b1d2f3a-6119-4c5e-8a9b-000000000002";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenOgretmeninSorulariYeniYilaAktarilir()
        {
            site.SignIn();
            string sayfa = site.Get(Modul);
            Match kutu = Regex.Match(sayfa, "<tr[^>]*data-idx[^>]*>(?:(?!</tr>).)*name=\"([^\"]*chkOgretmen)\"(?:(?!</tr>).)*>Deneme<", RegexOptions.Singleline);
            Assert.True(kutu.Success, "the seeded teacher is not listed");
            try
            {
                string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { kutu.Groups[1].Value, "on" } },
                    "abSoruAktarimIslemleri$__Clone_Soru"));

                Assert.Contains("YeniYilSoruAktarimIslemleri_IslemBasarili", sonuc);
                DataRow[] kopyalar = Kopyalar();
                Assert.Equal(new[] { Soru1ID, Soru2ID }, kopyalar.Select(r => r["OncekiYilSoruID"].ToString()).OrderBy(id => id));
                // The copy of the first question answers with its own second choice, as the first does.
                SoruIcerikleriBLL icerik = new SoruIcerikleriBLL();
                icerik.get(kopyalar.Single(r => r["OncekiYilSoruID"].ToString() == Soru1ID)["SoruID"].ToString());
                DataRow dogruCevap = new SoruCevaplariBLL().find(icerik.SoruID).Tables[0].Rows.Cast<DataRow>()
                    .Single(r => r["SoruCevaplariID"].ToString() == icerik.SoruCevaplariID);
                Assert.Equal(2, System.Convert.ToInt32(dogruCevap["Sira"]));

                // The question entry on the new topic (the school's bank) opens on the first copy, with both to choose.
                string giris = site.Get(SoruGirisi.Modul(YeniDugumID));
                Assert.Contains(">" + kopyalar[0]["BilgisayarNo"] + "<", Regex.Match(giris, "<[^>]*bLabelBilgisayarNo\"[^>]*>[^<]*<").Value);
                Assert.Contains("soruSelector$Soru2", giris);
            }
            finally
            {
                foreach (DataRow kopya in Kopyalar())
                    new SorularBLL().DeleteSoru(kopya["SoruID"].ToString());
            }
        }

        [Fact]
        public void OgretmenSecilmedenAktarilincaSoruAktarilmaz()
        {
            site.SignIn();
            string sayfa = site.Get(Modul);

            string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "abSoruAktarimIslemleri$__Clone_Soru"));

            // Nothing ticked: the page returns without a message and copies nothing.
            Assert.DoesNotContain("YeniYilSoruAktarimIslemleri_IslemBasarili", sonuc);
            Assert.Empty(Kopyalar());
        }

        /// <summary>The questions on the new year's topic, with the question each was copied from.</summary>
        private static DataRow[] Kopyalar()
        {
            return new SorularBLL().FindDugumSorulariByDugumID(YeniDugumID, OkulSoruBankaID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new SorularDAL().GetByID(r["SoruID"].ToString())).ToArray();
        }
    }
}
