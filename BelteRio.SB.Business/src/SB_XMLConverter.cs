/*
 * Turns lists and DataSet rows into XML strings that all share one shape: a Nodes root with one
 * Dugum child per input item, and each item's values written as attributes. Each method creates an
 * XmlWriter over a new StringBuilder, opens the root, loops over the input in order, closes the
 * root and the writer, and returns the builder's text. Attribute names come either from string
 * literals or from the FIELD_ constants on the entities' static DAL objects, so whatever reads
 * this XML depends on those names. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using BelteRio.SB.Business.Entities;
namespace BelteRio.SB.Business
{
    public class SB_XMLConverter
    {
        /// <summary>
        /// These element and attribute names are shared by every method, so changing one changes
        /// every document this class produces.
        /// </summary>
        private const string NODES = "Nodes";
        private const string DUGUM = "Dugum";
        private const string SIRA = "Sira";
        private const string SORUSAYISI = "SoruSayisi";
        /// <summary>
        /// Writes four attributes per item from its properties through ToString, with names taken
        /// from SoruKelimeleriBLL.DAL. For example, a two-item list gives a Nodes root holding two
        /// Dugum elements in list order. An empty list gives an empty Nodes root, and a null list
        /// throws at list.Count.
        /// </summary>
        public static string MakeXmlForSoruKelimeleri(List<SoruKelimeleriBLL> list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            // With default settings and a StringBuilder target, the writer puts an XML declaration
            // naming utf-16 at the start of the output.
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(SoruKelimeleriBLL.DAL.FIELD_SORUKELIMEID, list[index].SoruKelimeID.ToString());
                writer.WriteAttributeString(SoruKelimeleriBLL.DAL.FIELD_SORUID, list[index].SoruID.ToString());
                writer.WriteAttributeString(SoruKelimeleriBLL.DAL.FIELD_KELIMEID, list[index].KelimeID.ToString());
                writer.WriteAttributeString(SoruKelimeleriBLL.DAL.FIELD_KELIMENINSORUDAKISAYISI, list[index].KelimeninSorudakiSayisi.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Closing the writer flushes its buffered output into the StringBuilder; reading the
            // builder before this point could return incomplete text.
            writer.Close();
            return writerWriter.ToString();

        }
        /// <summary>
        /// Each string becomes one Dugum element whose only attribute uses the Kelime field name.
        /// XmlWriter escapes characters such as ampersands and quotes inside attribute values, so a
        /// word like a&amp;b is stored as a&amp;amp;b.
        /// </summary>
        public static string MakeXmlForSoruKelimeleriSoruIcerik(List<string> list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(KelimelerBLL.DAL.FIELD_KELIME, list[index]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();

        }
        /// <summary>
        /// The third attribute name comes from the SP_KELIMENINSORUDAKISAYISI constant, not a
        /// FIELD_ constant, and is paired with the SP_KelimeninSorudakiSayisi property.
        /// </summary>
        public static string MakeXmlForKelimeler(List<KelimelerBLL> list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(KelimelerBLL.DAL.FIELD_KELIMEID, list[index].KelimeID.ToString());
                writer.WriteAttributeString(KelimelerBLL.DAL.FIELD_KELIME, list[index].Kelime.ToString());
                writer.WriteAttributeString(KelimelerBLL.DAL.SP_KELIMENINSORUDAKISAYISI, list[index].SP_KelimeninSorudakiSayisi.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// The same soruID is repeated on every node, while each ArrayList element supplies one
        /// keyword through ToString. For example, the list {"a","b"} with soruID "5" gives two
        /// Dugum elements, both with SoruID="5", and with AnahtarKelime "a" and "b".
        /// </summary>
        public static string MakeXmlForSoruAnahtarKelime(ArrayList list, string soruID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruID", soruID);
                writer.WriteAttributeString("AnahtarKelime", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Follows the same pattern as the keyword method: a fixed SoruID plus one
        /// BilisselAlanBasamakID per list element.
        /// </summary>
        public static string MakeXmlForSoruBilisselAlanBasamagi(ArrayList list, string soruID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruID", soruID);
                writer.WriteAttributeString("BilisselAlanBasamakID", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Each list element's ToString text becomes a KaynakcaAciklama attribute, escaped by the
        /// writer, next to the fixed SoruID.
        /// </summary>
        public static string MakeXmlForSoruKaynakca(ArrayList list, string soruID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int Index = 0; Index < list.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruID", soruID);
                writer.WriteAttributeString("KaynakcaAciklama", list[Index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// The fixed attribute here is SoruTarihceID, not SoruID, and each element supplies a
        /// DuzeltmeNedeniID.
        /// </summary>
        public static string MakeXmlForSoruTarihcesiDuzeltmeNedeni(ArrayList list, string soruTarihceID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruTarihceID", soruTarihceID);
                writer.WriteAttributeString("DuzeltmeNedeniID", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Pairs the fixed SoruID with one DugumDetayID per list element.
        /// </summary>
        public static string MakeXmlForSoruDugumDetayi(ArrayList list, string soruID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruID", soruID);
                writer.WriteAttributeString("DugumDetayID", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// The fixed value is the SoruBankasiID, and each element becomes an OgretimProgramiID.
        /// </summary>
        public static string MakeXmlForSoruBankasiKapsami(ArrayList list, string soruBankasiID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int Index = 0; Index < list.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("SoruBankasiID", soruBankasiID);
                writer.WriteAttributeString("OgretimProgramiID", list[Index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Uses the same attribute pair shape as the SoruBankasiKapsami method, but the fixed value
        /// is named OgretmenID.
        /// </summary>
        public static string MakeXmlForOgretmenDersYetki(ArrayList list, string ogretmenID)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("OgretmenID", ogretmenID);
                writer.WriteAttributeString("OgretimProgramiID", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// The fixed value goes under the generic attribute name ID, and each element becomes a
        /// DersYetkiID.
        /// </summary>
        public static string MakeXmlForDersYetkiDelete(ArrayList list, string id)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int index = 0; index < list.Count; index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("ID", id);
                writer.WriteAttributeString("DersYetkiID", list[index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Writes only one name per node, with no ID attribute; an empty list gives an empty Nodes
        /// root.
        /// </summary>
        public static string MakeXmlForKomisyon(ArrayList list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int Index = 0; Index < list.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("KomisyonAdi", list[Index].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Reads only the first table of the DataSet and only the first column of each row, and
        /// repeats kurumID on every node. A DataSet with no tables throws, while an empty first
        /// table gives an empty Nodes root.
        /// </summary>
        public static string MakeXmlForKurumKomisyon(string kurumID, DataSet ds)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);
            for (int Index = 0; Index < ds.Tables[0].Rows.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("KurumID", kurumID);
                writer.WriteAttributeString("KomisyonID", ds.Tables[0].Rows[Index][0].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// Pairs rows with list entries by position. The loop runs over the rows of the first
        /// table, so the list needs at least as many entries as there are rows: extra entries are
        /// ignored, and too few entries throw. For example, three rows and the list {x,y,z} give
        /// three nodes, with row 0 paired with x, row 1 with y, and row 2 with z.
        /// </summary>
        public static string MakeXmlForKomisyonDersYetki(DataSet ds, ArrayList list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);

            for (int Index = 0; Index < ds.Tables[0].Rows.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("KomisyonID", ds.Tables[0].Rows[Index][0].ToString());
                writer.WriteAttributeString("OgretimProgramiID", list[Index].ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// This overload uses one komisyonID for every node, and the node count follows the list,
        /// not a DataSet.
        /// </summary>
        public static string MakeXmlForKomisyonDersYetki(string komisyonID, ArrayList list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            writer.WriteStartElement(NODES);

            for (int Index = 0; Index < list.Count; Index++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString("KomisyonID", komisyonID);
                writer.WriteAttributeString("OgretimProgramiID", list[Index].ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// The property values are written as they are, with no ToString call, so a null value
        /// gives an empty attribute instead of an exception. The output is only built inside the
        /// writer check; otherwise the empty builder text is returned.
        /// </summary>
        public static string MakeXmlForSoruKazanimlari(List<SoruKazanimlariBLL> list)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);
            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int index = 0; index < list.Count; index++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(SoruKazanimlariBLL.DAL.FIELD_SORUKAZANIMID, list[index].SoruKazanimID);
                    writer.WriteAttributeString(SoruKazanimlariBLL.DAL.FIELD_SORUID, list[index].SoruID);
                    writer.WriteAttributeString(SoruKazanimlariBLL.DAL.FIELD_KAZANIMID, list[index].KazanimID);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Close();
            }
            return writerWriter.ToString();
        }

        /// <summary>
        /// The attribute names come from SorularBLL.DAL, while the values come from the SP_
        /// properties of SoruKitapciklariBLL items. SoruSayisi uses this class's own constant.
        /// </summary>
        public static string MakeXmlForKitapcikSorulariSecimiFind(List<SoruKitapciklariBLL> sorular)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);

            writer.WriteStartElement(NODES);
            for (Int32 i = 0; i < sorular.Count; i++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(SorularBLL.DAL.FIELD_DUGUMID, sorular[i].SP_DugumID.ToString());
                writer.WriteAttributeString(SorularBLL.DAL.FIELD_SORUTURID, sorular[i].SP_SoruTurID.ToString());
                // The difficulty value is cast to Int32 before ToString, so the attribute always
                // holds integer text.
                writer.WriteAttributeString(SorularBLL.DAL.FIELD_ZORLUKDERECESI, ((Int32)sorular[i].SP_ZorlukDerecesi).ToString());
                writer.WriteAttributeString(SORUSAYISI, sorular[i].SP_SoruSayisi.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// List order defines the sequence: Sira is the 1-based position, so the first item gets
        /// Sira="1" and the third gets Sira="3".
        /// </summary>
        public static string MakeXmlForKitapcikSorulariSecimi(List<KitapcikSorulariBLL> kitapcikSorulari)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);

            writer.WriteStartElement(NODES);
            for (Int32 i = 0; i < kitapcikSorulari.Count; i++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(KitapcikSorulariBLL.DAL.FIELD_SORUID, kitapcikSorulari[i].SoruID.ToString());

                writer.WriteAttributeString(SIRA, (i + 1).ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }

        /// <summary>
        /// When addSira is false, the Sira attribute is left out entirely rather than written
        /// empty. When it is true, Sira numbers the items from 1 in list order, as in
        /// MakeXmlForKitapcikSorulariSecimi.
        /// </summary>
        public static string MakeXmlForKitapcikSorulariKayit(List<KitapcikSorulariBLL> kitapcikSorulari, Boolean addSira)
        {
            XmlWriter writer = null;
            StringBuilder writerWriter = new StringBuilder();
            writer = XmlWriter.Create(writerWriter);

            writer.WriteStartElement(NODES);
            for (Int32 i = 0; i < kitapcikSorulari.Count; i++)
            {
                writer.WriteStartElement(DUGUM);
                writer.WriteAttributeString(KitapcikSorulariBLL.DAL.FIELD_KITAPCIKSORULARIID, kitapcikSorulari[i].KitapcikSorulariID.ToString());
                if (addSira)
                {
                    writer.WriteAttributeString(SIRA, (i + 1).ToString());
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
            return writerWriter.ToString();
        }
    }
}
