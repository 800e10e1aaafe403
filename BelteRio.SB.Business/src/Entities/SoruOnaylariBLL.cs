/*
 * Represents one approval decision row and converts it between a DataRow, properties and a
 * FIELD_-keyed parameter dictionary through a static DAL shared by every instance. The
 * single-argument Save writes this object's property values. The other write methods hand only ids
 * to the DAL and ignore instance state. Every write takes the caller's DbTransaction, while Find
 * reads without one.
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
    /// A commission member's approve or return decision on a question.
    /// </summary>
    public class SoruOnaylariBLL : Entity
    {
        /// <summary>
        /// Shared by all instances. Its FIELD_ names are both the columns read from a row and the
        /// keys of the parameter dictionary.
        /// </summary>
        public static SoruOnaylariDAL DAL = new SoruOnaylariDAL();

        #region Properties

        private string soruOnayID = string.Empty;
        public string SoruOnayID
        {
            get { return soruOnayID; }
            set { soruOnayID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private string komisyonUyeID = string.Empty;
        public string KomisyonUyeID
        {
            get { return komisyonUyeID; }
            set { komisyonUyeID = value; }
        }

        /// <summary>
        /// An object built by the parameterless constructor and never loaded holds
        /// DateTime.MinValue here. ConvertToParameterArray then sends that value.
        /// </summary>
        private DateTime onaylanmaTarihi;
        public DateTime OnaylanmaTarihi
        {
            get { return onaylanmaTarihi; }
            set { onaylanmaTarihi = value; }
        }

        private bool isOnaylandi;
        public bool IsOnaylandi
        {
            get { return isOnaylandi; }
            set { isOnaylandi = value; }
        }

        private string islemAciklamasi = string.Empty;
        public string IslemAciklamasi
        {
            get { return islemAciklamasi; }
            set { islemAciklamasi = value; }
        }

        #endregion

        #region Class Methods

        public SoruOnaylariBLL()
            : base()
        {
        }

        /// <summary>
        /// Sets five of the six properties. IslemAciklamasi keeps its empty-string default until it
        /// is set separately.
        /// </summary>
        public SoruOnaylariBLL(string soruOnayID, string soruID, string komisyonUyeID, DateTime onaylanmaTarihi, bool isOnaylandi)
        {
            SoruOnayID = soruOnayID;
            SoruID = soruID;
            KomisyonUyeID = komisyonUyeID;
            OnaylanmaTarihi = onaylanmaTarihi;
            IsOnaylandi = isOnaylandi;
        }

        public override Entity GetInstance()
        {
            return new SoruOnaylariBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            SoruOnayID = dataRow[DAL.FIELD_SORUONAYID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            KomisyonUyeID = dataRow[DAL.FIELD_KOMISYONUYEID].ToString();
            // Convert.ToDateTime and Convert.ToBoolean throw InvalidCastException on DBNull, so
            // the date and flag columns must be filled. The string columns instead turn DBNull
            // into an empty string.
            OnaylanmaTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_ONAYLANMATARIHI]);
            IsOnaylandi = Convert.ToBoolean(dataRow[DAL.FIELD_ISONAYLANDI]);
            IslemAciklamasi = dataRow[DAL.FIELD_ISLEMACIKLAMASI].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            // All six properties go in, including SoruOnayID, so whatever id this object holds,
            // empty for a new one, reaches DAL.Save.
            parameters.Add(DAL.FIELD_SORUONAYID, SoruOnayID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_KOMISYONUYEID, KomisyonUyeID);
            parameters.Add(DAL.FIELD_ONAYLANMATARIHI, OnaylanmaTarihi);
            parameters.Add(DAL.FIELD_ISONAYLANDI, IsOnaylandi);
            parameters.Add(DAL.FIELD_ISLEMACIKLAMASI, IslemAciklamasi);

            return parameters;
        }

        #endregion

        #region SB Logic

        public string Save(DbTransaction transaction)
        {
            // Writes this object's current property values. The returned string is whatever
            // DAL.Save yields.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Sends the question to the approval of the commissions of the bank.
        /// </summary>
        public void Save(string soruID, string okulSoruBankaID, DbTransaction transaction)
        {
            // Uses only the two ids passed in and reads none of this object's properties.
            DAL.Save(soruID, okulSoruBankaID, transaction);
        }

        public void SaveForAnaKurum(string soruID, string okulSoruBankaID, DbTransaction transaction)
        {
            // Takes the same ids as the Save overload above and likewise ignores this object's
            // properties.
            DAL.SaveForAnaKurum(soruID, okulSoruBankaID, transaction);
        }

        public DataSet Find(string soruID)
        {
            // Returns the DAL's DataSet unchanged. Unlike the writes, it takes no transaction.
            return DAL.Find(soruID);
        }

        public void UpdateForDeletedKomisyonUyeId(string komisyonUyeId, DbTransaction transaction)
        {
            // Runs in the caller's transaction, so it commits or rolls back together with
            // everything else that transaction holds.
            DAL.UpdateForDeletedKomisyonUyeId(komisyonUyeId, transaction);
        }

        #endregion
    }
}
