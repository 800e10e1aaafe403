// Stand-in for the XmlDocService web-service proxy under BelteRio.WellaRix.ws.evrorio.com (the
// maker's curriculum service), which is not reached from here. It hands over the programmes of a
// local file, App_Data/YeniOgretimProgramlari.xml under the site's root (none when there is no file):
// <OgretimProgramlari><OgretimProgrami OgretimProgramiID SeviyeID DersID DersAdi DersKodu DersAciklama
//   DersHavuzuDersAdi HaftalikDersSaati ToplamDersSaati IsSecmeli isWebServiceVisible SureGirilenDuzeyID>
//   <Dugum DugumID ParentDugumID DugumAciklama DugumSira isKazanim DugumSure/>...
// </OgretimProgrami>...</OgretimProgramlari>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;

namespace BelteRio.WellaRix.ws.evrorio.com
{
    public class XmlDocService
    {
        static XmlDocument Dosya()
        {
            XmlDocument dosya = new XmlDocument();
            string yol = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "YeniOgretimProgramlari.xml");
            if (File.Exists(yol)) dosya.Load(yol);
            return dosya;
        }

        /// <summary>
        /// The file's programmes (one table) but those with a node the school has already taken:
        /// xmlDersHavuzlari is &lt;Nodes&gt;&lt;Dugum FenrarioDugumID=""/&gt;...&lt;/Nodes&gt;.
        /// </summary>
        public DataSet FindNewOgretimProgramlari(int egitimYili, int okulGrubu, string xmlDersHavuzlari)
        {
            XmlDocument mevcut = new XmlDocument();
            mevcut.LoadXml(xmlDersHavuzlari);
            HashSet<string> alinanlar = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlAttribute a in mevcut.SelectNodes("//@FenrarioDugumID")) alinanlar.Add(a.Value);

            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("OgretimProgramlari");
            foreach (string kolon in new[] { "OgretimProgramiID", "DersID", "DersAdi", "DersKodu", "DersAciklama", "DersHavuzuDersAdi", "SureGirilenDuzeyID" })
                t.Columns.Add(kolon, typeof(string));
            t.Columns.Add("SeviyeID", typeof(int));
            t.Columns.Add("HaftalikDersSaati", typeof(decimal));
            t.Columns.Add("ToplamDersSaati", typeof(decimal));
            t.Columns.Add("IsSecmeli", typeof(bool));
            t.Columns.Add("isWebServiceVisible", typeof(bool));
            foreach (XmlElement program in Dosya().SelectNodes("/OgretimProgramlari/OgretimProgrami"))
            {
                bool alinmis = false;
                foreach (XmlElement dugum in program.SelectNodes("Dugum")) alinmis |= alinanlar.Contains(dugum.GetAttribute("DugumID"));
                if (alinmis) continue;
                DataRow r = t.NewRow();
                foreach (DataColumn c in t.Columns)
                    if (program.HasAttribute(c.ColumnName)) r[c] = Convert.ChangeType(program.GetAttribute(c.ColumnName), c.DataType, System.Globalization.CultureInfo.InvariantCulture);
                t.Rows.Add(r);
            }
            return ds;
        }

        /// <summary>The file's programme with its nodes (its OgretimProgrami element).</summary>
        public XmlNode FindNewOgretimProgramiBilgileriForXmlWebServices(string ogretimProgramiId)
        {
            foreach (XmlElement program in Dosya().SelectNodes("/OgretimProgramlari/OgretimProgrami"))
                if (string.Equals(program.GetAttribute("OgretimProgramiID"), ogretimProgramiId, StringComparison.OrdinalIgnoreCase)) return program;
            throw new InvalidOperationException("The curriculum service stand-in has no curriculum " + ogretimProgramiId + ".");
        }
    }
}
