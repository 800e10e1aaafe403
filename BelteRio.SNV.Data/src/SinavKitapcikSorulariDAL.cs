/*
 * Wraps the stored procedures behind SNV_SinavKitapcikSorulari. Save and the overrides follow the
 * MaintainableDAL pattern of one row keyed by an InputOutput Guid. The finders filter by exam,
 * booklet, exam course, exam student, or a question node combined with user, school, level and
 * program module; one returns an open reader and the rest return DataSets. The setters pass bulk
 * XML or an exam key to procedures without a transaction argument, unlike Save. Enum arguments are
 * sent as their integer values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    public class SinavKitapcikSorulariDAL : MaintainableDAL
    {
        #region Defines

        private const string TABLE_NAME = "SNV_SinavKitapcikSorulari";

        private const string PROCEDURE_GET = "PRC_SNV_SinavKitapcikSorulari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavKitapcikSorulari_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavKitapcikSorulari_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavKitapcikSorulari_Save";
        private const string PROCEDURE_AKTAR = "PRC_SNV_SinavKitapcikSorulari_AktarBySinavIDSoruNumaralariBicimID";
        private const string PROCEDURE_SAVEXML = "PRC_SNV_SinavKitapcikSorulari_SaveXML";
        private const string PROCEDURE_SAVESORUSIRALARIXML = "PRC_SNV_SinavKitapcikSorulari_SoruSiralari_SaveXML";
        private const string PROCEDURE_UPDATEDOSYADANCEVAPANAHTARI = "PRC_SNV_SinavKitapcikSorulari_DosyadanCevapAnahtari_UpdateXML";
        private const string PROCEDURE_FINDCEVAPANAHTARI = "PRC_SNV_SinavKitapcikSorulari_FindCevapAnahtari";
        private const string PROCEDURE_FINDBYSINAVDERSID= "PRC_SNV_SinavKitapcikSorulari_FindBySinavDersID";
        private const string PROCEDURE_FINDBYSINAVDERSIDSINAVOGRENCIID = "PRC_SNV_SinavKitapcikSorulari_FindBySinavDersIDSinavOgrenciID";
        private const string PROCEDURE_FINDBYSINAVKITAPCIKID = "PRC_SNV_SinavKitapcikSorulari_FindBySinavKitapcikID";
        private const string PROCEDURE_FINDBYDUGUMIDUSERIDOKULIDSEVIYEIDPROGRAMMODULE = "PRC_SNV_SinavKitapcikSorulari_FindByDugumIDUserIDOkulIDSeviyeIDProg_Module";

        private const string PROCEDURE_FINDBYSINAVID = "PRC_SNV_SinavKitapcikSorulari_FindBySinavID";

        /// <summary>
        /// These are instance fields rather than constants, so other classes need a
        /// SinavKitapcikSorulariDAL instance to read these names.
        /// </summary>
        public readonly string FIELD_SINAVKITAPCIKSORUID="SinavKitapcikSoruID";
        public readonly string FIELD_SINAVKITAPCIKID="SinavKitapcikID";
        public readonly string FIELD_SINAVSORUID="SinavSoruID";
        public readonly string FIELD_SIRA="Sira";

        public readonly string SP_FIELD_ISCEVAPLAMIS = "IsCevaplamis";
        public readonly string SP_FIELD_ROWNUMBER = "RowNumber";
        
        /// <summary>
        /// The private constants are used only as parameter names inside this class. The public
        /// readonly names can also be read by other classes.
        /// </summary>
        private const string SP_FIELD_SORUNUMARALARIBICIMID = "SoruNumaralariBicimID";
        public readonly string SP_FIELD_SINAVDERSSABITID = "SinavDersSabitID";
        public readonly string SP_FIELD_SORUCEVAPLARIID="SoruCevaplariID";
        private const string SP_FIELD_SINAVKITAPCIKSORULARIXML="SinavKitapcikSorulariXML";
        private const string SP_FIELD_PROG_MODULE = "Prog_Module";
        public readonly string SP_FIELD_SINAVSORUDURUMID = "SinavSoruDurumID";
        private const string SP_FIELD_SECENKLERKARISTIRILSINMI = "SeceneklerKaristirilsinMi";
        
        #endregion

        #region Abstracts

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }

        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        public override string GetIDFieldName { get { return this.FIELD_SINAVKITAPCIKSORUID; } }

        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_SAVE);
            // The key goes in as InputOutput so the procedure can report the saved row's key. Save
            // returns that value after the call.
            AddParameter(cmd, FIELD_SINAVKITAPCIKSORUID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVKITAPCIKSORUID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKSORUID].ToString()));
            
            this.AddInParameter(cmd, this.FIELD_SINAVKITAPCIKID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVKITAPCIKID].ToString()));
            this.AddInParameter(cmd, this.FIELD_SINAVSORUID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVSORUID].ToString()));
            // Sira is parsed from its string form, so 3 is sent as the Int32 3. A non-numeric
            // entry throws FormatException before anything is executed.
            this.AddInParameter(cmd, this.FIELD_SIRA, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_SIRA].ToString()));
            
            // This runs in the caller's transaction, so several Save calls can be committed or
            // rolled back together.
            this.ExecuteNonQuery(cmd, transaction);

            return (this.GetParameterValue(cmd, FIELD_SINAVKITAPCIKSORUID)).ToString();
        }

        #endregion

        #region Finders

        /// <summary>
        /// ID'si verilen sınav kitapçık sorusu kaydını getirir
        /// </summary>
        /// <param name="id">SinavKitapcikSoruID'yi belirtir</param>
        /// <returns>tablodaki row-kayıt döndürür</returns>
        public DataRow Get(string id)
        {
            return this.GetByID(id);
        }

        /// <summary>
        /// The SinavID parameter name is borrowed from SinavKitapciklariDAL here, while the setters
        /// take it from SinavlarDAL. Both are read from new instances.
        /// </summary>
        public DataSet findbySinavID(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_FINDBYSINAVID);
            this.AddInParameter(cmd, new SinavKitapciklariDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Find and FindCevapAnahtari take the same booklet key and differ only in the procedure
        /// they call.
        /// </summary>
        public DataSet Find(string sinavKitapcikID)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_FIND);
            this.AddInParameter(cmd, FIELD_SINAVKITAPCIKID, DbType.Guid, this.GuidIDConverter(sinavKitapcikID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindCevapAnahtari(string sinavKitapcikID)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_FINDCEVAPANAHTARI);
            this.AddInParameter(cmd, FIELD_SINAVKITAPCIKID, DbType.Guid, this.GuidIDConverter(sinavKitapcikID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The course key's parameter name comes from a new SinavDersleriDAL. The two-argument
        /// version below adds the exam student's key to narrow the result.
        /// </summary>
        public DataSet FindBySinavDersID(string sinavDersID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVDERSID);
            this.AddInParameter(cmd, new SinavDersleriDAL().FIELD_SINAVDERSID, DbType.Guid, this.GuidIDConverter(sinavDersID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindBySinavDersIDSinavOgrenciID(string sinavDersID, string sinavOgrenciID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVDERSIDSINAVOGRENCIID);
            this.AddInParameter(cmd, new SinavDersleriDAL().FIELD_SINAVDERSID, DbType.Guid, this.GuidIDConverter(sinavDersID));
            this.AddInParameter(cmd, new SinavOgrencileriDAL().FIELD_SINAVOGRENCIID, DbType.Guid, this.GuidIDConverter(sinavOgrenciID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The reader is handed back open. The caller must close or dispose it.
        /// </summary>
        public IDataReader FindBySinavKitapcikIDUseReader(string sinavKitapcikID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVKITAPCIKID);
            this.AddInParameter(cmd, FIELD_SINAVKITAPCIKID, DbType.Guid, this.GuidIDConverter(sinavKitapcikID));
            return this.ExecuteReader(cmd);
        }

        /// <summary>
        /// This mixes three Guid keys with two enums. seviye and programModule are sent as their
        /// underlying integers through Convert.ToInt32, so renumbering members of either enum
        /// changes what the procedure receives.
        /// </summary>
        public DataSet FindByDugumIDUserIDOkulIDSeviyeIDProgramModule(string dugumID, string userID, string okulID, Seviyeler seviye, FenrarioProgramlari programModule)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYDUGUMIDUSERIDOKULIDSEVIYEIDPROGRAMMODULE);

            // Each parameter name is read from a newly created DAL of another table, including
            // SorularDAL, which is fully qualified from BelteRio.SB.Data.
            this.AddInParameter(cmd, new BelteRio.SB.Data.SorularDAL().FIELD_DUGUMID, DbType.Guid, this.GuidIDConverter(dugumID));
            this.AddInParameter(cmd, new PortalUsersDAL().FIELD_USERID, DbType.Guid, this.GuidIDConverter(userID));
            this.AddInParameter(cmd, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, this.GuidIDConverter(okulID));
            this.AddInParameter(cmd, new SeviyeDAL().FIELD_SEVIYE_ID, DbType.Int32, Convert.ToInt32(seviye));
            this.AddInParameter(cmd, SP_FIELD_PROG_MODULE, DbType.Int32 , Convert.ToInt32(programModule));

            return this.ExecuteDataSet(cmd);
        }
        
        #endregion

        #region Setters

        /// <summary>
        /// The XML is sent under the literal parameter name "xml", which has to match the
        /// procedure's parameter. No transaction is taken, so this call cannot join one the caller
        /// has open.
        /// </summary>
        public void SaveSoruSiralariXML(string xml )
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_SAVESORUSIRALARIXML);
            this.AddInParameter(cmd, "xml", DbType.Xml, xml);            
            this.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// The exam key and the XML document travel together in one call. The XML parameter name
        /// "XMLData" is a literal and not a field, and the call takes no transaction.
        /// </summary>
        public void UpdateDosyadanCevapAnahtari(string sinavId, string xmlDoc)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_UPDATEDOSYADANCEVAPANAHTARI);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavId));
            this.AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);

            this.ExecuteNonQuery(cmd);
        }

        public void SaveXML(string sinavKitapcikSorulariXML, bool seceneklerKaristirilsinMi)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSorulariDAL.PROCEDURE_SAVEXML);
            // The shuffle flag is sent as DbType.Boolean in the same call as the XML, so the
            // procedure receives both values at once.
            this.AddInParameter(cmd, SP_FIELD_SINAVKITAPCIKSORULARIXML, DbType.Xml, sinavKitapcikSorulariXML);
            this.AddInParameter(cmd, SP_FIELD_SECENKLERKARISTIRILSINMI, DbType.Boolean, seceneklerKaristirilsinMi);            
            this.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Soru numaralarını sınavdaki bütün kitapçıklara aktararak kaydeder.
        /// </summary>
        /// <param name="sinavID">Hedef sınavı belirlemeyi sağlar</param>
        /// <param name="soruNumaraAktarmaBicimi">Hangi bicimde aktarilacagini belirlemeyi sağlar</param>
        public void Aktar(string sinavID, SoruNumaralandirmaBicimleri soruNumaraAktarmaBicimi)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_AKTAR);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // The numbering-format enum is sent as its integer value under the name
            // SoruNumaralariBicimID.
            this.AddInParameter(cmd, SP_FIELD_SORUNUMARALARIBICIMID, DbType.Int32, Convert.ToInt32(soruNumaraAktarmaBicimi));
            this.ExecuteNonQuery(cmd);
        }

        #endregion
    }
}
