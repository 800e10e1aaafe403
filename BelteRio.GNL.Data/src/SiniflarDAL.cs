using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// PRC_GNL_Siniflar_... alanından erişilen veritabanı işlemleri için DAL sınıfı
    /// </summary>
    public class SiniflarDAL : MaintainableDAL
    {
        #region Constants
        /// <summary>
        /// GNL_Siniflar Database tablo ismi
        /// </summary>
        private const string TABLE_NAME = "GNL_Siniflar";

        /// <summary>
        /// GNL_Siniflar Database stored procedure isimleri
        /// </summary>
        private const string PROCEDURE_GET                              = "PRC_GNL_Siniflar_Get";
        /// <summary>
        /// Each name must match a procedure in the database exactly, because the command is built
        /// from this string at run time.
        /// </summary>
        private const string PROCEDURE_FIND                             = "PRC_GNL_Siniflar_Find";
        private const string PROCEDURE_DELETE                           = "PRC_GNL_Siniflar_Delete";
        private const string PROCEDURE_SAVE                             = "PRC_GNL_Siniflar_Save";
        private const string PROCEDURE_FINDBYOKULSEVIYEID               = "PRC_GNL_Siniflar_FindByOkulSeviyeID";
        private const string PROCEDURE_FINDBYOKULIDEGITIMYILIID         = "PRC_GNL_Siniflar_FindByOkulIDEgitimYiliID";
        private const string PROCEDURE_FINDBYOKULIDEGITIMYILIIDSEVIYEID = "PRC_GNL_Siniflar_FindByOkulIDEgitimYiliIDSeviyeID";
        private const string PROCEDURE_FINDBYDERSPROGRAMIIDXML          = "PRC_GNL_Siniflar_FindByDersProgramiIDXML";
        private const string PROCEDURE_BAGLIKURUMLAROKULSINIFLARI_FIND  = "PRC_GNL_BagliKurumlarOkulSiniflari_Find";

        /// <summary>
        /// GNL_Siniflar Field isimleri
        /// </summary>
        public readonly string FIELD_SINIFID = "SinifID";
        public readonly string FIELD_OKULSEVIYEID = "OkulSeviyeID";
        public readonly string FIELD_MEKANID = "MekanID";
        public readonly string FIELD_SINIFKODU = "SinifKodu";
        public readonly string FIELD_SINIFKAPASITESI = "SinifKapasitesi";
        public readonly string FIELD_DERSPROGRAMIID = "DersProgramiID";

        /// <summary>
        /// Sp Field Name
        /// </summary>
        public readonly string SP_SINIFOGRENCISAYISI = "SinifOgrenciSayisi";
        public readonly string SP_SINIFACIKLAMA = "SinifAciklama";
        public readonly string SP_FIELD_XMLDATA = "XMLDersProgramiIDs";

        #endregion


        #region Constructor
        /// <summary>
        /// GNL_Siniflar DAL Objesi
        /// </summary>
        public SiniflarDAL()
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
            get { return FIELD_SINIFID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }


        /// <summary>
        /// Returns the SinifID the procedure writes back through the InputOutput parameter, so a
        /// call for a new row yields the ID it was given.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                //storde çalıştırmak için command objesi oluşturuyoruz
                System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE);

                //output olarak dönecek datanın parameterlarını ekliyoruz
                base.AddParameter(dbCommand, FIELD_SINIFID, System.Data.DbType.Guid, System.Data.ParameterDirection.InputOutput, FIELD_SINIFID, System.Data.DataRowVersion.Default,
                    base.GuidIDConverter(parameterArray[FIELD_SINIFID].ToString())
                    );

                //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
                base.AddInParameter(dbCommand, FIELD_OKULSEVIYEID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_OKULSEVIYEID].ToString())
                );
                base.AddInParameter(dbCommand, FIELD_MEKANID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_MEKANID].ToString())
                );
                base.AddInParameter(dbCommand, FIELD_SINIFKODU, System.Data.DbType.String,
                    parameterArray[FIELD_SINIFKODU].ToString()
                );
                // The direct (int?) cast requires the dictionary value to be a boxed int or null;
                // a string or long here throws InvalidCastException before the command runs.
                base.AddInParameter(dbCommand, FIELD_SINIFKAPASITESI, System.Data.DbType.Int32,
                    (int?)parameterArray[FIELD_SINIFKAPASITESI]
                );

                // Unlike the other keys, DersProgramiID is passed without ToString(), so a missing
                // or null entry reaches GuidIDConverter as null instead of throwing
                // NullReferenceException.
                base.AddInParameter(dbCommand, FIELD_DERSPROGRAMIID, System.Data.DbType.Guid,
                    GuidIDConverter(parameterArray[FIELD_DERSPROGRAMIID])
                );
                
                //komutu çalıştırıyoruz
                base.ExecuteNonQuery(dbCommand, transaction);

                //Dönen 
                return base.GetParameterValue(dbCommand, FIELD_SINIFID).ToString();
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" restarts the stack trace at this line, so the trace
                // no longer shows where inside the try the failure happened.
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// GNL_Siniflar Get veri getiren metod
        /// </summary>
        /// <param name="id">Alınacak verinin PK'sı</param>
        /// <returns>GNL_Siniflar objesi (1 satırlık veri)</returns>
        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }


        /// <summary>
        /// Kurumun Bağlı Okulların Sınıflarını Bulur
        /// </summary>
        /// <param name="okulID"></param>
        /// <param name="egitimYiliID"></param>
        /// <returns></returns>
        public System.Data.DataSet FindBagliKurumlarOkulSiniflari(string okulID, EgitimYillari egitimYiliID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_BAGLIKURUMLAROKULSINIFLARI_FIND);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, System.Data.DbType.Guid,
                base.GuidIDConverter(okulID)
            );
            // The year enum goes out as Int16, so its numeric values must fit in the range -32768
            // to 32767.
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int16, (int)egitimYiliID);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }



        
        /// <summary>
        /// GNL_Siniflar Find metod
        /// </summary>
        /// <returns>GNL_Siniflar objesi</returns>
        public System.Data.DataSet Find()
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Sınıfları Okul Seviye ID ye göre Find eder.
        /// </summary>
        /// <param name="okulSeviyeID"></param>
        /// <returns></returns>
        public System.Data.DataSet FindByOkulSeviyeID(string okulSeviyeID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULSEVIYEID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_OKULSEVIYEID, System.Data.DbType.Guid,
                base.GuidIDConverter(okulSeviyeID)
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Lists the classes of one school in one education year; the parameter names come from
        /// OkulDAL and OkulSeviyeleriDAL so they match the procedure's parameter names.
        /// </summary>
        public System.Data.DataSet FindByOkulIDEgitimYiliID(string okulID, EgitimYillari egitimYiliID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULIDEGITIMYILIID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, System.Data.DbType.Guid,
                base.GuidIDConverter(okulID)
            );
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int16, (int)egitimYiliID);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Narrows the year query to one level; both enums go out as Int16, while OgrencilerDAL
        /// sends the same fields as Int32.
        /// </summary>
        public System.Data.DataSet FindByOkulIDEgitimYiliIDSeviyeID(string okulID, EgitimYillari egitimYiliID, Seviyeler seviyeID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULIDEGITIMYILIIDSEVIYEID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, System.Data.DbType.Guid,
                base.GuidIDConverter(okulID)
            );
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int16, (int)egitimYiliID);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SEVIYEID, System.Data.DbType.Int16, (int)seviyeID);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Ders Programından ID leri verilen sınıfları getirir.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public System.Data.DataSet FindByDersProgramiIDXML(string xml)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYDERSPROGRAMIIDXML);
            // The caller builds the XML; its element layout must match what the procedure reads,
            // since nothing here checks it.
            base.AddInParameter(dbCommand, SP_FIELD_XMLDATA, System.Data.DbType.Xml, xml);
            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }
    }
}
