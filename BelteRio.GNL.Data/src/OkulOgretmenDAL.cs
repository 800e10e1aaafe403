using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// GNL_OkulOgretmenler alanından erişilen veritabanı işlemleri için DAL sınıfı
    /// </summary>
    public class OkulOgretmenDAL : MaintainableDAL
    {
        #region Constants
        /// <summary>
        /// GNL_OkulOgretmenler Database tablo ismi
        /// </summary>
        private const string TABLE_NAME = "GNL_OkulOgretmenler";

        /// <summary>
        /// GNL_OkulOgretmenler Database stored procedure isimleri
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_GNL_OkulOgretmen_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_OkulOgretmen_Find";
        private const string PROCEDURE_GET = "PRC_GNL_OkulOgretmen_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_OkulOgretmen_Save";
        /// <summary>
        /// FINBY names lack the D of FIND, but the strings must match the procedure names.
        /// </summary>
        private const string PROCEDURE_FINBYOKULID = "PRC_GNL_OkulOgretmen_FindByOkulID";
        private const string PROCEDURE_FINDFORKOMISYONUYELERI = "PRC_GNL_OkulOgretmenleri_FindForKomisyonUyeleri";
        private const string PROCEDURE_FINBYOKUL_OGRETMENID = "PRC_GNL_OkulOgretmenleri_FindForOkulOgretmenID";


        //const
        private const string FIELD_KOMISYONID = "KomisyonID";

        /// <summary>
        /// GNL_OkulOgretmenler Field isimleri
        /// </summary>
        public readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_OGRETMENID = "OgretmenID";
        public readonly string FIELD_ISKOMISYONUYESI = "isKomisyonUyesi";

        #endregion


        #region Constructor
        /// <summary>
        /// GNL_OkulOgretmenler DAL Objesi
        /// </summary>
        public OkulOgretmenDAL()
        {

        }
        #endregion


        #region Override Methods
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
            get { return FIELD_OKULOGRETMENID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }


        /// <summary>
        /// Returns the OkulOgretmenID written back by the procedure through the InputOutput
        /// parameter.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                //storde çalıştırmak için command objesi oluşturuyoruz
                System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE);

                //output olarak dönecek datanın parameterlarını ekliyoruz
                base.AddParameter(dbCommand, FIELD_OKULOGRETMENID, System.Data.DbType.Guid, System.Data.ParameterDirection.InputOutput, FIELD_OKULOGRETMENID, System.Data.DataRowVersion.Default,
                    base.GuidIDConverter(parameterArray[FIELD_OKULOGRETMENID].ToString())
                    );

                //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
                base.AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_OKULID].ToString())
                );
                base.AddInParameter(dbCommand, FIELD_OGRETMENID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_OGRETMENID].ToString())
                );
                // The value is passed as the raw object, so a boxed bool, DBNull or null must be
                // what the dictionary holds; it is not converted here.
                base.AddInParameter(dbCommand, FIELD_ISKOMISYONUYESI, System.Data.DbType.Boolean,
                    parameterArray[FIELD_ISKOMISYONUYESI]
                );
                //komutu çalıştırıyoruz
                base.ExecuteNonQuery(dbCommand, transaction);

                //Dönen 
                return base.GetParameterValue(dbCommand, FIELD_OKULOGRETMENID).ToString();
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// GNL_OkulOgretmenler Find metod
        /// </summary>
        /// <returns>GNL_OkulOgretmenler objesi</returns>
        public System.Data.DataSet Find()
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Bir Okulun Tüm Öğretmenlerini Okul Komsiyonları İçin
        /// </summary>
        /// <param name="okulID"></param>
        /// <returns></returns>
        public System.Data.DataSet Find(string okulID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINBYOKULID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid,
                GuidIDConverter(okulID)
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Eborda eklenmiş okul öğretmene bilgileri alır.
        /// </summary>
        /// <param name="okulID"></param>
        /// <param name="ogretmenID"></param>
        /// <returns></returns>
        public System.Data.DataSet Find(string okulID, string ogretmenID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINBYOKUL_OGRETMENID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid,
                GuidIDConverter(okulID)
            );
            // Both IDs together select one teacher's record in one school.
            base.AddInParameter(dbCommand, FIELD_OGRETMENID, System.Data.DbType.Guid,
                GuidIDConverter(ogretmenID)
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// GNL_OkulOgretmenler Get metod
        /// </summary>
        /// <returns>GNL_OkulOgretmenler objesi</returns>
        public System.Data.DataSet Get(string okulID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_GET);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_OKULID, System.Data.DbType.Guid,
                GuidIDConverter(okulID)
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Returns the school's teachers for the given commission; KomisyonID is a private name
        /// because no table field of this class carries it.
        /// </summary>
        public System.Data.DataSet FindForKomisyonUyeleri(string okulID, string komisyonID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORKOMISYONUYELERI);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, FIELD_KOMISYONID, DbType.Guid, GuidIDConverter(komisyonID));

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);        
        }

        
    }
}
