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
    /// A word root of the question word index. SP_KelimeninSorudakiSayisi carries how often the
    /// word occurs in the question being indexed.
    /// </summary>
    public class KelimelerBLL : Entity
    {
        public static KelimelerDAL DAL = new KelimelerDAL();

        #region Properties

        private string kelimeID = string.Empty;
        public string KelimeID
        {
            get { return kelimeID; }
            set { kelimeID = value; }
        }

        private string kelime = string.Empty;
        public string Kelime
        {
            get { return kelime; }
            set { kelime = value; }
        }

        private int sp_KelimeninSorudakiSayisi;
        public int SP_KelimeninSorudakiSayisi
        {
            get { return sp_KelimeninSorudakiSayisi; }
            set { sp_KelimeninSorudakiSayisi = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new KelimelerBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            KelimeID = dataRow[DAL.FIELD_KELIMEID].ToString();
            Kelime = dataRow[DAL.FIELD_KELIME].ToString();
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_KELIMEID, KelimeID);
            parameters.Add(DAL.FIELD_KELIME, Kelime);

            return parameters;
        }

        /// <summary>
        /// Saves the words of an XML list inside the caller's transaction. The returned rows give
        /// each word's KelimeID and its count in the question.
        /// </summary>
        public static DataSet Save(string xmlDoc, DbTransaction transaction)
        {
            return DAL.Save(xmlDoc, transaction);
        }

        #endregion
    }
}
