/*
 * Links a SinavKurumID to an OkulID under its own SinavOkulID key, mapping between ADO.NET rows
 * and the static SinavOkullariDAL. Lookups either return DataSets or fill this object.
 * GetBySinavKurumIDOkulID and the second Save overload take a DbTransaction. A caller can
 * therefore check for an existing link and insert one with the same transaction passed to the DAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class SinavOkullariBLL : Entity
    {
        #region Fields
        private string _SinavOkulID;
        private string _SinavKurumID;
        private string _OkulID;

        /// <summary>
        /// One static DAL shared by every SinavOkullariBLL object.
        /// </summary>
        public static SinavOkullariDAL DAL = new SinavOkullariDAL();
        #endregion

        #region Constructor
        public SinavOkullariBLL() { }

        public SinavOkullariBLL(System.String sinavOkulID, System.String sinavKurumID, System.String okulID)
        {
            this.SinavOkulID = sinavOkulID;
            this.SinavKurumID = sinavKurumID;
            this.OkulID = okulID;
        }
        #endregion

        #region Members
        public string SinavOkulID
        {
            get { return this._SinavOkulID; }
            set { _SinavOkulID = value; }
        }

        public string SinavKurumID
        {
            get { return this._SinavKurumID; }
            set { _SinavKurumID = value; }
        }

        public string OkulID
        {
            get { return this._OkulID; }
            set { _OkulID = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// A null row is ignored. DBNull columns become empty strings through ToString.
        /// </summary>
        public override void  ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            SinavOkulID = dataRow[DAL.FIELD_SINAVOKULID].ToString();
            SinavKurumID = dataRow[DAL.FIELD_SINAVKURUMID].ToString();
            OkulID = dataRow[DAL.FIELD_OKULID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // The three keys come from the DAL constants. Add throws ArgumentException if two of
            // them are equal.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVOKULID, SinavOkulID);
            parameters.Add(DAL.FIELD_SINAVKURUMID, SinavKurumID);
            parameters.Add(DAL.FIELD_OKULID, OkulID);

            return parameters;
        }
        public override Entity GetInstance()
        {
            return new SinavOkullariBLL();
        }
        #endregion

        #region Find
        public DataSet Find()
        {
            return DAL.Find();
        }
        /// <summary>
        /// Takes sinavID first, while Find_ByOkulIDSinavID below takes it second. Watch the order
        /// when switching between them.
        /// </summary>
        public DataSet Find_BySinavIDKurumID(string sinavID, string kurumID)
        {
            return DAL.Find_BySinavIDKurumID(sinavID, kurumID);
        }
        public DataSet Find_ByOkulIDSinavID(string okulID, string sinavID)
        {
            return DAL.Find_ByOkulIDSinavID(okulID, sinavID);
        }
        #endregion

        #region Get
        public void Get(string sinavOkulID)
        {
            ConvertToEntity(DAL.GetByID(sinavOkulID));
        }
        /// <summary>
        /// Passes the caller's transaction to the DAL and looks only at the first table, which must
        /// exist. With no rows it returns false and leaves this object as it was. With several rows
        /// only the first is loaded: two matches load row 0 and return true.
        /// </summary>
        public bool GetBySinavKurumIDOkulID(string sinavKurumID,string okulID,DbTransaction dbTransaction)
        {
            DataSet ds = DAL.GetBySinavKurumIDOkulID(sinavKurumID, okulID, dbTransaction);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ConvertToEntity(ds.Tables[0].Rows[0]);
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Save

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// Same parameter set as Save(), but the caller's transaction is passed to the DAL
        /// alongside it.
        /// </summary>
        public string Save(DbTransaction dbTransaction)
        {
            return DAL.Save(ConvertToParameterArray(),dbTransaction);
        }
        #endregion
        #region Delete
        public void Delete(string sinavOkulID)
        {
            DAL.Delete(sinavOkulID);
        }
        #endregion
    }
}
