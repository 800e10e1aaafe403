/*
 * Supplies the LookupDAL base with what it needs for one lookup list: a fixed cache key string,
 * the name of the stored procedure used to find rows, and the column names that give each item's
 * text and value. The get-procedure name is left empty.
 */
using System.Data.Common;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Methodlar için summary
    /// </summary>
    public class AlriniaKurumTurDAL : LookupDAL
    {
        #region Constants
        private const string PROCEDURE_FIND = "PRC_GNL_AlriniaKurumTuru_Find";
        #endregion

        #region Overridden Methods
        public override string CacheItemKey
        {
            get { return "MEBKURUMTURU"; }
        }

        public override string GetFindProcedureName
        {
            get { return PROCEDURE_FIND; }
        }

        public override string GetGetProcedureName
        {
            get { return ""; }
        }

        public override string GetTextFieldName
        {
            get { return FIELD_MEBKURUMTUR; }
        }

        public override string GetValueFieldName
        {
            get { return FIELD_MEBKURUMTUR_ID; }
        }
        #endregion

        #region Constructor
        public AlriniaKurumTurDAL()
        {

        }
        #endregion

        #region Public Procedures

        #endregion


        /// <summary>
        /// These instance field initializers run before the constructor body, so GetTextFieldName
        /// and GetValueFieldName return them on any constructed instance even though they are
        /// declared last.
        /// </summary>
        public readonly string FIELD_MEBKURUMTUR_ID = "AlriniaKurumTurID";
        public readonly string FIELD_MEBKURUMTUR = "AlriniaKurumTuru";
    }
}
