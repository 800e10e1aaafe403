/*
 * Runs business-layer calls against the configured database and checks what the Find and Get calls
 * return. The database tests delete their rows in finally blocks, so a failed assertion still
 * leaves the tables as they were. The field ek is appended to every name a test writes. xUnit
 * makes a new instance for each test, so each test has its own ek, and the list helpers use it to
 * ignore rows from other tests. Sql and YeniNumara work directly on the DAL's Database, for
 * catalogue inserts and cleanup that go through no business class. The last test reads fixed lists
 * and touches no table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BelteRio.DRS.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.YNL.Business;
using BelteRio.YNL.Business.Entities;
using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Enumaration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// Business calls that no page opens (the menu names some of them without a
    /// module), called as a caller would against the local MariaDB: the course-centre calls of part
    /// 001 (db/625_dershane.sql) and the guidance calls of part 019 (db/625_yonlendirme.sql). Each
    /// test makes its own records under new IDs and names and removes them; catalogue rows that
    /// nothing of the program writes are put in with SQL.
    /// </summary>
    public class SayfasizCagrilarTests
    {
        /// <summary>
        /// Eight hex characters from a new Guid. The value stays fixed for one test and differs
        /// between tests.
        /// </summary>
        private readonly string ek = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void OgrenciOdemeleri_KaydedilirListelenirSilinir()
        {
            string aidatBilgiID = Guid.NewGuid().ToString();
            // Both payments share one fee-record id, so Odemeler returns exactly these two.
            OgrenciOdemeleriBLL pesinat = Odeme(aidatBilgiID, OgrenciOdemeTurleri.Pesinat, AlacakTurleri.Nakit, 500m, new DateTime(2026, 9, 1));
            OgrenciOdemeleriBLL taksit = Odeme(aidatBilgiID, OgrenciOdemeTurleri.VadelendirilmisBorc, AlacakTurleri.KrediKarti, 250.75m, new DateTime(2026, 10, 1));
            try
            {
                // The fee record lists its two payments in date order; the second has the next
                // collection number.
                Assert.Equal(new[] { pesinat.OgrenciOdemeID, taksit.OgrenciOdemeID }, Odemeler(aidatBilgiID));
                OgrenciOdemeleriBLL ilk = new OgrenciOdemeleriBLL(), ikinci = new OgrenciOdemeleriBLL();
                // Get returns true when the row is found; the row at 447 shows it returns false
                // once the row is deleted. The assertions below read the properties Get loaded.
                Assert.True(ilk.Get(pesinat.OgrenciOdemeID));
                Assert.True(ikinci.Get(taksit.OgrenciOdemeID));
                // Odeme never sets TahsilatNo, so the number comes from the save. The payment
                // saved second gets the first one's number plus one.
                Assert.Equal(ilk.TahsilatNo + 1, ikinci.TahsilatNo);
                Assert.Equal(OgrenciOdemeTurleri.VadelendirilmisBorc, ikinci.OgrenciOdemeTurID);
                Assert.Equal(AlacakTurleri.KrediKarti, ikinci.AlacakTurID);
                Assert.Equal(250.75m, ikinci.Tutar);
                Assert.Equal(new DateTime(2026, 10, 1), ikinci.OdemeTarihi);
                Assert.Equal("Makbuz " + ek, ikinci.MakbuzNo);
                // No card type was given, even though the payment is by credit card, so it reads
                // back as null.
                Assert.Null(ikinci.KrediKartiTurID);

                // The down payment is deleted: only the instalment is left.
                new OgrenciOdemeleriBLL().Delete(pesinat.OgrenciOdemeID);
                Assert.False(new OgrenciOdemeleriBLL().Get(pesinat.OgrenciOdemeID));
                Assert.Equal(new[] { taksit.OgrenciOdemeID }, Odemeler(aidatBilgiID));
            }
            finally
            {
                // Cleanup runs whether or not the assertions passed. When the test got this far,
                // the first delete repeats the one above.
                new OgrenciOdemeleriBLL().Delete(pesinat.OgrenciOdemeID);
                new OgrenciOdemeleriBLL().Delete(taksit.OgrenciOdemeID);
            }
        }

        [Fact]
        public void DersSaatleri_YilinTablosuSiraVeGuneGoreVerilir()
        {
            // A fresh year id means Find sees only the lessons this test saves.
            string dersYiliID = Guid.NewGuid().ToString();
            try
            {
                // Monday and Tuesday get two lessons each, in one transaction; then Tuesday's second
                // lesson is saved again with new hours.
                using (DbTransaction islem = new DAL().GetTransaction())
                {
                    // Days 1 and 2 each get positions 1 and 2. Position s runs from 8+s to 8.40+s,
                    // so position 1 is 9 to 9.40 and position 2 is 10 to 10.40.
                    for (int gun = 1; gun <= 2; gun++)
                        for (int sira = 1; sira <= 2; sira++)
                            DersSaati(dersYiliID, gun, sira, 8 + sira, 8.40m + sira).Save(islem);
                    // Day 2, position 2 is saved again with 10.15 to 10.55. The table read below
                    // shows these hours for it, not the 10 to 10.40 from the loop.
                    DersSaati(dersYiliID, 2, 2, 10.15m, 10.55m).Save(islem);
                    islem.Commit();
                }

                DataRow[] satirlar = new DersSaatleriBLL().Find(dersYiliID).Tables[0].Rows.Cast<DataRow>().ToArray();
                // Find gives one row per lesson position, in Sira order. Column suffix 1 holds day
                // 1's lesson and suffix 2 holds day 2's; for example, day 2's first lesson ends at
                // 8.40 + 1 = 9.40.
                Assert.Equal(new[] { 1, 2 }, satirlar.Select(r => Convert.ToInt32(r["Sira"])));
                Assert.Equal(9m, satirlar[0]["BaslangicSaati1"]);
                Assert.Equal(9.40m, satirlar[0]["BitisSaati2"]);
                Assert.Equal(10m, satirlar[1]["BaslangicSaati1"]);
                Assert.Equal(10.15m, satirlar[1]["BaslangicSaati2"]);
                Assert.Equal(10.55m, satirlar[1]["BitisSaati2"]);
                // Day 2 has a lesson at position 2, while day 3 never got one, so its ID column is
                // DBNull.
                Assert.NotEqual(DBNull.Value, satirlar[1]["ID2"]);
                Assert.Equal(DBNull.Value, satirlar[1]["ID3"]);
            }
            finally
            {
                // Removes every lesson-hour row of this test's year with direct SQL.
                Sql("DELETE FROM DRS_DersSaatleri WHERE DersYiliID = @p0", dersYiliID);
            }
        }

        [Fact]
        public void Evraklar_EklenirAdiDegisirSilinir()
        {
            // Both names end in ek, so Evraklar() returns only these two document kinds.
            EvraklarBLL nufus = Evrak("Nüfus cüzdanı " + ek), diploma = Evrak("Diploma " + ek);
            try
            {
                Assert.True(nufus.Get(nufus.EvrakID));
                nufus.EvrakAdi = "Nüfus cüzdanı örneği " + ek;
                // With EvrakID already set, Save renames the existing row rather than adding one.
                // The list still has two rows, with Diploma first although it was created second.
                nufus.Save();
                Assert.Equal(new[] { "Diploma " + ek, "Nüfus cüzdanı örneği " + ek }, Evraklar().Select(r => r["EvrakAdi"].ToString()));

                diploma.Delete(diploma.EvrakID);
                Assert.False(new EvraklarBLL().Get(diploma.EvrakID));
                Assert.Equal(new[] { nufus.EvrakID }, Evraklar().Select(r => r["EvrakID"].ToString()));
            }
            finally
            {
                // Both kinds are deleted in cleanup, and the diploma's delete repeats the one
                // above when the test got that far.
                nufus.Delete(nufus.EvrakID);
                diploma.Delete(diploma.EvrakID);
            }
        }

        [Fact]
        public void OgrenciEvraklari_TeslimEdilenlerListelenirSilinir()
        {
            string ogrenciID = Guid.NewGuid().ToString();
            EvraklarBLL nufus = Evrak("Nüfus cüzdanı " + ek), diploma = Evrak("Diploma " + ek);
            try
            {
                // The student hands in both documents (one transaction), then one is taken back.
                string diplomaTeslimi;
                // Both hand-ins are saved in one transaction. Save returns the new row's id, which
                // is kept so the diploma hand-in can be read and later deleted.
                using (DbTransaction islem = new DAL().GetTransaction())
                {
                    Teslim(ogrenciID, nufus.EvrakID).Save(islem);
                    diplomaTeslimi = Teslim(ogrenciID, diploma.EvrakID).Save(islem);
                    islem.Commit();
                }
                OgrenciEvraklariBLL okunan = new OgrenciEvraklariBLL();
                okunan.Get(diplomaTeslimi);
                Assert.Equal(diploma.EvrakID, okunan.EvrakID);
                Assert.Equal(ogrenciID, okunan.OgrenciID);
                // Find lists the names of the documents the student handed in, with Diploma before
                // Nüfus although it was handed in second.
                Assert.Equal(new[] { "Diploma " + ek, "Nüfus cüzdanı " + ek }, TeslimEdilenler(ogrenciID));

                using (DbTransaction islem = new DAL().GetTransaction())
                {
                    // The delete runs inside its own transaction and takes effect only with the
                    // Commit that follows.
                    new OgrenciEvraklariBLL().Delete(diplomaTeslimi, islem);
                    islem.Commit();
                }
                Assert.Equal(new[] { "Nüfus cüzdanı " + ek }, TeslimEdilenler(ogrenciID));
            }
            finally
            {
                // The student's hand-ins are removed first, then the two document kinds.
                Sql("DELETE FROM DRS_OgrenciEvraklari WHERE OgrenciID = @p0", ogrenciID);
                nufus.Delete(nufus.EvrakID);
                diploma.Delete(diploma.EvrakID);
            }
        }

        [Fact]
        public void OsymKatalogu_AdlarNumaralarinaEslenirEnBuyukNumaraVerilir()
        {
            // Each catalogue gets an ID above its current maximum. The inserts also use that ID
            // plus one, so two rows go into each catalogue.
            int okulID = YeniNumara("YNL_HedefOkullar", "HedefOkulID"), meslekID = YeniNumara("YNL_Meslekler", "MeslekID"),
                fakulteID = YeniNumara("YNL_Fakulteler", "FakulteID");
            // The two schools have different IlID values. The lookup below asks for the second
            // school's name with IlID 34.
            Sql("INSERT INTO YNL_HedefOkullar (HedefOkulID, HedefOkulAdi, IlID, HedefOkulTurID) VALUES (@p0, @p1, 6, 1), (@p2, @p3, 34, 1)",
                okulID, "Ankara Üniversitesi " + ek, okulID + 1, "İstanbul Üniversitesi " + ek);
            Sql("INSERT INTO YNL_Meslekler (MeslekID, MeslekAdi) VALUES (@p0, @p1), (@p2, @p3)",
                meslekID, "Öğretmen " + ek, meslekID + 1, "Mühendis " + ek);
            Sql("INSERT INTO YNL_Fakulteler (FakulteID, FakulteAdi) VALUES (@p0, @p1), (@p2, @p3)",
                fakulteID, "Eğitim Fakültesi " + ek, fakulteID + 1, "Tıp Fakültesi " + ek);
            try
            {
                // The importer asks for the IDs of the names it read (one of them unknown) and for
                // the highest ID in use.
                DataRow okul = HedefOkullarBLL.FindByOkulAdiXml(YNL_XMLConverter.MakeXmlForFindByOkulAdiXml(new List<HedefOkullarBLL>
                {
                    new HedefOkullarBLL { HedefOkulAdi = "İstanbul Üniversitesi " + ek, IlID = 34 },
                    new HedefOkullarBLL { HedefOkulAdi = "Bilinmeyen Üniversite " + ek, IlID = 6 }
                })).Tables[0].Rows.Cast<DataRow>().Single();
                // The unknown name matches no row, so Single sees only the one match: the second
                // school, okulID + 1, with the IlID it was given.
                Assert.Equal(okulID + 1, Convert.ToInt32(okul["HedefOkulID"]));
                Assert.Equal(34, Convert.ToInt32(okul["IlID"]));

                DataRow meslek = MesleklerBLL.FindByMeslekAdiXml(YNL_XMLConverter.MakeXmlForFindByMeslekAdiXml(new List<MesleklerBLL>
                {
                    new MesleklerBLL { MeslekAdi = "Öğretmen " + ek }, new MesleklerBLL { MeslekAdi = "Bilinmeyen " + ek }
                })).Tables[0].Rows.Cast<DataRow>().Single();
                // The first inserted profession has ID meslekID. GetMaxMeslekID gives meslekID + 1
                // because these two rows hold the highest IDs at this point.
                Assert.Equal(meslekID, Convert.ToInt32(meslek["MeslekID"]));
                Assert.Equal(meslekID + 1, MesleklerBLL.GetMaxMeslekID());

                DataRow fakulte = FakultelerBLL.FindByFakulteAdiXml(YNL_XMLConverter.MakeXmlForFindByFakulteAdiXml(new List<FakultelerBLL>
                {
                    new FakultelerBLL { FakulteAdi = "Tıp Fakültesi " + ek }
                })).Tables[0].Rows.Cast<DataRow>().Single();
                // Only the second faculty was asked for, and it is also the highest FakulteID.
                Assert.Equal(fakulteID + 1, Convert.ToInt32(fakulte["FakulteID"]));
                Assert.Equal(fakulteID + 1, FakultelerBLL.GetMaxFakulteID());
                // Find without arguments returns a DataTable directly, and it lists the faculty
                // that was not looked up as well.
                Assert.Contains("Eğitim Fakültesi " + ek, FakultelerBLL.Find().Rows.Cast<DataRow>().Select(r => r["FakulteAdi"].ToString()));
            }
            finally
            {
                // Each catalogue loses exactly the two rows this test inserted.
                Sql("DELETE FROM YNL_HedefOkullar WHERE HedefOkulID IN (@p0, @p1)", okulID, okulID + 1);
                Sql("DELETE FROM YNL_Meslekler WHERE MeslekID IN (@p0, @p1)", meslekID, meslekID + 1);
                Sql("DELETE FROM YNL_Fakulteler WHERE FakulteID IN (@p0, @p1)", fakulteID, fakulteID + 1);
            }
        }

        [Fact]
        public void OzelAciklamalar_BolumunNotlariNumarasinaGoreVerilir()
        {
            // bolumID is set to the same number as notID. The third note is linked to bolumID + 1
            // instead.
            int notID = YeniNumara("YNL_OzelAciklamalar", "OzelAciklamaID"), bolumID = notID;
            Sql("INSERT INTO YNL_OzelAciklamalar (OzelAciklamaID, No, Aciklama) VALUES (@p0, 19, @p1), (@p2, 3, @p3), (@p4, 7, @p5)",
                notID, "Öğretim dili İngilizcedir. " + ek, notID + 1, "Ücretlidir. " + ek, notID + 2, "Başka bölümün notu " + ek);
            // bolumID gets the notes numbered 19 and 3. Note No 7 belongs to bolumID + 1 and must
            // not appear in the result.
            Sql("INSERT INTO YNL_HedefOkulBolumOzelAciklamalari (HedefOkulBolumID, OzelAciklamaID) VALUES (@p0, @p1), (@p0, @p2), (@p3, @p4)",
                bolumID, notID, notID + 1, bolumID + 1, notID + 2);
            try
            {
                DataTable notlar = OzelAciklamalarBLL.FindByHedefOkulBolumId(bolumID);
                // The notes come back ordered by No as a number, so 3 comes before 19, which is
                // not the order they were inserted.
                Assert.Equal(new[] { "3", "19" }, notlar.Rows.Cast<DataRow>().Select(r => r["No"].ToString()));
                Assert.Equal("Ücretlidir. " + ek, notlar.Rows[0]["Aciklama"]);
            }
            finally
            {
                Sql("DELETE FROM YNL_HedefOkulBolumOzelAciklamalari WHERE HedefOkulBolumID IN (@p0, @p1)", bolumID, bolumID + 1);
                // BETWEEN covers all three notes inserted above.
                Sql("DELETE FROM YNL_OzelAciklamalar WHERE OzelAciklamaID BETWEEN @p0 AND @p1", notID, notID + 2);
            }
        }

        [Fact]
        public void BolumlerOgrenimSureleri_BolumunSuresiListesindenBulunur()
        {
            // No table: the lists are in the code. A department is found in the lists of its
            // lengths; some are taught both as two- and four-year programmes.
            var listeler = new Dictionary<string, List<BolumlerOgrenimSureleriBLL>>
            {
                { "2", BolumlerOgrenimSureleriBLL.GetAllTwoYears() }, { "4", BolumlerOgrenimSureleriBLL.GetFourYears() },
                { "5", BolumlerOgrenimSureleriBLL.GetFiveYears() }, { "6", BolumlerOgrenimSureleriBLL.GetSixYears() }
            };
            // Every department's OgrenimSuresi matches the key of the list it came from.
            Assert.All(listeler, l => Assert.All(l.Value, b => Assert.Equal(l.Key, b.OgrenimSuresi)));
            // Gives the keys of every list that holds a department with that exact name, in the
            // order the dictionary was filled.
            Func<string, IEnumerable<string>> sureler = ad => listeler.Where(l => l.Value.Any(b => b.BolumAdi == ad)).Select(l => l.Key);
            Assert.Equal(new[] { "6" }, sureler("Tıp"));
            Assert.Equal(new[] { "5" }, sureler("Diş Hekimliği"));
            // A department found in two lists gives both lengths, in key order.
            Assert.Equal(new[] { "2", "4" }, sureler("Çocuk Gelişimi"));
        }

        private OgrenciOdemeleriBLL Odeme(string aidatBilgiID, OgrenciOdemeTurleri tur, AlacakTurleri alacak, decimal tutar, DateTime tarih)
        {
            OgrenciOdemeleriBLL odeme = new OgrenciOdemeleriBLL
            {
                OgrenciOdemeID = "", OgrenciAidatBilgiID = aidatBilgiID, OgrenciOdemeTurID = tur, AlacakTurID = alacak,
                FaturaNo = "Fatura " + ek, MakbuzNo = "Makbuz " + ek, OdemeTarihi = tarih, Tutar = tutar, Aciklama = ""
            };
            // Save returns the new row's ID. It is written back so the caller can Get, list and
            // Delete the payment.
            odeme.OgrenciOdemeID = odeme.Save();
            return odeme;
        }

        private static IEnumerable<string> Odemeler(string aidatBilgiID)
        {
            // ToArray runs the query at once, so each call gives a fixed snapshot to compare.
            return new OgrenciOdemeleriBLL().Find(aidatBilgiID).Tables[0].Rows.Cast<DataRow>().Select(r => r["OgrenciOdemeID"].ToString()).ToArray();
        }

        private static DersSaatleriBLL DersSaati(string dersYiliID, int gun, int sira, decimal baslangic, decimal bitis)
        {
            // Gun is the day number and Sira the lesson's position within that day. Both feed the
            // columns and rows that Find returns.
            return new DersSaatleriBLL { DersYiliID = dersYiliID, Gun = gun, Sira = sira, BaslangicSaati = baslangic, BitisSaati = bitis };
        }

        /// <summary>Saves a new kind of document and finds its ID by its name, as the list shows it.</summary>
        private EvraklarBLL Evrak(string ad)
        {
            new EvraklarBLL { EvrakAdi = ad }.Save();
            // The ID is looked up by name after saving. Single throws if the suffixed name is
            // missing or appears twice.
            return new EvraklarBLL { EvrakAdi = ad, EvrakID = Evraklar().Single(r => r["EvrakAdi"].ToString() == ad)["EvrakID"].ToString() };
        }

        /// <summary>This test's kinds of document in the list.</summary>
        private IEnumerable<DataRow> Evraklar()
        {
            // Only names ending in this test's ek are kept, which leaves out rows from other tests
            // and earlier runs.
            return new EvraklarBLL().Find().Tables[0].Rows.Cast<DataRow>().Where(r => r["EvrakAdi"].ToString().EndsWith(ek)).ToArray();
        }

        private static OgrenciEvraklariBLL Teslim(string ogrenciID, string evrakID)
        {
            // Each call builds a new hand-in for one student and one document kind. Save then
            // creates the row.
            return new OgrenciEvraklariBLL { OgrenciEvrakID = "", OgrenciID = ogrenciID, EvrakID = evrakID };
        }

        private static IEnumerable<string> TeslimEdilenler(string ogrenciID)
        {
            // Returns the document names, not the hand-in ids, in the order Find gives them.
            return new OgrenciEvraklariBLL().Find(ogrenciID).Tables[0].Rows.Cast<DataRow>().Select(r => r["EvrakAdi"].ToString()).ToArray();
        }

        /// <summary>The first ID above those in use (the catalogues number their rows themselves).</summary>
        private static int YeniNumara(string tablo, string alan)
        {
            // COALESCE turns an empty table's NULL maximum into 0, so the first number is 1.
            return Convert.ToInt32(new DAL().DALDatabase.ExecuteScalar(CommandType.Text, "SELECT COALESCE(MAX(" + alan + "), 0) + 1 FROM " + tablo));
        }

        private static void Sql(string sorgu, params object[] degerler)
        {
            Database db = new DAL().DALDatabase;
            // Parameters are named p0, p1 and so on by position, matching @p0, @p1 in the query
            // text. An int value is sent as Int32, and any other value as String.
            DbCommand komut = db.GetSqlStringCommand(sorgu);
            for (int i = 0; i < degerler.Length; i++)
                db.AddInParameter(komut, "p" + i, degerler[i] is int ? DbType.Int32 : DbType.String, degerler[i]);
            // Runs the statement without a transaction; no rows are returned.
            db.ExecuteNonQuery(komut);
        }
    }
}
