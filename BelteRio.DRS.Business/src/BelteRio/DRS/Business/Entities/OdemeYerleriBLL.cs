/*
 * Maps one row of a table with an ID and a name column to an object with OdemeYerID and OdemeYeri,
 * and maps it back to a dictionary of parameters keyed by column name. The static DAL instance
 * supplies only column names for the two conversion methods, while Find, Get, Save and Delete each
 * create a fresh data-access object. Get fills this instance through ConvertToEntity, and Save
 * sends the output of ConvertToParameterArray to the data layer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.DRS.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.DRS.Business.Entities
{
    public class OdemeYerleriBLL : Entity
    {
        /// <summary>
        /// Shared by all instances and read only for its FIELD_ column-name constants in
        /// ConvertToEntity and ConvertToParameterArray.
        /// </summary>
        public static OdemeYerleriDAL DAL = new OdemeYerleriDAL();

        #region Constructors

        public OdemeYerleriBLL()
        {
        }

        #endregion

        #region Properties
        public string OdemeYerID
        {
            get { return _OdemeYerID; }
            set { _OdemeYerID = value; }
        }
        public string OdemeYeri
        {
            get { return _OdemeYeri; }
            set { _OdemeYeri = value; }
        }
        #endregion

        private string _OdemeYerID;
        private string _OdemeYeri;

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns at once and leaves both properties as they were.
            if (dataRow == null) return;

            // ToString turns a database null into an empty string, so a missing value loads as ""
            // rather than null.
            this.OdemeYerID = dataRow[DAL.FIELD_ODEMEYERID].ToString();
            this.OdemeYeri = dataRow[DAL.FIELD_ODEMEYERI].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dbParameters = new Dictionary<string, object>();
            dbParameters.Add(DAL.FIELD_ODEMEYERID, this.OdemeYerID);
            dbParameters.Add(DAL.FIELD_ODEMEYERI, this.OdemeYeri);


            return dbParameters;
        }

        public override Entity GetInstance()
        {
            return new OdemeYerleriBLL();
        }

        public DataSet Find()
        {
            return new OdemeYerleriDAL().Find();
        }

        public bool Get(string OdemeYerID)
        {
            DataRow dataRow = new OdemeYerleriDAL().GetByID(OdemeYerID);

            // When no row comes back for the ID, this returns false and the instance keeps its
            // previous values.
            if (dataRow == null) return false;

            ConvertToEntity(dataRow);

            return true;
        }

        public string Save()
        {
            return new OdemeYerleriDAL().Save(ConvertToParameterArray());
        }

        public void Delete(string OdemeYerID)
        {
            new OdemeYerleriDAL().Delete(OdemeYerID);
        }

        #endregion
    }
}
