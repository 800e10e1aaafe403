using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Data;

namespace CyteTra.GNL.Data
{
    /// <summary>
    /// DAL sınıfı
    /// </summary>
    public class KisiAdresDAL : MaintainableDAL
    {
        #region Constants

            /// <summary>
            /// Tablo Adı
            /// </summary>
            private const string TABLE_NAME = "GNL_KisiAdresleri";

            /// <summary>
            /// stored procedure'ün adı
            /// </summary>
            private const string PROCEDURE_SAVE = "PRC_GNL_KisiAdres_Save";

            /// <summary>
            /// stored procedure'ün adı
            /// </summary>
            private const string PROCEDURE_DELETE = "PRC_GNL_KisiAdres_Delete";

            /// <summary>
            /// stored procedure'ün adı
            /// </summary>
            private const string PROCEDURE_GET = "PRC_GNL_KisiAdres_Get";

            /// <summary>
            /// stored procedure'ün adı
            /// </summary>
            private const string PROCEDURE_FIND = "PRC_GNL_KisiAdres_Find";

        #endregion Constants

        #region Fields

            /// <summary>
            /// Tabloda KisiAdresID alanı
            /// </summary>
            public readonly string FIELD_KISIADRESID = "KisiAdresID";

            /// <summary>
            /// Tabloda KisiID alanı
            /// </summary>
            public readonly string FIELD_KISIID = "KisiID";

            /// <summary>
            /// Tabloda KisiAdresTurID alanı
            /// </summary>
            public readonly string FIELD_KISIADRESTURU = "KisiAdresTurID";

            /// <summary>
            /// Tabloda AdresID alanı
            /// </summary>
            public readonly string FIELD_ADRESID = "AdresID";

        #endregion Fields

        #region Methods
            #region MaintainableDAL Members

            /// <summary>
            /// Kayıt silmek için çağırılan metod
            /// </summary>
            public override string GetDeleteProcedureName
            {
                get
                {
                    return PROCEDURE_DELETE;
                }
            }

            /// <summary>
            /// Kayıt getirmek için çağırılan metod
            /// </summary>
            public override string GetGetProcedureName
            {
                get
                {
                    return PROCEDURE_GET;
                }
            }

            /// <summary>
            /// Tablonun Id ismini verir
            /// </summary>
            public override string GetIDFieldName
            {
                get
                {
                    return FIELD_KISIADRESID;
                }
            }

            /// <summary>
            /// Tablonu ismini verir
            /// </summary>
            public override string GetTableName
            {
                get
                {
                    return TABLE_NAME;
                }
            }

            /// <summary>
            /// Kayıt eklemek için çağırılan metod
            /// </summary>
            public override string Save(IDictionary parameterArray, DbTransaction transaction)
            {
                // Unlike the other Save methods, exceptions here propagate with their original
                // stack trace.
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE);

                // KisiAdresID is InputOutput: the procedure writes back the stored ID, which is
                // what Save returns.
                AddParameter(dbCommand, FIELD_KISIADRESID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KISIADRESID, DataRowVersion.Default, this.GuidIDConverter(parameterArray[FIELD_KISIADRESID].ToString()));
                AddInParameter(dbCommand, FIELD_KISIID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_KISIID].ToString()));
                // The unboxing cast requires the entry to be a boxed int or an enum whose
                // underlying type is int; a long or string value throws InvalidCastException.
                AddInParameter(dbCommand, FIELD_KISIADRESTURU, DbType.Int32, (int)parameterArray[FIELD_KISIADRESTURU]);
                AddInParameter(dbCommand, FIELD_ADRESID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_ADRESID].ToString()));

                this.ExecuteNonQuery(dbCommand, transaction);

                string _id = this.GetParameterValue(dbCommand, FIELD_KISIADRESID).ToString();

                return _id;
            }

            #endregion MaintainableDAL Members

            /// <summary>
            /// ID ve adres tipine göre Kisi adres ilişkisi döndürür
            /// </summary>
            public DataSet find(string kisiID, KisiAdresTurleri kisiAdresTuru)
            {
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

                AddInParameter(dbCommand, FIELD_KISIID, DbType.Guid, this.GuidIDConverter(kisiID));

                // The address type enum is sent as its integer value, so renumbering
                // KisiAdresTurleri changes the filter.
                AddInParameter(dbCommand, FIELD_KISIADRESTURU, DbType.Int32, (int)kisiAdresTuru);

                DataSet ds = this.ExecuteDataSet(dbCommand);

                return ds;
            }

        #endregion
    }
}
