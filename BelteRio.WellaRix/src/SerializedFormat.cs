// Site helper written from its callers (DownloadKitapcik, Giris_1280x1024, SoruViewerWord): the
// file formats of ObjectXMLSerializer. Document and XML are both XML (XmlSerializer).
namespace BelteRio.GNL.Business
{
    public enum SerializedFormat
    {
        Binary,
        Document,
        XML
    }
}
