// Site helper written from its callers (MathMLEdit, CodeCogsEdit): packs a formula's text into a
// short query-string value (UTF-8, GZip, Base64) and unpacks it.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace BelteRio.GNL.Business
{
    public static class Compressor
    {
        public static string Compress(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                    zip.Write(data, 0, data.Length);
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decompress(string compressedText)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(compressedText)), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
