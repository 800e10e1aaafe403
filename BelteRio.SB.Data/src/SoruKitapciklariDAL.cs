/*
 * Reads and saves records in SB_SoruKitapciklari through stored procedures, building on
 * MaintainableDAL. Three finders take a school question bank ID plus XML data and return DataSets.
 * The selection and master queries also take a classification number, a user XML list and two bool
 * filters. One more finder lists records by user. Save binds each column from a parameter
 * dictionary, runs on the caller's transaction and returns the ID the procedure writes back. The
 * IMaintainable overrides report the table, ID column, get procedure and delete procedure.
 */
#region Using directives

using BelteRio.GNL.Data;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using DBParams = System.Collections.IDictionary;

using SBEnums = BelteRio.SB.Enumeration;
#endregion

namespace BelteRio.SB.Data
{
    /// <summary>
    /// To manipulate the underlying table(s).   
    /// </summary>   
    public class SoruKitapciklariDAL : MaintainableDAL
    {
        #region Constants
        // Table name
        private const string TABLE_NAME = "SB_SoruKitapciklari";       
        // Stored procedure names
        private const string PROCEDURE_DELETE = "PRC_SB_SoruKitapciklari_Delete";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_SAVE = "PRC_SB_SoruKitapciklari_Save";
        private const string PROCEDURE_GET = "PRC_SB_SoruKitapciklari_Get";
        /// <summary>
        /// Used by Find_KitapcikSorulariSecimi.
        /// </summary>
        private const string PROCEDURE_KITAPCIKSORULARISECIMI = "PRC_SB_KitapcikSorulari_Secimi_Master";
        /// <summary>
        /// Used by Find_KitapcikSoruUsers.
        /// </summary>
        private const string PROCEDURE_KITAPCIKSORUUSERS = "PRC_SB_KitapcikSorulari_Secimi_SoruUsers";
        /// <summary>
        /// Used by Find_KitapcikSorulari.
        /// </summary>
        private const string PROCEDURE_KITAPCIKSORULARI = "PRC_SB_KitapcikSorulari_Master";
        /// <summary>
        /// Used by Find_OgretmenSoruKitapciklari.
        /// </summary>
        private const string PROCEDURE_FIND_OGRETMENSORUKTAPCIKLARI = "PRC_SB_OgretmenSoruKitapciklari_Find";

        /// <summary>XMLData</summary>
        private const string FIELD_XMLDATA = "XMLData";
        /// <summary>XMLUsers</summary>
        private const string FIELD_XMLUSERS = "XMLUsers";
        /// <summary>ilkTasnifNo</summary>
        private const string FIELD_ILKTASNIFNO = "ilkTasnifNo";
        /// <summary>TasnifNo</summary>
        private const string FIELD_TASNIFNO = "TasnifNo";
        #endregion

        #region Constant Columns

        // Fields

        /// <summary>SoruKitapcikID</summary>
        public readonly string FIELD_SORUKITAPCIKID = "SoruKitapcikID";
        /// <summary>UserID</summary>
        public readonly string FIELD_USERID = "UserID";
        /// <summary>KitapcikAdi</summary>
        public readonly string FIELD_KITAPCIKADI = "KitapcikAdi";
        /// <summary>Aciklama</summary>
        public readonly string FIELD_ACIKLAMA = "Aciklama";
        /// <summary>IstekTarihi</summary>
        public readonly string FIELD_ISTEKTARIHI = "IstekTarihi";
        /// <summary>OlusturulmaTarihi</summary>
        public readonly string FIELD_OLUSTURULMATARIHI = "OlusturulmaTarihi";
        /// <summary>isHazir</summary>
        public readonly string FIELD_ISHAZIR = "isHazir";
        /// <summary>isSilinme</summary>
        public readonly string FIELD_ISSILINME = "isSilinme";
        /// <summary>KitapcikIcerigi</summary>
        public readonly string FIELD_KITAPCIKICERIGI = "KitapcikIcerigi";
        /// <summary>isZip</summary>
        public readonly string FIELD_ISZIP = "isZip";

