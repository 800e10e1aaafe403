/*
 * Maps an exam classroom record (exam, place, class code, description and exam date) between
 * DataRow values and a business object, and forwards searches, loads, saves and deletes to a
 * shared static data-access object. ConvertToEntity reads a row into the fields, and
 * ConvertToParameterArray turns them back into a field-name dictionary for Save. Save works inside
 * the caller's transaction, while the Find overload without one opens its own.
 */
namespace BelteRio.SNV.Business.Entities
{
    using System;
    using System.Data;
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Data;
    using BelteRio.SNV.Business;
    using BelteRio.SNV.Data;

    public class SinavSiniflariBLL : BelteRio.GNL.Business.Entity
    {
        private System.String _SinavSinifID;
        private System.String _SinavID;
        private System.String _MekanID;
        private System.String _SinifKodu;
        private System.String _Aciklama;
        /// <summary>
        /// Defaults to DateTime.MinValue until it is set or loaded.
        /// </summary>
        private System.DateTime _SinavTarihi;

        public System.String SinavSinifID
        {
            get { return (this._SinavSinifID); }
            set { this._SinavSinifID = value; }
        }

        public System.String SinavID
        {
            get { return (this._SinavID); }
            set { this._SinavID = value; }
        }

        public System.String MekanID
        {
            get { return (this._MekanID); }
            set { this._MekanID = value; }
        }

        public System.String SinifKodu
        {
            get { return (this._SinifKodu); }
            set { this._SinifKodu = value; }
        }

        public System.String Aciklama
        {
            get { return (this._Aciklama); }
            set { this._Aciklama = value; }
        }

        public System.DateTime SinavTarihi
        {
            get { return (this._SinavTarihi); }
            set { this._SinavTarihi = value; }
        }

        /// <summary>
        /// Static and shared by every instance; its FIELD_ constants supply the column names and
        /// the dictionary keys.
        /// </summary>
        public static SinavSiniflariDAL DAL = new SinavSiniflariDAL();
 
        public SinavSiniflariBLL()
        {
        }

        public SinavSiniflariBLL( 
            System.String sinavSinifID,
            System.String sinavID,
            System.String mekanID,
            System.String sinifKodu,
            System.String aciklama,
            System.DateTime sinavTarihi)
        {
                        
            this.SinavSinifID = sinavSinifID;
            this.SinavID = sinavID;
            this.MekanID = mekanID;
            this.SinifKodu = sinifKodu;
            this.Aciklama = aciklama;
            this.SinavTarihi = sinavTarihi;
        }

        override public void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every field unchanged, so Get on a missing ID keeps the previous
            // values.
            if (dataRow == null) return;
            
            this.SinavSinifID = dataRow[DAL.FIELD_SINAVSINIFID].ToString();
            this.SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            this.MekanID = dataRow[DAL.FIELD_MEKANID].ToString();
            this.SinifKodu = dataRow[DAL.FIELD_SINIFKODU].ToString();
            this.Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
            // Goes through a string and Convert.ToDateTime, which parses with the current culture.
            // A DBNull date becomes an empty string, which Convert.ToDateTime rejects with a
            // FormatException.
            this.SinavTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_SINAVTARIHI].ToString());
        }

        override public System.Collections.IDictionary ConvertToParameterArray()
        {
            // The date is stored as a DateTime value, not a string, and Add throws if two field
            // names coincide.
            System.Collections.IDictionary hashTable = new System.Collections.Generic.Dictionary<string, object>();

            hashTable.Add(DAL.FIELD_SINAVSINIFID, SinavSinifID);
            hashTable.Add(DAL.FIELD_SINAVID, SinavID);
            hashTable.Add(DAL.FIELD_MEKANID, MekanID);
            hashTable.Add(DAL.FIELD_SINIFKODU, SinifKodu);
            hashTable.Add(DAL.FIELD_ACIKLAMA, Aciklama);
            hashTable.Add(DAL.FIELD_SINAVTARIHI, SinavTarihi);

            return hashTable;
        }

        override public Entity GetInstance()
        {
            return new SinavSiniflariBLL();
        }

        public DataSet FindByOkulID(string sinavID, string okulID)
        {
            return DAL.FindByOkulID(sinavID, okulID);
        }

        public DataSet Find(string sinavID,System.Data.Common.DbTransaction dbtransaction)
        {
            return DAL.Find(sinavID, dbtransaction);
        }        
       
        public DataSet Find(string sinavID)
        {
            // This empty DataSet is the result when DAL.Find throws.
            DataSet dataSet = new DataSet();

            // The transaction is opened here and passed to DAL.Find but never committed; it is
            // disposed when the using block ends.
            using (System.Data.Common.DbTransaction dbtransaction = DAL.GetTransaction())
            {
                try
                {
                    dataSet = DAL.Find(sinavID, dbtransaction);  
                }
                catch
                {
                    // After rolling back, the exception is swallowed and the empty DataSet is
                    // returned, so a failed query and an empty result look alike to the caller.
                    dbtransaction.Rollback();
                    return dataSet;
                }
            }

            return dataSet;
        }

        public void Get(string sinavSinifID)
        {	
            DataRow dataRow = DAL.GetByID(sinavSinifID);	
            this.ConvertToEntity(dataRow);
        }	 

        public System.String Save(System.Data.Common.DbTransaction dbtransaction) 
        {
            // Returns whatever string DAL.Save returns, and leaves commit and rollback to the
            // caller's transaction.
            return DAL.Save(this.ConvertToParameterArray(),dbtransaction);
        } 

        public void Delete(System.String sinavSinifID)
        {
            // Deletes by the argument, outside any transaction and without regard to this object's
            // fields.
            DAL.Delete(sinavSinifID);
        }

    }
}
