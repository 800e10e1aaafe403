using System;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// SoruLoader alanından erişilen veritabanı işlemleri için DAL sınıfı
    /// </summary>
    public class SoruLoaderDAL: MaintainableDAL
    {
        #region Constants
        /// <summary>
        /// SoruLoaderDAL Database tablo ismi
        /// </summary>
        private const string TABLE_NAME   = "";

        /// <summary>
        /// SoruLoaderDAL Database stored procedure isimleri
        /// </summary>
        private const string PROCEDURE_GET      = "";
        /// <summary>
        /// Only PROCEDURE_SORULOAD names a procedure; the other names are empty strings.
        /// </summary>
        private const string PROCEDURE_FIND     = "";
        private const string PROCEDURE_DELETE   = "";
        private const string PROCEDURE_SAVE     = "";
        private const string PROCEDURE_SORULOAD = "PRC_GNL_SoruLoad";

        /// <summary>
        /// SoruLoader Field isimleri
        /// </summary>
        public readonly string FIELD_KURUMID = "KurumID";
        #endregion


        #region Constructor
        /// <summary>
        /// SoruLoader Data Access Layer Objesi
        /// </summary>
        public SoruLoaderDAL()
        {

        }
        #endregion


        #region Override Methods
        /// <summary>
        /// The procedure name is an empty string, so the inherited delete has no procedure to call
        /// here.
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
            get { return FIELD_KURUMID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion


        /// <summary>
        /// Soruları yenileyen sp. çağrılır.
        /// </summary>
        /// <param name="kurumID"></param>
        public void LoadSoru(string kurumID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SORULOAD);
            // A timeout of 0 removes the ADO.NET limit, so the refresh procedure may run as long
            // as it needs and the caller blocks until it ends.
            dbCommand.CommandTimeout = 0;
            

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_KURUMID, System.Data.DbType.Guid, GuidIDConverter(kurumID));
            
            //komutu çalıştırıyoruz
            base.ExecuteNonQuery(dbCommand);            
        }

        /// <summary>
        /// Always returns an empty string and runs no procedure, so saving through this class
        /// writes nothing.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            return string.Empty;
        }
    }
}
