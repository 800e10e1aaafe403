/*
 * Stores and queries records in SB_SoruCokluOrtamIstatistikleri through stored procedures,
 * building on MaintainableDAL. Save binds an ID as InputOutput plus content, user, time, IP,
 * comment and an optional vote, runs on the caller's transaction and returns the ID the procedure
 * writes back. Three finders each bind their keys and return a DataSet: a paged keyword search
 * within a school question bank and media type, a lookup by question, and a comment list by
 * content ID. Parameter names for foreign keys come from instances of other DAL classes.
 */
#region Using directives

using BelteRio.GNL.Data;

using System;
using System.Data;
using System.Data.Common;

using DBParams = System.Collections.IDictionary;
using ENUM_SBEnums = BelteRio.SB.Enumeration;
#endregion

namespace BelteRio.SB.Data
{
    /// <summary>
    /// To manipulate the underlying table(s).   
    /// </summary>   
    public class SoruCokluOrtamIstatistikleriDAL : MaintainableDAL
    {
        #region Constants
        // Table name
        private const string TABLE_NAME = "SB_SoruCokluOrtamIstatistikleri";

        // Stored procedure names
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "";
        /// <summary>
        /// Used by Save.
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SB_SoruCokluOrtamIstatistikleri_Save";
        /// <summary>
        /// This is reported through GetGetProcedureName.
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SB_SoruCokluOrtamIstatistikleri_Get";
        /// <summary>
        /// Used by Find_ForSearch.
        /// </summary>
        private const string PROCEDURE_FINDFORSEARCH = "PRC_SB_SoruCokluOrtamIstatistikleri_FindForSearch";
        /// <summary>
        /// Used by Find_BySoruID.
        /// </summary>
        private const string PROCEDURE_FINDBYSIRUID = "PRC_SB_SoruCokluOrtamIstatistikleri_FindBySoruID";
        /// <summary>
        /// Used by Find_YorumlarBySoruCokluOrtamIcerikID.
        /// </summary>
        private const string PROCEDURE_FINDYORUMLAR = "PRC_SB_SoruCokluOrtamIstatistikleri_FindYorumlarBySoruCokluOrtamIcerikID";

        /// <summary>Keyword</summary>
        private const string FIELD_KEYWORD = "Keyword";
        /// <summary>PageNumber</summary>
        private const string FIELD_PAGENUMBER = "PageNumber";
        /// <summary>PageItemCount</summary>
        private const string FIELD_PAGEITEMCOUNT = "PageItemCount";
        #endregion

        #region Constant Columns

        // Fields

        /// <summary>SoruCokluOrtamIstatistikID</summary>
        public readonly string FIELD_SORUCOKLUORTAMISTATISTIKID = "SoruCokluOrtamIstatistikID";
        /// <summary>SoruCokluOrtamIcerikID</summary>
        public readonly string FIELD_SORUCOKLUORTAMICERIKID = "SoruCokluOrtamIcerikID";
        /// <summary>UserID</summary>
        public readonly string FIELD_USERID = "UserID";
        /// <summary>IzlenmeTarihi</summary>
        public readonly string FIELD_IZLENMETARIHI = "IzlenmeTarihi";
        /// <summary>IzleyenIP</summary>
        public readonly string FIELD_IZLEYENIP = "IzleyenIP";
        /// <summary>Yorumu</summary>
        public readonly string FIELD_YORUMU = "Yorumu";
        /// <summary>Oy</summary>
        public readonly string FIELD_OY = "Oy";

        // Stored procedure fields

        /// <summary>SiraNo</summary>
        public readonly string SP_FIELD_SIRANO = "SiraNo";
        /// <summary>GonderenAdiSoyadi</summary>
        public readonly string SP_FIELD_GONDERENADISOYADI = "GonderenAdiSoyadi";
        /// <summary>OySayisi</summary>
        public readonly string SP_FIELD_OYSAYISI = "OySayisi";
        /// <summary>IzlenmeSayisi</summary>
        public readonly string SP_FIELD_IZLENMESAYISI = "IzlenmeSayisi";
        /// <summary>YorumSayisi</summary>
        public readonly string SP_FIELD_YORUMSAYISI = "YorumSayisi";
        /// <summary>ToplamOyPuani</summary> 
        public readonly string SP_FIELD_TOPLAMOYPUANI = "ToplamOyPuani";

        #endregion

        #region Save

