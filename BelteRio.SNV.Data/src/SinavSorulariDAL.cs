/*
 * Wraps the stored procedures that read, create, replace and delete exam question rows in
 * SNV_SinavSorulari, keyed by SinavSoruID. Every method follows one pattern: get a
 * stored-procedure command from the inherited MaintainableDAL helpers, add parameters, then either
 * return a DataSet or DataTable from ExecuteDataSet or return or discard the ExecuteNonQuery
 * result. String IDs are always passed through GuidIDConverter before being sent as Guid
 * parameters. Optional date filters are handled in two ways: most methods add a date parameter
 * only when it has a value, while createMultipleSinav always sends all four. Some methods join a
 * caller's transaction and others run on their own, so a caller combining several of them must
 * note which ones take a DbTransaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    public class SinavSorulariDAL : MaintainableDAL
    {
        /// <summary>
        /// Column and parameter names. They are public readonly instance fields, so other code
        /// reads them through an instance of this class, as this class itself does with
        /// SinavlarDAL.
        /// </summary>
        public readonly string FIELD_SINAVSORUID = "SinavSoruID";
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_SINAVSORUDURUMID = "SinavSoruDurumID";
        public readonly string FIELD_SINAVDERSID = "SinavDersID";
        public readonly string FIELD_SORUPUANI = "SoruPuani";

        private const string TABLE_NAME = "SNV_SinavSorulari";
        private const string PROCEDURE_GET = "PRC_SNV_SinavSorulari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavSorulari_Find_BySinavID";
        private const string PROCEDURE_FINDBYSINAVIDSINAVDERSID = "PRC_SNV_SinavSorulari_FindBySinavIDSinavDersID";
        private const string PROCEDURE_FINDFORCREATEBOSSORULAR_SORUSAYILARI = "PRC_SNV_FindForCreateBosSorular_SoruSayilari";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavSorulari_Delete";
        private const string PROCEDURE_DELETEBYSINAVID = "PRC_SNV_SinavSorulari_DeleteBySinavID";
        private const string PROCEDURE_DELETEBYSINAVDERSID = "PRC_SNV_SinavSorulari_DeleteBySinavDersID";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavSorulari_Save";
        private const string PROCEDURE_FINDBYSINAVDERSIDSINAVIDDUGUMLERXMLWHERECLAUSE = "PRC_SNV_SinavSorulari_FindBySinavDersIDSinavIDDugumlerXMLWhereClause";
        /// <summary>
        /// SP_ names are the parameter and column names used by the stored procedures instead of
        /// the table's own columns. The public ones can be read by other code through an instance;
        /// the private ones are used only here.
        /// </summary>
        public readonly string SP_FIELD_ISSINAVSORULARITAMAM = "isSorularTamam";
        public readonly string SP_KAYITEDILSIN = "KayitEdilsin";
        public readonly string SP_FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi";
        public readonly string SP_FIELD_KONUADI = "DugumAciklama";
        public readonly string SP_FIELD_SIRAA = "SiraA";
        public readonly string SP_FIELD_SIRAB = "SiraB";
        public readonly string SP_FIELD_SIRAC = "SiraC";
        public readonly string SP_FIELD_SIRAD = "SiraD";
        public readonly string SP_FIELD_CEVAPA = "CevapA";
        public readonly string SP_FIELD_CEVAPB = "CevapB";
        public readonly string SP_FIELD_CEVAPC = "CevapC";
        public readonly string SP_FIELD_CEVAPD = "CevapD";
        public readonly string SP_FIELD_SORUTURID = "SoruTurID";
        private const string SP_FIELD_DUGUMLERXML = "DugumlerXML";
        private const string SP_FIELD_OKULSORUBANKAID = "OkulSoruBankaID";
        private const string SP_FIELD_SINAVSORULARIXML = "SinavSorulariXML";
        private const string SP_FIELD_SORUDURUMLARIXML = "SoruDurumlariXML";
        private const string SP_FIELD_TASNIFNO = "TasnifNo";
        private const string SP_FIELD_SORUYAZARLARI = "SoruYazarlari";
        private const string SP_FIELD_YILLIKPLANTARIHIBASLANGIC = "YillikPlanTarihiBaslangic";
        private const string SP_FIELD_YILLIKPLANTARIHIBITIS = "YillikPlanTarihiBitis";
        private const string SP_FIELD_SORUTARIHIBASLANGIC = "SoruTarihiBaslangic";
        private const string SP_FIELD_SORUTARIHIBITIS = "SoruTarihiBitis";
        private const string SP_FIELD_WHERECLAUSEFORSORU = "WhereClauseForSoru";
        private const string SP_FIELD_KONUSORUSAYILARIXML = "KonuSoruSayilariXML";

        /// <summary>
        /// Procedure names for the bulk, random and XML operations. Each one must match the stored
        /// procedure's name in the database.
        /// </summary>
        private const string PROCEDURE_FINDBYSINAVDERSIDFORSINAVKITAPCIK = "PRC_SNV_SinavSorulari_FindBySinavDersIDForSinavKitapcik";
        private const string PROCEDURE_ISSINAVSORULARITAMAM = "PRC_SNV_SinavSorulari_IsSorularTamam";
        private const string PROCEDURE_SAVEXML = "PRC_SNV_SinavSorulari_SaveXML";
        private const string PROCEDURE_CREATEMULTIPLESINAV = "PRC_SNV_Sinavlar_CreateMultipleSinav";
        private const string PROCEDURE_SINAVSORULARI_FINDFORCEVAPANAHTARI = "PRC_SNV_SinavSorulari_FindForCevapAnahtari";
        private const string PROCEDURE_CREATESINAVSORULARIRANDOM = "PRC_SNV_SinavSorulari_CreateRandom";
        private const string PROCEDURE_SINAVSORULARI_CHANGE = "PRC_SNV_SinavSorulari_Change";
        private const string PROCEDURE_CREATESINAVSORULARIRANDOM_BYKONUSORUSAYILARI = "PRC_SNV_SinavSorulari_CreateRandomByKonuSoruSayisi";
        private const string PROCEDURE_CREATESINAVSORULARIRANDOM_BYKAZANIMSORUSAYILARI = "PRC_SNV_SinavSorulari_CreateRandomByKazanimSoruSayisi";
        private const string PROCEDURE_CREATEBOSSINAVSORULARI = "PRC_SNV_SinavSorulari_CreateBosSorular";
        /// <summary>
        /// The SecenekSayisi and Tasnif parameter names are used only by CreateBosSinavSorulari,
        /// which sends each as Int32.
        /// </summary>
        private const string SP_FIELD_SECENEKSAYISI = "SecenekSayisi";
        private const string SP_FIELD_TASNIFKULLANIMYERI = "TasnifKullanimYeri";
        private const string SP_FIELD_TASNIFUNITE = "TasnifUnite";
        private const string SP_FIELD_TASNIFTEST = "TasnifTest";
        private const string SP_FIELD_TASNIFSORU = "TasnifSoru";

        private const string PROCEDURE_FINDBYSINAVIDSINAVDERSIDSORUID = "PRC_SNV_SinavSorulari_FindBySinavIDSinavDersIDSoruID";

        /// <summary>
        /// The four overrides expose this class's delete and get procedures, its ID column and its
        /// table name through the MaintainableDAL contract.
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
            get { return FIELD_SINAVSORUID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Each of the six keys must be present in parameterArray. The three Guid fields and
        /// SinavSoruID go through ToString, so a null value there throws before anything is sent.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            // SinavSoruID is InputOutput, so the ID the procedure leaves in it is read back after
            // execution and returned as a string.
            AddParameter(dbCommand, FIELD_SINAVSORUID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVSORUID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVSORUID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            // Convert.ToInt32 is applied to the object itself, not to its ToString. A null value
            // therefore becomes 0, while a non-numeric string still throws FormatException.
            AddInParameter(dbCommand, FIELD_SINAVSORUDURUMID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVSORUDURUMID]));
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVDERSID].ToString()));
            // SoruPuani is passed as the raw dictionary object with DbType.Decimal. No conversion
            // is done here, so the value's form is left to the provider.
            AddInParameter(dbCommand, FIELD_SORUPUANI, DbType.Decimal, parameterArray[FIELD_SORUPUANI]);
            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_SINAVSORUID).ToString();
        }

        public DataRow Get(string id)
        {
            // This delegates to the inherited GetByID with the raw string ID.
            return GetByID(id);
        }

        /// <summary>
        /// Gönderilen soru sayıları kadar boş soruyu verir
        /// </summary>
        /// <param name="xml">Konu ve Soru Sayıları(xml olarak)</param>
        /// <param name="sinavID">SinavID</param>
        public DataSet FindForCreateBosSorular_SoruSayilari(string xml, string sinavID)
        {
            // The XML is sent under the literal name "xml", not a constant, alongside the SinavID
            // Guid. No transaction is used.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORCREATEBOSSORULAR_SORUSAYILARI);
            AddInParameter(dbCommand, "xml", DbType.Xml, xml);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sınav ve sınav dersine göre sorulari getirir
        /// </summary>
        /// <param name="sinavID">Sınav ID</param>
        /// <param name="SinavDersID">Sınav Ders ID</param>
        public DataSet FindBySinavIDSinavDersID(string sinavID, string SinavDersID)
        {
            // Both IDs are sent as Guid parameters and the whole DataSet is returned, whatever
            // number of tables the procedure produces.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDSINAVDERSID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(SinavDersID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet Find_BySinavID(string sinavID)
        {
            // This uses PROCEDURE_FIND, which is the ..._Find_BySinavID procedure and is filtered
            // by the single SinavID parameter.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }
        public DataSet FindForCevapAnahtari(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVSORULARI_FINDFORCEVAPANAHTARI);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(string sinavDersID)
        {
            // The lookup is filtered only by SinavDersID, with no SinavID.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVDERSIDFORSINAVKITAPCIK);
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Combines several filters: node XML, author string, two date ranges and a where-clause
        /// string. The command is built as follows: the four fixed parameters, then up to four
        /// dates, then the where-clause string, and finally it runs without a transaction.
        /// </summary>
        public DataSet Find_BySinavDersIDSinavIDDugumlerXMLWhereClause(string sinavDersID, string dugumlerXML, string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVDERSIDSINAVIDDUGUMLERXMLWHERECLAUSE);
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));
            AddInParameter(dbCommand, SP_FIELD_DUGUMLERXML, DbType.Xml, dugumlerXML);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            // A date parameter is added only when its nullable has a value. A null date is left
            // off the command altogether rather than sent as a database null. For example, with
            // only soruTarihiBaslangic set, just that one date parameter is added.
            if (yillikPlanTarihiBaslangic.HasValue)
            {
            AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            }
            if (yillikPlanTarihiBitis.HasValue)
            {
            AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            }
            if (soruTarihiBaslangic.HasValue)
            {
            AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }
            if (soruTarihiBitis.HasValue)
            {
            AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }
            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Secili sınava ait tüm SınavDersi ve soru girişlerinin yapılmış olup olmadığını kontrol eder
        /// </summary>
        /// <param name="sinavID">SinavID</param>
        /// <returns>kaydedilebilirse 1 kaydedilemezse 0</returns>
        public DataSet IsSinavSorulariTamam(string sinavID)
        {
            // The procedure's result is returned as a full DataSet; the method does not turn it
            // into a number or a bool. Callers read the answer from the rows.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_ISSINAVSORULARITAMAM);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sends the node XML under the literal name "xml" and runs without a transaction,
        /// discarding the ExecuteNonQuery result. The caller gets no count back and cannot enlist
        /// this call in a wider transaction.
        /// </summary>
        public void createMultipleSinav(string dugumlerXML,
            string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATEMULTIPLESINAV);
            AddInParameter(dbCommand, "xml", DbType.Xml, dugumlerXML);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            // All four date parameters are added unconditionally here, including when the nullable
            // is empty. This differs from the filtered methods, which skip empty dates.
            AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Sınav sorularını xml olarak kaydeder
        /// </summary>
        /// <param name="sinavSorulariXML">sınav sorularının xml i</param>
        public int saveXML(string sinavSorulariXML, DbTransaction transaction)
        {
            // Returns the count from ExecuteNonQuery inside the caller's transaction. That value
            // reflects whatever the procedure reports, not a count taken here.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);
            AddInParameter(dbCommand, SP_FIELD_SINAVSORULARIXML, DbType.Xml, sinavSorulariXML);
            return ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Same parameter set as the filtered find above, but the node XML goes under DugumlerXML
        /// and the command runs as a non-query inside the caller's transaction. It returns the
        /// ExecuteNonQuery count.
        /// </summary>
        public int createSinavSorulariRandom(string dugumlerXML,
            string sinavID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATESINAVSORULARIRANDOM);
            AddInParameter(dbCommand, SP_FIELD_DUGUMLERXML, DbType.Xml, dugumlerXML);
            // A new SinavlarDAL is created only to read its FIELD_SINAVID value as the parameter
            // name. Any change to that field changes the parameter this procedure receives.
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            // As in the find method, each date is added only when it has a value, so a null date
            // leaves that parameter off the command.
            if (yillikPlanTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            }

            if (yillikPlanTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            }

            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            return ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Takes only the question-date range, with no plan-date range. The count XML is sent under
        /// KonuSoruSayilariXML, and both dates are added only when set.
        /// </summary>
        public int CreateSinavSorulariRandomByKonuSoruSayilari(string konusoruSayilariXML, string sinavID, string soruYazarlari, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATESINAVSORULARIRANDOM_BYKONUSORUSAYILARI);
            AddInParameter(dbCommand, SP_FIELD_KONUSORUSAYILARIXML, DbType.Xml, konusoruSayilariXML);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            return ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Builds exactly the same parameters as CreateSinavSorulariRandomByKonuSoruSayilari,
        /// including the KonuSoruSayilariXML name. Only the procedure called is different.
        /// </summary>
        public int CreateSinavSorulariRandomByKazanimSoruSayilari(string konusoruSayilariXML, string sinavID, string soruYazarlari, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATESINAVSORULARIRANDOM_BYKAZANIMSORUSAYILARI);
            AddInParameter(dbCommand, SP_FIELD_KONUSORUSAYILARIXML, DbType.Xml, konusoruSayilariXML);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);
            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            return ExecuteNonQuery(dbCommand, transaction);
        }


        /// <summary>
        /// Bir sınav sorusunu verilen soru ile değiştirir
        /// </summary>
        /// <param name="sinavSoruID">sınav soru id</param>
        /// <param name="soruID">degistirilecek soru id</param>
        public int Change(string sinavSoruID, string soruID, DbTransaction transaction)
        {
            // Both IDs are sent as Guids under SinavSoruID and SoruID. The returned int is the
            // ExecuteNonQuery result within the caller's transaction.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVSORULARI_CHANGE);
            AddInParameter(dbCommand, FIELD_SINAVSORUID, DbType.Guid, GuidIDConverter(sinavSoruID));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
            return ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Takes no transaction and returns the ExecuteNonQuery count. Its parameter names come
        /// from four other DAL classes, so renaming a field in any of them changes what this
        /// procedure receives.
        /// </summary>
        public int CreateBosSinavSorulari(string konuSoruSayilariXML, string okulSoruBankaID, string sinavID,
            string kisiID, string okulID, int secenekSayisi
            , int tasnifKullanimYeri, int tasnifUnite, int tasnifTest, int tasnifSoru
        )
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATEBOSSINAVSORULARI);
            AddInParameter(dbCommand, SP_FIELD_KONUSORUSAYILARIXML, DbType.Xml, konuSoruSayilariXML);
            // Each of these four lines creates a throwaway DAL instance just to read one field
            // name.
            AddInParameter(dbCommand, new BelteRio.SB.Data.OkulSoruBankasiDAL().FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new GNL.Data.KisilerDAL().FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiID));
            AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            // The option count and the four Tasnif values are passed as given, with no range check
            // here.
            AddInParameter(dbCommand, SP_FIELD_SECENEKSAYISI, DbType.Int32, secenekSayisi);
            AddInParameter(dbCommand, SP_FIELD_TASNIFKULLANIMYERI, DbType.Int32, tasnifKullanimYeri);
            AddInParameter(dbCommand, SP_FIELD_TASNIFUNITE, DbType.Int32, tasnifUnite);
            AddInParameter(dbCommand, SP_FIELD_TASNIFTEST, DbType.Int32, tasnifTest);
            AddInParameter(dbCommand, SP_FIELD_TASNIFSORU, DbType.Int32, tasnifSoru);
            return ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Removes rows by SinavID inside the caller's transaction and does not return a count.
        /// </summary>
        public void DeleteBySinavID(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Unlike DeleteBySinavID, this runs without a transaction, so it commits on its own and
        /// cannot be rolled back together with other steps.
        /// </summary>
        public void DeleteBySinavDersID(string sinavDersId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVDERSID);
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersId));
            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Returns only the first table of the result. If the procedure produces no result set,
        /// Tables[0] throws instead of returning an empty table.
        /// </summary>
        public DataTable FindBySinavIDSinavDersIDSoruID(string sinavId, string sinavDersId, string soruId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDSINAVDERSIDSORUID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersId));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruId));
            return ExecuteDataSet(dbCommand).Tables[0];
        }
    }
}
