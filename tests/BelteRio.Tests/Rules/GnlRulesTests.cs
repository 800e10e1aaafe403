using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business.Helpers;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using Xunit;

namespace BelteRio.Tests.Rules
{
    /// <summary>
    /// Rules of parts 004 and 005 that the jobs rest on: password encryption (login stores and
    /// compares Encrypt's output), the licence check, the ID lists the procedures receive and the
    /// Guid conversion of every DAL parameter. (ResourceManager's fallback to the key is left to
    /// the site's tests: outside a site, Mono's HttpContext.GetGlobalResourceObject switches the
    /// process to the machine's web configuration and the DAL tests then lose App.config's
    /// connection string.)
    /// </summary>
    public class GnlRulesTests
    {
        [Fact]
        public void PortalSecurity_SifreHepAyniSifrelenirVeGeriCozulur()
        {
            const string sifre = "Öğretmen_şİ1!";
            string sifreli = PortalSecurity.Encrypt(sifre);

            // Login compares Encrypt(typed password) with the stored one, so it must not vary.
            Assert.Equal(sifreli, PortalSecurity.Encrypt(sifre));
            Assert.StartsWith("1", sifreli);
            Assert.DoesNotContain(sifre, sifreli);
            Assert.NotEqual(sifreli, PortalSecurity.Encrypt("Öğretmen_şİ2!"));
            // The user pages show the stored password decrypted.
            Assert.Equal(sifre, PortalSecurity.Decrypt(sifreli));
        }

        [Fact]
        public void PortalSecurity_SifreliOlmayanMetinBosCozulur()
        {
            Assert.Equal("", PortalSecurity.Decrypt(null));
            Assert.Equal("", PortalSecurity.Decrypt(""));
            Assert.Equal("", PortalSecurity.Decrypt("admin123"));
        }

        /// <summary>
        /// Feeds FenrarioLisans the institution's licence rows in place of PRC_GNL_Lisanslar_Find
        /// (not in db/): the rows are the only thing replaced.
        /// </summary>
        private class LisansSatirlari : LisansDAL
        {
            private readonly DataTable tablo = new DataTable();

            public LisansSatirlari(params object[][] satirlar)
            {
                tablo.Columns.Add("KurumID", typeof(string));
                tablo.Columns.Add("LisansTipID", typeof(int));
                tablo.Columns.Add("Detay", typeof(string));
                foreach (object[] satir in satirlar)
                    tablo.Rows.Add(satir);
            }

            protected override DataSet ExecuteDataSet(DbCommand command)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(tablo.Copy());
                return ds;
            }
        }

        private static bool LisansGecerliMi(LisansDAL satirlar, string kurumID)
        {
            LisansDAL asil = LisanslarBLL.DAL;
            LisanslarBLL.DAL = satirlar;
            try
            {
                FenrarioLisans lisans = new FenrarioLisans();
                // getServerHDDSerialNumber reads WMI (System.Management), which Mono does not
                // implement; the machine's serial is given here instead.
                typeof(FenrarioLisans).GetField("hddSerial", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(lisans, "2001A2B3C4D5E");
                return lisans.checkKurumLicense(kurumID, 1, LisansTipleri.Bilinmiyor);
            }
            finally
            {
                LisanslarBLL.DAL = asil;
            }
        }

        [Fact]
        public void Lisans_LisansiOlmayanKurumReddedilir()
        {
            Assert.False(LisansGecerliMi(new LisansSatirlari(), Guid.NewGuid().ToString()));
        }

        [Fact]
        public void Lisans_SifresiCozulemeyenLisansReddedilir()
        {
            string kurumID = Guid.NewGuid().ToString();
            Assert.False(LisansGecerliMi(new LisansSatirlari(
                new object[] { kurumID, (int)LisansTipleri.Dershane, "20@MA@1@MA@2001A2B3C4D5E@MA@" + kurumID + "@MA@1@MA@1" }),
                kurumID));
        }

        [Fact]
        public void XMLList_SecilenIDlerSirasiylaIDLISTeYazilir()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            XElement kok = XDocument.Parse(XMLList.getIDListAsXML(new ArrayList { a, b, 7 })).Root;

            Assert.Equal("IDLIST", kok.Name.LocalName);
            Assert.Equal(new[] { a.ToString(), b.ToString(), "7" },
                kok.Elements("ID").Select(e => (string)e.Attribute("VALUE")).ToArray());
        }

        [Fact]
        public void XMLParameter_DugumlerKokAltinaOznitelikleriyleYazilir()
        {
            // As KitapcikSorulariSecimi builds its IDLIST of topics.
            XMLParameter xml = new XMLParameter("IDLIST");
            foreach (string id in new[] { "a1", "b2" })
                xml.AddAttribute(xml.Add("Dugumler", null), "DugumID", id);

            Assert.Equal("<IDLIST><Dugumler DugumID=\"a1\" /><Dugumler DugumID=\"b2\" /></IDLIST>", xml.ToString());
        }

        [Fact]
        public void DAL_GuidIDConverter_GecersizDegerNullOlur()
        {
            DAL dal = new IlDAL();
            Guid id = Guid.NewGuid();

            Assert.Equal(id, dal.GuidIDConverter(id.ToString()));
            Assert.Equal(id, dal.GuidIDConverter((object)id));
            Assert.Null(dal.GuidIDConverter(""));
            Assert.Null(dal.GuidIDConverter((string)null));
            Assert.Null(dal.GuidIDConverter("abc"));
            Assert.Null(dal.GuidIDConverter(DBNull.Value));
        }

        [Fact]
        public void DersHavuzlari_GetDersinAdiniOkur()
        {
            // The course pool "Türkçe" of db/611_aktarim.sql.
            DersHavuzlariBLL dersHavuzu = new DersHavuzlariBLL();
            dersHavuzu.Get("6b1d2f3a-611c-4c5e-8a9b-000000000002");

            Assert.Equal("Türkçe", dersHavuzu.DersAdi);
        }

        [Fact]
        public void Excel_YirmiAltincidanSonrakiSutunAAOlur()
        {
            DataTable tablo = new DataTable("Liste");
            for (int i = 1; i <= 27; i++)
                tablo.Columns.Add("Sutun" + i);

            using (MemoryStream dosya = ExcelHelper.CreateSimpleExcelReport(new List<DataTable> { tablo }))
            using (ZipArchive arsiv = new ZipArchive(dosya))
            using (StreamReader sayfa = new StreamReader(arsiv.Entries.Single(e => e.FullName.StartsWith("xl/worksheets/")).Open()))
            {
                string xml = sayfa.ReadToEnd();
                Assert.Contains("r=\"Z1\"", xml);
                Assert.Contains("r=\"AA1\"", xml);
            }
        }
    }
}
