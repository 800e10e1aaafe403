using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.KA.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Linking content to a programme (Menu_OgretimProgramiIliskilendirme,
    /// DesktopModules/KA/OgretimProgramiIliskilendirme.ascx with its editor KA/Icerik.ascx) through
    /// the running site, as the seeded teacher does it: pick the grade and the course, write a
    /// content item for each outcome ticked in the programme's tree, give the first a time slot,
    /// save all (PRC_KA_OgretimProgramiIliskiIcerikleri_Save, PRC_KA_OgretimProgramiIliskiIcerik*_Save_Xml).
    /// </summary>
    public class OgretimProgramiIliskilendirmeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=11";

        private readonly SiteClient site = new SiteClient();

        public OgretimProgramiIliskilendirmeTests()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
        }

        [Fact]
        public void IcerikKazanimlaraBaglanirZamanlanirVeKaydedilir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                string[] icerikler = { "<p>Kesir kartları " + ornek.Ek + "</p>", "<p>Eksiltme oyunu " + ornek.Ek + "</p>" };
                List<OgretimProgramiIliskiIcerikleriBLL> kaydedilen = new List<OgretimProgramiIliskiIcerikleriBLL>();
                try
                {
                    // The tabs start at grade 1.
                    string sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "dhTabs", (ornek.Seviye - 1).ToString()));
                    sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDersler", ornek.DersHavuzuID } }, "ddlDersler"));

                    // A new item: the editor's text, the outcome ticked in the tree (root > unit > outcomes).
                    for (int i = 0; i < 2; i++)
                        sayfa = OgretimProgramiOrnegi.AjaxIstegi(site, Modul, sayfa, "ramOpi", "NewNode", new Dictionary<string, string>
                        {
                            { "IcerikViever", icerikler[i] }, { "tvOgretimProgrami$cb", "0_0_" + i }
                        });
                    Assert.Contains("Kesir kartları " + ornek.Ek, sayfa);
                    Assert.Contains("Eksiltme oyunu " + ornek.Ek, sayfa);

                    // A time slot with no item chosen: the page adds it to none (one slot is stored below).
                    sayfa = Zaman(sayfa);

                    // The first item chosen, October's 2nd week, 3 hours; then Save All.
                    sayfa = OgretimProgramiOrnegi.DugumTikla(site, Modul, sayfa, "tvIliskiIcerikleri", "0");
                    sayfa = Zaman(sayfa);
                    Match kaydet = Regex.Match(sayfa, "__doPostBack\\((?:'|&#39;)([^'&]*btnTumunuKaydet)");
                    Assert.True(kaydet.Success, "the page has no Save All");
                    sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", kaydet.Groups[1].Value }, { "__EVENTARGUMENT", "" } }));
                    Assert.Contains("OgretimProgramiIliskilendirme_KayitBasarili", sayfa);

                    List<DataRow> satirlar = new OgretimProgramiIliskiIcerikleriBLL().Find().Tables[0].Rows.Cast<DataRow>()
                        .Where(r => Encoding.UTF8.GetString((byte[])r["IliskiIcerik"]).Contains(ornek.Ek)).ToList();
                    kaydedilen = satirlar.Select(r => new OgretimProgramiIliskiIcerikleriBLL { IliskiIcerikId = r["IliskiIcerikID"].ToString() }).ToList();
                    string[] idler = icerikler.Select(metin => satirlar.Single(r => Encoding.UTF8.GetString((byte[])r["IliskiIcerik"]) == metin)["IliskiIcerikID"].ToString()).ToArray();

                    List<DataRow> baglar = OgretimProgramiIliskiIcerikDugumleriBLL.DAL.Find().Tables[0].Rows.Cast<DataRow>().ToList();
                    Dictionary<string, string> kazanimDugumleri = ornek.Dugumler().Where(d => Convert.ToBoolean(d["isKazanim"]))
                        .ToDictionary(d => d["KazanimID"].ToString(), d => d["DugumID"].ToString());
                    for (int i = 0; i < 2; i++)
                        Assert.Equal(new[] { kazanimDugumleri[ornek.KazanimIDleri[i]] },
                            baglar.Where(b => b["IliskiIcerikID"].ToString() == idler[i]).Select(b => b["DugumID"].ToString()).ToArray());

                    List<DataRow> zamanlar = new OgretimProgramiIliskiIcerikZamanlariBLL().Find().Tables[0].Rows.Cast<DataRow>()
                        .Where(z => idler.Contains(z["IliskiIcerikID"].ToString())).ToList();
                    DataRow zaman = Assert.Single(zamanlar);
                    Assert.Equal(idler[0], zaman["IliskiIcerikID"].ToString());
                    Assert.Equal(new[] { 10, 2 }, new[] { Convert.ToInt32(zaman["Ay"]), Convert.ToInt32(zaman["Hafta"]) });
                    Assert.Equal(3m, (decimal)zaman["Saat"]);
                }
                finally
                {
                    if (kaydedilen.Count > 0)
                        OgretimProgramiIliskiIcerikleriBLL.DeleteXml(kaydedilen);
                }
            }
        }

        /// <summary>October, 2nd week, 3 hours, and the time slot's Save.</summary>
        private string Zaman(string sayfa)
        {
            return Oku(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "ddlAy", "10" }, { "ddlHafta", "2" }, { "ddlSaat", "3" }, { "btnZamanKaydet", "Kaydet" }
            }));
        }

        private static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            return OgretimProgramiOrnegi.Oku(yanit);
        }
    }
}
