/*
 * Converts one question-content row between a DataRow, the entity's properties and a parameter
 * dictionary keyed by field names, using the FIELD_ constants of one static DAL that every
 * instance shares. Reading runs get, then DAL.GetByID, then ConvertToEntity. Writing runs save,
 * then ConvertToParameterArray, then DAL.Save, inside a transaction the caller owns and must
 * commit or roll back. The word-and-content search passes its arguments straight to the DAL and
 * reads no instance state.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// The content of a question, keyed by its SoruID: the question text and the solution as
    /// bytes, and the id of the correct answer.
    /// </summary>
    public class SoruIcerikleriBLL : Entity
    {
        /// <summary>
        /// Static and created once, so every instance uses the same object. Its FIELD_ constants
        /// serve as both the DataRow column names and the parameter keys, which keeps reading and
        /// writing in step.
        /// </summary>
        public static SoruIcerikleriDAL DAL = new SoruIcerikleriDAL();

        #region Properties

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private string soruCevaplariID = string.Empty;
        public string SoruCevaplariID
        {
            get { return soruCevaplariID; }
            set { soruCevaplariID = value; }
        }

        private byte[] soruIcerik;
        public byte[] SoruIcerik
        {
            get { return soruIcerik; }
            set { soruIcerik = value; }
        }

        private byte[] soruCozumu;
        public byte[] SoruCozumu
        {
            get { return soruCozumu; }
            set { soruCozumu = value; }
        }

        private bool isDogru;
        public bool IsDogru
        {
            get { return isDogru; }
            set { isDogru = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruIcerikleriBLL();
        }

        /// <summary>
        /// An empty answer id becomes an empty string and empty content null.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            SoruCevaplariID = dataRow[DAL.FIELD_SORUCEVAPLARIID].ToString();
            SoruIcerik = (byte[])DbNullToNull(dataRow[DAL.FIELD_SORUICERIK]);
            SoruCozumu = (byte[])DbNullToNull(dataRow[DAL.FIELD_SORUCOZUMU]);
            // Convert.ToBoolean throws InvalidCastException on DBNull. This column must therefore
            // hold a value, while the string and byte columns above tolerate DBNull.
            IsDogru = Convert.ToBoolean(dataRow[DAL.FIELD_ISDOGRU]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every FIELD_ constant
            // used below has to be distinct.
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_SORUCEVAPLARIID, SoruCevaplariID);
            // Each byte array is added as the same reference the property holds, and null content
            // stays null in the dictionary.
            parameters.Add(DAL.FIELD_SORUICERIK, SoruIcerik);
            parameters.Add(DAL.FIELD_SORUCOZUMU, SoruCozumu);
            parameters.Add(DAL.FIELD_ISDOGRU, IsDogru);

            return parameters;
        }

        #endregion

        #region SB Logic

        public void get(string soruID)
        {
            // If GetByID yields a null row, ConvertToEntity returns early and this instance keeps
            // its earlier values rather than being cleared.
            ConvertToEntity(DAL.GetByID(soruID));
        }

        public string save(DbTransaction transaction)
        {
            // Returns whatever string DAL.Save gives back. The transaction is only passed through,
            // so commit or rollback stays with the caller.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        public DataSet FindBySoruKelimeleriSoruIcerik(string kisiID, string okulSoruBankaID, string soruIcerik, string xmlDoc)
        {
            return DAL.FindBySoruKelimeleriSoruIcerik(kisiID, okulSoruBankaID, soruIcerik, xmlDoc);
        }

        #endregion
    }
}
