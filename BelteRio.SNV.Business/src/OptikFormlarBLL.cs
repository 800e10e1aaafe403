/*
 * Maps an optical form template between a DataRow, properties and a FIELD_-keyed parameter
 * dictionary through a static DAL shared by all instances. Listing and deleting are static and
 * read no instance state. Copy needs an instance because it sends this object's current values,
 * built by ConvertToParameterArray, together with the detail XML. The boolean flag is read from
 * and written to the same FIELD_ISBILSA key, so a read-then-write round trip keeps it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.SNV.Data;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Optical form template of an exam type. Written from its callers over OptikFormlarDAL.
    /// </summary>
    public class OptikFormlarBLL : Entity
    {
        #region Fields
        /// <summary>
        /// The int fields default to 0 and the strings to null until a row is loaded or the values
        /// are set.
        /// </summary>
        private int _OptikFormID;
        private int _SinavTurID;
        private string _OptikFormKodu;
        private string _OptikFormAdi;
        private bool _IsFenrario;

        /// <summary>
        /// Static, so the static Find and Delete methods and the instance methods all use this one
        /// DAL object.
        /// </summary>
        public static OptikFormlarDAL DAL = new OptikFormlarDAL();
        #endregion

        #region Constructor
        public OptikFormlarBLL() { }
        #endregion

        #region Members
        public int OptikFormID
        {
            get { return _OptikFormID; }
            set { _OptikFormID = value; }
        }

        public int SinavTurID
        {
            get { return _SinavTurID; }
            set { _SinavTurID = value; }
        }

        public string OptikFormKodu
        {
            get { return _OptikFormKodu; }
            set { _OptikFormKodu = value; }
        }

        public string OptikFormAdi
        {
            get { return _OptikFormAdi; }
            set { _OptikFormAdi = value; }
        }

        /// <summary>
        /// Built-in forms; stored in the isFenrario column.
        /// </summary>
        public bool IsFenrario
        {
            get { return _IsFenrario; }
            set { _IsFenrario = value; }
        }
        #endregion

        #region Entity Members
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on DBNull, so the
            // id, type and flag columns must hold values. The two text columns read DBNull as an
            // empty string.
            OptikFormID = Convert.ToInt32(dataRow[DAL.FIELD_OPTIKFORMID]);
            SinavTurID = Convert.ToInt32(dataRow[DAL.FIELD_SINAVTURID]);
            OptikFormKodu = dataRow[DAL.FIELD_OPTIKFORMKODU].ToString();
            OptikFormAdi = dataRow[DAL.FIELD_OPTIKFORMADI].ToString();
            IsFenrario = Convert.ToBoolean(dataRow[DAL.FIELD_ISBILSA]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();
            // OptikFormID goes in with the rest, so Copy passes whatever id this instance holds to
            // the DAL, which is 0 for one that was never loaded.
            parameters.Add(DAL.FIELD_OPTIKFORMID, OptikFormID);
            parameters.Add(DAL.FIELD_SINAVTURID, SinavTurID);
            parameters.Add(DAL.FIELD_OPTIKFORMKODU, OptikFormKodu);
            parameters.Add(DAL.FIELD_OPTIKFORMADI, OptikFormAdi);
            parameters.Add(DAL.FIELD_ISBILSA, IsFenrario);
            return parameters;
        }

        public override Entity GetInstance()
        {
            return new OptikFormlarBLL();
        }
        #endregion

        #region Methods
        public static DataSet Find()
        {
            return DAL.Find();
        }

        public static DataSet FindBySinavTurID(int sinavTurID)
        {
            return DAL.FindBySinavTurID(sinavTurID);
        }

        /// <summary>
        /// Saves this form as a new one with the given detail rows (xmlDoc) and returns the id the
        /// procedure gives back.
        /// </summary>
        public string Copy(string xmlDoc)
        {
            // Sends the instance's current values, so load or set them before calling. No
            // transaction is passed.
            return DAL.Copy(ConvertToParameterArray(), xmlDoc);
        }

        public static void Delete(int optikFormID)
        {
            // Static and takes only the id. No transaction is passed here, unlike the building and
            // room deletes, which open their own.
            DAL.Delete(optikFormID);
        }
        #endregion
    }
}
