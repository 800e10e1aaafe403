/*
 * Represents a SinavOptikFormlari row together with its detail rows and keeps the two in step on
 * read, save and delete. Reads load the form through the static DAL and then fetch its details.
 * Saves write the form row and then pass the details on as one XML string from SNV_XMLConverter.
 * Deletes remove the details before the form row. The static Save and Delete open one transaction
 * and hand it to the per-record methods, so a failure anywhere rolls back the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Marks instance fields for serialization; the static DAL field is never serialized.
    /// </summary>
    [Serializable()]
    public class SinavOptikFormlariBLL : Entity
    {
        public static SinavOptikFormlariDAL DAL = new SinavOptikFormlariDAL();

        #region Properties

        private string _SinavOptikFormID;    
        private string _SinavID;    
        private int _OptikFormID;
        private List<SinavOptikFormDetaylariBLL> _SinavOptikFormDetaylari;
        private string _OptikFormKodu;

        public string OptikFormKodu
        {
            get { return _OptikFormKodu; }
            set { _OptikFormKodu = value; }
        }

        public string SinavOptikFormID
        {
            get { return _SinavOptikFormID; }
            set { _SinavOptikFormID = value; }
        }

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        public int OptikFormID
        {
            get { return _OptikFormID; }
            set { _OptikFormID = value; }
        }

        /// <summary>
        /// Creates an empty list on first read, so callers, including Save, never get null; if null
        /// is assigned, the next read replaces it with a new empty list.
        /// </summary>
        public List<SinavOptikFormDetaylariBLL> SinavOptikFormDetaylari
        {
            get
            {
                if (_SinavOptikFormDetaylari == null)
                {
                    _SinavOptikFormDetaylari = new List<SinavOptikFormDetaylariBLL>();
                }
                return _SinavOptikFormDetaylari;
            }
            set { _SinavOptikFormDetaylari = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills only the scalar fields, and Get loads the details separately. Convert.ToInt32
        /// accepts any numeric column type here, while FindBySinavIDUseList casts with (int) and so
        /// needs a boxed Int32.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }
            OptikFormKodu = dataRow[SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU].ToString();
            SinavOptikFormID = dataRow[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].ToString();
            SinavID = dataRow[SinavOptikFormlariBLL.DAL.FIELD_SINAVID].ToString();
            OptikFormID = Convert.ToInt32(dataRow[SinavOptikFormlariBLL.DAL.FIELD_OPTIKFORMID]);    
        }

        public override System.Collections.IDictionary ConvertToParameterArray()
        {
            System.Collections.IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, object>();
            parameterArray.Add(SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID, this.SinavOptikFormID);
            parameterArray.Add(SinavOptikFormlariBLL.DAL.FIELD_SINAVID, this.SinavID);
            parameterArray.Add(SinavOptikFormlariBLL.DAL.FIELD_OPTIKFORMID, this.OptikFormID);
            return parameterArray;
        }

        public override Entity GetInstance()
        {
            return new SinavOptikFormlariBLL();
        }

        public static DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet FindBySinavID(string sinavID)
        {
            return DAL.FindBySinavID(sinavID);
        }

        /// <summary>
        /// Builds the list from a data reader that is disposed after the last row. For each form it
        /// runs one more details lookup while the reader is still open.
        /// </summary>
        public static List<SinavOptikFormlariBLL> FindBySinavIDUseList(string sinavID)
        {
            List<SinavOptikFormlariBLL> list = new List<SinavOptikFormlariBLL>();
            using (IDataReader dr = DAL.FindBySinavIDUseReader(sinavID))
            while (dr.Read())
            {
                SinavOptikFormlariBLL sinavOptikFormlariBLL = new SinavOptikFormlariBLL();
                sinavOptikFormlariBLL.SinavOptikFormID = dr[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].ToString();
                sinavOptikFormlariBLL.SinavID = dr[SinavOptikFormlariBLL.DAL.FIELD_SINAVID].ToString();
                sinavOptikFormlariBLL.OptikFormID = (int)dr[SinavOptikFormlariBLL.DAL.FIELD_OPTIKFORMID];
                sinavOptikFormlariBLL.OptikFormKodu = dr[SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU].ToString();
                sinavOptikFormlariBLL.SinavOptikFormDetaylari = new SinavOptikFormDetaylariBLL().FindBySinavOptikFormIDUseList(sinavOptikFormlariBLL.SinavOptikFormID);
                list.Add(sinavOptikFormlariBLL);
            }
            return list;
        }

        /// <summary>
        /// Saves the form row first and the details XML after it, both on the caller's transaction,
        /// which is not committed here. With no details the XML is an empty Nodes root.
        /// </summary>
        public void Save(DbTransaction transaction)
        {
            DAL.Save(ConvertToParameterArray(), transaction);
            string xml = SNV_XMLConverter.MakeXmlForSinavOptikFormDetaylari(SinavOptikFormDetaylari);
            SinavOptikFormDetaylariBLL.Save(xml, transaction);
        }

        /// <summary>
        /// Every record shares one transaction: if any save throws, the rollback undoes every form
        /// and detail already written in this call.
        /// </summary>
        public static void Save(List<SinavOptikFormlariBLL> sinavOptikFormlari, string sinavID)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    foreach (SinavOptikFormlariBLL record in sinavOptikFormlari)
                    {
                        record.Save(transaction);
                    }
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the scalar fields by ID, then replaces the details list with a fresh lookup for
        /// the same ID.
        /// </summary>
        public void Get(string sinavOptikFormId)
        {
            ConvertToEntity(DAL.GetByID(sinavOptikFormId));
            SinavOptikFormDetaylari = new SinavOptikFormDetaylariBLL().FindBySinavOptikFormIDUseList(sinavOptikFormId);
        }

        /// <summary>
        /// Wraps the transactional overload in its own transaction: it commits if both deletes
        /// succeed, otherwise it rolls back and rethrows.
        /// </summary>
        public static void Delete(string id)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    Delete(id, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the detail rows for the ID before the form row itself, both on the caller's
        /// transaction, so neither delete persists on its own if the caller rolls back.
        /// </summary>
        public static void Delete(string sinavOptikFormID, DbTransaction transaction)
        {
            SinavOptikFormDetaylariBLL.DeleteBySinavOptikFormID(sinavOptikFormID, transaction);
            DAL.Delete(sinavOptikFormID, transaction);
        }
        #endregion

    }
}
