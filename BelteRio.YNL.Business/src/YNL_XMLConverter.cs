/*
 * Turns lists of business entities into strings for the DAL's XML and list-based lookups. Each
 * MakeXmlFor method writes a Nodes root with one Dugum child per list item. Each child carries
 * that item's values as attributes, named by the matching DAL's FIELD_ constants or by fixed
 * strings. The methods return the text collected in a StringBuilder, while MakeListForId joins
 * plain strings with a separator instead. All methods are static and share only the constants
 * below.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System;
using BelteRio.YNL.Business.Entities;

namespace BelteRio.YNL.Business
{
    public class YNL_XMLConverter
    {
        #region Constants

        /// <summary>
        /// Root and child element names shared by the XML methods, so the DAL sees the same
        /// structure from each of them.
        /// </summary>
        private const string NODES = "Nodes";
        private const string DUGUM = "Dugum";
        private const string SIRA = "Sira"; 
                

        #endregion

        #region MakeXmlForFindByOkulAdiXml
        public static string MakeXmlForFindByOkulAdiXml(List<HedefOkullarBLL> list)
        {
            StringBuilder sb = new StringBuilder();

            // With default settings, a writer over a StringBuilder starts the text with an XML
            // declaration that names utf-16 as the encoding.
            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                // With one entity of ID 7, name A and IlID 34, the output after the declaration is
                // a Nodes element holding one Dugum element with the three values 7, A and 34 as
                // attributes.
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(HedefOkullarBLL.DAL.FIELD_HEDEFOKULID, list[i].HedefOkulID.ToString());
                    // HedefOkulAdi has no default, so each item must have a name set before this
                    // call.
                    writer.WriteAttributeString(HedefOkullarBLL.DAL.FIELD_HEDEFOKULADI, list[i].HedefOkulAdi.ToString());
                    writer.WriteAttributeString(HedefOkullarBLL.DAL.FIELD_ILID, list[i].IlID.ToString());
                    
                    writer.WriteEndElement();
                }
                               
                // Closes the root first; Close then flushes the writer into sb, so the builder is
                // only read after that.
                writer.WriteEndElement();

                writer.Close();
            }

            return sb.ToString();
        }
        #endregion

        #region MakeXmlForFindByFakulteAdiXml
        public static string MakeXmlForFindByFakulteAdiXml(List<FakultelerBLL> list)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                // An empty list still produces a valid document, a declaration followed by an
                // empty Nodes element.
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    writer.WriteAttributeString(FakultelerBLL.DAL.FIELD_FAKULTEID, list[i].FakulteID.ToString());
                    writer.WriteAttributeString(FakultelerBLL.DAL.FIELD_FAKULTEADI, list[i].FakulteAdi.ToString());
                    
                    writer.WriteEndElement();
                }
                               
                writer.WriteEndElement();

                writer.Close();
            }

            return sb.ToString();
        }
        #endregion
        
        #region MakeXmlForFindByMeslekAdiXml
        public static string MakeXmlForFindByMeslekAdiXml(List<MesleklerBLL> list)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);
                    
                    // Only the name is written; MeslekID is not part of this XML.
                    writer.WriteAttributeString(MesleklerBLL.DAL.FIELD_MESLEKADI, list[i].MeslekAdi.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Close();
            }

            return sb.ToString();
        }
        #endregion
              
        #region MakeXmlForFindByHedefOkulTurIdXml
        public static string MakeXmlForFindByHedefOkulTurIdXml(List<string> list)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);

                    // Uses a fixed attribute name instead of a DAL constant, and each string is
                    // written as it is.
                    writer.WriteAttributeString("HedefOkulTurID", list[i].ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Close();
            }

            return sb.ToString();
        }
        #endregion

        #region MakeListForId

        /// <summary>
        /// Appends a separator after every item and trims the trailing ones; for example, 3, 5 and
        /// 8 give "3,5,8," and then "3,5,8". An empty list gives "". TrimEnd removes all trailing
        /// separators, so a single item "1," becomes "1".
        /// </summary>
        public static string MakeListForId(List<string> list, char seperator = ',')
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i]);
                sb.Append(seperator);
            }

            return sb.ToString().TrimEnd(seperator);
        } 

        #endregion

        #region MakeXmlForOsymOgrenciSonuclariPuanBasariSiralari
        public static string MakeXmlForOsymOgrenciSonuclariPuanBasariSiralari(List<OsymOgrenciSonuclariPuanBasariSiralariBLL> list)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);

                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_PUANBASARISIRAID,
                        list[i].PuanBasariSiraID.ToString());
                    
                    // Convert.ToInt32 makes the attribute hold integer text, so a value of 2 is
                    // written as "2".
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_PUANTIPID,
                        Convert.ToInt32(list[i].PuanTipID).ToString());
                    
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_HAMPUANI,
                        list[i].HamPuani.ToString().Replace(",", "."));
                    
                    // The rank fields use plain ToString with no replacement.
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_HAMBASARISIRASI,
                        list[i].HamBasariSirasi.ToString());
                    
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_YERLESTIRMEPUANI,
                        list[i].YerlestirmePuani.ToString().Replace(",","."));
                    
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_YERLESTIRMEBASARISIRASI,
                        list[i].YerlestirmeBasariSirasi.ToString());
                    
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_EKPUANLIPUANI,
                        list[i].EkPuanliPuani.ToString().Replace(",", "."));
                    
                    writer.WriteAttributeString(OsymOgrenciSonuclariPuanBasariSiralariBLL.DAL.FIELD_EKPUANLIBASARISIRASI,
                        list[i].EkPuanliBasariSirasi.ToString());
                    
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.Close();
            }

            return sb.ToString();
        }
        #endregion

        #region MakeXmlForPuanSiraAraliklari
        /// <summary>
        /// The values are already strings and are written as given, under the same literal names
        /// held in PuanSiraAraliklari's FIELD_ constants.
        /// </summary>
        public static string MakeXmlForPuanSiraAraliklari(List<PuanSiraAraliklari> list)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);

                    writer.WriteAttributeString("PuanTipID", list[i].PuanTipID);

                    writer.WriteAttributeString("Minimum", list[i].Minimum);

                    writer.WriteAttributeString("Maximum", list[i].Maximum);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.Close();
            }
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Holds three strings for MakeXmlForPuanSiraAraliklari; the constructor sets all three at
        /// once.
        /// </summary>
        public class PuanSiraAraliklari
        {
            public PuanSiraAraliklari(string puanTipId, string minimum, string maximum)
            {
                PuanTipID = puanTipId;
                Minimum = minimum;
                Maximum = maximum;
            }

            public const string FIELD_PUANTIPID = "PuanTipID";
            
            public string PuanTipID { get; set; }
            
            public const string FIELD_MINIMUM = "Minimum";

            public string Minimum { get; set; }
           
            public const string FIELD_MAXIMUM = "Maximum";
            
            public string Maximum { get; set; }
        }

        #region MakeXmlForOgrenciTercihSira

        public static string MakeXmlForOgrenciTercihSira(List<OgrenciTercihleriBLL> list)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(sb);

            if (writer != null)
            {
                writer.WriteStartElement(NODES);

                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement(DUGUM);

                    writer.WriteAttributeString(OgrenciTercihleriBLL.DAL.FIELD_OGRENCITERCIHID, list[i].OgrenciTercihID);
                    // A null order leaves out the attribute, so that element carries only the ID;
                    // an order of 4 adds a second attribute with the text "4".
                    if (list[i].TercihSirasi != null)
                    {
                        writer.WriteAttributeString(OgrenciTercihleriBLL.DAL.FIELD_TERCIHSIRASI, list[i].TercihSirasi.ToString());
                    }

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