        // Stored procedure fields
        /// <summary>SoruTurID</summary>
        public readonly string SP_FIELD_SORUTURID = "SoruTurID";
        /// <summary>DugumID</summary>
        public readonly string SP_FIELD_DUGUMID = "DugumID";
        /// <summary>DugumSira</summary>
        public readonly string SP_FIELD_DUGUMSIRA = "DugumSira";
        /// <summary>Sira</summary>
        public readonly string SP_FIELD_SIRA = "Sira";
        /// <summary>DersAdi</summary>
        public readonly string SP_FIELD_DERSADI = "DersAdi";
        /// <summary>Konu</summary>
        public readonly string SP_FIELD_KONU = "Konu";
        /// <summary>SoruSayisi</summary>
        public readonly string SP_FIELD_SORUSAYISI = "SoruSayisi";
        /// <summary>20</summary>
        public readonly string SP_FIELD_20 = "20";
        /// <summary>40</summary>
        public readonly string SP_FIELD_40 = "40";
        /// <summary>60</summary>
        public readonly string SP_FIELD_60 = "60";
        /// <summary>80</summary>
        public readonly string SP_FIELD_80 = "80";
        /// <summary>100</summary>
        public readonly string SP_FIELD_100 = "100";
        /// <summary>isToplam</summary>
        public readonly string SP_FIELD_ISTOPLAM = "isToplam";
        /// <summary>SiraNo</summary>
        public readonly string SP_FIELD_SIRANO = "SiraNo";
        /// <summary>SoruID</summary>
        public readonly string SP_FIELD_SORUID = "SoruID";
        /// <summary>ZorlukDerecesi</summary>
        public readonly string SP_FIELD_ZORLUKDERECESI = "ZorlukDerecesi";
        /// <summary>isDogru</summary>
        public readonly string SP_FIELD_ISDOGRU = "isDogru";
        #endregion

