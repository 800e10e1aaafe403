/*
 * Stores and queries students' answers to exam questions in SNV_SinavOgrenciSoruCevaplari through
 * stored procedures. Single answers go through Save, inside a caller's transaction, or through
 * SaveForOnlineSinav, outside one. Both build the same parameter set from a dictionary and return
 * the ID that the procedure writes back. Bulk answers arrive as one XML string per call, and each
 * XML method sends it to its own procedure within the caller's transaction. The remaining methods
 * query by exam or by student and booklet question, delete answers, fetch per-student statistics,
 * and run the Cevaplanmayanlar procedure for one SinavOgrenciID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Summary description for SinavOgrenciSoruCevaplariDAL.
    /// </summary>
    public class SinavOgrenciSoruCevaplariDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "SNV_SinavOgrenciSoruCevaplari";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavOgrenciSoruCevaplari_Delete";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavOgrenciSoruCevaplari_Find";
        private const string PROCEDURE_GET = "PRC_SNV_SinavOgrenciSoruCevaplari_Get";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavOgrenciSoruCevaplari_Save";
        private const string PROCEDURE_SAVE_OPTIKDOSYA_XML = @"PRC_SNV_SinavOgrenciSoruCevaplari_Save_OptikDosya_XML";
        private const string PROCEDURE_SAVE_OPTIKDOSYA_XML_OPTIK_FORM = @"PRC_SNV_SinavOgrenciSoruCevaplari_Save_OptikDosya_XML_OPTIKFORM";
        private const string PROCEDURE_SAVE_YAZILIKLASIK_XML = @"PRC_SNV_SinavOgrenciSoruCevaplari_Save_YaziliKlasik_XML";
        private const string PROCEDURE_SAVE_DERSCEVAPLARI = "PRC_SNV_SinavOgrenciSoruCevaplari_Save_DersCevaplari";
        private const string PROCEDURE_SAVEFORONLINESINAV = "PRC_SNV_SinavOgrenciSoruCevaplari_SaveForOnlineSinav";
        private const string PROCEDURE_SAVECEVAPLANMAYANLAR = "PRC_SNV_SinavOgrenciSoruCevaplari_SaveCevaplanmayanlar";
        private const string PROCEDURE_DELETEBYSINAVOGRENCIIDSINAVSORUID = @"PRC_SNV_SinavOgrenciSoruCevaplari_DeleteBySinavOgrenciIDSinavSoruID";
        private const string PROCEDURE_FINDISTATISTIK = "PRC_SNV_SinavOgrenciSoruCevaplari_FindIstatistikler";
        private const string PROCEDURE_GETBYSINAVOGRENCIIDSINAVKITAPCIKSORUID = @"PRC_SNV_SinavOgrenciSoruCevaplari_GetBySinavKitapcikSoruIDSinavOgrenciID";
        private const string PROCEDURE_SINAVOGRENCISORUCEVAPLARI_UPDATEFROMCSV ="PRC_SNV_SinavOgrenciSoruCevaplari_UpdateFromCSV";

        #endregion

        #region Fields

        /// <summary>
        /// These public instance fields serve both as keys into the dictionaries passed to Save and
        /// SaveForOnlineSinav and as the parameter names sent to the stored procedures.
        /// </summary>
        public readonly string FIELD_SINAVOGRENCISORUCEVAPID = "SinavOgrenciSoruCevapID";
        public readonly string FIELD_SINAVKITAPCIKSORUCEVAPSIRAID = "SinavKitapcikSoruCevapSiraID";
        public readonly string FIELD_SINAVOGRENCIID = "SinavOgrenciID";
        public readonly string FIELD_SINAVSORUID = "SinavSoruID";
        public readonly string FIELD_ALDIGIPUAN = "AldigiPuan";
        public readonly string FIELD_ISDOGRU = "isDogru";
        public readonly string FIELD_OGRENCIYANITI = "OgrenciYaniti";
        public readonly string FIELD_SURE = "Sure";
        public readonly string SP_TOPLAMSORUSAYISI = "ToplamSoruSayisi";
        public readonly string SP_CEVAPLANANSORUSAYISI = "CevaplananSoruSayisi";
        public readonly string SP_BOSBIRAKILANSORUSAYISI = "BosBirakilanSoruSayisi";
        public readonly string SP_DOGRUCEVAPSAYISI = "DogruCevap";
        public readonly string SP_YANLISCEVAPSAYISI = "YanlisCevap";
        public readonly string SP_KULLANILANSURE = "KullanilanSure";
        public readonly string SP_DUGUMKOKEN = "DugumKoken";
        public readonly string SP_DOGRUCEVAPSIRA = "DogruCevapSira";
        public readonly string SP_OGRENCICEVABISIRA = "OgrenciCevabi";

        #endregion

        #region MaintainableDAL Members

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
            get { return FIELD_SINAVOGRENCISORUCEVAPID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// The four IDs go through GuidIDConverter in their ToString form, so a null entry for any
        /// of them throws before execution. AldigiPuan, isDogru and Sure are passed exactly as
        /// found in the dictionary. The ID parameter is InputOutput, and its value after
        /// ExecuteNonQuery is the string returned.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(cmd, FIELD_SINAVOGRENCISORUCEVAPID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOGRENCISORUCEVAPID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVOGRENCISORUCEVAPID].ToString()));
            AddInParameter(cmd, FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString()));
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOGRENCIID].ToString()));
            AddInParameter(cmd, FIELD_SINAVSORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVSORUID].ToString()));
            AddInParameter(cmd, FIELD_ALDIGIPUAN, DbType.Decimal, parameterArray[FIELD_ALDIGIPUAN]);
            AddInParameter(cmd, FIELD_ISDOGRU, DbType.Boolean, parameterArray[FIELD_ISDOGRU]);
            // The answer uses the SqlDbType.Image overload of AddInParameter instead of a DbType,
            // so it is sent as a variable-length binary value.
            AddInParameter(cmd, FIELD_OGRENCIYANITI, SqlDbType.Image, parameterArray[FIELD_OGRENCIYANITI]);
            AddInParameter(cmd, FIELD_SURE, DbType.Int32, parameterArray[FIELD_SURE]);

            ExecuteNonQuery(cmd, transaction);

            return GetParameterValue(cmd, FIELD_SINAVOGRENCISORUCEVAPID).ToString();
        }

        #endregion
        #region Public Methods
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// The booklet question parameter name is read from a new SinavKitapcikSorulariDAL, which
        /// has to be instantiated because the FIELD_ names are instance fields. Renaming that field
        /// there changes the parameter this procedure receives.
        /// </summary>
        public DataSet GetBy_SinavKitapcikSoruIDSinavOgrenciID(string sinavKitapcikSoruID, string sinavOgrenciID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_GETBYSINAVOGRENCIIDSINAVKITAPCIKSORUID);
            AddInParameter(cmd, new SinavKitapcikSorulariDAL().FIELD_SINAVKITAPCIKSORUID, DbType.Guid, GuidIDConverter(sinavKitapcikSoruID));
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));

            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Takes only a SinavID, with its parameter name read from SinavSorulariDAL, and returns
        /// whatever result sets the find procedure produces.
        /// </summary>
        public DataSet Find(string sinavID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, new Data.SinavSorulariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The procedure is scoped to one student's exam entry and one SinavDersID. Its results
        /// come back only in the DataSet, and no output parameters are read.
        /// </summary>
        public DataSet FindIstatistik_BySinavOgrenciID(string sinavOgrenciID,string sinavDersID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FINDISTATISTIK);
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            AddInParameter(cmd, new SinavDersleriDAL().FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));

            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Removes answers that match both the student entry and the exam question, outside any
        /// transaction. It returns true unless an exception is thrown, in which case the exception
        /// is discarded and false is returned.
        /// </summary>
        public bool Delete(string sinavOgrenciID, string sinavSoruID)
        {
            bool sonuc = true;
            try
            {
                DbCommand cmd = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVOGRENCIIDSINAVSORUID);
                AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
                AddInParameter(cmd, FIELD_SINAVSORUID, DbType.Guid, GuidIDConverter(sinavSoruID));
                ExecuteNonQuery(cmd);
            }
            catch
            {
                sonuc = false;
            }

            return sonuc;
        }

        /// <summary>
        /// Sends the exam ID, with its parameter name read from SinavlarDAL, together with xmlData
        /// as an Xml-typed XMLData parameter. It runs with no transaction, so how the document is
        /// applied is decided by the procedure alone.
        /// </summary>
        public void SinavOgrenciSoruCevaplari_UpdateFromCSV(string SinavID, string xmlData)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SINAVOGRENCISORUCEVAPLARI_UPDATEFROMCSV);
            AddInParameter(cmd, new Data.SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(SinavID));
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlData);

            ExecuteNonQuery(cmd);
        }

        #endregion

        #region OnlineSinav

        /// <summary>
        /// Mirrors Save but runs without a transaction and converts AldigiPuan with
        /// Convert.ToDecimal. A null score is therefore sent as 0, and a non-numeric string throws
        /// FormatException before the call.
        /// </summary>
        public string SaveForOnlineSinav(IDictionary parameterArray)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVEFORONLINESINAV);
            AddParameter(cmd, FIELD_SINAVOGRENCISORUCEVAPID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOGRENCISORUCEVAPID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVOGRENCISORUCEVAPID].ToString()));
            AddInParameter(cmd, FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString()));
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOGRENCIID].ToString()));
            AddInParameter(cmd, FIELD_SINAVSORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVSORUID].ToString()));
            AddInParameter(cmd, FIELD_ALDIGIPUAN, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_ALDIGIPUAN]));
            AddInParameter(cmd, FIELD_ISDOGRU, DbType.Boolean, parameterArray[FIELD_ISDOGRU]);
            AddInParameter(cmd, FIELD_OGRENCIYANITI, SqlDbType.Image, parameterArray[FIELD_OGRENCIYANITI]);
            AddInParameter(cmd, FIELD_SURE, DbType.Int32, parameterArray[FIELD_SURE]);

            ExecuteNonQuery(cmd);

            // Returns the InputOutput ID as the procedure left it after execution.
            return GetParameterValue(cmd, FIELD_SINAVOGRENCISORUCEVAPID).ToString();
        }

        #endregion

        #region For OpticalFormFinish

        /// <summary>
        /// XML olarak gelen optik form cevaplarını kaydeder.
        /// </summary>
        public void Save4OptikForm(string xmlDoc, DbTransaction transaction)
        {
            // The whole form travels as one Xml parameter in a single procedure call, which is
            // enlisted in the caller's transaction and rolls back with it.
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_OPTIKDOSYA_XML_OPTIK_FORM);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            
            ExecuteNonQuery(cmd, transaction);
        }

        /// <summary>
        /// Overloads the dictionary-based Save, so passing a string selects this XML path. It uses
        /// the OptikDosya procedure rather than the OPTIKFORM variant that Save4OptikForm calls.
        /// </summary>
        public void Save(string xmlDoc, DbTransaction transaction)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_OPTIKDOSYA_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(cmd, transaction);
        }

        public void SaveYaziliKlasik(string xmlDoc, DbTransaction transaction)
        {
            // Same XML-in-transaction pattern, sent to the YaziliKlasik procedure.
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_YAZILIKLASIK_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(cmd, transaction);
        }

        public void SaveDersCevaplari(string xmlDoc, DbTransaction transaction)
        {
            // Same pattern for the DersCevaplari procedure; the shape the XML must have is set by
            // that procedure and is not checked here.
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_DERSCEVAPLARI);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(cmd, transaction);
        }

        #endregion

        #region Cevaplanmayanlar
        /// <summary>
        /// Runs the Cevaplanmayanlar procedure for one SinavOgrenciID outside any transaction. Use
        /// the overload below when the call must commit or roll back together with other writes.
        /// </summary>
        public void SaveCevaplanmayanlar(string sinavOgrenciID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVECEVAPLANMAYANLAR);
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));

            ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Transactional variant that uses the same procedure and parameter, enlisted in the
        /// caller's transaction.
        /// </summary>
        public void SaveCevaplanmayanlar(string sinavOgrenciID, DbTransaction transaction)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVECEVAPLANMAYANLAR);
            AddInParameter(cmd, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));

            ExecuteNonQuery(cmd, transaction);
        }
 
        #endregion
    }
}
