/*
 * Holds one exam's section category with its mean and standard deviation, and converts it between
 * a DataRow and a parameter map keyed by the DAL's column names. Find_BySinavID and SaveXml are
 * instance methods but use no instance state; they only forward to the shared static DAL. The two
 * static methods create or reset an exam's categories from defaults without any entity object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Section category of an exam with its mean and standard deviation. Written from its callers
    /// over SinavKategorileriDAL.
    /// </summary>
    public class SinavKategorileriBLL : Entity
    {
        #region Fields
        private string _SinavKategoriID;
        private string _SinavID;
        private int _BolumKategoriID;
        private string _AritmetikOrtalama;
        private string _StandartSapma;

        /// <summary>
        /// Shared by every instance and by the static methods below, so the static calls need no
        /// object.
        /// </summary>
        public static SinavKategorileriDAL DAL = new SinavKategorileriDAL();
        #endregion

        #region Constructor
        public SinavKategorileriBLL() { }
        #endregion

        #region Members
        public string SinavKategoriID
        {
            get { return _SinavKategoriID; }
            set { _SinavKategoriID = value; }
        }

        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }

        public int BolumKategoriID
        {
            get { return _BolumKategoriID; }
            set { _BolumKategoriID = value; }
        }

        /// <summary>
        /// Kept as text, as the DAL sends it.
        /// </summary>
        public string AritmetikOrtalama
        {
            get { return _AritmetikOrtalama; }
            set { _AritmetikOrtalama = value; }
        }

        public string StandartSapma
        {
            get { return _StandartSapma; }
            set { _StandartSapma = value; }
        }
        #endregion

        #region Entity Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // The string columns become an empty string when DBNull. BolumKategoriID goes through
            // Convert.ToInt32, which throws InvalidCastException on DBNull, so that column must
            // hold a value.
            SinavKategoriID = dataRow[DAL.FIELD_SINAVKATEGORIID].ToString();
            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            BolumKategoriID = Convert.ToInt32(dataRow[DAL.FIELD_BOLUMKATEGORIID]);
            AritmetikOrtalama = dataRow[DAL.FIELD_ARITMETIKORTALAMA].ToString();
            StandartSapma = dataRow[DAL.FIELD_STANDARTSAPMA].ToString();
        }

        /// <summary>
        /// The mean and deviation go into the map as the text they were read as, so any conversion
        /// to a number is left to the DAL. The identifier is included with the other values.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            parameters.Add(DAL.FIELD_SINAVKATEGORIID, SinavKategoriID);
            parameters.Add(DAL.FIELD_SINAVID, SinavID);
            parameters.Add(DAL.FIELD_BOLUMKATEGORIID, BolumKategoriID);
            parameters.Add(DAL.FIELD_ARITMETIKORTALAMA, AritmetikOrtalama);
            parameters.Add(DAL.FIELD_STANDARTSAPMA, StandartSapma);
            return parameters;
        }

        public override Entity GetInstance()
        {
            return new SinavKategorileriBLL();
        }
        #endregion

        #region Find
        public DataSet Find_BySinavID(string sinavID)
        {
            // Returns the DAL's DataSet as is; nothing is loaded into this instance.
            return DAL.Find_BySinavID(sinavID);
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves every category row of the document in one call.
        /// </summary>
        public void SaveXml(string xmlDoc)
        {
            DAL.SaveXml(xmlDoc);
        }

        /// <summary>
        /// Creates the exam type's default categories for the exam, inside the caller's
        /// transaction.
        /// </summary>
        public static void SaveWithDefaultValuesBySinavIDSinavTurID(string sinavID, SinavTurleri sinavTurID, DbTransaction transaction)
        {
            DAL.SaveWithDefaultValuesBySinavIDSinavTurID(sinavID, sinavTurID, transaction);
        }

        /// <summary>
        /// Takes no transaction, so this reset cannot be grouped with other work that the caller
        /// wraps in one.
        /// </summary>
        public static void UpdateWithDefaultValuesBySinavID(string sinavID)
        {
            DAL.UpdateWithDefaultValuesBySinavID(sinavID);
        }
        #endregion
    }
}
