/*
 * Maps one optical-file record (its school and form IDs, file name, file bytes and evaluated flag)
 * between database rows and a business object, and passes searches, saves and deletes to a shared
 * static data-access object. ConvertToEntity fills an instance from a DataRow, while the static
 * finders fill instances field by field from an IDataReader. ConvertToParameterArray writes the
 * fields back as a field-name-to-value dictionary. The parameterless Save runs a delete for the
 * same school and form pair and then the save in one transaction. The overloads that take a
 * DbTransaction leave commit and rollback to the caller.
 */
namespace BelteRio.SNV.Business.Entities
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Data;
    using BelteRio.SNV.Data;

    /// <summary>
    /// Instances carry the whole file content in OptikDosya, so a serialized object includes those
    /// bytes.
    /// </summary>
    [Serializable]
    public class SinavOptikDosyalariBLL : BelteRio.GNL.Business.Entity
    {
        private string _SinavOptikDosyaID;
        private string _SinavOkulID;
        private string _SinavOptikFormID;
        /// <summary>
        /// Starts as an empty string rather than null, while the ID fields above start as null.
        /// </summary>
        private string _OptikDosyaAdi = string.Empty;
        /// <summary>
        /// Stays null until a non-DBNull value is read; ConvertToEntity and the finders leave it
        /// untouched when the column is DBNull.
        /// </summary>
        private byte[] _OptikDosya;
        /// <summary>
        /// Defaults to false and, like OptikDosya, is only overwritten when the column holds a
        /// value.
        /// </summary>
        private Boolean _isDegerlendirildi;        

        /// <summary>
        /// Shared by every instance and by the static methods; its FIELD_ constants name the
        /// columns and the dictionary keys used throughout the class.
        /// </summary>
        public static SinavOptikDosyalariDAL DAL = new SinavOptikDosyalariDAL();

        public String SinavOptikDosyaID
        {
            get { return _SinavOptikDosyaID; }
            set { _SinavOptikDosyaID = value; }
        }

        public String SinavOkulID
        {
            get { return _SinavOkulID; }
            set { _SinavOkulID = value; }
        }

        public String SinavOptikFormID
        {
            get { return _SinavOptikFormID; }
            set { _SinavOptikFormID = value; }
        }

        public String OptikDosyaAdi
        {
            get { return _OptikDosyaAdi; }
            set { _OptikDosyaAdi = value; }
        }

        public byte[] OptikDosya
        {
            get { return _OptikDosya; }
            set { _OptikDosya = value; }
        }

        public Boolean IsDegerlendirildi
        {
            get { return _isDegerlendirildi; }
            set { _isDegerlendirildi = value; }
        }

        /// <summary>
        /// Filled only by FindBySinavOptikFormIDUseList and FindSinavOptikDosyaBySinavOptikDosyaID
        /// from the SP_FIELD_KURUMID column, and left out of ConvertToParameterArray, so Save never
        /// sends it.
        /// </summary>
        private string _SP_KurumID = string.Empty;
        public string SP_KurumID
        {
            get { return _SP_KurumID; }
            set { _SP_KurumID = value; }
        }

        public SinavOptikDosyalariBLL()
        {

        }

        /// <summary>
        /// Sets every persisted field but not SP_KurumID, which keeps its empty-string default.
        /// </summary>
        public SinavOptikDosyalariBLL
        (
            System.String sinavOptikDosyaID,
            System.String sinavOkulID,
            System.String sinavOptikFormID,
            string optikDosyaAdi,
            byte[] optikDosya,
            bool isDegerlendirildi            
        )
        {
            this.SinavOptikDosyaID = sinavOptikDosyaID;
            this.SinavOkulID = sinavOkulID;
            this.SinavOptikFormID = sinavOptikFormID;
            this.OptikDosyaAdi = optikDosyaAdi;
            this.OptikDosya = optikDosya;
            this.IsDegerlendirildi = isDegerlendirildi ;
            
        }

        override public void ConvertToEntity(System.Data.DataRow dataRow)
        {
            // A null row leaves the object as it was, which is what both Get overloads rely on
            // when GetByID returns nothing.
            if (dataRow == null) return;            

            // DBNull.ToString returns an empty string, so a null ID or name column becomes ""
            // rather than null.
            this.SinavOptikDosyaID = dataRow[DAL.FIELD_SINAVOPTIKDOSYAID].ToString();
            this.SinavOkulID = dataRow[DAL.FIELD_SINAVOKULID].ToString();
            this.SinavOptikFormID = dataRow[DAL.FIELD_SINAVOPTIKFORMID].ToString();
            this.OptikDosyaAdi = dataRow[DAL.FIELD_OPTIKDOSYAADI].ToString();
            // The cast requires the column to hold a byte array; when it is DBNull the earlier
            // OptikDosya is kept, so an object loaded again from another row retains the previous
            // bytes.
            if (dataRow[DAL.FIELD_OPTIKDOSYA] != System.DBNull.Value)
            {
                this.OptikDosya = (byte[])dataRow[DAL.FIELD_OPTIKDOSYA];
            }
            if (dataRow[DAL.FIELD_ISDEGERLENDIRILDI] != System.DBNull.Value)
            {
                this.IsDegerlendirildi = (Boolean)dataRow[DAL.FIELD_ISDEGERLENDIRILDI];
            }
        }
        /// <summary>
        /// Keys are the DAL field names and values are the current properties, including a null
        /// OptikDosya. Dictionary.Add throws if two FIELD_ constants are equal, and SP_KurumID is
        /// not included.
        /// </summary>
        override public System.Collections.IDictionary ConvertToParameterArray()
        {
            System.Collections.IDictionary hashTable = new System.Collections.Generic.Dictionary<string, object> ();

            hashTable.Add(DAL.FIELD_SINAVOPTIKDOSYAID, SinavOptikDosyaID);
            hashTable.Add(DAL.FIELD_SINAVOKULID, SinavOkulID);
            hashTable.Add(DAL.FIELD_SINAVOPTIKFORMID, SinavOptikFormID);
            hashTable.Add(DAL.FIELD_OPTIKDOSYAADI, OptikDosyaAdi);
            hashTable.Add(DAL.FIELD_OPTIKDOSYA, OptikDosya);
            hashTable.Add(DAL.FIELD_ISDEGERLENDIRILDI, IsDegerlendirildi);

            return hashTable;
        }

        override public Entity GetInstance()
        {
            return new SinavOptikDosyalariBLL();
        }

        /// <summary>
        /// Ignores this object's fields and returns whatever DAL.Find yields.
        /// </summary>
        public System.Data.DataSet Find()
        {
            return DAL.Find();
        }

        public static System.Data.DataSet FindBySinavOptikFormIDSinavIDOkulID(string sinavOptikFormID, string sinavID, string okulID)
        {
            return DAL.FindBySinavOptikFormIDSinavIDOkulID(sinavOptikFormID,sinavID,okulID);
        }

        public static System.Data.DataSet FindBySinavOptikFormIDForUploadedFiles(string sinavOptikFormID)
        {
            return DAL.FindBySinavOptikFormIDForUploadedFiles(sinavOptikFormID);
        }

        /// <summary>
        /// Builds one new object per reader row, unlike FindSinavOptikDosyaBySinavOptikDosyaID,
        /// which reuses one instance. The reader is closed here.
        /// </summary>
        public static List<SinavOptikDosyalariBLL> FindBySinavOptikFormIDUseList(string sinavOptikFormID, string sinavID, string okulID)
        {
            List<SinavOptikDosyalariBLL> sinavOptikDosyalariBLLList = new List<SinavOptikDosyalariBLL>();

            // The while loop is the body of the using statement, so the reader is disposed after
            // the last row or as soon as a read or cast throws.
            using (System.Data.IDataReader idatareader = DAL.FindBySinavOptikFormIDUseReader(sinavOptikFormID, sinavID, okulID))

            while(idatareader.Read())
            {
                SinavOptikDosyalariBLL sinavOptikDosyalariBLL = new SinavOptikDosyalariBLL();
                sinavOptikDosyalariBLL.SinavOptikDosyaID = idatareader[DAL.FIELD_SINAVOPTIKDOSYAID].ToString();
                sinavOptikDosyalariBLL.SinavOkulID = idatareader[DAL.FIELD_SINAVOKULID].ToString();
                sinavOptikDosyalariBLL.SinavOptikFormID = idatareader[DAL.FIELD_SINAVOPTIKFORMID].ToString();
                sinavOptikDosyalariBLL.OptikDosyaAdi = idatareader[DAL.FIELD_OPTIKDOSYAADI].ToString();
                // Because a fresh object is made per row, a DBNull file or flag column leaves null
                // bytes and false in that row's object.
                if (idatareader[DAL.FIELD_OPTIKDOSYA] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.OptikDosya = (byte[])idatareader[DAL.FIELD_OPTIKDOSYA];
                }
                if (idatareader[DAL.FIELD_ISDEGERLENDIRILDI] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.IsDegerlendirildi = (Boolean)idatareader[DAL.FIELD_ISDEGERLENDIRILDI];
                }
                // Requires the reader to expose the SP_FIELD_KURUMID column, which
                // FindSinavOptikDosyalariBySinavID does not read.
                sinavOptikDosyalariBLL.SP_KurumID = idatareader[DAL.SP_FIELD_KURUMID].ToString();
                sinavOptikDosyalariBLLList.Add(sinavOptikDosyalariBLL);
            }

            return sinavOptikDosyalariBLLList;
        }

        public static SinavOptikDosyalariBLL FindSinavOptikDosyaBySinavOptikDosyaID(string sinavOptikDosyaID)
        {
            // One object is created before the loop, so the result is never null. With no rows it
            // comes back with null IDs and an empty name. With several rows each overwrites the
            // last, so the final row wins, except that DBNull file or flag columns keep the
            // previous row's values.
            SinavOptikDosyalariBLL sinavOptikDosyalariBLL = new SinavOptikDosyalariBLL(); 

            using (System.Data.IDataReader idatareader = DAL.FindSinavOptikDosyaBySinavOptikDosyaID(sinavOptikDosyaID))

            while(idatareader.Read())
            {                
                sinavOptikDosyalariBLL.SinavOptikDosyaID = idatareader[DAL.FIELD_SINAVOPTIKDOSYAID].ToString();
                sinavOptikDosyalariBLL.SinavOkulID = idatareader[DAL.FIELD_SINAVOKULID].ToString();
                sinavOptikDosyalariBLL.SinavOptikFormID = idatareader[DAL.FIELD_SINAVOPTIKFORMID].ToString();
                sinavOptikDosyalariBLL.OptikDosyaAdi = idatareader[DAL.FIELD_OPTIKDOSYAADI].ToString();
                if (idatareader[DAL.FIELD_OPTIKDOSYA] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.OptikDosya = (byte[])idatareader[DAL.FIELD_OPTIKDOSYA];
                }
                if (idatareader[DAL.FIELD_ISDEGERLENDIRILDI] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.IsDegerlendirildi = (Boolean)idatareader[DAL.FIELD_ISDEGERLENDIRILDI];
                    
                }
                sinavOptikDosyalariBLL.SP_KurumID = idatareader[DAL.SP_FIELD_KURUMID].ToString();
            }            

            return sinavOptikDosyalariBLL;
        }

        /// <summary>
        /// Same row mapping as FindBySinavOptikFormIDUseList but without SP_KurumID, which stays
        /// empty in every returned object; an empty reader yields an empty list.
        /// </summary>
        public static List<SinavOptikDosyalariBLL> FindSinavOptikDosyalariBySinavID(string sinavID)
        {
            List<SinavOptikDosyalariBLL> sinavOptikDosyalariBLList = new List<SinavOptikDosyalariBLL>(); 

            using (System.Data.IDataReader idatareader = DAL.FindSinavOptikDosyalariBySinavID(sinavID))

            while (idatareader.Read())
            {
                SinavOptikDosyalariBLL sinavOptikDosyalariBLL = new SinavOptikDosyalariBLL();
                sinavOptikDosyalariBLL.SinavOptikDosyaID = idatareader[DAL.FIELD_SINAVOPTIKDOSYAID].ToString();
                sinavOptikDosyalariBLL.SinavOkulID = idatareader[DAL.FIELD_SINAVOKULID].ToString();
                sinavOptikDosyalariBLL.SinavOptikFormID = idatareader[DAL.FIELD_SINAVOPTIKFORMID].ToString();
                sinavOptikDosyalariBLL.OptikDosyaAdi = idatareader[DAL.FIELD_OPTIKDOSYAADI].ToString();
                if (idatareader[DAL.FIELD_OPTIKDOSYA] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.OptikDosya = (byte[])idatareader[DAL.FIELD_OPTIKDOSYA];
                }
                if (idatareader[DAL.FIELD_ISDEGERLENDIRILDI] != System.DBNull.Value)
                {
                    sinavOptikDosyalariBLL.IsDegerlendirildi = (Boolean)idatareader[DAL.FIELD_ISDEGERLENDIRILDI];
                }
                sinavOptikDosyalariBLList.Add(sinavOptikDosyalariBLL);
            }

            return sinavOptikDosyalariBLList;
        }

        public void Get(string sinavOptikDosyaID, DbTransaction transaction)
        {
            // Loads inside the caller's transaction; if no row comes back, ConvertToEntity returns
            // early and the current values remain.
            DataRow dataRow = DAL.GetByID(sinavOptikDosyaID,transaction);
            this.ConvertToEntity(dataRow);
        }

        public void Get(string sinavOptikDosyaID)
        {
            DataRow dataRow = DAL.GetByID(sinavOptikDosyaID);
            this.ConvertToEntity(dataRow);
        }

        public void Save(DbTransaction transaction)
        {
            // Only saves: unlike the parameterless Save it runs no delete, and committing belongs
            // to the caller.
            DAL.Save(this.ConvertToParameterArray(),transaction);
        }

        public void Save()
        {
            // The delete uses this object's SinavOkulID and SinavOptikFormID, so both must be set
            // before calling.
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // Deleting before saving inside one transaction means a failure in either step
                    // rolls back both, so a failed save does not leave the earlier rows deleted.
                    DeleteBySinavOkulIDSinavOptikFormID(this.SinavOkulID, this.SinavOptikFormID, transaction);
                    DAL.Save(this.ConvertToParameterArray(), transaction);                    
                    transaction.Commit();
                }
                catch
                {
                    // Rolls back, then the bare throw rethrows the original exception with its
                    // stack trace intact.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        public void Delete(string sinavOptikDosyaID)
        {
            // Runs outside any transaction and deletes by the argument, not by this object's
            // SinavOptikDosyaID.
            DAL.Delete(sinavOptikDosyaID);
        }

        public void DeleteBySinavOkulIDSinavOptikFormID(string sinavOkulID, string sinavOptikFormID, DbTransaction transaction)
        {            
            DAL.DeleteBySinavOkulIDSinavOptikFormID(sinavOkulID, sinavOptikFormID, transaction);
        }

        public void DeleteBySinavID(string sinavID, DbTransaction transaction)
        { 
            // Joins the caller's transaction; nothing here commits it.
            DAL.DeleteBySinavID(sinavID, transaction);
        }

        public static bool AllFilesIsDegerlendirildi(string sinavID)
        {
            // Returns true only when the first result table has no rows, and false when there is
            // no table at all. For example, two returned rows give false and zero rows give true.
            System.Data.DataSet dataSet = DAL.AllFilesIsDegerlendirildi(sinavID);
            if(dataSet.Tables.Count>0)
            {
                System.Data.DataTable dataTable = dataSet.Tables[0];
                return dataTable.Rows.Count <= 0;
            }
            return false;
        }

        public static bool AllFilesUploaded(string sinavID, string okulID)
        {
            // Same rule as AllFilesIsDegerlendirildi: an empty first table means true, and a
            // missing table means false.
            System.Data.DataSet dataSet = DAL.AllFilesUploaded(sinavID, okulID);
            if (dataSet.Tables.Count > 0)
            {
                System.Data.DataTable dataTable = dataSet.Tables[0];
                return dataTable.Rows.Count <= 0;
            }
            return false;
        }
    }
}
