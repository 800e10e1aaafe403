/*
 * Maps one answer option of a question between a row and save parameters: its id, the question id,
 * its place and its binary content. Reads and writes go through the shared static
 * SoruCevaplariDAL. Save takes the caller's transaction, so the options can be written together
 * with their question. The lookups return raw DataSets by question or by exam booklet question.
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
    /// One answer option of a question: its one-based place and its content as bytes.
    /// </summary>
    public class SoruCevaplariBLL : Entity
    {
        public static SoruCevaplariDAL DAL = new SoruCevaplariDAL();

        #region Properties

        private string soruCevaplariID = string.Empty;
        public string SoruCevaplariID
        {
            get { return soruCevaplariID; }
            set { soruCevaplariID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        /// <summary>
        /// Read with Convert.ToInt32, which throws on DBNull, so the place column must hold a
        /// value.
        /// </summary>
        private int sira;
        public int Sira
        {
            get { return sira; }
            set { sira = value; }
        }

        /// <summary>
        /// Null until set, since the class has only the implicit constructor.
        /// </summary>
        private byte[] cevapIcerik;
        public byte[] CevapIcerik
        {
            get { return cevapIcerik; }
            set { cevapIcerik = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruCevaplariBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruCevaplariID = dataRow[DAL.FIELD_SORUCEVAPLARIID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
            // The cast to byte[] requires DbNullToNull to return null or a byte array; any other
            // object throws InvalidCastException.
            CevapIcerik = (byte[])DbNullToNull(dataRow[DAL.FIELD_CEVAPICERIK]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUCEVAPLARIID, SoruCevaplariID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_SIRA, Sira);
            // The array goes in as the same reference, so changing its bytes before the DAL runs
            // changes what is saved.
            parameters.Add(DAL.FIELD_CEVAPICERIK, CevapIcerik);

            return parameters;
        }

        #endregion

        #region SB Logic

        /// <summary>
        /// Returns the DAL's string. Commit and rollback are left to the caller.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// The argument, not this instance's SoruID, selects the rows.
        /// </summary>
        public DataSet find(string soruID)
        {
            return DAL.find(soruID);
        }

        public DataSet FindBySinavKitapcikSoruID(string sinavKitapcikSoruID)
        {
            return DAL.FindBySinavKitapcikSoruID(sinavKitapcikSoruID);
        }

        #endregion
    }
}
