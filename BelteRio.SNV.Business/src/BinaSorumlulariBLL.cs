/*
 * Carries one staff-to-building assignment for an exam. It maps that assignment between a DataRow,
 * five string properties and a FIELD_-keyed parameter dictionary, using a static DAL shared by all
 * instances. The Find methods are thin pass-throughs to the DAL and read no instance state, so any
 * instance, even an empty one, can call them.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Exam building staff assignment; each row links one user to one building (BinaID) for one
    /// exam (SinavID). Written from its callers over BinaSorumlulariDAL, in the pattern of
    /// MekanSorumlulariBLL.
    /// </summary>
    public class BinaSorumlulariBLL : Entity
    {
        #region Fields
        /// <summary>
        /// These backing fields start as null, not as empty strings. A fresh instance's
        /// ConvertToParameterArray therefore sends null for every id and for Aciklama.
        /// </summary>
        private string _BinaSorumlulariID;
        private string _SinavID;
        private string _BinaID;
        private string _UserID;
        private string _Aciklama;

        /// <summary>
        /// Static, so every instance and every Find call uses the same DAL object and its FIELD_
        /// names.
        /// </summary>
        public static BinaSorumlulariDAL DAL = new BinaSorumlulariDAL();
        #endregion

        #region Constructor
        public BinaSorumlulariBLL() { }
        #endregion

        #region Members
        public string BinaSorumlulariID
        {
            get { return this._BinaSorumlulariID; }
            set { _BinaSorumlulariID = value; }
        }

        public string SinavID
        {
            get { return this._SinavID; }
            set { _SinavID = value; }
        }

        public string BinaID
        {
            get { return this._BinaID; }
            set { _BinaID = value; }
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
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns early and leaves the fields as they were, null on a fresh
            // instance.
            if (dataRow == null)
                return;

            // ToString turns DBNull into an empty string, so after a row is read no property is
            // null, even where the column was.
            BinaSorumlulariID = dataRow[DAL.FIELD_BINASORUMLULARIID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            BinaID = dataRow[DAL.FIELD_BINAID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            // The keys are the same FIELD_ names ConvertToEntity reads, so a row read and then
            // written back keeps every column paired with its own value.
            parameters.Add(DAL.FIELD_BINASORUMLULARIID, BinaSorumlulariID);
            parameters.Add(DAL.FIELD_SINAVID, SinavID);
            parameters.Add(DAL.FIELD_BINAID, BinaID);
            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);

            return parameters;
        }
        public override Entity GetInstance()
        {
            return new BinaSorumlulariBLL();
        }
        #endregion

        #region Find
        /// <summary>
        /// Buildings, floors and rooms of the institution with their staff for the exam, as one
        /// tree (ID / ParentID rows).
        /// </summary>
        public DataSet FindByKurumID(string kurumID, string sinavID)
        {
            // Mind the argument order: kurumID comes first here, but sinavID comes first in
            // Find_BySinavIDKurumID_Rpt. Both are strings, so a swapped call still compiles.
            return DAL.FindByKurumID(kurumID, sinavID);
        }
        public DataSet FindSorumluOlanlarByKurumIDSinavID(string kurumID, string sinavID)
        {
            return DAL.FindSorumluOlanlarByKurumIDSinavID(kurumID, sinavID);
        }
        public DataSet Find_BySinavIDKurumID_Rpt(string sinavID, string kurumID)
        {
            return DAL.Find_BySinavIDKurumID_Rpt(sinavID, kurumID);
        }
        #endregion
    }
}
