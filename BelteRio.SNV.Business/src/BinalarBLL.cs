/*
 * Maps a building row between a DataRow, three string properties and a parameter dictionary,
 * reading column names from a static DAL that every instance shares. Save writes without a
 * transaction passed in. Delete opens its own transaction from the DAL, commits on success, and
 * rolls back and rethrows on any exception. The tree lookup goes straight to the DAL.
 */
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Building record of an institution (KurumID). Written from its callers over BinalarDAL, in
    /// the pattern of KatlarBLL.
    /// </summary>
    public class BinalarBLL : Entity
    {
        /// <summary>
        /// All three fields start null, so an unloaded instance sends null values from
        /// ConvertToParameterArray.
        /// </summary>
        private string _BinaID;
        private string _KurumID;
        private string _Aciklama;

        public string BinaID
        {
            get { return _BinaID; }
            set { _BinaID = value; }
        }

        public string KurumID
        {
            get { return _KurumID; }
            set { _KurumID = value; }
        }

        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
        /// <summary>
        /// Static, so it is initialized before any instance exists, and every method uses this one
        /// object.
        /// </summary>
        public static BinalarDAL DAL = new BinalarDAL();
        public BinalarBLL()
            : base()
        {

        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            // ToString turns a DBNull column into an empty string rather than null.
            BinaID = dataRow[BinalarBLL.DAL.FIELD_BINAID].ToString();
            KurumID = dataRow[BinalarBLL.DAL.FIELD_KURUMID].ToString();
            Aciklama = dataRow[BinalarBLL.DAL.FIELD_ACIKLAMA].ToString();
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            // The three FIELD_ names must differ, or Dictionary.Add throws ArgumentException.
            System.Collections.IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, object>();
            parameterArray.Add(BinalarBLL.DAL.FIELD_BINAID, this.BinaID);
            parameterArray.Add(BinalarBLL.DAL.FIELD_KURUMID, this.KurumID);
            parameterArray.Add(BinalarBLL.DAL.FIELD_ACIKLAMA, this.Aciklama);
            return parameterArray;
        }

        public override Entity GetInstance()
        {
            return new BinalarBLL();
        }

        /// <summary>
        /// Buildings, floors and rooms of the institution as one tree (ID / ParentID rows).
        /// </summary>
        public DataSet FindByKurumID(string kurumID)
        {
            return DAL.FindByKurumID(kurumID);
        }

        public string Save()
        {
            // Unlike Delete, no transaction is passed here. The returned string is the DAL's
            // result.
            return DAL.Save(ConvertToParameterArray());
        }

        public void Delete(string binaID)
        {
            // The using block disposes the transaction on every exit, whether after the commit or
            // after the rollback.
            using (System.Data.Common.DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.Delete(binaID, transaction);
                    transaction.Commit();
                }
                catch
                {
                    // Rolls back before rethrowing. The bare throw keeps the original exception
                    // and its stack trace for the caller.
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }
}
