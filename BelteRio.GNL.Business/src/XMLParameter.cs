/*
 * Builds an XML document step by step around one shared XmlDocument. A constructor creates the
 * root element, named Table or a given name. Add and AddAttribute attach children and attributes
 * to the root or to an element returned earlier. findElementbyAttributeKey searches the whole
 * document, and ToString returns its markup.
 */
using System;
using System.Xml;

namespace BelteRio.GNL.Business
{
    #region XMLParameter

    [Serializable]
    public class XMLParameter
    {
        XmlDocument xmlDoc = new XmlDocument();
        XmlElement xmlElement;

        public XMLParameter()
        {
            xmlElement = xmlDoc.CreateElement("", "Table", "");
            xmlDoc.AppendChild(xmlElement);
        }
        public XMLParameter(string rootName)
        {
            xmlElement = xmlDoc.CreateElement("", rootName, "");
            xmlDoc.AppendChild(xmlElement);
        }

        public XmlElement Add(string tagName, string value)
        {
            return Add(xmlElement, tagName, value);
        }

        /// <summary>
        /// A null element falls back to the root, and a null value leaves the new child element
        /// empty. The returned child can be passed back in to nest further elements.
        /// </summary>
        public XmlElement Add(XmlElement element, string tagName, string value)
        {
            if (element == null)
                element = xmlElement;

            XmlElement childElement = xmlDoc.CreateElement("", tagName, "");
            if (value != null)
            {
                XmlText childValue = xmlDoc.CreateTextNode(value);
                childElement.AppendChild(childValue);
            }
            element.AppendChild(childElement);

            return childElement;
        }
        public void AddAttribute(XmlElement element, string keyName, string value)
        {
            // If the element already has an attribute with this name, Append replaces it rather
            // than adding a second one.
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute(keyName);
            xmlAttribute.Value = value;
            element.Attributes.Append(xmlAttribute);
        }

        public XmlElement findElementbyAttributeKey(string tagName, string key, string value)
        {
            // value goes into the XPath unquoted, so a string comparison needs its own quotes. For
            // example, ("Row","ID","'7'") builds //Row[@ID = '7'], while an unquoted 7 compares as
            // a number. When nothing matches, the result is null.
            return (XmlElement)xmlDoc.SelectSingleNode("//" + tagName + "[@" + key + " = " + value + "]");
        }
        public override string ToString()
        {
            // InnerXml holds only the markup, with no XML declaration, because none was added to
            // the document.
            return this.xmlDoc.InnerXml;
        }
    }
    #endregion
}
