/*
 * Runs stored procedures that read score data related to OD_OgrenciPuanlari, returning each result
 * as a DataSet. Every query method follows the same steps: build the procedure command, bind
 * string IDs as Guids through GuidIDConverter and enums or ints as Int32, then call ExecuteDataSet
 * without a transaction. Many parameter names come from public fields of OgrencilerDAL, DersDAL,
 * SinavlarDAL and SinavOgrencileriDAL. Each of those is instantiated only to read one field, so
 * renaming such a field also renames the parameter sent here.
 */
using System;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;


namespace BelteRio.OD.Data
{
    public class OgrenciPuanlariDAL : MaintainableDAL
    {
        #region Declerations

        public readonly string FIELD_OGRENCIPUANID = "OgrenciPuanID";
        public readonly string FIELD_SINAVPUANTIPID = "SinavPuanTipID";
        public readonly string FIELD_SINAVOGRENCIID = "SinavOgrenciID";
        public readonly string FIELD_PUAN = "Puan";

        private const string TABLE_NAME = "OD_OgrenciPuanlari";

        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_DELETE = "";

        /// <summary>
        /// The PRC_IZL_ procedures take an OgrenciID Guid. The RPT procedure takes SinavID and
        /// SinavOgrenciID Guids plus an XML list.
        /// </summary>
        private const string PROCEDURE_FINDPUANLARONRENCISIRALARIBYSINAVOGRENCIIDSIRALAMATIPLERIXML = "PRC_OD_RPT_SinavOgrenciPuanlari_FindBySinavIDSinavOgrenciIDSiralamaTipleriXML";

        private const string PROCEDURE_FINDFORSMS = "PRC_OD_OgrenciPuanlari_FindForSms";

        private const string PROCEDURE_FINDSINAVPUANLARIBYOGRENCIIDSINAVID = "PRC_IZL_Ogrenci_FindSinavPuanlariByOgrenciIDSinavID";
        private const string PROCEDURE_FINDSINAVDERSLERIBYOGRENCIIDSINAVID = "PRC_IZL_Ogrenci_FindSinavDersleriByOgrenciIDSinavID";

        private const string PROCEDURE_FINDSINAVDERSLERIBYEGITIMYILIIDSINAVTURID = "PRC_IZL_Ogrenci_FindSinavDersleriByEgitimYiliIDSinavTurID";
        private const string PROCEDURE_FINDDERSSINAVLARIBYEGITIMYILIIDSINAVTURID = "PRC_IZL_Ogrenci_FindDersSinavlariByEgitimYiliIDSinavTurID";
        
        private const string SP_FIELD_SIRALAMATIPLERIXML = "SiralamaTipleriXML";
        private const string SP_FIELD_OKULID = "OkulID";
        private const string SP_FIELD_SINAVID = "SinavID";

        #endregion Declerations

        #region Overriden Methods

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { return string.Empty; }
        }

        public override string GetGetProcedureName
        {
            get { return string.Empty; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_OGRENCIPUANID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion Overriden Methods

        /// <summary>
        /// Binds the OgrenciID and ders ID as Guids and both enums as their Int32 values; for
        /// example, an EgitimYillari member whose value is 5 binds 5. The literal names
        /// "BaslangicEgitimYiliID" and "SinavTurID" must match the procedure's parameter names
        /// exactly.
        /// </summary>
        public DataSet FindDersSinavlariByEgitimYiliIDSinavTurID(string ogrenciID, string dersID, EgitimYillari BaslangicEgitimYiliID, SinavTurleri sinavTuru)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDDERSSINAVLARIBYEGITIMYILIIDSINAVTURID);
            AddInParameter(dbCommand, new OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            AddInParameter(dbCommand, "BaslangicEgitimYiliID", DbType.Int32, (int)BaslangicEgitimYiliID);
            AddInParameter(dbCommand, "SinavTurID", DbType.Int32, (int)sinavTuru);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Same as the ders-specific lookup above but without a ders ID. The command carries only
        /// the OgrenciID Guid and the two Int32 enum values.
        /// </summary>
        public DataSet FindSinavDersleriByEgitimYiliIDSinavTurID(string ogrenciID, EgitimYillari BaslangicEgitimYiliID, SinavTurleri sinavTuru)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVDERSLERIBYEGITIMYILIIDSINAVTURID);
            AddInParameter(dbCommand, new OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, "BaslangicEgitimYiliID", DbType.Int32, (int)BaslangicEgitimYiliID);
            AddInParameter(dbCommand, "SinavTurID", DbType.Int32, (int)sinavTuru);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Takes the same two Guid parameters as FindSinavPuanlariByOgrenciIDSinavID below; only
        /// the procedure called differs.
        /// </summary>
        public DataSet FindSinavDersleriByOgrenciIDSinavID(string ogrenciID, string sinavID)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVDERSLERIBYOGRENCIIDSINAVID);
            AddInParameter(dbCommand, new OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// SinavID's parameter name is read from a fresh SinavlarDAL, just as OgrenciID's comes
        /// from OgrencilerDAL.
        /// </summary>
        public DataSet FindSinavPuanlariByOgrenciIDSinavID(string ogrenciID, string sinavID)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVPUANLARIBYOGRENCIIDSINAVID);
            AddInParameter(dbCommand, new OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }
       

        /// <summary>
        /// Binds the SinavID and SinavOgrenciID Guids plus the XML text as DbType.Xml under
        /// SiralamaTipleriXML. The XML is passed through as given, so its shape must be what the
        /// procedure reads.
        /// </summary>
        public DataSet FindPuanlarSiralamalar_BySinavOgrenciIDSiralamaTipleriXML(string sinavID, string sinavOgrenciID, string siralamaTipleriXML)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDPUANLARONRENCISIRALARIBYSINAVOGRENCIIDSIRALAMATIPLERIXML);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new SinavOgrencileriDAL().FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            AddInParameter(dbCommand, SP_FIELD_SIRALAMATIPLERIXML, DbType.Xml, siralamaTipleriXML);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Mixes an Int32 SinavTurID, named by SinavlarDAL's FIELD_SINAVTURID, with the XML text
        /// under the literal name "XMLData". The XML is sent unchanged.
        /// </summary>
        public DataSet FindForSms(int sinavTurId, string xmlDoc)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORSMS);

            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, sinavTurId);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            return ExecuteDataSet(dbCommand);
        }

    }
}
