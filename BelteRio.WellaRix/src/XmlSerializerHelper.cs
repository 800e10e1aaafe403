// Site helper written from its callers (SinavOgrenciSoruCevaplari.FieldRepair: the log line of an assigned
// booklet): an object's public fields and properties as XML text (XmlSerializer).
using System.IO;
using System.Xml.Serialization;

namespace BelteRio.GNL.Business
{
    public static class XmlSerializerHelper
    {
        public static string SerializeToString(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
