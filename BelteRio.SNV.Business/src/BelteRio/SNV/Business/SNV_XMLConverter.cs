/*
 * Turns lists of records into flat XML strings with a Nodes root and one child element per record,
 * each value written as an attribute. Every builder takes the same steps: it creates an XmlWriter
 * over a StringBuilder, opens the root, loops over the input, closes the root, then closes the
 * writer and returns the text. Most attribute names come from the field constants of the
 * data-access classes, so the XML follows those constants. The two nested classes only carry input
 * rows for the first builders that read them.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Xml;
using System.IO;
using System.Xml.Serialization;  
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.OD.Business.Entities;

namespace BelteRio.SNV.Business
{
    public class SNV_XMLConverter
    {
        #region XML Definitions

        /// <summary>
        /// Element and attribute names shared by the builders: NODES names the root and DUGUM each
        /// record. SIRA and SIFRE name attributes that no data-access constant supplies.
        /// </summary>
        private const string NODES = "Nodes";
        private const string DUGUM = "Dugum";
        private const string SIRA = "Sira";
        private const string SIFRE = "Sifre";

        #endregion
        /// <summary>
        /// One student row with every value, including CinsiyetID, kept as text;
        /// MakeXmlForCsvSinavOgrencileriFindXml writes these values as attributes without
        /// converting them.
        /// </summary>
        public class CsvSinavOgrencileri
        {
            /// <summary>
            /// The only auto-property; the other values are public fields, but the builder reads
            /// them all the same way.
            /// </summary>
            public string Sira
            {
                get;
                set;
            }
            public string TCKimlikNo;
            public string Adi;
            public string Soyadi;
            public string OgrenciNumarasi;
            public string SinifKodu;
            public string EPosta;
            public string CepTelefonu;
            public string CinsiyetID;
            public string Sifre;
            /// <summary>
            /// Takes all ten values by position in the order their attributes are later written;
            /// swapping two string arguments still compiles and quietly moves data into the wrong
            /// attribute.
            /// </summary>
            public CsvSinavOgrencileri(string sira, string tcKimlikNo,
                string adi, string soyadi, string ogrenciNumarasi, string sinifKodu, string ePosta,
                string cepTelefonu, string cinsiyetId,
                string sifre)
            {
                Sira = sira;
                TCKimlikNo = tcKimlikNo;
                Adi = adi;
                Soyadi = soyadi;
                OgrenciNumarasi = ogrenciNumarasi;
                SinifKodu = sinifKodu;
                EPosta = ePosta;
                CepTelefonu = cepTelefonu;
                CinsiyetID = cinsiyetId;
                Sifre = sifre;
            }
        }
        /// <summary>
        /// One answer-key entry whose FIELD_ constants double as the attribute names in
        /// MakeXmlForDosyadanCevapAnahtari, so renaming a constant changes that builder's XML.
        /// </summary>
        public class DosyadanCevapAnahtari
        {
            public static readonly string FIELD_SINAVDERSID = "SinavDersID";
            public static readonly string FIELD_SORUSIRASI = "SoruSirasi";
            public static readonly string FIELD_CEVAP = "Cevap";

            private string _SinavDersID;
            private int _SoruSirasi;
            private int _Cevap;

            public string SinavDersID
            {
                get { return _SinavDersID; }
                set { _SinavDersID = value; }
            }
            public int SoruSirasi
            {
                get { return _SoruSirasi; }
                set { _SoruSirasi = value; }
            }
            public int Cevap
            {
                get { return _Cevap; }
                set { _Cevap = value; }
            }
        }
        #region NODES

        /// <summary>
        /// Writes SinavDersID, SoruSirasi and Cevap for each entry; SinavDersID must not be null
        /// because ToString is called on it. An empty list yields just an empty root element, and a
        /// null list throws at list.Count.
        /// </summary>
        public static string MakeXmlForDosyadanCevapAnahtari(List<DosyadanCevapAnahtari> list)
        {
            StringBuilder sb = new StringBuilder();
            // With default settings and a StringBuilder target, the writer puts an XML declaration
            // naming utf-16 before the root, since the output is a .NET string.
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    // The writer escapes characters such as & and quotes in attribute values, so
                    // data text needs no escaping beforehand.
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(DosyadanCevapAnahtari.FIELD_SINAVDERSID, list[i].SinavDersID.ToString());
                    writer.WriteAttributeString(DosyadanCevapAnahtari.FIELD_SORUSIRASI, list[i].SoruSirasi.ToString());
                    writer.WriteAttributeString(DosyadanCevapAnahtari.FIELD_CEVAP, list[i].Cevap.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // Close flushes the writer's buffer into sb; reading sb before this could return
                // partial or empty text.
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Serializes form layout rows. SinavDersSabitID and OptikFormAlanDBKarsilikID are written
        /// only when they are not null, so an unset value shows up as a missing attribute rather
        /// than an empty one. The other seven values are written for every row.
        /// </summary>
        public static string MakeXmlForOptikFormDetaylari(List<Entities.OptikFormDetaylariBLL> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID, list[i].OptikFormDetayID.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANTURID, list[i].OptikFormAlanTurID.ToString());
                    if (list[i].SinavDersSabitID != null) writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_SINAVDERSSABITID, list[i].SinavDersSabitID.ToString());
                    if (list[i].OptikFormAlanDBKarsilikID != null) writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMALANDBKARSILIKID, list[i].OptikFormAlanDBKarsilikID.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_SIRA, list[i].Sira.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC, list[i].Baslangic.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_BITIS, list[i].Bitis.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_BASLANGIC_ORG, list[i].BaslangicOrg.ToString());
                    writer.WriteAttributeString(Entities.OptikFormDetaylariBLL.DAL.FIELD_BITIS_ORG, list[i].BitisOrg.ToString());

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes ten attributes per student, with the SIRA and SIFRE names taken from this class
        /// and the rest from the Kisiler, Ogrenciler and Siniflar data-access constants. Sira,
        /// TCKimlikNo, OgrenciNumarasi and CinsiyetID go through ToString, so they must not be
        /// null.
        /// </summary>
        public static string MakeXmlForCsvSinavOgrencileriFindXml(List<CsvSinavOgrencileri> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SIRA, list[i].Sira.ToString());
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_TCKIMLIKNO, list[i].TCKimlikNo.ToString());
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_ADI, list[i].Adi);
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_SOYADI, list[i].Soyadi);
                    writer.WriteAttributeString(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, list[i].OgrenciNumarasi.ToString());
                    writer.WriteAttributeString(SiniflarBLL.DAL.FIELD_SINIFKODU, list[i].SinifKodu);
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_EPOSTA, list[i].EPosta);
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_CEPTELEFONU, list[i].CepTelefonu);
                    writer.WriteAttributeString(KisilerBLL.DAL.FIELD_CINSIYET_ID, list[i].CinsiyetID.ToString());
                    writer.WriteAttributeString(SIFRE, list[i].Sifre);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes each detail's own ID and SinavOptikFormID as given strings, plus
        /// OptikFormDetayID, Sira, Baslangic and Bitis. SinavOptikFormlariBLL.Save builds its
        /// details XML with this method.
        /// </summary>
        public static string MakeXmlForSinavOptikFormDetaylari(List<SinavOptikFormDetaylariBLL> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_SINAVOPTIKFORMDETAYID, list[i].SinavOptikFormDetayID);
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_SINAVOPTIKFORMID, list[i].SinavOptikFormID);
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID, list[i].OptikFormDetayID.ToString());
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_SIRA, list[i].Sira.ToString());
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC, list[i].Baslangic.ToString());
                    writer.WriteAttributeString(SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS, list[i].Bitis.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Three attributes per student; the class code comes from XmlField_SinifKodu, and
        /// OgrenciNumarasi goes through ToString.
        /// </summary>
        public static string MakeXmlForSaveOgrencilerWithSiniflar(List<BelteRio.GNL.Business.Entities.OgrencilerBLL> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(OgrencilerBLL.DAL.FIELD_USERID, list[i].UserID);
                    writer.WriteAttributeString(SiniflarBLL.DAL.FIELD_SINIFKODU, list[i].XmlField_SinifKodu);
                    writer.WriteAttributeString(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, list[i].OgrenciNumarasi.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Eight attributes per exam student; the ID values are passed as strings, while
        /// OgrenciNumarasi and MekanYeriSiraNo go through ToString.
        /// </summary>
        public static string MakeXmlForSinavOgrencileriOptikDosya(List<SinavOgrencileriBLL> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, list[i].SinavOgrenciID);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVSINIFID, list[i].SinavSinifID);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_USERID, list[i].UserID);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVKITAPCIKID, list[i].SinavKitapcikID);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID, list[i].SinavOkulID);
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI, list[i].OgrenciNumarasi.ToString());
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_MEKANYERISIRANO, list[i].MekanYeriSiraNo.ToString());
                    writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINIFKODU, list[i].SinifKodu);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Serializes per-question answers, and which optional attributes appear depends on the
        /// mode. Take a row with an empty SinavKitapcikSoruCevapSiraID and IsDogru set: under
        /// OnlineUzun it gets IsDogru and no SiraID, while in any other mode it gets neither,
        /// because there both attributes depend on a non-empty SiraID.
        /// </summary>
        public static string MakeXmlForSinavOgrenciSoruCevaplari(List<SinavOgrenciSoruCevaplariBLL> list, SinavUygulamaSekilleri sinavUygulamaSekli)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            // AldigiPuan uses en-US number formatting, so the decimal separator is always a dot:
            // 2.5 is written as 2.5 even where the thread culture would give 2,5.
            CultureInfo ci = new CultureInfo("en-US");
            NumberFormatInfo numFormatInfo = ci.NumberFormat;
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID, list[i].SinavOgrenciSoruCevapID);
                    writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCIID, list[i].SinavOgrenciID);
                    writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVSORUID, list[i].SinavSoruID);
                    switch (sinavUygulamaSekli)
                    {
                        // The two optional attributes are checked separately here, so IsDogru can
                        // appear without a SiraID.
                        case SinavUygulamaSekilleri.OnlineUzun:
                            if (list[i].SinavKitapcikSoruCevapSiraID != string.Empty)
                                writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, list[i].SinavKitapcikSoruCevapSiraID);
                            if (list[i].IsDogru != null)
                                writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU, list[i].IsDogru.ToString());
                            break;
                        // In every other mode, IsDogru is written whenever SiraID is non-empty,
                        // with no separate null check of its own.
                        default:
                            if (list[i].SinavKitapcikSoruCevapSiraID != string.Empty)
                            {
                                writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, list[i].SinavKitapcikSoruCevapSiraID);
                                writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU, list[i].IsDogru.ToString());
                            }
                            break;
                    }

                    // AldigiPuan is written for every row, whatever the mode.
                    writer.WriteAttributeString(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ALDIGIPUAN, list[i].AldigiPuan.ToString(numFormatInfo));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Follows the same content and mode rules as MakeXmlForSinavOgrenciSoruCevaplari, but
        /// names the element M and uses one-letter attribute names in place of the field constants,
        /// which makes the string shorter. The letters are: A SinavOgrenciSoruCevapID, B
        /// SinavOgrenciID, C SinavSoruID, D SinavKitapcikSoruCevapSiraID, E IsDogru, H AldigiPuan.
        /// </summary>
        public static string MakeXmlForSinavOgrenciSoruCevaplari4OptikForm(List<SinavOgrenciSoruCevaplariBLL> list, SinavUygulamaSekilleri sinavUygulamaSekli)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            // The same en-US formatting keeps the decimal point in H a dot.
            CultureInfo ci = new CultureInfo("en-US");
            NumberFormatInfo numFormatInfo = ci.NumberFormat;
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement("M");
                    writer.WriteAttributeString("A", list[i].SinavOgrenciSoruCevapID);
                    writer.WriteAttributeString("B", list[i].SinavOgrenciID);
                    writer.WriteAttributeString("C", list[i].SinavSoruID);
                    switch (sinavUygulamaSekli)
                    {
                        case SinavUygulamaSekilleri.OnlineUzun:
                            if (list[i].SinavKitapcikSoruCevapSiraID != string.Empty)
                                writer.WriteAttributeString("D", list[i].SinavKitapcikSoruCevapSiraID);
                            if (list[i].IsDogru != null)
                                writer.WriteAttributeString("E", list[i].IsDogru.ToString());
                            break;
                        default:
                            if (list[i].SinavKitapcikSoruCevapSiraID != string.Empty)
                            {
                                writer.WriteAttributeString("D", list[i].SinavKitapcikSoruCevapSiraID);
                                writer.WriteAttributeString("E", list[i].IsDogru.ToString());
                            }
                            break;
                    }

                    writer.WriteAttributeString("H", list[i].AldigiPuan.ToString(numFormatInfo));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Writes each key as Sira and each value as OgrenciNumarasi; since dictionary keys are
        /// unique, each Sira value appears at most once. Element order follows the dictionary's
        /// enumeration order, which Dictionary does not define, so the pairing is recoverable only
        /// from the Sira attribute.
        /// </summary>
        public static string MakeXmlForOgrenciNo(Dictionary<long, long> dictionary)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            writer.WriteStartElement(NODES);
            foreach (KeyValuePair<long, long> record in dictionary)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(SIRA, record.Key.ToString());
                writer.WriteAttributeString(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, record.Value.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Writes SP_BolumKategoriID, SP_SinavDersSabitID and Net for each result. Net uses en-US
        /// formatting for the same dot-decimal reason as AldigiPuan.
        /// </summary>
        public static string MakeXmlForEkrandanPuanHesabi(List<OgrenciSonuclariBLL> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            CultureInfo ci = new CultureInfo("en-US");
            NumberFormatInfo numFormatInfo = ci.NumberFormat;
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_BOLUMKATEGORIID, list[i].SP_BolumKategoriID);
                    writer.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, list[i].SP_SinavDersSabitID);
                    writer.WriteAttributeString(OgrenciSonuclariBLL.DAL.FIELD_NET, list[i].Net.ToString(numFormatInfo));                    
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }
        #endregion

    }
}
