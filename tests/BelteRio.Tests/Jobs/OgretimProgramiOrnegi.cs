using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// What the curriculum jobs' tests start from, made through the program's own business classes
    /// as its pages call them: the seeded teacher's permission on the seeded course Matematik, a
    /// model "unit -> outcome" of a new level, two outcomes of Matematik at a grade whose course
    /// pool has no programme yet and, unless asked not to, that pool's programme: a root, one unit,
    /// the two outcomes below it with 3 and 2 hours. Dispose removes what it made.
    /// </summary>
    public sealed class OgretimProgramiOrnegi : IDisposable
    {
        public const string Matematik = "6b1d2f3a-5001-4c5e-8a9b-000000000001";
        public const string MatematikOkulDersi = "6b1d2f3a-5002-4c5e-8a9b-000000000001";
        /// <summary>The seeded teacher ogretmen at the seeded school (db/33_sinav.sql).</summary>
        public const string OgretmenOkulOgretmenID = "c3300000-0004-4c5e-8a9b-000000000001";
        public const string KazanimDuzeyi = "6b1f0c3e-5a2d-4c1e-9f00-000000000001";

        public readonly string Ek = Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly int Seviye;
        public readonly string DersHavuzuID, DuzeyID, ModelID, UniteAdi;
        public readonly string[] KazanimIDleri, KazanimAdlari;
        public string OgretimProgramiID { get; private set; }
        public string UniteID { get; private set; }
        private readonly bool yetkiVardi;

        public OgretimProgramiOrnegi(bool programOlustur = true)
        {
            // The first grade whose Matematik pool (db/50_kazanim.sql) has no programme.
            Seviye = Enumerable.Range(1, 8).First(s => OgretimProgramiBLL.FindByDersHavuzuID(Havuz(s)).Tables[0].Rows.Count == 0);
            DersHavuzuID = Havuz(Seviye);
            UniteAdi = "Ünite " + Ek;

            yetkiVardi = OgretmenDersYetkileriBLL.Find(OgretmenOkulOgretmenID).Tables[0].Rows.Cast<DataRow>()
                .Any(r => r["OkulDersID"].ToString() == MatematikOkulDersi && r["OgretmenDersYetkiID"] != DBNull.Value);
            new OgretmenDersYetkileriBLL { OkulOgretmenID = OgretmenOkulOgretmenID, OkulDersID = MatematikOkulDersi }.Save();

            DuzeyID = new ModelDuzeyBLL { DuzeyAciklama = "Ünite düzeyi " + Ek }.Save();
            ModelID = ModelDetaylariBLL.Save(null, 2, "<Model><Detay Sira=\"1\" DuzeyID=\"" + DuzeyID + "\"/><Detay Sira=\"2\" DuzeyID=\"" + KazanimDuzeyi + "\"/></Model>");

            KazanimAdlari = new[] { "Kesirleri toplar " + Ek, "Kesirleri çıkarır & sıralar " + Ek };
            KazanimIDleri = KazanimAdlari.Select(adi =>
            {
                KazanimlarBLL kazanim = new KazanimlarBLL { KazanimID = Guid.NewGuid().ToString(), DersID = Matematik, SeviyeID = Seviye.ToString(), KazanimAciklama = adi, KazanimKodu = "K" + Ek };
                kazanim.Save();
                return kazanim.KazanimID;
            }).ToArray();

            if (programOlustur)
                ProgramOlustur();
        }

        private static string Havuz(int seviye)
        {
            return "6b1d2f3a-5003-4c5e-8a9b-00000000000" + seviye;
        }

        /// <summary>The programme as the programme editor saves it (OgretimProgramiBLL.Save, DugumBLL.Save).</summary>
        private void ProgramOlustur()
        {
            OgretimProgramiID = new OgretimProgramiBLL(string.Empty, DersHavuzuID, ModelID, 5, false, KazanimDuzeyi).Save();
            string kok = Guid.NewGuid().ToString();
            UniteID = Guid.NewGuid().ToString();
            string xml = "<Nodes>" + Dugum(kok, "", "", "Matematik " + Ek, 0, false, 5, "")
                + Dugum(UniteID, kok, "", UniteAdi, 1, false, 5, DuzeyID)
                + Dugum(Guid.NewGuid().ToString(), UniteID, KazanimIDleri[0], KazanimAdlari[0], 1, true, 3, KazanimDuzeyi)
                + Dugum(Guid.NewGuid().ToString(), UniteID, KazanimIDleri[1], KazanimAdlari[1], 2, true, 2, KazanimDuzeyi) + "</Nodes>";
            Assert.NotEqual(string.Empty, DugumBLL.Save(xml));
        }

        private string Dugum(string id, string ust, string kazanimID, string aciklama, int sira, bool kazanim, int sure, string duzeyID)
        {
            return "<Dugum DugumID=\"" + id + "\" ParentDugumID=\"" + ust + "\" OgretimProgramiID=\"" + OgretimProgramiID
                + "\" KazanimID=\"" + kazanimID + "\" DugumAciklama=\"" + aciklama.Replace("&", "&amp;") + "\" DugumSira=\"" + sira
                + "\" isKazanim=\"" + kazanim + "\" DugumSure=\"" + sure + "\" DuzeyID=\"" + duzeyID
                + "\" OncekiDugumID=\"\" isFenrario=\"False\" isAktif=\"True\" />";
        }

        /// <summary>The programme's active nodes (DugumBLL.FindByOgretimProgramiID).</summary>
        public List<DataRow> Dugumler()
        {
            return DugumBLL.FindByOgretimProgramiID(ProgramID(), false).Tables[0].Rows.Cast<DataRow>().ToList();
        }

        /// <summary>The pool's programme, made here or by the page.</summary>
        public string ProgramID()
        {
            DataTable t = OgretimProgramiBLL.FindByDersHavuzuID(DersHavuzuID).Tables[0];
            return t.Rows.Count == 0 ? null : t.Rows[0]["OgretimProgramiID"].ToString();
        }

        public void Dispose()
        {
            string id = ProgramID();
            if (id != null)
                new OgretimProgramiBLL().Delete(id);
            foreach (string kazanimID in KazanimIDleri)
                KazanimlarBLL.Delete(kazanimID);
            if (!yetkiVardi)
                new OgretmenDersYetkileriBLL { OkulOgretmenID = OgretmenOkulOgretmenID, OkulDersID = MatematikOkulDersi }.Delete();
        }

        /// <summary>Posts a click on the tree node at <paramref name="yol"/> ("0", "0_1", ...), as the tree's script does.</summary>
        public static string DugumTikla(SiteClient site, string url, string sayfa, string agac, string yol)
        {
            Match m = Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*" + agac + "','" + yol + "',(?:true|false),event,'([^']+)'");
            Assert.True(m.Success, "the tree " + agac + " has no clickable node " + yol);
            return Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", m.Groups[1].Value }, { "__EVENTARGUMENT", "Click:" + yol } }));
        }

        /// <summary>Raises the module's RadAjaxManager request with <paramref name="arguman"/>, as its script does.</summary>
        public static string AjaxIstegi(SiteClient site, string url, string sayfa, string ram, string arguman, IDictionary<string, string> alanlar = null)
        {
            Match m = Regex.Match(sayfa, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$" + ram + ")',a\\)");
            Assert.True(m.Success, "the module has no " + ram);
            Dictionary<string, string> form = new Dictionary<string, string>(alanlar ?? new Dictionary<string, string>());
            form["__EVENTTARGET"] = m.Groups[1].Value;
            form["__EVENTARGUMENT"] = arguman;
            return Oku(site.Post(url, sayfa, form));
        }

        public static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            Assert.Equal(System.Net.HttpStatusCode.OK, yanit.StatusCode);
            return SiteClient.Read(yanit);
        }
    }
}
