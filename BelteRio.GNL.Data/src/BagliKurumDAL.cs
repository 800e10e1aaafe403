using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// BagliKurum Data Access Layer
    /// </summary>
    public class BagliKurumDAL : MaintainableDAL
    {
        #region Constants

            /// <summary>
            /// Tablo Adı
            /// </summary>
            private const string TABLE_NAME = "GNL_BagliKurumlar";

            /// <summary>
            /// PRC_GNL_BagliKurum_Delete store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_DELETE = "PRC_GNL_BagliKurum_Delete";

            /// <summary>
            /// PRC_GNL_BagliKurum_Find store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_FIND = "";

            /// <summary>
            /// PRC_GNL_BagliKurumlar_Get store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_GET = "PRC_GNL_BagliKurumlar_Get";

            /// <summary>
            /// PRC_GNL_BagliKurum_Get_UstKurumIDKurumID store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_GET_USTKURUMID_KURUMID = "PRC_GNL_BagliKurum_Get_UstKurumIDKurumID";

            /// <summary>
            /// PRC_GNL_BagliKurumlar_Save store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_SAVE = "PRC_GNL_BagliKurumlar_Save";

            /// <summary>
            /// find içinde kullanılıyor
            /// </summary>
            private const string PROCEDURE_FIND_BYKURUMID = "PRC_GNL_BagliKurum_Find_ByKurumID";

            /// <summary>
            /// FindAltKurumlarByKurumId içinde kullanılıyor
            /// </summary>
            private const string PROCEDURE_FIND_ALTKURUMLARBYKURUMID = "PRC_GNL_BagliKurum_Find_AltKurumlarByKurumID";

            /// <summary>
            /// Okul - bağlantı bilgilerini ilçeye göre çağıran sabit
            /// </summary>
            private const string PROCEDURE_FIND_NOTBAGLI = "PRC_GNL_BagliKurum_FindNotBagli_ByIlceID";

            private const string PROCEDURE_FIND_BYALTKURUMID = "PRC_GNL_BagliKurum_Find_ByAltKurumID";

            private const string PROCEDURE_DELETEALTKURUMBOSSINIF = "PRC_GNL_BagliKurum_DeleteAltKurumBosSinif";
        #endregion Constants

        #region Fields

            /// <summary>
            /// Tabloda BagliKurumID Alanının adı
            /// </summary>
            public readonly string FIELD_BAGLIKURUMID = "BagliKurumID";

            /// <summary>
            /// Stored P'rocedure 'lerde kullanılan UstBagliKurumID' nin adı
            /// </summary>
            public readonly string SP_FIELD_USTBAGLIKURUMID = "UstBagliKurumID";

            /// <summary>
            /// Tabloda UstKurumID Alanının adı
            /// </summary>
            public readonly string FIELD_USTKURUMID = "UstKurumID";

            /// <summary>
            /// Tabloda KurumID Alanının adı
            /// </summary>
            public readonly string FIELD_KURUMID = "KurumID";

            /// <summary>
            /// bağlantı tablolarındaki ilce alanı
            /// </summary>
            private const string FIELD_ILCEID = "IlceID";

        #endregion Fields

        #region Methods

            /// <summary>
            /// Tabloya kayıt eklemek için kullanılan store procedure
            /// </summary>
            /// <param name="parameterArray">IDictionary kaydetme işlemine katılacak alanları içerir</param>
            /// <param name="transaction">DbTransaction bu kaydetme işlemiyle birlikte dbTransaction kullanılacaksa gönderilen parametre</param>
            public override string Save(IDictionary parameterArray, DbTransaction transaction)
            {
                try
                {
                    DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

                    // BagliKurumID is InputOutput: an existing ID is passed in, and the ID the
                    // procedure writes back is returned, so one procedure serves both insert and
                    // update.
                    AddParameter(dbCommand, FIELD_BAGLIKURUMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_BAGLIKURUMID, DataRowVersion.Default, this.GuidIDConverter(parameterArray[FIELD_BAGLIKURUMID].ToString()));
                    AddInParameter(dbCommand, FIELD_USTKURUMID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_USTKURUMID].ToString()));
                    AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_KURUMID].ToString()));

                    ExecuteNonQuery(dbCommand, transaction);

                    // The returned value is the output parameter as a string, whatever the
                    // procedure assigned.
                    return this.GetParameterValue(dbCommand, FIELD_BAGLIKURUMID).ToString();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// Returns true only on success; any failure throws, so false is never returned.
            /// </summary>
            public bool Delete(string bagliKurumID)
            {
                try
                {
                    DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);

                    AddInParameter(dbCommand, FIELD_BAGLIKURUMID, DbType.Guid, this.GuidIDConverter(bagliKurumID));

                    // Runs outside any transaction, so the delete commits on its own.
                    ExecuteNonQuery(dbCommand);

                    return true;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// Silmek için store procedure
            /// </summary>
            public override string GetDeleteProcedureName
            {
                get
                {
                    return PROCEDURE_DELETE;
                }
            }

            /// <summary>
            /// Getirmek için store procedure
            /// </summary>
            public override string GetGetProcedureName
            {
                get
                {
                    return PROCEDURE_GET;
                }
            }

            /// <summary>
            /// Tablonun ID alanının adı
            /// </summary>
            public override string GetIDFieldName
            {
                get
                {
                    return FIELD_BAGLIKURUMID;
                }
            }

            /// <summary>
            /// Tablonun adı
            /// </summary>
            public override string GetTableName
            {
                get
                {
                    return TABLE_NAME;
                }
            }

            /// <summary>
            ///Gönderilen kurumID göre kayıtları getiren SP'u çağırır...
            /// </summary>
            /// <param name="ustKurumID">Üst Kurum</param>
            /// <returns>Dataset</returns>
            public DataSet find(string ustKurumID)
            {
                // The SP is named ByKurumID, but the parameter sent is UstKurumID, so the
                // procedure must declare UstKurumID.
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND_BYKURUMID);

                AddInParameter(dbCommand, FIELD_USTKURUMID, DbType.Guid, GuidIDConverter(ustKurumID));

                return ExecuteDataSet(dbCommand);
            }

            public DataSet FindAltKurumlarByKurumId(string kurumId)
            {
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND_ALTKURUMLARBYKURUMID);

                AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumId));

                return ExecuteDataSet(dbCommand);
            }

            /// <summary>
            /// Alt kurum ıdye gore sınıf getirir.
            /// </summary>
            public DataSet findByAltKurumID(string altKurumID)
            {
                // The alternate-institution ID is sent under the KurumID parameter name.
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND_BYALTKURUMID);

                AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(altKurumID));

                return ExecuteDataSet(dbCommand);
            }

            /// <summary>
            /// Stored proceduredeki gibi bağlantılandırma işlemleri için
            /// okulların hiyerarşik elemanları göster nedeniyle yazıldı…
            /// </summary>
            public DataSet findBagliOlmayanKurumlar_ByIlceID(string kurumID, int ilceID)
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_NOTBAGLI);

                AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(kurumID));
                // IlceID is an int while the institution ID is a Guid, so both converters are
                // needed here.
                AddInParameter(dbCommand, FIELD_ILCEID, DbType.Int32, ilceID);

                return ExecuteDataSet(dbCommand);
            }

            /// <summary>
            /// Tabloda UstKurumID ve kurumID alanına göre kayıt getiren storedProcedure
            /// </summary>
            public DataSet Get(string kurumID, string ustKurumID)
            {
                // Both IDs must be valid; the pair identifies a single link between a parent and a
                // child institution.
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET_USTKURUMID_KURUMID);

                AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(kurumID));
                AddInParameter(dbCommand, FIELD_USTKURUMID, DbType.Guid, this.GuidIDConverter(ustKurumID));

                return ExecuteDataSet(dbCommand);
            }

            /// <summary>
            /// Bir alt kurumu olmayan sınıfları siler, bos sınıf olmadıgı alt kurumları kalır.
            /// </summary>
            public void DeleteAltKurumBosSinif(string kurumID, EgitimYillari egitimYiliID)
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEALTKURUMBOSSINIF);

                AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(kurumID));
                // The parameter name is taken from EgitimDonemleriDAL's field, so renaming it
                // there changes the name sent here.
                AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int32, ((int)egitimYiliID));

                // Runs without a transaction, so it commits independently of any surrounding save.
                ExecuteNonQuery(dbCommand);
            }
        #endregion Methods
    }
}
