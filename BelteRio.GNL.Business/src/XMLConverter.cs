/*
 * Serializes lists of business objects into one flat XML shape: a Nodes root with one Dugum child
 * per item, each field written as an attribute. Each builder writes into a StringBuilder through
 * XmlWriter.Create with default settings, so the text begins with an XML declaration naming
 * utf-16. It then closes the writer and returns the string. Attribute names are either literals or
 * the FIELD_ constants on each entity's DAL, so they follow those definitions. XmlNodeToString
 * goes the other way and turns one existing node into text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business.App_Entities;
using System.Dynamic;
using BelteRio.GNL.Business;
using System.IO;

namespace BelteRio.GNL.Business
{
    #region XMLParameter

    public class XMLConverter
    {
    #region NODES-DUGUM

        /// <summary>
        /// NODES and DUGUM are public, so other code can use the same names. SIRA is private and
        /// used only by the two MakeXmlForTcKimlikNo overloads.
        /// </summary>
        public const string NODES = "Nodes";
        public const string DUGUM = "Dugum";

        private const string SIRA = "Sira";

    #endregion

        /// <summary>
        /// Each item is cast to DersDonemiBLL, so any other type in the list throws
        /// InvalidCastException. DersDonemiID is not written. The dates use DateTime.ToString(), so
        /// their text follows the current thread culture.
        /// </summary>
        public static string MakeXmlForDersDonem(ArrayList listDersDonem)
        {

            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            // An empty list still produces a Nodes root with no children.
            xw.WriteStartElement(NODES);
            for (int i = 0; i < listDersDonem.Count; i++)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString("KullaniciID", ((DersDonemiBLL)listDersDonem[i]).KullaniciID.ToString());
                xw.WriteAttributeString("EgitimYiliID", ((DersDonemiBLL)listDersDonem[i]).EgitimYiliID.ToString());
                xw.WriteAttributeString("DonemID", ((DersDonemiBLL)listDersDonem[i]).DonemID.ToString());
                xw.WriteAttributeString("BaslangicTarihi", ((DersDonemiBLL)listDersDonem[i]).BaslangicTarihi.ToString());
                xw.WriteAttributeString("BitisTarihi", ((DersDonemiBLL)listDersDonem[i]).BitisTarihi.ToString());
                xw.WriteAttributeString("HaftaSayisi", ((DersDonemiBLL)listDersDonem[i]).HaftaSayisi.ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            // Close must come before sb is read, because XmlWriter buffers its output and only
            // flushing or closing pushes the end of the text into sb.
            xw.Close();

            return sb.ToString();
        }


        /// <summary>
        /// Each item is cast to KurumSeviyeBLL, so an item of another type throws
        /// InvalidCastException. Each node gets three attributes: KurumTurID, SeviyeID and
        /// EgitimYiliID.
        /// </summary>
        public static string MakeXmlForKurumSeviye(ArrayList listKurumSeviye)
        {

            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < listKurumSeviye.Count; i++)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString("KurumTurID", ((KurumSeviyeBLL)listKurumSeviye[i]).KurumTurID.ToString());
                xw.WriteAttributeString("SeviyeID", ((KurumSeviyeBLL)listKurumSeviye[i]).SeviyeID.ToString());
                xw.WriteAttributeString("EgitimYiliID", ((KurumSeviyeBLL)listKurumSeviye[i]).EgitimYiliID.ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as MakeXmlForKurumSeviye, with items cast to KurumDersBLL and DersID in
        /// place of SeviyeID.
        /// </summary>
        public static string MakeXmlForKurumDers(ArrayList listKurumDers)
        {

            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < listKurumDers.Count; i++)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString("KurumTurID", ((KurumDersBLL)listKurumDers[i]).KurumTurID.ToString());
                xw.WriteAttributeString("DersID", ((KurumDersBLL)listKurumDers[i]).DersID.ToString());
                xw.WriteAttributeString("EgitimYiliID", ((KurumDersBLL)listKurumDers[i]).EgitimYiliID.ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Each value must hold at least two parts separated by ';'. Part 0 goes under the TC
        /// number field name and part 1 under the class code field name, and any further parts are
        /// ignored. A value without ';' throws IndexOutOfRangeException. For example, key 3 with
        /// value "A;B" gives Sira="3" plus those two attributes set to A and B. Node order follows
        /// the dictionary's enumeration, and the key is written on every node as Sira.
        /// </summary>
        public static string MakeXmlForTcKimlikNo(Dictionary<long, string> dictionary)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            foreach (KeyValuePair<long, string> obj in dictionary)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString(XMLConverter.SIRA, obj.Key.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_TCKIMLIKNO, obj.Value.ToString().Split(';')[0]);
                xw.WriteAttributeString(SiniflarBLL.DAL.FIELD_SINIFKODU, obj.Value.ToString().Split(';')[1]);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        /// <summary>
        /// The long-valued overload writes only Sira and the TC number, with no class-code
        /// attribute.
        /// </summary>
        public static string MakeXmlForTcKimlikNo(Dictionary<long,long> dictionary)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            foreach (KeyValuePair<long, long> obj in dictionary)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString(XMLConverter.SIRA, obj.Key.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_TCKIMLIKNO, obj.Value.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        /// <summary>
        /// The list is typed, so no casts are needed. Seven attributes per person are named by the
        /// KisilerBLL.DAL field constants.
        /// </summary>
        public static string MakeXmlForKisiler(List<KisilerBLL> kisiler)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < kisiler.Count; i++)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_KISI_ID, kisiler[i].KisiID.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_CINSIYET_ID, kisiler[i].CinsiyetID.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_ADI, kisiler[i].Adi.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_SOYADI, kisiler[i].Soyadi.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_TCKIMLIKNO, kisiler[i].TCKimlikNo.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_EPOSTA, kisiler[i].EPosta.ToString());
                xw.WriteAttributeString(KisilerBLL.DAL.FIELD_YASAMIYOR, kisiler[i].Yasamiyor.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        /// <summary>
        /// PortalUsers nesnesini xml formatina donusturuyor
        /// Fields adi : PortalUsersBLL.DAL.XXX_ALAN_XXX
        /// </summary>
        /// <param name="portalUsers"></param>
        /// <returns>XML Formatinda Value</returns>
        public static string MakeXmlForPortalUsers(List<PortalUsersBLL> portalUsers)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < portalUsers.Count; i++)
            {
                xw.WriteStartElement(DUGUM);

                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_USERID,
                    portalUsers[i].UserID.ToString());
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_KURUMID,
                    portalUsers[i].KurumID.ToString());
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_KISIID,
                    portalUsers[i].KisiID.ToString());
                // The int cast writes the numeric value of KullaniciTurID. If KullaniciTurID is an
                // enum, calling ToString directly would give the member name instead.
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_KULLANICITUR_ID,
                    ((int)portalUsers[i].KullaniciTurID).ToString());
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_PASSWORD,
                    portalUsers[i].Password.ToString());
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_USERNAME,
                    portalUsers[i].UserName.ToString());
                xw.WriteAttributeString(PortalUsersBLL.DAL.FIELD_ISACTIVE,
                    portalUsers[i].IsActive.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        /// <summary>
        /// PortalRoles nesnesini xml formatina donusturuyor
        /// Fields adi : PortalRolesBLL.DAL.XXX_ALAN_XXX
        /// </summary>
        /// <param name="portalUserRoles"></param>
        /// <returns>XML Formatinda Value</returns>
        public static string MakeXmlForPortalUserRoles(List<PortalRolesBLL> portalUserRoles)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < portalUserRoles.Count; i++)
            {
                xw.WriteStartElement(DUGUM);

                xw.WriteAttributeString(PortalRolesBLL.DAL.FIELD_USERROLEID,
                    portalUserRoles[i].UserRoleID.ToString());
                xw.WriteAttributeString(PortalRolesBLL.DAL.FIELD_USERID,
                    portalUserRoles[i].UserID.ToString());
                xw.WriteAttributeString(PortalRolesBLL.DAL.FIELD_ROLEID,
                    portalUserRoles[i].RoleID.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }


        /// <summary>
        /// DersHavuzlari nesnesini xml formatina donusturuyor
        /// Fields adi : DersHavuzlariBLL.DAL.XXX_ALAN_XXX
        /// </summary>
        /// <param name="list"></param>
        /// <returns>XML Formatinda Value</returns>
        public static string MakeXmlForDersHavuzlari(List<DersHavuzlariPRM> list)
        {
            // The string fields of DersHavuzlariPRM are written directly. Only haftalikDersSaati
            // needs ToString.
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);

            xw.WriteStartElement(NODES);
            for (int i = 0; i < list.Count; i++)
            {
                xw.WriteStartElement(DUGUM);

                xw.WriteAttributeString(DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID,
                    list[i].dersHavuzuID);
                xw.WriteAttributeString(DersHavuzlariBLL.DAL.FIELD_OKULSEVIYEID,
                    list[i].okulSeviyeID);
                xw.WriteAttributeString(DersHavuzlariBLL.DAL.FIELD_OKULDERSID,
                    list[i].okulDersID);
                xw.WriteAttributeString(DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI,
                    list[i].haftalikDersSaati.ToString());
                xw.WriteAttributeString(DersHavuzlariBLL.DAL.FIELD_DERSADI, list[i].DersAdi);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        /// <summary>
        /// OkulDersleri nesnesini xml formatina donusturuyor
        /// Fields adi : OkulDersleriBLL.DAL.XXX_ALAN_XXX
        /// </summary>
        /// <param name="list"></param>
        /// <returns>XML Formatinda Value</returns>
        public static string MakeXmlForOkulDersleri(List<OkulDersleriBLL> list)
        {
            // Writes only OkulDersID per node, giving a plain list of IDs under the
            // FIELD_OKULDERSID attribute name.
            StringBuilder sb = new StringBuilder();
            XmlWriter xw = XmlWriter.Create(sb);
            xw.WriteStartElement(NODES);
            for (int i = 0; i < list.Count; i++)
            {
                xw.WriteStartElement(DUGUM);
                xw.WriteAttributeString(OkulDersleriBLL.DAL.FIELD_OKULDERSID,
                        list[i].OkulDersID);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
            return sb.ToString();
        }

        public static string XmlNodeToString(XmlNode node)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A node cannot be appended to a document other than its owner, so ImportNode with
            // true makes a deep copy owned by xmlDoc first. The node must be a kind a document
            // accepts at top level, such as an element.
            xmlDoc.AppendChild(xmlDoc.ImportNode(node, true));
            StringWriter sw = new StringWriter();
            // XmlTextWriter is created with default settings, so the output has no indentation. No
            // XML declaration is written because none is present in xmlDoc.
            XmlTextWriter tx = new XmlTextWriter(sw);
            xmlDoc.WriteTo(tx);
            return sw.ToString();
        }
    }
    #endregion

}
