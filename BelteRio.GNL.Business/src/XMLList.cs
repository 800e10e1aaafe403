/*
 * Builds an IDLIST XML string with one ID element per value, the value held in its VALUE
 * attribute. The single-string and ArrayList overloads convert their input to a List<string> and
 * pass it to the third overload, which does all the writing.
 */
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml;

namespace BelteRio.GNL.Business
{
    public class XMLList
    {
        public static string getIDListAsXML(string ID)
        {
            List<string> IDList = new List<string>();
            IDList.Add(ID);
            return getIDListAsXML(IDList);
        }

        public static string getIDListAsXML(ArrayList arrayList)
        {
            List<string> IDList = new List<string>();

            for (int i = 0; i < arrayList.Count; i++)
            {
                // Each item's ToString() is used, so numbers or other objects become their text
                // and a null item throws NullReferenceException.
                IDList.Add(arrayList[i].ToString());
            }

            return getIDListAsXML(IDList);
        }

        public static string getIDListAsXML(List<string> IDList)
        {
            StringBuilder sb = new StringBuilder();

            // The using block disposes the writer, and the Close inside flushes it before sb is
            // read. An empty list yields an IDLIST element with no children.
            using (XmlWriter xw = XmlWriter.Create(sb))
            {
                xw.WriteStartElement("IDLIST");

                for (int i = 0; i < IDList.Count; i++)
                {
                    xw.WriteStartElement("ID");
                    xw.WriteAttributeString("VALUE", IDList[i]);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
                xw.Close();
            }

            return sb.ToString();
        }
    }
}
