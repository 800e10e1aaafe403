using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// OkulSeviyeleri veritabanıyla haberleşmemizi sağlar
    /// </summary>
    public class OkulSeviyeleriDAL : MaintainableDAL
    {
        #region declarations
        /// <summary>
        /// OkulSeviyelerinin tutulduğu tablonun adı
        /// </summary>
        private const string TABLE_NAME = "GNL_OkulSeviyeleri";

        /// <summary>
        /// OkulSeviyeleri tablosundan kayıt silen storedProcedure'ün adı
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_GNL_OkulSeviyeleri_Delete";

        /// <summary>
        /// OkulSeviyeleri tablosundan seçimli kayıtlar getiren storedProcedure'ün adı
        /// </summary>
        private const string PROCEDURE_FIND = "";

        /// <summary>
        /// OkulSeviyeleri tablosundan seçimli kayıtlar getiren storedProcedure'ün adı
        /// </summary>
        private const string PROCEDURE_GET = "PRC_GNL_OkulSeviyeleri_Get";

        /// <summary>
        /// OkulSeviyeleri tablosuna ekleme yapan storedProcedure'ün adı
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_GNL_OkulSeviyeleri_Save";

        /// <summary>
        /// FindByOkulIDSeviyeIDEgitimYiliID isimli PRC'un çağırıldığı sabit
        /// </summary>
        private const string PROCEDURE_FIND_BYOKULIDSEVIYEIDEGITIMYILID = "PRC_GNL_OkulSeviyeleri_FindByOkulIDSeviyeIDEgitimYiliID";

        /// <summary>
        /// PRC_GNL_OkulSeviyeleri_FindByOkulID isimli Sp'yi çağırır.
        /// </summary>
        private const string PROCEDURE_FIND_BYOKULID = "PRC_GNL_OkulSeviyeleri_FindByOkulID";

        //stored procedures
        /// <summary>
        /// FindByOkulIDEgitimYiliIDKurumGrupID isimli procedure'ü belirten sabit
        /// </summary>
        private const string PROCEDURE_FINDBYOKULIDEGITIMYILIIDKURUMGRUPID = "PRC_GNL_OkulSeviyeleri_FindByOkulIDEgitimYiliIDKurumGrupID";
        #endregion declarations

        #region Fields
        /// <summary>
        /// OkulSeviyeleri tablosundaki OkulSeviyeID alanının adı
        /// </summary>
        public readonly string FIELD_OKULSEVIYEID = "OkulSeviyeID";

        /// <summary>
        /// OkulSeviyeleri tablosundaki OkulID alanının adı
        /// </summary>
        public readonly string FIELD_OKULID = "OkulID";

        /// <summary>
        /// OkulSeviyeleri tablosundaki SeviyeID alanının adı
        /// </summary>
        public readonly string FIELD_SEVIYEID = "SeviyeID";

        /// <summary>
        /// OkulSeviyeleri tablosundaki EgitimYiliID alanının adı
        /// </summary>
        public readonly string FIELD_EGITIMYILIID = "EgitimYiliID";

        /// <summary>
        /// Stored procedure'ler tarafından kullanılan ve tabloda olmayan degerKurumGrupID alanının adı
        /// </summary>
        public readonly string FIELD_SP_KURUMGRUPID = "KurumGrupID";

        /// <summary>
        /// Stored procedure'ler tarafından kullanılan ve tabloda olmayan degerTargetEgitimYiliID alanının adı
        /// </summary>
        public readonly string FIELD_SP_TARGETEGITIMYILIID = "TargetEgitimYiliID";

        /// <summary>
        /// Stored procedure'ler tarafından kullanılan ve tabloda olmayan degerTargetSeviyeID alanının adı
        /// </summary>
        public readonly string FIELD_SP_TARGETSEVIYEID = "TargetSeviyeID";

        /// <summary>
        /// Stored procedure'ler tarafından kullanılan ve tabloda olmayan degerBaslangicSeviyeID alanının adı
        /// </summary>
        private const string FIELD_SP_BASLANGICSEVIYEID = "BaslangicSeviyeID";
        #endregion Fields

        #region methods
        /// <summary>
        /// Bu fonksiyon kullanılmamaktadır.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // This overload always throws; saving goes through Save(string, EgitimYillari,
            // DbTransaction) instead, so any caller that uses the base-class Save signature on
            // this type fails at run time.
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion methods

        /// <summary>
        /// Kayit silen proc'un adini dondurur
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        /// <summary>
        /// kayit getiren proc'un adini dondurur
        /// </summary>
        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        /// <summary>
        /// Tablonun ID Field Name'ini dondurur
        /// </summary>
        public override string GetIDFieldName
        {
            get
            {
                return FIELD_OKULSEVIYEID;
            }
        }

        /// <summary>
        /// Tablonun Adini dondurur
        /// </summary>
        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Okul, Seviye ve EgitimYiliID ye gore sinif getiren SP'u çağırır.
        /// </summary>
        /// <param name="okulID">Okul Unique Code Degeri</param>
        /// <param name="seviye">Seviye Type Degeri</param>
        /// <param name="egitimYili">EgitimYiliID Type Degeri</param>
        /// <returns>seçilen okul,seviye,ve eğitim yılına göre seçilen datsaset döndürür.</returns>
        public DataSet Find_ByOkulIDSeviyeIDEgitimYiliID(string okulID,Seviyeler seviye, EgitimYillari egitimYili)
        {
            // The three parameters are sent as OkulID, SeviyeID and EgitimYiliID; the stored
            // procedure must declare exactly these names.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOKULIDSEVIYEIDEGITIMYILID);

            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // The enum values are passed as their underlying integers, so renumbering Seviyeler or
            // EgitimYillari changes which rows the procedure matches.
            AddInParameter(dbCommand, FIELD_SEVIYEID, DbType.Int32, (int)seviye);
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// TargetOkulIDEgitimYiliIDKurumGrupID ye gore kurum seviyelerini getiren SP'u çağırır.
        /// </summary>
        /// <param name="okulID">Okul unique code degeri</param>
        /// <param name="egitimYillari">EgitimYili type degeri</param>
        /// <param name="KurumGrupID">KurumGrupTabloları unique Code degeri</param>
        /// <returns>Kurum kademelerin datasetini döner.</returns>
        public DataSet FindByOkulIDEgitimYiliIDKurumGrupID(string okulID, EgitimYillari egitimYillari, int KurumGrupID)
        {
            // KurumGrupID is not a column of GNL_OkulSeviyeleri; it is passed only as a filter for
            // the stored procedure.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULIDEGITIMYILIIDKURUMGRUPID);

            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYillari);
            // KurumGrupID is sent as given, with no range check; any integer reaches the
            // procedure.
            AddInParameter(dbCommand, FIELD_SP_KURUMGRUPID, DbType.Int32, KurumGrupID);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Seçilen Okul ve eğitim yılına ait OkulSeviyelerinin datasetini döner.
        /// </summary> 
        /// <param name="okulID">Okul unique code degeri</param>  
        /// <param name="egitimYili">Eğitim tipi değeri</param>     
        /// <returns>Seçilen Okul ve eğitim yılına ait OkulSeviyelerinin datasetini döner.</returns>
        public DataSet Find_ByOkulID(string okulID,EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOKULID);

            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // Convert.ToInt32 on the enum yields the same integer as a cast, so this matches the
            // other finders.
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYili));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Verilen okulSeviyeID'ye göre kayıt getirip dataRow olarak döndürür…
        /// </summary>
        public DataRow Get(string okulSeviyeID)
        {
            // Lookup goes through the base GetByID, which uses GetGetProcedureName and
            // GetIDFieldName declared below.
            return GetByID(okulSeviyeID);
        }

        /// <summary>
        /// Seçilmiş okul ve egitim yılı için eğitim düzeylerini kaydeden prc'u çağırır.
        /// </summary>
        /// <param name="okulID">Okul unique Code değeri</param>
        /// <param name="egitimYili">Ekitim yili tipi değeri</param>
        public void Save(string okulID, EgitimYillari egitimYili, DbTransaction transaction)
        {
            try
            {
                // The procedure receives only the school and year, so it decides for itself which
                // grade levels to store for that pair.
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

                AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
                AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYili));

                // Runs inside the caller's transaction, so nothing is committed here; the caller
                // owns commit and rollback.
                ExecuteNonQuery(dbCommand, transaction);
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace, so the logged origin is this
                // line rather than the failing call.
                throw e;
            }
        }
    }
}
