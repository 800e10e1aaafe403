/*
 * Holds the five string columns of one record and moves them between ADO.NET rows and the shared
 * KatSorumlulariDAL. ConvertToEntity copies a DataRow into the properties, and
 * ConvertToParameterArray turns the properties back into a column-keyed dictionary that Save hands
 * to the DAL. The other methods forward query, save and delete calls straight to the static DAL.
 * Both directions take column names from the DAL's FIELD_ constants, so the row layout and the
 * parameter set stay aligned.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class KatSorumlulariBLL : Entity
    {
        #region Fields
        private string _KatSorumlulariID;
        private string _KatID;
        private string _UserID;
        private string _SinavID;
        private string _Aciklama;

        /// <summary>
        /// One DAL instance is created with the class and shared by every KatSorumlulariBLL object,
        /// so assigning a different one changes it for all callers at once.
        /// </summary>
        public static KatSorumlulariDAL DAL = new KatSorumlulariDAL();
        #endregion

        #region Constructor
        public KatSorumlulariBLL() { }

        public KatSorumlulariBLL(System.String katSorumlulariID, System.String katID, System.String userID, System.String sinavID, System.String aciklama)
        {
            this.KatSorumlulariID = katSorumlulariID;
            this.KatID = katID;
            this.UserID = userID;
            this.SinavID = sinavID;
            this.Aciklama = aciklama;
        }
        #endregion

        #region Members
        public string KatSorumlulariID
        {
            get { return this._KatSorumlulariID; }
            set { _KatSorumlulariID = value; }
        }

        public string KatID
        {
            get { return this._KatID; }
            set { _KatID = value; }
        }

        public string UserID
        {
            get { return this._UserID; }
            set { _UserID = value; }
        }

        public string SinavID
        {
            get { return this._SinavID; }
            set { _SinavID = value; }
        }

        public string Aciklama
        {
            get { return this._Aciklama; }
            set { _Aciklama = value; }
        }
        #endregion

        #region Entity Members
        /// <summary>
        /// A null row is ignored and leaves the current values in place. Each column goes through
        /// ToString, so a DBNull column arrives as an empty string rather than null.
        /// </summary>
        public override void  ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            KatSorumlulariID = dataRow[DAL.FIELD_KATSORUMLULARIID].ToString();
            KatID = dataRow[DAL.FIELD_KATID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Keys come from the DAL field constants, so Add throws ArgumentException if two of
            // those constants hold the same name.
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_KATSORUMLULARIID, KatSorumlulariID);
            parameters.Add(DAL.FIELD_KATID, KatID);
            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_SINAVID, SinavID);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);

            return parameters;
        }
        public override Entity GetInstance()
        {
            return new KatSorumlulariBLL();
        }
        #endregion

        #region Get

        /// <summary>
        /// Takes katID first, while Find_BySinavIDKatID below takes the same two values in the
        /// opposite order. Switching from one call to the other means swapping the arguments too.
        /// </summary>
        public DataSet Find(string katID, string sinavID)
        {
            return DAL.Find(katID, sinavID);
        }
        public DataSet Find_BySinavIDKatID(string sinavID, string katID)
        {
            return DAL.Find_BySinavIDKatID(sinavID, katID);
        }
        /// <summary>
        /// Returns the raw row and does not fill this object. Pass the result to ConvertToEntity to
        /// load it into the properties.
        /// </summary>
        public DataRow Get(string katSorumlulariID)
        {
            return DAL.Get(katSorumlulariID);
        }
        #endregion
        #region Save

        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// The XML text goes to the DAL unchanged along with the two identifiers, and the boolean
        /// is whatever the DAL reports.
        /// </summary>
        public bool SaveXML(string sinavID, string katID, string userXML)
        {
            return DAL.saveXML(sinavID, katID, userXML);
        }
        #endregion
        #region Delete
        public void Delete(string katSorumlulariID)
        {
            DAL.Delete(katSorumlulariID);
        }
        #endregion
    }
}
