/*
 * Maps a Katlar record (KatID, BinaID, Aciklama) between a DataRow, a parameter dictionary keyed
 * by DAL field names and the static KatlarDAL, which carries out the database calls.
 */
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    public class KatlarBLL : Entity
    {
        private string _KatID;
        private string _BinaID;
        private string _Aciklama;

        public string KatID
        {
            get { return _KatID; }
            set { _KatID = value; }
        }

        public string BinaID
        {
            get { return _BinaID; }
            set { _BinaID = value; }
        }

        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
        /// <summary>
        /// A single DAL instance is shared by every KatlarBLL and used by all of its instance
        /// methods.
        /// </summary>
        public static KatlarDAL DAL = new KatlarDAL();
        public KatlarBLL()
            : base()
        {

        }

        public KatlarBLL(string katID, string binaID, string aciklama)
            : base()
        {
            KatID = katID;
            BinaID = binaID;
            Aciklama = aciklama;
        }

        /// <summary>
        /// A null row leaves the current values as they are; DBNull columns become empty strings
        /// through ToString.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            KatID = dataRow[KatlarBLL.DAL.FIELD_KATID].ToString();
            BinaID = dataRow[KatlarBLL.DAL.FIELD_BINAID].ToString();
            Aciklama = dataRow[KatlarBLL.DAL.FIELD_ACIKLAMA].ToString();
        }
        /// <summary>
        /// Keys are the same DAL field names that ConvertToEntity reads, so the values saved and
        /// the values loaded line up by column.
        /// </summary>
        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            System.Collections.IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, object>();
            parameterArray.Add(KatlarBLL.DAL.FIELD_KATID, this.KatID);
            parameterArray.Add(KatlarBLL.DAL.FIELD_BINAID, this.BinaID);
            parameterArray.Add(KatlarBLL.DAL.FIELD_ACIKLAMA, this.Aciklama);
            return parameterArray;
        }

        public override Entity GetInstance()
        {
            return new KatlarBLL();
        }

        public DataSet Find()
        {
            return DAL.Find();
        }

        public DataRow Get(string KatID)
        {
            return DAL.Get(KatID);
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Runs the delete in its own transaction: it commits on success, otherwise it rolls back
        /// and rethrows the original exception with its stack trace intact.
        /// </summary>
        public void Delete(string katID)
        {
            using (System.Data.Common.DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.Delete(katID, transaction);
                    transaction.Commit();
                }
                catch 
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }
}
