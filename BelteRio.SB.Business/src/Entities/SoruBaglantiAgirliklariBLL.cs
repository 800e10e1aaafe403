using System;
using System.Data;
using System.Data.Common;

using BelteRio.SB.Data;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// Similarity weights between a question and the other questions. The procedure works the
    /// weights out itself, so only the question id is passed.
    /// </summary>
    public class SoruBaglantiAgirliklariBLL
    {
        public static SoruBaglantiAgirliklariDAL DAL = new SoruBaglantiAgirliklariDAL();

        /// <summary>
        /// Recomputes the question's weights in a transaction of its own.
        /// </summary>
        public void Save(string soruID)
        {
            DbTransaction transaction = DAL.GetTransaction();
            try
            {
                DAL.Save(soruID, transaction);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        public DataSet FindSoruBenzerlikOranlarinaGoreSoruSayilari(string soruID)
        {
            return DAL.FindSoruBenzerlikOranlarinaGoreSoruSayilari(soruID);
        }
    }
}
