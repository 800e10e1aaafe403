using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Learning outcomes per course and grade (Menu_KazanimIliskilendirme,
    /// DesktopModules/KazanimIliskilendirme.ascx) through the running site, as the administrator uses
    /// it: pick the 5th grade tab (the seeded course Matematik is preselected), press New, fill the
    /// outcome, press Insert; the grid lists it (PRC_KA_Kazanimlar_Save / _Find).
    /// </summary>
    public class KazanimIliskilendirmeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=10";
        private const string Matematik = "6b1d2f3a-5001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public KazanimIliskilendirmeTests()
        {
            site.SignIn();
        }

        [Fact]
        public void KazanimEklenirVeListelenir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string kazanim = "Kesirleri siralar & karsilastirir " + ek;

            string sayfa = site.Get(Modul);
            // Tab index 4 is the 5th grade (the tabs start at grade 1).
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "dhTabs", "4"));
            Assert.Contains("value=\"" + Matematik + "\"", sayfa);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarKazanim$__New"));
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtKazanimKodu", "M5." + ek }, { "txtKazanim", kazanim }, { "txtBeceri", "Karşılaştırma" }
            }, "actionBarIslem$__Insert"));

            DataRow satir = KazanimlarBLL.Find(Matematik, (Seviyeler)5).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => (string)r["KazanimAciklama"] == kazanim);
            Assert.NotNull(satir);
            Assert.Equal("M5." + ek, satir["KazanimKodu"]);
            Assert.Equal("Karşılaştırma", satir["KazanilanBeceri"]);
            Assert.Contains(WebUtility.HtmlEncode(kazanim), sayfa);
            KazanimlarBLL.Delete(satir["KazanimID"].ToString());
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            return SiteClient.Read(response);
        }
    }
}
