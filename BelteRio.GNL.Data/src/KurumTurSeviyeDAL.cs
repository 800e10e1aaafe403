using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// KurumTurSeviye DAL sınıfımız bu tablonun veritabanı ile olan iletişimini sağlar…
    /// Bu katman GNL_KurumTurSeviyeler tablosu kullanır.
    /// </summary>
    public class KurumTurSeviyeDAL : MaintainableDAL
    {
        #region Constants

            /// <summary>
            /// Kurum Tur Seviyelerin tutalduğu tablonun adı
            /// </summary>
            private const string TABLE_NAME = "GNL_KurumTurSeviyeler";

            /// <summary>
            /// PRC_GNL_KurumTurSeviye_Delete store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_DELETE = "PRC_GNL_KurumTurSeviye_Delete";

            /// <summary>
            /// PRC_GNL_KurumTurSeviye_Find store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_FIND = "PRC_GNL_KurumTurSeviye_Find";

            /// <summary>
            ///PRC_GNL_KurumTurSeviye_Save store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_SAVE = "PRC_GNL_KurumTurSeviye_Save";

            /// <summary>
            /// PRC_GNL_KurumTurSeviye_Save_Xml store procedure'ünün adı
            /// </summary>
            private const string PROCEDURE_SAVE_XML = "PRC_GNL_KurumTurSeviye_Save_Xml";

        #endregion Constants

        #region Fields

            /// <summary>
            /// Kurum Tur Seviyelerin tutalduğu tabloda KurumTurSeviyeID alanının adı
            /// </summary>
            public const string FIELD_KURUMTURSEVIYE_ID = "KurumTurSeviyeID";

            /// <summary>
            /// Kurum Tur Seviyelerin tutalduğu tabloda KurumTurID alanının adı
            /// </summary>
            public const string FIELD_KURUMTUR_ID = "KurumTurID";

            /// <summary>
            /// Kurum Tur Seviyelerin tutalduğu tabloda SeviyeID alanının adı
            /// </summary>
            public const string FIELD_SEVIYE_ID = "SeviyeID";

            /// <summary>
            /// Kurum Tur Seviyelerin tutalduğu tabloda EgitimYiliID alanının adı
            /// </summary>
            public const string FIELD_EGITIMYILI_ID = "EgitimYiliID";

        #endregion Fields

        #region Methods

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
                    // GetGetProcedureName always throws, so any base-class path that looks up this
                    // procedure fails for this type.
                    throw new Exception("The method or operation is not implemented.");
                }
            }

            /// <summary>
            /// Tablonun ID alanının adı
            /// </summary>
            public override string GetIDFieldName
            {
                get
                {
                    return FIELD_KURUMTURSEVIYE_ID;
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
            /// Tabloya kayıt eklemek için kullanılan store procedure
            /// </summary>
            /// <param name="parameterArray">IDictionary kaydetme işlemine katılacak alanları içerir</param>
            /// <param name="transaction">DbTransaction bu kaydetme işlemiyle birlikte dbTransaction kullanılacaksa gönderilen parametre</param>
            public override string Save(IDictionary parameterArray, DbTransaction transaction)
            {
                try
                {
                    DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

                    AddInParameter(dbCommand, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KURUMTUR_ID]));
                    // SeviyeID is sent as a Guid here, while OkulSeviyeleriDAL sends a SeviyeID as
                    // an Int32, so the two procedures expect different types.
                    AddInParameter(dbCommand, FIELD_SEVIYE_ID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_SEVIYE_ID].ToString()));
                    AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILI_ID]));

                    // The new KurumTurSeviyeID comes back from the procedure through this 16-byte
                    // Guid output.
                    AddOutParameter(dbCommand, FIELD_KURUMTURSEVIYE_ID, DbType.Guid, 16);

                    // The insert runs inside the caller's transaction.
                    ExecuteNonQuery(dbCommand, transaction);

                    return GetParameterValue(dbCommand, FIELD_KURUMTURSEVIYE_ID).ToString();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// Kurumun seviyelerini kaydeden prc'u çağırır.
            /// </summary>
            public bool Save(string xmlDoc, DbTransaction transaction)
            {
                try
                {
                    DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);

                    // The whole set of levels is sent as one XML document; its shape must match
                    // what PRC_GNL_KurumTurSeviye_Save_Xml parses.
                    AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
                    AddOutParameter(dbCommand, "result", DbType.Boolean, 1);

                    ExecuteNonQuery(dbCommand, transaction);

                    // The boolean result is decided by the procedure; a DBNull output would make
                    // Convert.ToBoolean throw.
                    return Convert.ToBoolean(GetParameterValue(dbCommand, "result"));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// Kurumun seviyelerini getiren prc'u çağırır.
            /// </summary>
            public DataSet Find(string kurumTurID, EgitimYillari egitimYiliID)
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

                // kurumTurID arrives as a string and must be numeric, otherwise Convert.ToInt32
                // throws FormatException.
                AddInParameter(dbCommand, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(kurumTurID));
                AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, (int)egitimYiliID);

                return ExecuteDataSet(dbCommand);
            }
        #endregion Methods
    }
}
