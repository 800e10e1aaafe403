/*
 * Maps a link row of three string IDs between the database and a typed object, with every query,
 * save and delete forwarded to the shared static DAL. ConvertToEntity fills the properties from a
 * DataRow, and ConvertToParameterArray builds the dictionary that Save hands to the DAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class OrtakSinavOkullariBLL : Entity
    {
        public static OrtakSinavOkullariDAL DAL = new OrtakSinavOkullariDAL();

        #region variables

        private string _OrtakSinavOkulID;
        private string _MainSinavID;
        private string _OrtakSinavID;

        #endregion

        #region Properties

        public string OrtakSinavOkulID
        {
            get { return _OrtakSinavOkulID; }
            set { _OrtakSinavOkulID = value; }
        }

        public string MainSinavID
        {
            get { return _MainSinavID; }
            set { _MainSinavID = value; }
        }

        public string OrtakSinavID
        {
            get { return _OrtakSinavID; }
            set { _OrtakSinavID = value; }
        }

        #endregion

        #region EntityBase Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            // ToString turns a DBNull column into an empty string, so a null ID loads as empty
            // rather than as null.
            OrtakSinavOkulID = dataRow[DAL.FIELD_ORTAKSINAVOKULID].ToString();
            MainSinavID = dataRow[DAL.FIELD_MAINSINAVID].ToString();
            OrtakSinavID = dataRow[DAL.FIELD_ORTAKSINAVID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary param = new Dictionary<string, object>();
            param.Add(DAL.FIELD_ORTAKSINAVOKULID, this.OrtakSinavOkulID);
            param.Add(DAL.FIELD_MAINSINAVID, this.MainSinavID);
            param.Add(DAL.FIELD_ORTAKSINAVID, this.OrtakSinavID);

            return param;
        }

        public override Entity GetInstance()
        {
            return new OrtakSinavOkullariBLL();
        }

        #endregion

        #region Methods
        public DataSet Find(string sinavID)
        {
            return DAL.Find(sinavID);
        }

        /// <summary>
        /// Returns false and leaves the properties unchanged when the DAL finds no row; only a
        /// non-null row is loaded.
        /// </summary>
        public Boolean GetByOrtakSinavID(string OrtakSinavID)
        {
            DataRow drRow = DAL.GetByOrtakSinavID(OrtakSinavID);
            if (drRow == null)
                return false;

            ConvertToEntity(drRow);

            return true;
        }

        /// <summary>
        /// Unlike GetByOrtakSinavID, this gives no sign of a miss, because a null row only makes
        /// ConvertToEntity return early.
        /// </summary>
        public void Get(string OrtakSinavOkulID)
        {
            ConvertToEntity(DAL.GetByID(OrtakSinavOkulID));
        }

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Sends an XML payload for the given exam instead of this object's fields.
        /// </summary>
        public void Save(string sinavID, string xmlData)
        {
            DAL.Save(sinavID, xmlData);
        }

        public void Delete(string OrtakSinavOkulID)
        {
            DAL.Delete(OrtakSinavOkulID);
        }

        #endregion
    }
}
