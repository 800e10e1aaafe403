using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Exam students from a file (Menu_DosyadanSinavOgrencisiAktarim,
    /// DesktopModules/Aktarim/DosyadanSinavOgrencisiAktarim.ascx) through the running site, as the
    /// seeded administrator on a new exam of the school (made on the exam page, which makes it the
    /// active one): a Latin-5 file with two students, one whose T.C. number is short and two that
    /// share a number is uploaded; the short one and the repeated ones cannot be ticked; Next shows
    /// the two as new exam students, Next again saves them: they are the exam's students and can
    /// sign in with their passwords; the repeated number is no user.
    /// </summary>
    public class DosyadanSinavOgrencisiAktarimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=3&tabindex=0";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DosyadakiOgrencilerSinavaKaydedilirKisaTcNoSecilemez()
        {
            Random rnd = new Random();
            string tc1 = "7" + rnd.Next(100000000, 999999999) + "1", tc2 = "7" + rnd.Next(100000000, 999999999) + "2";
            string tc3 = "7" + rnd.Next(100000000, 999999999) + "3";
            string soyadi = "Dosya" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string dosya = tc1 + ";Ali;" + soyadi + ";611;5-D;ali@ornek.example;5551112233;ERKEK;I5;ali123\r\n"
                + tc2 + ",Ayşe," + soyadi + ",612,5-D,,,KIZ\r\n"
                + "123456789;Eksik;" + soyadi + ";613;5-D;;;ERKEK\r\n"
                + tc3 + ";Can;" + soyadi + ";614;5-D;;;ERKEK\r\n"
                + tc3 + ";Cem;" + soyadi + ";615;5-D;;;ERKEK\r\n";
            site.SignIn();
            string sinavID = site.YeniSinav("D" + DateTime.Now.ToString("MMddHHmmssfff"));
            try
            {
                string sayfa = site.Get(Modul);
                // The exam's school is offered.
                Assert.Contains("<option value=\"6b1d2f3a-0002-4c5e-8a9b-000000000001\">", sayfa);
                sayfa = SiteClient.Read(site.PostFile(Modul, sayfa, new Dictionary<string, string>(), "ogrenciDosya$file0",
                    "ogrenciler.csv", Encoding.GetEncoding("iso-8859-9").GetBytes(dosya), "btnDosyaAktar"));

                // The two students are ticked; the short T.C. number's row cannot be ticked.
                Assert.Matches("checked=\"checked\"", Satir(sayfa, tc1));
                Assert.Matches("checked=\"checked\"", Satir(sayfa, tc2));
                Assert.Contains("disabled=\"disabled\"", Satir(sayfa, "123456789"));
                // The two rows of one number are red, cannot be ticked and are not ticked.
                Assert.Equal(2, Satirlar(sayfa, tc3).Length);
                foreach (string satir in Satirlar(sayfa, tc3))
                {
                    Assert.Contains("background-color:Red", satir);
                    Assert.Contains("disabled=\"disabled\"", satir);
                    Assert.DoesNotContain("checked=\"checked\"", satir);
                }

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));
                Assert.Contains(">Ayşe<", Satir(sayfa, tc2));
                Assert.DoesNotContain("123456789", sayfa);
                Assert.DoesNotContain(tc3, sayfa);

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));
                Assert.Contains("DosyadanOgrenciAktarim_KayitBasarili", sayfa);
                // Both are now the exam's students at the school.
                Assert.Contains("Sinav/ok.gif", Satir(sayfa, tc1));
                Assert.Contains("Sinav/ok.gif", Satir(sayfa, tc2));

                // The first signs in with the file's password, the second with the T.C. number.
                Assert.EndsWith("Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, tc1, "ali123").RequestMessage.RequestUri.AbsolutePath);
                Assert.EndsWith("Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, tc2, tc2).RequestMessage.RequestUri.AbsolutePath);
                Assert.Null(PortalUsersBLL.Get_ByKurumIDUserName(KurumID, "123456789"));
                Assert.Null(PortalUsersBLL.Get_ByKurumIDUserName(KurumID, tc3));
            }
            finally
            {
                using (DbTransaction trans = SinavOgrencileriBLL.DAL.GetTransaction())
                {
                    new SinavOgrencileriBLL().DeleteBySinavID(sinavID, trans);
                    trans.Commit();
                }
                new SinavlarBLL().Delete(sinavID);
                foreach (string tc in new[] { tc1, tc2, tc3 })
                {
                    DataRow kullanici = PortalUsersBLL.Get_ByKurumIDUserName(KurumID, tc);
                    if (kullanici == null) continue;
                    using (DbTransaction trans = PortalRolesBLL.DAL.GetTransaction())
                    {
                        new PortalRolesBLL().DeleteByUserId(kullanici["UserID"].ToString(), trans);
                        trans.Commit();
                    }
                    new PortalUsersBLL().Delete(kullanici["UserID"].ToString());
                    KisilerBLL.DAL.Delete(kullanici["KisiID"].ToString());
                }
            }
        }

        /// <summary>The grid row of the student with this T.C. number.</summary>
        private static string Satir(string sayfa, string tcKimlikNo)
        {
            return Satirlar(sayfa, tcKimlikNo).First();
        }

        /// <summary>The grid rows with this T.C. number (at least one).</summary>
        private static string[] Satirlar(string sayfa, string tcKimlikNo)
        {
            string[] satirlar = Regex.Matches(sayfa, "<tr[^>]*data-idx[^>]*>(?:(?!</tr>).)*>" + tcKimlikNo + "<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline)
                .Cast<Match>().Select(m => m.Value).ToArray();
            Assert.True(satirlar.Length > 0, "no row for " + tcKimlikNo);
            return satirlar;
        }
    }
}
