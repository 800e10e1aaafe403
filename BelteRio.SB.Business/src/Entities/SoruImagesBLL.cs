using System;
using System.Data.Common;

using BelteRio.SB.Data;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// Links of a question to the images its content uses.
    /// </summary>
    public class SoruImagesBLL
    {
        public static SoruImagesDAL DAL = new SoruImagesDAL();

        /// <summary>
        /// Saves the question's image links from an XML list of image ids, inside the caller's
        /// transaction.
        /// </summary>
        public void SaveXML(string xml, string soruID, DbTransaction transaction)
        {
            DAL.SaveXML(xml, soruID, transaction);
        }
    }
}
