/*
 * Serializes lists and tables into a flat XML string for the data layer: one Nodes root with a
 * Dugum child per item. Each value is an attribute named by a DAL FIELD_ constant. Numbers are
 * written in en-US format, so decimals use a dot whatever the current culture is. Each method
 * writes into a StringBuilder with default XmlWriter settings, which put an XML declaration before
 * the root, and closes the writer before reading the text.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BelteRio.OD.Business.Entities;
using System.Globalization;
using System.Data;

namespace BelteRio.OD.Business
{
    public class OD_XMLConverter
    {

        /// <summary>
        /// Root and child element names shared by all three builders, so their outputs have the
        /// same shape.
        /// </summary>
        private const string NODES = "Nodes";
        private const string DUGUM = "Dugum";

        public static string MakeXmlForKatsayilar(List<SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar> list)
        {
            StringBuilder XML = new StringBuilder();
            XmlWriter textWriter = XmlWriter.Create(XML);
            // This object is created only to read its instance FIELD_ attribute names; its own
            // values are never written.
            SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar willBeSavedKatsayilar = new SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar();

            // In en-US format, a Katsayi of 1.5 is written as "1.5", even where the current
            // culture would write "1,5".
            CultureInfo culture = new CultureInfo("en-US");
            NumberFormatInfo numberFormat = culture.NumberFormat;

            if (textWriter != null)
            {
                textWriter.WriteStartElement(NODES);

                // An empty list still produces a Nodes root with no Dugum children.
                for (int i = 0; i < list.Count; i++)
                {
                    textWriter.WriteStartElement(DUGUM);
                    textWriter.WriteAttributeString(willBeSavedKatsayilar.FIELD_BOLUMKATEGORIID, list[i].BolumKategoriID.ToString());
                    textWriter.WriteAttributeString(willBeSavedKatsayilar.FIELD_SINAVKATEGORIID, list[i].SinavKategoriID);
                    // The enum is written as its underlying int, for example "3", not as a member
                    // name.
                    textWriter.WriteAttributeString(willBeSavedKatsayilar.FIELD_PUANTIPID, ((int)list[i].PuanTipID).ToString());
                    textWriter.WriteAttributeString(willBeSavedKatsayilar.FIELD_KATSAYI, list[i].Katsayi.ToString(numberFormat));
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                // Close flushes the writer's buffer into the StringBuilder, so XML.ToString must
                // come after it to get the full text.
                textWriter.Close();
            }

            return XML.ToString();
        }

        public static string MakeXmlForOgrenciSonuclari(List<OgrenciSonuclariBLL> list)
        {
            StringBuilder XML = new StringBuilder();
            XmlWriter textWriter = XmlWriter.Create(XML);

            CultureInfo culture = new CultureInfo("en-US");
            NumberFormatInfo numberFormat = culture.NumberFormat;

            if (textWriter != null)
            {
                textWriter.WriteStartElement(NODES);

                for (int i = 0; i < list.Count; i++)
                {
                    textWriter.WriteStartElement(DUGUM);
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_OGRENCISONUCID, list[i].OgrenciSonucID);
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_SINAVOGRENCIID, list[i].SinavOgrenciID);
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_SINAVDERSID, list[i].SinavDersID);
                    // The counts and Net are formatted with en-US rules, so a Net of 12.25 is
                    // written as "12.25".
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI, list[i].DogruSayisi.ToString(numberFormat));
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI, list[i].YanlisSayisi.ToString(numberFormat));
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_BOSSAYISI, list[i].BosSayisi.ToString(numberFormat));
                    textWriter.WriteAttributeString(OD.Business.Entities.OgrenciSonuclariBLL.DAL.FIELD_NET, list[i].Net.ToString(numberFormat));
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                textWriter.Close();
            }

            return XML.ToString();
        }

        /// <summary>
        /// Copies only the FIELD_SINAVOGRENCIID column of each row, in row order, and the table
        /// must have that column. No culture formatting is applied because each value is taken as
        /// text.
        /// </summary>
        public static string MakeXmlForOgrenciKategoriSonuclari(DataTable sinavOgrencileri)
        {
            StringBuilder XML = new StringBuilder();
            XmlWriter textWriter = XmlWriter.Create(XML);

            if (textWriter != null)
            {
                textWriter.WriteStartElement(NODES);

                for (int i = 0; i < sinavOgrencileri.Rows.Count; i++)
                {
                    textWriter.WriteStartElement(DUGUM);
                    // Calling ToString turns a DBNull cell into an empty attribute value instead
                    // of failing.
                    textWriter.WriteAttributeString(OgrenciKategoriSonuclariBLL.DAL.FIELD_SINAVOGRENCIID,sinavOgrencileri.Rows[i][OgrenciKategoriSonuclariBLL.DAL.FIELD_SINAVOGRENCIID].ToString());
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
                textWriter.Close();
            }

            return XML.ToString();
        }


    }
}