        /// <param name="parameterArray">Parameters</param>
        /// <param name="transaction">Transaction object</param>
        /// <returns>Operation ID</returns>
        public override string Save(DBParams parameterArray, DbTransaction transaction)
        {
            DbCommand dbSave = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID is sent as an InputOutput Guid, so the procedure can hand an ID back through
            // it.
            AddParameter(dbSave, FIELD_SORUCOKLUORTAMISTATISTIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUCOKLUORTAMISTATISTIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SORUCOKLUORTAMISTATISTIKID].ToString()));
            AddInParameter(dbSave, FIELD_SORUCOKLUORTAMICERIKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUCOKLUORTAMICERIKID].ToString()));
            // The user ID and the content ID above are both converted from string to Guid.
            AddInParameter(dbSave, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            // The stored value goes through ToString and then Convert.ToDateTime, which both use
            // the current culture. A value that is already a DateTime round-trips, but text in
            // another culture's format may fail to parse.
            AddInParameter(dbSave, FIELD_IZLENMETARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_IZLENMETARIHI].ToString()));
            // IzleyenIP and Yorumu are turned into strings without a null check, so a null entry
            // throws here. Oy is the only field allowed to be null.
            AddInParameter(dbSave, FIELD_IZLEYENIP, DbType.String, parameterArray[FIELD_IZLEYENIP].ToString());
            AddInParameter(dbSave, FIELD_YORUMU, DbType.String, parameterArray[FIELD_YORUMU].ToString());

            // A present vote goes through text into decimal; for example, a boxed 3 becomes "3"
            // and then 3m. A null entry is bound as a null value instead.
            if (parameterArray[FIELD_OY] != null)
            {
                AddInParameter(dbSave, FIELD_OY, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_OY].ToString()));
            }
            else
            {
                AddInParameter(dbSave, FIELD_OY, DbType.Decimal, null);
            }

            // This runs on the caller's transaction.
            ExecuteNonQuery(dbSave, transaction);

            // Returns the ID parameter's value as it stands after the procedure ran.
            return GetParameterValue(dbSave, FIELD_SORUCOKLUORTAMISTATISTIKID).ToString();
        }
        #endregion 

        #region Abstract Members
        #region IMaintainable Members
        /// <summary>Stored procedure name</summary>
        public override string GetDeleteProcedureName
        {
            get { return ""; }
        }
        /// <summary>Stored procedure name</summary>           
        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }
        /// <summary>Table ID name</summary>
        public override string GetIDFieldName
        {
            // This is the InputOutput column that Save binds and returns.
            get { return FIELD_SORUCOKLUORTAMISTATISTIKID; }
        }
        /// <summary>Table name</summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        
        #endregion
        #endregion

        #region Find ForSearch
        /// <param name="okulSoruBankaID">okulSoruBankaID</param>
        /// <param name="keyWord">keyWord</param>
        public DataSet Find_ForSearch(string okulSoruBankaID, ENUM_SBEnums.CokluOrtamTurleri cokluOrtamTuru, string keyWord, int pageNumber, int pageItemCount)
        {
            // Paged search. The page number and page size are passed unchanged, with no range
            // check here, so any zero or negative values reach the procedure as they are.
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDFORSEARCH);

            // The bank ID is a Guid under the name borrowed from OkulSoruBankasiDAL.
            AddInParameter(dbRead, new OkulSoruBankasiDAL().FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
            // Convert.ToInt32 on the enum gives the member's numeric value, under the media type
            // parameter name from SoruCokluOrtamIcerikleriDAL.
            AddInParameter(dbRead, new SoruCokluOrtamIcerikleriDAL().FIELD_COKLUORTAMTURID, DbType.Int32, Convert.ToInt32(cokluOrtamTuru));
            // The keyword is sent as-is, including null.
            AddInParameter(dbRead, FIELD_KEYWORD, DbType.String, keyWord);
            AddInParameter(dbRead, FIELD_PAGENUMBER, DbType.Int32, pageNumber);
            AddInParameter(dbRead, FIELD_PAGEITEMCOUNT, DbType.Int32, pageItemCount);
            return ExecuteDataSet(dbRead);
        }

        #endregion

        #region Find BySiruID
        /// <param name="soruID">soruID</param>
        public DataSet Find_BySoruID(string soruID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDBYSIRUID);

            // Only the question ID is sent, as a Guid, under the name from SorularDAL.
            AddInParameter(dbRead, new SorularDAL().FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbRead);
        }

        #endregion

        #region Find Yorumlar
        /// <param name="soruCokluOrtamIcerikID">soruCokluOrtamIcerikID</param>
        public DataSet Find_YorumlarBySoruCokluOrtamIcerikID(string soruCokluOrtamIcerikID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDYORUMLAR);

            // Keyed by this class's own content ID column, converted to a Guid.
            AddInParameter(dbRead, FIELD_SORUCOKLUORTAMICERIKID, DbType.Guid, GuidIDConverter(soruCokluOrtamIcerikID));

            return ExecuteDataSet(dbRead);
        }

        #endregion
    }
}
