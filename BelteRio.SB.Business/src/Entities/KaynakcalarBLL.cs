/*
 * Converts a bibliography source between a DataRow, its two string properties and a parameter
 * dictionary, and saves it through the static KaynakcalarDAL inside a transaction the caller
 * supplies.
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
    /// A bibliography source that questions can be linked to.
    /// </summary>
    public class KaynakcalarBLL : Entity
    {
        public static KaynakcalarDAL DAL = new KaynakcalarDAL();

        #region Properties

        private string kaynakcaID = string.Empty;
        public string KaynakcaID
        {
            get { return kaynakcaID; }
            set { kaynakcaID = value; }
        }

        private string aciklama = string.Empty;
        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new KaynakcalarBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            // Both columns use ToString, so DBNull becomes an empty string; a null row leaves the
            // values as they were.
            KaynakcaID = dataRow[DAL.FIELD_KAYNAKCAID].ToString();
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KAYNAKCAID, KaynakcaID);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);

            return parameters;
        }

        public string Save(DbTransaction transaction)
        {
            // The transaction is passed straight through: this method neither commits, rolls back
            // nor disposes it, so the caller does, and the returned string is whatever DAL.Save
            // gives.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        #endregion
    }
}
