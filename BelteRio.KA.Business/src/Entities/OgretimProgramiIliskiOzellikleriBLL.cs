/*
 * Holds a record tying DersHavuzuId, IliskiId and OzellikId together and moves it between data
 * rows, parameter dictionaries and XML saves through the shared
 * OgretimProgramiIliskiOzellikleriDAL. The four id fields round-trip through ConvertToEntity and
 * ConvertToParameterArray. The two description fields are filled only by
 * FindWithIliskiOzellikAciklamaByDersHavuzuId, which reads them from a joined reader using column
 * names defined on two other DAL classes. Saving goes either through a dictionary built from this
 * object or through an XML document in a transaction that is committed on success and rolled back
 * before the exception propagates.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using System.Data.Common;
using System.Data;

namespace BelteRio.KA.Business.Entities
{
    [Serializable]
    public class OgretimProgramiIliskiOzellikleriBLL : Entity
    {
        public static OgretimProgramiIliskiOzellikleriDAL DAL = new OgretimProgramiIliskiOzellikleriDAL();
        
        private String iliskiOzellikId;
        private String dersHavuzuId;
        private String iliskiId;
        private String ozellikId;
        /// <summary>
        /// Display-only descriptions. ConvertToEntity does not set them and ConvertToParameterArray
        /// does not include them, so the parameterless Save never writes them.
        /// </summary>
        private String spIliskiAciklama;
        private String spOzellikAciklama;
        #region Properties
        public string IliskiOzellikId
        {
            get { return iliskiOzellikId; }
            set { iliskiOzellikId = value; }
        }
        public string DersHavuzuId
        {
            get { return dersHavuzuId; }
            set { dersHavuzuId = value; }
        }
        public string IliskiId
        {
            get { return iliskiId; }
            set { iliskiId = value; }
        }
        public string OzellikId
        {
            get { return ozellikId; }
            set { ozellikId = value; }
        }

        public string SpIliskiAciklama
        {
            get { return spIliskiAciklama; }
            set { spIliskiAciklama = value; }
        }

        public string SpOzellikAciklama
        {
            get { return spOzellikAciklama; }
            set { spOzellikAciklama = value; }
        }
        #endregion
        
        #region Constructor
        public OgretimProgramiIliskiOzellikleriBLL() { }

        /// <summary>
        /// Sets the four id fields. The two description fields stay null.
        /// </summary>
        public OgretimProgramiIliskiOzellikleriBLL(String iliskiOzellikId,
                                                   String dersHavuzuId, 
                                                   String iliskiId, 
                                                   String ozellikId)
        {
            this.iliskiOzellikId = iliskiOzellikId;
            this.dersHavuzuId = dersHavuzuId;
            this.iliskiId = iliskiId;
            this.ozellikId = ozellikId;
        }

        #endregion

        #region See Base
        /// <summary>
        /// A null row leaves the object unchanged. Only the four id columns are read, so the
        /// description fields keep whatever they held.
        /// </summary>
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            if (dataRow == null) return;
            iliskiOzellikId = dataRow[DAL.FIELD_ILISKIOZELLIKID].ToString();
            dersHavuzuId = dataRow[DAL.FIELD_DERSHAVUZUID].ToString();
            iliskiId = dataRow[DAL.FIELD_ILISKIID].ToString();
            ozellikId = dataRow[DAL.FIELD_OZELLIKID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dictionary = new Dictionary<string, object>();
            dictionary.Add(DAL.FIELD_ILISKIOZELLIKID, iliskiOzellikId);
            dictionary.Add(DAL.FIELD_DERSHAVUZUID, dersHavuzuId);
            dictionary.Add(DAL.FIELD_ILISKIID, iliskiId);
            dictionary.Add(DAL.FIELD_OZELLIKID, ozellikId);
            return dictionary;
        }

        public override Entity GetInstance()
        {
            return new OgretimProgramiIliskiOzellikleriBLL();
        }
        #endregion

        #region Static
        public DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet FindByDersHavuzuId(string dersHavuzuId)
        {
            return DAL.FindByDersHavuzuId(dersHavuzuId);
        }

        public static DataSet FindByDersHavuzuIdIliskiId(string dersHavuzuId,string iliskiId)
        {
            return DAL.FindByDersHavuzuIdIliskiId(dersHavuzuId, iliskiId);
        }

        /// <summary>
        /// Opens the reader on a local DAL but takes field names from the static DAL, and the using
        /// disposes the reader even if a row fails. Each row becomes a new object, and an empty
        /// reader yields an empty list.
        /// </summary>
        public static List<OgretimProgramiIliskiOzellikleriBLL> FindWithIliskiOzellikAciklamaByDersHavuzuId(string dersHavuzuId)
        {
            List<OgretimProgramiIliskiOzellikleriBLL> list = new List<OgretimProgramiIliskiOzellikleriBLL>();
            OgretimProgramiIliskiOzellikleriDAL dal = new OgretimProgramiIliskiOzellikleriDAL();
            using (IDataReader dr = dal.FindWithIliskiOzellikAciklamaByDersHavuzuId(dersHavuzuId))
            {

            while (dr.Read())
            {
                OgretimProgramiIliskiOzellikleriBLL item = new OgretimProgramiIliskiOzellikleriBLL();
                item.IliskiOzellikId = dr[DAL.FIELD_ILISKIOZELLIKID].ToString();
                item.DersHavuzuId = dr[DAL.FIELD_DERSHAVUZUID].ToString();
                item.IliskiId = dr[DAL.FIELD_ILISKIID].ToString();
                item.OzellikId = dr[DAL.FIELD_OZELLIKID].ToString();
                // The two description column names come from OgretimProgramiIliskileriDAL and
                // OgretimProgramiIcerikOzellikleriDAL, created anew for each row. The reader's
                // result must therefore carry columns under those names as well as this DAL's.
                item.SpIliskiAciklama=dr[new OgretimProgramiIliskileriDAL().FIELD_ILISKIACIKLAMA].ToString();
                item.SpOzellikAciklama= dr[new OgretimProgramiIcerikOzellikleriDAL().FIELD_OZELLIKACIKLAMA].ToString();

                list.Add(item);
            }
            }

            return list;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Loads into this instance. If GetByID returns null, ConvertToEntity returns early and the
        /// previous values stay.
        /// </summary>
        public void Get(string id)
        {
            this.ConvertToEntity(DAL.GetByID(id));
        }

        /// <summary>
        /// The transaction comes from the static DAL. On any exception it is rolled back and the
        /// exception is thrown on to the caller, and the using disposes it in both cases.
        /// </summary>
        public static void Save(string xmlDoc)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    DAL.Save(xmlDoc, transaction);
                    transaction.Commit();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Sends only the four id fields and returns whatever string the DAL's Save returns.
        /// </summary>
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes by the id argument, not by this object's IliskiOzellikId.
        /// </summary>
        public void Delete(string id)
        {
            DAL.Delete(id);
        }
        #endregion

    }
}
