/*
 * Holds the five string columns of one MekanSorumlulari record and converts them to and from
 * ADO.NET rows through the shared MekanSorumlulariDAL. Reads come back either as DataSets from the
 * Find methods or as values loaded into this object by Get, which routes the DAL's row through
 * ConvertToEntity. Save sends the dictionary built by ConvertToParameterArray. SaveXML and the two
 * delete methods pass their identifiers straight to the DAL.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class MekanSorumlulariBLL : Entity
    {
        #region Fields
        private string _MekanSorumlulariID;
        private string _SinavID;
        private string _MekanID;
        private string _UserID;
        private string _Aciklama;

        /// <summary>
        /// Static, so every MekanSorumlulariBLL object goes through this single DAL instance.
        /// </summary>
        public static MekanSorumlulariDAL DAL = new MekanSorumlulariDAL();
        #endregion

        #region Constructor
        public MekanSorumlulariBLL() { }

        public MekanSorumlulariBLL(System.String mekanSorumlulariID, System.String sinavID, System.String mekanID, System.String userID, System.String aciklama)
        {
            this.MekanSorumlulariID = mekanSorumlulariID;
            this.SinavID = sinavID;
            this.MekanID = mekanID;
            this.UserID = userID;
            this.Aciklama = aciklama;
        }
        #endregion

        #region Members
        public string MekanSorumlulariID
        {
            get { return this._MekanSorumlulariID; }
            set { _MekanSorumlulariID = value; }
        }

        public string SinavID
        {
            get { return this._SinavID; }
            set { _SinavID = value; }
        }

        public string MekanID
        {
            get { return this._MekanID; }
            set { _MekanID = value; }
        }

        public string UserID
        {
            get { return this._UserID; }
            set { _UserID = value; }
        }

        public string Aciklama
        {
            get { return this._Aciklama; }
            set { _Aciklama = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// A null row leaves every property as it was. DBNull columns become empty strings through
        /// ToString, so none of these properties is set to null from a row.
        /// </summary>
        public override void  ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            MekanSorumlulariID = dataRow[DAL.FIELD_MEKANSORUMLULARIID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            MekanID = dataRow[DAL.FIELD_MEKANID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Uses the same FIELD_ constants as ConvertToEntity, so a row read in and saved back
            // maps each value to the column it came from.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_MEKANSORUMLULARIID, MekanSorumlulariID);
            parameters.Add(DAL.FIELD_SINAVID, SinavID);
            parameters.Add(DAL.FIELD_MEKANID, MekanID);
            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);

            return parameters;
        }
        public override Entity GetInstance()
        {
            return new MekanSorumlulariBLL();
        }
        #endregion

        #region Find
        /// <summary>
        /// Takes mekanID first, while Find_BySinavIDMekanID below takes sinavID first. Callers must
        /// match the order of the method they use.
        /// </summary>
        public DataSet Find(string mekanID, string sinavID)
        {
            return DAL.Find(mekanID, sinavID);
        }
        public DataSet Find_BySinavIDMekanID(string sinavID, string mekanID)
        {
            return DAL.Find_BySinavIDMekanID(sinavID, mekanID);
        }
        #endregion

        #region Get
        /// <summary>
        /// Unlike a method that returns the row, this loads the record into this object. If GetByID
        /// yields null, ConvertToEntity returns early and the properties keep whatever values they
        /// held before.
        /// </summary>
        public void Get(string mekanSorumlulariID)
        {
            ConvertToEntity(DAL.GetByID(mekanSorumlulariID));
        }
        #endregion

        #region Save

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// Passes userXML to the DAL as-is with the sinav and mekan identifiers and returns the
        /// DAL's boolean result.
        /// </summary>
        public bool SaveXML(string sinavID, string mekanID, string userXML)
        {
            return DAL.saveXML(sinavID, mekanID, userXML);
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes by exam identifier rather than by record key, which is what Delete below takes.
        /// </summary>
        public void DeleteBySinavID(string SinavID)
        {

            DAL.DeleteBySinavID(SinavID);
        }
        public void Delete(string mekanSorumlulariID)
        {
            DAL.Delete(mekanSorumlulariID);
        }
        #endregion
    }
}
