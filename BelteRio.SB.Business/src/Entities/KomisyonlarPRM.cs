/*
 * Carries a committee's ID, its school question-bank ID and its name as a serializable Entity,
 * with a shared static key string alongside.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using System.Collections;
using System.Data;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// The attribute lets serializers that require it copy the instance; all three fields are
    /// strings and serialize as they are.
    /// </summary>
    [Serializable]
    public class KomisyonlarPRM : Entity
    {
        /// <summary>
        /// Public static and not readonly: any code can reassign it, and every user of the class
        /// sees the new value.
        /// </summary>
        public static string SESSION_KEY = "KomisyonlarPRM";

        #region Private Variables

        /// <summary>
        /// Fields start as empty strings, not null, unless a setter assigns null.
        /// </summary>
        private string komisyonID = string.Empty;
        private string okulSoruBankaID = string.Empty;
        private string komisyonAdi = string.Empty;


        #endregion

        #region Properties

        public string KomisyonID
        {
            get { return komisyonID; }
            set { komisyonID = value; }
        }

        public string OkulSoruBankaID
        {
            get { return okulSoruBankaID; }
            set { okulSoruBankaID = value; }
        }

        public string KomisyonAdi
        {
            get { return komisyonAdi; }
            set { komisyonAdi = value; }
        }


        #endregion

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDictionary ConvertToParameterArray()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override BelteRio.GNL.Business.Entity GetInstance()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
