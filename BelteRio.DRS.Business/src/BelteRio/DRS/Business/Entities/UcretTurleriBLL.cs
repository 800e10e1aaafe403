/*
 * Maps a row with an ID, a name, a Tutar amount and a KDV value to an object, and back to a
 * dictionary of parameters keyed by column name. The static DAL supplies column names for the two
 * conversion methods, and Find, Get, Save and Delete each create a new data-access object. Get
 * loads through ConvertToEntity, and Save sends ConvertToParameterArray's output.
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
    public class UcretTurleriBLL : Entity
    {
        /// <summary>
        /// Used only for its FIELD_ column-name constants, not for data access.
        /// </summary>
        public static UcretTurleriDAL DAL = new UcretTurleriDAL();

        #region Constructors
        public UcretTurleriBLL()
        {
        }

        #endregion

        #region Properties
        public string UcretTurID
        {
            get { return _UcretTurID; }
            set { _UcretTurID = value; }
        }
        public string UcretTuru
        {
            get { return _UcretTuru; }
            set { _UcretTuru = value; }
        }
        public decimal Tutar
        {
            get { return _Tutar; }
            set { _Tutar = value; }
        }
        public decimal KDV
        {
            get { return _KDV; }
            set { _KDV = value; }
        }
        #endregion

        private string _UcretTurID;
        private string _UcretTuru;
        private decimal _Tutar;
        private decimal _KDV;

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves all four properties unchanged.
            if (dataRow == null) return;

            this.UcretTurID = dataRow[DAL.FIELD_UCRETTURID].ToString();
            this.UcretTuru = dataRow[DAL.FIELD_UCRETTURU].ToString();
            // Tutar and KDV are unboxed directly, so both columns must hold non-null decimals.
            // Otherwise the load throws InvalidCastException after the ID and name have already
            // been set.
            this.Tutar = (decimal)dataRow[DAL.FIELD_TUTAR];
            this.KDV = (decimal)dataRow[DAL.FIELD_KDV];
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dbParameters = new Dictionary<string, object>();
            dbParameters.Add(DAL.FIELD_UCRETTURID, this.UcretTurID);
            dbParameters.Add(DAL.FIELD_UCRETTURU, this.UcretTuru);
            dbParameters.Add(DAL.FIELD_TUTAR, this.Tutar);
            dbParameters.Add(DAL.FIELD_KDV, this.KDV);

            return dbParameters;
        }

        public override Entity GetInstance()
        {
            return new UcretTurleriBLL();
        }


        public DataSet Find()
        {
            return new UcretTurleriDAL().Find();
        }

        public bool Get(string UcretTurID)
        {
            DataRow dataRow = new UcretTurleriDAL().GetByID(UcretTurID);

            // Returns false and leaves the instance unchanged when no row matches.
            if (dataRow == null) return false;

            ConvertToEntity(dataRow);

            return true;
        }

        public string Save()
        {
            return new UcretTurleriDAL().Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Deletes by the argument, not by this instance's UcretTurID.
        /// </summary>
        public void Delete(string UcretTurID)
        {
            new UcretTurleriDAL().Delete(UcretTurID);
        }

        #endregion
    }
}