        #region Find kitapcikSorulariSecimi
        /// <summary>
        /// Sends only the bank ID and the XML document, without the classification number, user
        /// list or filters that the other two XML finders take.
        /// </summary>
        public DataSet Find_KitapcikSoruUsers(string OkulSoruBankaID, string xmlDoc)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_KITAPCIKSORUUSERS);
            // The parameter name is taken from SorularDAL, and the ID is converted to a Guid.
            AddInParameter(dbRead, new SorularDAL().FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(OkulSoruBankaID));
            // The XML string is bound with DbType.Xml under the name XMLData.
            AddInParameter(dbRead, FIELD_XMLDATA, DbType.Xml, xmlDoc);
            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region Find KitapcikSorulariSecimi
        /// <summary>
        /// The two bools are sent under the names isKullanilanSorular and
        /// isSinavdaKullanilanSorular, not under their C# parameter names.
        /// </summary>
        public DataSet Find_KitapcikSorulariSecimi(string OkulSoruBankaID, string xmlDoc, string ilkTasnifNo, string xmlUsers, bool KullanilanSorularGelmesin, bool SinavdaKullanilanSorularGelmesin)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_KITAPCIKSORULARISECIMI);

            AddInParameter(dbRead, new SorularDAL().FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(OkulSoruBankaID));
            AddInParameter(dbRead, FIELD_XMLDATA, DbType.Xml, xmlDoc);
            // The ilkTasnifNo text is passed unchanged as a string.
            AddInParameter(dbRead, FIELD_ILKTASNIFNO, DbType.String, ilkTasnifNo);
            // The user list is a second XML parameter, separate from XMLData.
            AddInParameter(dbRead, FIELD_XMLUSERS, DbType.Xml, xmlUsers);
            AddInParameter(dbRead, "isKullanilanSorular", DbType.Boolean, KullanilanSorularGelmesin);
            AddInParameter(dbRead, "isSinavdaKullanilanSorular", DbType.Boolean, SinavdaKullanilanSorularGelmesin);

            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region Find OgretmenSoruKitapciklari
        /// <summary>
        /// The user ID is converted to a Guid and is the only parameter sent.
        /// </summary>
        public DataSet Find_OgretmenSoruKitapciklari(string UserID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FIND_OGRETMENSORUKTAPCIKLARI);
            AddInParameter(dbRead, FIELD_USERID, DbType.Guid, GuidIDConverter(UserID));
            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region Find kitapcikSorulari
        /// <summary>
        /// Differs from Find_KitapcikSorulariSecimi in sending TasnifNo instead of ilkTasnifNo.
        /// </summary>
        public DataSet Find_KitapcikSorulari(string soruBankaID, string xmlDoc, string tasnifNo, string xmlUsers, bool KullanilanSorularGelmesin, bool SinavdaKullanilanSorularGelmesin)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_KITAPCIKSORULARI);

            // soruBankaID is bound under the OkulSoruBankaID name from SorularDAL, the same
            // parameter the other finders fill.
            AddInParameter(dbRead, new SorularDAL().FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(soruBankaID));
            AddInParameter(dbRead, FIELD_XMLDATA, DbType.Xml, xmlDoc);
            AddInParameter(dbRead, FIELD_TASNIFNO, DbType.String, tasnifNo);
            AddInParameter(dbRead, FIELD_XMLUSERS, DbType.Xml, xmlUsers);
            // The bool-to-parameter-name mapping is the same as in Find_KitapcikSorulariSecimi.
            AddInParameter(dbRead, "isKullanilanSorular", DbType.Boolean, KullanilanSorularGelmesin);
            AddInParameter(dbRead, "isSinavdaKullanilanSorular", DbType.Boolean, SinavdaKullanilanSorularGelmesin);

            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region Save
        /// <summary>
        /// The ID and UserID entries are turned into strings, so they must not be null. IstekTarihi
        /// is not sent.
        /// </summary>
        public override string Save(DBParams  parameterArray, DbTransaction transaction )
        {
            DbCommand dbSave = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID is an InputOutput Guid, and its value after execution is returned.
            AddParameter(dbSave, FIELD_SORUKITAPCIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUKITAPCIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SORUKITAPCIKID].ToString()));
            AddInParameter(dbSave, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            // KitapcikAdi and Aciklama are passed as raw dictionary values without ToString, so a
            // null entry does not throw at this point.
            AddInParameter(dbSave, FIELD_KITAPCIKADI, DbType.String, parameterArray[FIELD_KITAPCIKADI]);
            AddInParameter(dbSave, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA]);
            // The nullable DateTime cast accepts a null entry, but any other type stored there
            // throws InvalidCastException.
            AddInParameter(dbSave, FIELD_OLUSTURULMATARIHI, DbType.DateTime, (DateTime?)parameterArray[FIELD_OLUSTURULMATARIHI]);
            // These bool unboxing casts need boxed bool values. A null or a non-bool entry throws.
            AddInParameter(dbSave, FIELD_ISHAZIR, DbType.Boolean, (bool)parameterArray[FIELD_ISHAZIR]);
            AddInParameter(dbSave, FIELD_ISSILINME, DbType.Boolean, (bool)parameterArray[FIELD_ISSILINME]);
            // Uses the AddInParameter overload that takes SqlDbType, with Image, a SQL Server
            // binary type, for the content.
            AddInParameter(dbSave, FIELD_KITAPCIKICERIGI, SqlDbType.Image, parameterArray[FIELD_KITAPCIKICERIGI]);
            AddInParameter(dbSave, FIELD_ISZIP, DbType.Boolean, (bool)parameterArray[FIELD_ISZIP]); 

            // This runs on the caller's transaction.
            ExecuteNonQuery(dbSave, transaction);
            return GetParameterValue(dbSave, FIELD_SORUKITAPCIKID).ToString();
        }
        #endregion 

        #region Abstract Members
        #region IMaintainable Members
        /// <summary>Stored procedure name</summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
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
            get { return FIELD_SORUKITAPCIKID; }
        }
        /// <summary>Table name</summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }       
        #endregion
        #endregion
    }
}
