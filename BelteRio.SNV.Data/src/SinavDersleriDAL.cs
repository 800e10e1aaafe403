/*
 * Builds and runs the stored-procedure commands for an exam's subjects. Each finder creates a
 * command, adds typed input parameters and returns a DataSet, an open IDataReader or a scalar; id
 * strings pass through GuidIDConverter and go out as Guid parameters. Save and
 * SaveXML_WithSinavKategorileri run on the caller's transaction, and Save returns the key that the
 * procedure writes into its InputOutput parameter. The Abstracts region gives the MaintainableDAL
 * base its table, id column, and get and delete procedure names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Data access for the subjects of an exam, each tied to an exam category and a subject constant.
    /// </summary>
    public class SinavDersleriDAL : MaintainableDAL
    {
        #region Defines

        /// <summary>
        /// Reported to the base class through GetTableName.
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavDersleri";

        private const string PROCEDURE_GET = "PRC_SNV_SinavDersleri_Get";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavDersleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavDersleri_Save";
        private const string PROCEDURE_FIND_BYSINAVID = "PRC_SNV_SinavDersleri_Find_BySinavID";
        private const string PROCEDURE_FIND_BYSINAVIDS = "PRC_SNV_SinavDersleri_Find_BySinavIDs";
        private const string PROCEDURE_FIND_KAYITLIOLANLARBYSINAVID = "PRC_SNV_SinavDersleri_Find_KayitliOlanlarBySinavID";
        private const string PROCEDURE_FINDBYSINAVIDFOROGRENCICEVAPLARI = "PRC_SNV_SinavDersleri_FindBySinavIDForOgrenciCevaplari";
        private const string PROCEDURE_FINDBYSINAVIDUSESINAVSORULARI = "PRC_SNV_SinavDersleri_FindBySinavIDUseSinavSorulari";
        private const string PROCEDURE_FINDBYSINAVIDSINAVDERSID = "PRC_SNV_SinavDersleri_FindBySinavIDSinavDersID";
        private const string PROCEDURE_FINDBYSINAVKATEGORIID = "PRC_SNV_SinavDersleri_FindBySinavKategoriID";
        private const string PROCEDURE_FINDBYSINAVKATEGORIIDWITHHASYETKI = "PRC_SNV_SinavDersleri_FindBySinavKategoriIDWithHasYetki";
        private const string PROCEDURE_FINDBYSINAVOPTIKFORMID = "PRC_SNV_SinavDersleri_FindBySinavOptikFormID";
        private const string PROCEDURE_FINDWITHBOLUMKATEGORIBYSINAVID = "PRC_SNV_SinavDersleri_FindWithBolumKategoriBySinavID";
        private const string PROCEDURE_FINDWITHBOLUMKATEGORIBYSINAVTURID = "PRC_SNV_SinavDersleri_FindWithBolumKategoriBySinavTurID";
        private const string PROCEDURE_DERSKONULARI_FIND_BYSINAVIDS = "PRC_SNV_SinavDersleri_DersKonulari_Find_BySinavIDs";
        private const string PROCEDURE_SAVEXML_WITHSINAVKATEGORILERI = "PRC_SNV_SinavDersleri_SaveXML_WithSinavKategorileri";
        private const string PROCEDURE_CHECKSINAVSORUSAYILARI = "PRC_SNV_SinavDersleri_CheckSinavSoruSayilari";

        /// <summary>
        /// Parameter names for the XML inputs, kept apart from the column-name FIELD_ constants
        /// below.
        /// </summary>
        private const string SP_FIELD_SINAVLARXML = "sinavlarXML";
        private const string SP_FIELD_DERSLERXML = "DerslerXML";

        /// <summary>
        /// Instance fields, which is why the finders read other DALs' names through a new object of
        /// that class. The same strings serve as parameter names and as keys into the map that Save
        /// reads.
        /// </summary>
        public readonly string FIELD_SINAVDERSID = "SinavDersID";
        public readonly string FIELD_SINAVKATEGORIID = "SinavKategoriID";
        public readonly string FIELD_SINAVDERSSABITID = "SinavDersSabitID";
        public readonly string FIELD_ARITMETIKORTALAMA = "AritmetikOrtalama";
        public readonly string FIELD_STANDARTSAPMA = "StandartSapma";
        public readonly string FIELD_DERSSORUSAYISI = "DersSoruSayisi";
        public readonly string FIELD_BASARIPUANI = "BasariPuani";
        public readonly string FIELD_ISPRINTABLE = "isPrintable";

        public readonly string SP_FIELD_SORUKONUSU = "SoruKonusu";
        public readonly string SP_FIELD_SORUSAYISI = "SoruSayisi";

        #endregion

        #region Abstracts

        /// <summary>
        /// These four overrides give the MaintainableDAL base the names it needs, so it can build
        /// get and delete calls for this table without its own constants.
        /// </summary>
        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }

        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        /// <summary>
        /// The id column name is also the InputOutput parameter name and the map key used in Save.
        /// </summary>
        public override string GetIDFieldName { get { return this.FIELD_SINAVDERSID; } }

        public override string GetTableName { get { return TABLE_NAME; } }

        /// <summary>
        /// Returns the subject key from the InputOutput parameter after the procedure runs.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavDersleriDAL.PROCEDURE_SAVE);
            // InputOutput: the incoming SinavDersID is sent, and after the call the procedure's
            // value is read back from this same parameter.
            this.AddParameter(cmd, FIELD_SINAVDERSID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVDERSID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVDERSID]));

            this.AddInParameter(cmd, this.FIELD_SINAVKATEGORIID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVKATEGORIID]));
            // A key missing from the map reads as null through IDictionary, and Convert turns null
            // into 0, 0m or false. A map without DersSoruSayisi therefore sends 0, while a DBNull
            // value throws InvalidCastException.
            this.AddInParameter(cmd, this.FIELD_SINAVDERSSABITID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_SINAVDERSSABITID]));
            // A string value is parsed with the current culture's number format, so its decimal
            // separator must match that culture.
            this.AddInParameter(cmd, this.FIELD_ARITMETIKORTALAMA, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_ARITMETIKORTALAMA]));
            this.AddInParameter(cmd, this.FIELD_STANDARTSAPMA, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_STANDARTSAPMA]));
            this.AddInParameter(cmd, this.FIELD_DERSSORUSAYISI, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_DERSSORUSAYISI]));
            this.AddInParameter(cmd, this.FIELD_BASARIPUANI, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_BASARIPUANI]));
            this.AddInParameter(cmd, this.FIELD_ISPRINTABLE, DbType.Boolean, Convert.ToBoolean(parameterArray[this.FIELD_ISPRINTABLE]));

            // Runs on the caller's transaction, so this row is committed or rolled back together
            // with the rest of the caller's work.
            this.ExecuteNonQuery(cmd, transaction);

            // Read only after execution, because the procedure's output exists only then. A Guid
            // value comes back in its hyphenated text form, and DBNull gives an empty string.
            return (this.GetParameterValue(cmd, FIELD_SINAVDERSID)).ToString();
        }

        #endregion

        #region Finders

        /// <summary>
        /// Every subject that the exam may hold, with SinavDersID empty for those not chosen yet
        /// (isSinavDersi tells them apart).
        /// </summary>
        public DataSet Find_BySinavID(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);
            // A new SinavlarDAL is created only to read its SinavID field name for the parameter.
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Same procedure as Find_BySinavID, read through the caller's transaction. The caller
        /// closes the reader.
        /// </summary>
        public IDataReader FindBySinavIDUseReader(string sinavID, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // The reader is returned open and tied to the caller's transaction, so it must be
            // closed before that transaction is committed or rolled back.
            return this.ExecuteReader(cmd, transaction);
        }

        /// <summary>
        /// Same command as the overload above but outside any transaction; the caller still closes
        /// the reader.
        /// </summary>
        public IDataReader FindBySinavIDUseReader(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return this.ExecuteReader(cmd);
        }

        /// <summary>
        /// The subjects of the exams listed in the XML, one row per subject.
        /// </summary>
        public DataSet Find_BySinavIDs(string sinavIDs)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDS);
            // The exam list goes in as one XML document, so any number of exams costs a single
            // call.
            this.AddInParameter(cmd, SP_FIELD_SINAVLARXML, DbType.Xml, sinavIDs);
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The topics of one subject in the exams listed in the XML.
        /// </summary>
        public DataSet SinavDersKonulari_Find_BySinavIDs(string sinavIDs, string dersID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_DERSKONULARI_FIND_BYSINAVIDS);
            this.AddInParameter(cmd, SP_FIELD_SINAVLARXML, DbType.Xml, sinavIDs);
            // The subject id is sent as a Guid next to the XML list, under the parameter name
            // taken from DersDAL.
            this.AddInParameter(cmd, new DersDAL().FIELD_DERS_ID, DbType.Guid, this.GuidIDConverter(dersID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Only the subjects saved for the exam.
        /// </summary>
        public DataSet Find_KayitliOlanlarBySinavID(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND_KAYITLIOLANLARBYSINAVID);
            // Same parameter as Find_BySinavID; only the procedure, and so the rows returned,
            // differs.
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The caller closes the reader.
        /// </summary>
        public IDataReader Find_SinavDersleriFindBySinavIDForOgrenciCevaplari(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDFOROGRENCICEVAPLARI);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // Returned open; rows are read only as the caller advances it.
            return this.ExecuteReader(cmd);
        }

        /// <summary>
        /// The exam's subjects that have questions; a null teacher sends a null parameter.
        /// </summary>
        public DataSet FindBySinavIdUseSinavSorulari(string sinavId, string okulOgretmenId)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDUSESINAVSORULARI);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavId));
            // The teacher id passes through the same converter as the exam id.
            this.AddInParameter(cmd, new OkulOgretmenDAL().FIELD_OKULOGRETMENID, DbType.Guid, this.GuidIDConverter(okulOgretmenId));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The topics of one subject of the exam, with the question numbers on them.
        /// </summary>
        public DataSet SinavDersleriBySinavIDSinavDersID(string sinavID, string sinavDersID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDSINAVDERSID);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // Filters by both the exam and one of its subjects.
            this.AddInParameter(cmd, FIELD_SINAVDERSID, DbType.Guid, this.GuidIDConverter(sinavDersID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindBySinavKategoriID(string sinavKategoriID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVKATEGORIID);
            // Same single parameter as FindBySinavKategoriIDWithHasYetki below; only the procedure
            // differs.
            this.AddInParameter(cmd, FIELD_SINAVKATEGORIID, DbType.Guid, this.GuidIDConverter(sinavKategoriID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindBySinavKategoriIDWithHasYetki(string sinavKategoriID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVKATEGORIIDWITHHASYETKI);
            this.AddInParameter(cmd, FIELD_SINAVKATEGORIID, DbType.Guid, this.GuidIDConverter(sinavKategoriID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The subjects read by one optical form of the exam. The caller closes the reader.
        /// </summary>
        public IDataReader FindBySinavOptikFormId(string sinavOptikFormId)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVOPTIKFORMID);
            // The parameter name comes from SinavOptikFormlariDAL, so it follows that class's
            // field and not a constant of this class.
            this.AddInParameter(cmd, new SinavOptikFormlariDAL().FIELD_SINAVOPTIKFORMID, DbType.Guid, this.GuidIDConverter(sinavOptikFormId));
            return this.ExecuteReader(cmd);
        }

        public DataSet FindSinavDersleriWithBolumKategoriBySinavID(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDWITHBOLUMKATEGORIBYSINAVID);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The subjects that an exam type holds by default, with their section categories.
        /// </summary>
        public DataSet FindSinavDersleriWithBolumKategoriBySinavTurID(SinavTurleri sinavTurId)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDWITHBOLUMKATEGORIBYSINAVTURID);
            // The enum is cast to its int value for the Int32 parameter, and the name comes from
            // SinavlarDAL.
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, (int)sinavTurId);
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// One 0/1 value from the procedure; the scoring page keeps its parameter button disabled
        /// while it is true.
        /// </summary>
        public bool checkSinavSoruSayilari(string sinavID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_CHECKSINAVSORUSAYILARI);
            this.AddInParameter(cmd, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // A null scalar converts to false and any non-zero number to true; a DBNull result
            // throws InvalidCastException instead.
            return Convert.ToBoolean(this.ExecuteScalar(cmd));
        }

        #endregion

        #region Save XML

        /// <summary>
        /// Saves the subjects in the XML, and the exam categories they need, on the caller's
        /// transaction.
        /// </summary>
        public void SaveXML_WithSinavKategorileri(string derslerXML, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVEXML_WITHSINAVKATEGORILERI);
            // One Xml parameter carries every subject, so a single procedure call inside the
            // caller's transaction covers them all.
            this.AddInParameter(cmd, SP_FIELD_DERSLERXML, DbType.Xml, derslerXML);
            this.ExecuteNonQuery(cmd, transaction);
        }

        #endregion
    }
}
