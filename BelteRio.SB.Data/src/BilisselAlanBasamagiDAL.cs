/*
 * Supplies the LookupDAL base with a find procedure name, a get procedure name and two column
 * names for BilisselAlanBasamak rows. The description column is the text field and the ID column
 * is the value field. Every member returns a constant, and the class holds no state of its own.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;


namespace BelteRio.SB.Data
{
    public class BilisselAlanBasamagiDAL : LookupDAL
    {
        #region Constant"s

        private const string PROCEDURE_FIND = "PRC_SB_BilisselAlanBasamagi_Find";
        private const string PROCEDURE_GET = "PRC_SB_BilisselAlanBasamagi_Get";
        
        private const string FIELD_BILISSELALANBASAMAK_ID = "BilisselAlanBasamakID";
        private const string FIELD_BILISSELALANBASAMAKACIKLAMA = "BilisselAlanBasamakAciklama";

        #endregion

        public override string CacheItemKey
        {
            get { return "SORUTURU"; }
        }

        public override string GetFindProcedureName
        {
            get { return PROCEDURE_FIND; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetTextFieldName
        {
            get { return FIELD_BILISSELALANBASAMAKACIKLAMA; }
        }

        /// <summary>
        /// The value field is the ID column, while GetTextFieldName returns the description column,
        /// so the two overrides name different columns of the same rows.
        /// </summary>
        public override string GetValueFieldName
        {
            get { return FIELD_BILISSELALANBASAMAK_ID; }
        }

    }
}
