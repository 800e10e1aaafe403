/*
 * Moves one question-to-bibliography link between a DataRow, three string properties and a
 * parameter dictionary keyed by the static DAL's FIELD_ names. Both write paths take the caller's
 * transaction. DeleteSoruKaynakcalari clears a question's links and Save writes one link, so a set
 * is replaced by one delete followed by a Save per link, all committed or rolled back together by
 * the transaction's owner.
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
    /// Link of a question to a bibliography source.
    /// </summary>
    public class SoruKaynakcalariBLL : Entity
    {
        /// <summary>
        /// Shared by all instances. Its FIELD_ constants name both the columns read in
        /// ConvertToEntity and the keys written in ConvertToParameterArray.
        /// </summary>
        public static SoruKaynakcalariDAL DAL = new SoruKaynakcalariDAL();

        #region Properties

        private string soruKaynakcaID = string.Empty;
        public string SoruKaynakcaID
        {
            get { return soruKaynakcaID; }
            set { soruKaynakcaID = value; }
        }

        private string soruID = string.Empty;
        public string SoruID
        {
            get { return soruID; }
            set { soruID = value; }
        }

        private string kaynakcaID = string.Empty;
        public string KaynakcaID
        {
            get { return kaynakcaID; }
            set { kaynakcaID = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruKaynakcalariBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the three ids at their previous values, which start as empty
            // strings.
            if (dataRow == null)
            {
                return;
            }

            // ToString maps DBNull to an empty string, so a row never makes these properties null;
            // only a setter can.
            SoruKaynakcaID = dataRow[DAL.FIELD_SORUKAYNAKCAID].ToString();
            SoruID = dataRow[DAL.FIELD_SORUID].ToString();
            KaynakcaID = dataRow[DAL.FIELD_KAYNAKCAID].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUKAYNAKCAID, SoruKaynakcaID);
            parameters.Add(DAL.FIELD_SORUID, SoruID);
            parameters.Add(DAL.FIELD_KAYNAKCAID, KaynakcaID);

            return parameters;
        }

        /// <summary>
        /// Removes all source links of the question within the given transaction, before a new set
        /// is saved.
        /// </summary>
        public void DeleteSoruKaynakcalari(string soruID, DbTransaction transaction)
        {
            DAL.DeleteSoruKaynakcalari(soruID, transaction);
        }

        public string Save(DbTransaction transaction)
        {
            // Returns the string the DAL gives back and leaves commit or rollback to whoever owns
            // the transaction.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        #endregion
    }
}
