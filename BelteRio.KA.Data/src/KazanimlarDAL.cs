/*
 * Maps operations on the KA_Kazanimlar table to stored procedures: each method builds a
 * stored-procedure command, binds its arguments as typed parameters, and runs it either as a
 * non-query or as a DataSet query. Save runs inside the caller's transaction and returns the ID
 * the procedure leaves in an InputOutput parameter. The finders and the code-update methods take
 * no transaction argument. The public readonly strings serve as both parameter names and Save
 * dictionary keys, so callers must fill the dictionary under exactly these keys.
 */
using System;
using System.Collections;
using System.Data.Common;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using System.Data;
namespace BelteRio.KA.Data
{
    public class KazanimlarDAL : MaintainableDAL
    {

        #region Constants

        private const string TABLE_NAME = "KA_Kazanimlar";

        /// <summary>
        /// The get and delete names are also returned by the property overrides below; the other
        /// procedure names are used only by this class's own methods.
        /// </summary>
        private const string PROCEDURE_GET = "PRC_KA_Kazanimlar_Get";
        private const string PROCEDURE_SAVE = "PRC_KA_Kazanimlar_Save";
        private const string PROCEDURE_DELETE = "PRC_KA_Kazanimlar_Delete";
        private const string PROCEDURE_FIND = "PRC_KA_Kazanimlar_Find";
        private const string PROCEDURE_FINDBYDERSIDSEVIYEIDKEYWORD = "PRC_KA_Kazanimlar_Find_ByDersIDSeviyeIDKeyword";
        private const string PROCEDURE_FINDFORDELETE = "PRC_KA_Kazanimlar_FindForDelete";
        private const string PROCEDURE_FINDKAZANIMSORUSAYILARIBYZORLUKDERECELERI = "PRC_KA_Kazanim_FindSoruSayilariForKonularWithZorlukDereceleri";
        private const string PROCEDURE_KAZANIMKODGUNCELLE = "PRC_KA_Kazanim_KazanimKodu_Update";

        private const string SP_FIELD_KEYWORD = "Keyword";
        private const string SP_FIELD_SORUYAZARLARI = "SoruYazarlari";
        private const string SP_FIELD_YILLIKPLANTARIHIBASLANGIC = "YillikPlanTarihiBaslangic";
        private const string SP_FIELD_YILLIKPLANTARIHIBITIS = "YillikPlanTarihiBitis";
        private const string SP_FIELD_SORUTARIHIBASLANGIC = "SoruTarihiBaslangic";
        private const string SP_FIELD_SORUTARIHIBITIS = "SoruTarihiBitis";
        private const string SP_FIELD_WHERECLAUSEFORSORU = "WhereClauseForSoru";
        private const string SP_FIELD_DUGUMLERXML = "DugumlerXML";
        private const string SP_FIELD_SINAVDERSID = "SinavDersID";
        #endregion

        #region Fields
        /// <summary>
        /// These are instance fields rather than constants, so other classes read them through a
        /// new instance, the way KazanimKodGuncelle reads OgretimProgramiDAL. Each string is both a
        /// procedure parameter name and a Save dictionary key.
        /// </summary>
        public readonly string FIELD_KAZANIMID = "KazanimID";
        public readonly string FIELD_DERSID = "DersID";
        public readonly string FIELD_SEVIYEID = "SeviyeID";
        public readonly string FIELD_KAZANIMACIKLAMA = "KazanimAciklama";
        public readonly string FIELD_KAZANILANBECERI = "KazanilanBeceri";
        public readonly string FIELD_KAZANIMKODU = "KazanimKodu";
        /// <summary>
        /// The field name and its value differ; the string isFenrario is what is used for the
        /// dictionary lookup and the parameter name.
        /// </summary>
        public readonly string FIELD_ISBILSA = "isFenrario";

        public readonly string SP_FIELD_OGRETIMPROGRAMI = "OgretimProgrami";
        #endregion

        #region Methods

        /// <summary>
        /// Save expects a non-null entry wherever ToString is called. A null KazanimID, DersID,
        /// KazanimAciklama, KazanilanBeceri or KazanimKodu throws NullReferenceException before the
        /// command runs.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {

                DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);
                // KazanimID goes in and comes back out. After execution the procedure's value is
                // read from the same parameter and returned as a string.
                this.AddParameter(cmd, FIELD_KAZANIMID, DbType.Guid,
                                               ParameterDirection.InputOutput, FIELD_KAZANIMID,
                                               DataRowVersion.Default,
                                               GuidIDConverter((parameterArray[FIELD_KAZANIMID]).ToString()));
                this.AddInParameter(cmd, FIELD_DERSID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_DERSID]).ToString()));
                // SeviyeID and isFenrario are passed as raw objects with no conversion. The caller
                // has to supply values the provider can turn into Int32 and Boolean.
                this.AddInParameter(cmd, FIELD_SEVIYEID, DbType.Int32, parameterArray[FIELD_SEVIYEID]);
                this.AddInParameter(cmd, FIELD_KAZANIMACIKLAMA, DbType.String, (parameterArray[FIELD_KAZANIMACIKLAMA]).ToString());
                this.AddInParameter(cmd, FIELD_KAZANILANBECERI, DbType.String, (parameterArray[FIELD_KAZANILANBECERI]).ToString());
                this.AddInParameter(cmd, FIELD_KAZANIMKODU, DbType.String, (parameterArray[FIELD_KAZANIMKODU]).ToString());
                this.AddInParameter(cmd, FIELD_ISBILSA, DbType.Boolean, parameterArray[FIELD_ISBILSA]);
                // Runs in the caller's transaction; committing or rolling back is left to the
                // caller.
                this.ExecuteNonQuery(cmd, transaction);
                return (this.GetParameterValue(cmd, FIELD_KAZANIMID)).ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Props
        /// <summary>
        /// These overrides return this table's delete and get procedure names, its ID column name
        /// and its table name to the inherited members that ask for them.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_KAZANIMID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        /// <summary>
        /// The Seviyeler value is sent as its underlying int, so the enum values and the
        /// procedure's SeviyeID values must stay in step.
        /// </summary>
        public DataSet Find(string dersId, Seviyeler seviye)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(cmd, FIELD_DERSID, DbType.Guid, GuidIDConverter(dersId));
            this.AddInParameter(cmd, FIELD_SEVIYEID, DbType.Int32, (int)seviye);
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByDersIDSeviyeIDKeyword(string dersId, Seviyeler seviye, string keyword)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYDERSIDSEVIYEIDKEYWORD);
            this.AddInParameter(cmd, FIELD_DERSID, DbType.Guid, GuidIDConverter(dersId));
            this.AddInParameter(cmd, FIELD_SEVIYEID, DbType.Int32, (int)seviye);
            this.AddInParameter(cmd, SP_FIELD_KEYWORD, DbType.String, keyword);
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindForDelete(string KazanimID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDFORDELETE);
            this.AddInParameter(cmd, FIELD_KAZANIMID, DbType.Guid, GuidIDConverter(KazanimID));
            return this.ExecuteDataSet(cmd);

        }

        /// <summary>
        /// The dates are optional. Each date parameter is added only when its nullable has a value,
        /// so a missing date sends no parameter at all rather than a null. For example, with only
        /// yillikPlanTarihiBaslangic set, the command carries five parameters: SoruYazarlari,
        /// YillikPlanTarihiBaslangic, WhereClauseForSoru, DugumlerXML and SinavDersID.
        /// </summary>
        public DataSet FindSoruSayilari_WithZorlukDereceleri(string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, string dugumlerXML, string sinavDersID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDKAZANIMSORUSAYILARIBYZORLUKDERECELERI);
            this.AddInParameter(cmd, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            if (yillikPlanTarihiBaslangic.HasValue) { this.AddInParameter(cmd, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic); }
            if (yillikPlanTarihiBitis.HasValue) { this.AddInParameter(cmd, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis); }
            if (soruTarihiBaslangic.HasValue) { this.AddInParameter(cmd, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic); }
            if (soruTarihiBitis.HasValue) { this.AddInParameter(cmd, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis); }
            this.AddInParameter(cmd, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            this.AddInParameter(cmd, SP_FIELD_DUGUMLERXML, DbType.Xml, dugumlerXML);
            this.AddInParameter(cmd, SP_FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));
            return this.ExecuteDataSet(cmd);
        }

        public DataRow Get(string kazanimId)
        {
            return GetByID(kazanimId);
        }

        /// <summary>
        /// The program ID's parameter name is taken from OgretimProgramiDAL, so both classes use
        /// the same OgretimProgramiID string.
        /// </summary>
        public void KazanimKodGuncelle(string ogretimProgramiID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_KAZANIMKODGUNCELLE);
            // A CommandTimeout of 0 removes the client-side time limit, so the call waits as long
            // as the procedure takes.
            cmd.CommandTimeout = 0;
            this.AddInParameter(cmd, new OgretimProgramiDAL().FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
            // Both overloads always send UpdateState as 1.
            this.AddInParameter(cmd, "UpdateState", DbType.Byte, 1);
            
            this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// This overload differs from the one above only in sending no OgretimProgramiID parameter.
        /// </summary>
        public void KazanimKodGuncelle()
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_KAZANIMKODGUNCELLE);
            cmd.CommandTimeout = 0;
            this.AddInParameter(cmd, "UpdateState", DbType.Byte, 1);

            // ExecuteDataSet is called for its effect on the database; the returned DataSet is not
            // kept.
            this.ExecuteDataSet(cmd);
        }
    }
}
