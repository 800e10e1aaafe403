// Site helper written from its callers (DownloadKitapcik, Giris_1280x1024, SoruViewerWord): saves
// an object (a SoruYapisi) to a file and loads it back, as XML or in binary form.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace BelteRio.GNL.Business
{
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static void Save(T obj, string path, SerializedFormat format)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                if (format == SerializedFormat.Binary)
                    new BinaryFormatter().Serialize(stream, obj);
                else
                    new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }

        public static T Load(string path, SerializedFormat format)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The file tells its form (the question entry saves Binary, the viewer loads Document).
                bool binary = stream.ReadByte() == 0;
                stream.Position = 0;
                if (binary)
                    return (T)new BinaryFormatter().Deserialize(stream);
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
