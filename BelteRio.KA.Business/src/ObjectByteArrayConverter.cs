using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace BelteRio.KA.Business
{
    /// <summary>
    /// Nesneyi byte dizisine çevirir
    /// Byte dizisini nesneye çevirir
    /// </summary>
    public class ObjectByteArrayConverter
    {


        /// <summary>
        /// Nesneyi byte dizisine çevirir
        /// </summary>
        /// <param name="obj">Çevrilecek nesne</param>
        /// <returns>Çevrilmiş nesne</returns>
        public static byte[] ObjectToByteArray(object obj)
        {

            MemoryStream stream = new MemoryStream();
            BinaryFormatter bFormatter = new BinaryFormatter();

            try
            {
                //Nesneyi Serialize Et
                bFormatter.Serialize(stream, obj);

                // ToArray runs before the finally block closes the stream, so the bytes are read
                // while the stream is still open.
                return stream.ToArray();
            }
            catch
            {
                // Any serialization failure, such as a type without [Serializable], returns null
                // instead of throwing.
                return null;
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Byte dizisini nesneye çevirir
        /// </summary>
        /// <param name="Buffer">Çevrilecek byte dizisi</param>
        /// <returns>Dizinin çevrilmiş hali</returns>
        public static object ByteArrayToObject(byte[] Buffer)
        {

            BinaryFormatter bFormatter = new BinaryFormatter();
            // A null Buffer throws here, outside the try, so it is not turned into null.
            MemoryStream stream = new MemoryStream(Buffer);

            //Nesneyi diziden çevir
            try
            {
                return bFormatter.Deserialize(stream);
            }
            catch
            {
                return null;
            }
        }


    }

}
