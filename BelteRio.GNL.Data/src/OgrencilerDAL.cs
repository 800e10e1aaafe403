/*
 * Wraps the student stored procedures. Most public methods follow one path: GetStoredProcCommand
 * builds a command, the base AddInParameter/AddParameter helpers attach typed parameters, and
 * ExecuteDataSet or ExecuteNonQuery runs it. Single-row lookups return the first row of the first
 * result table, or null when that table is empty; Find-style methods return the whole DataSet
 * unfiltered. Save, DosyaOgrencileriSave and SaveWithSiniflar pass a caller's DbTransaction to
 * ExecuteNonQuery, while SaveYeniYilOgrencileri runs without one. Parameter names come from this
 * class's FIELD_ fields, from literals, or from throwaway instances of other DAL classes such as
 * OkulDAL and OkulSeviyeleriDAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// GNL_Ogrenciler alanından erişilen veritabanı işlemleri için DAL sınıfı
    /// </summary>
    public class OgrencilerDAL : MaintainableDAL
    {
        #region Constants
        /// <summary>
        /// GNL_Ogrenciler Database tablo ismi
        /// </summary>
        private const string TABLE_NAME = "GNL_Ogrenciler";

        /// <summary>
        /// GNL_Ogrenciler Database stored procedure isimleri
        /// </summary>
        private const string PROCEDURE_GET      = "PRC_GNL_Ogrenciler_Get";
        private const string PROCEDURE_FIND     = "PRC_GNL_Ogrenciler_Find";
        private const string PROCEDURE_DELETE   = "PRC_GNL_Ogrenciler_Delete";
        private const string PROCEDURE_SAVE     = "PRC_GNL_Ogrenciler_Save";
        private const string PROCEDURE_FINDBYSINIFID = "PRC_GNL_Ogrenciler_FindBy_SinifID";
        private const string PROCEDURE_FINDBYXMLSINIFIDS = "PRC_GNL_Ogrenciler_FindBy_SinifID_XML";
        private const string PROCEDURE_FINDFORSINAVASISTEMDEKIOGRENCILERIAKTARMA = "PRC_GNL_Ogrenciler_FindForSinavOgrenciAktarimiBy_SinifIDSinavID";
        private const string PROCEDURE_FINDBYOKULIDEGITIMYILIIDSEVIYEIDTARGETEGITIMYILIIDSEVIYEID = "PRC_GNL_Ogrenciler_FindByOkulIDEgitimYiliIDSeviyeIDTargetEgitimYiliIDSeviyeID";
        private const string PROCEDURE_SAVE_YENIYILOGRENCILERI_XML = "PRC_GNL_Ogrenciler_Save_YeniYilOgrencileri_XML";
        private const string PROCEDURE_SAVE_WITHSINIFLAR_XML = "PRC_GNL_Ogrenciler_Save_WithSiniflar_XML";
        private const string PROCEDURE_FINDOKULSEVIYEIDBYUSERID = "PRC_GNL_Ogrenciler_FindOkulSeviyeIDByUserID";
        private const string PROCEDURE_GETBYUSERID = "PRC_GNL_Ogrenciler_GetByUserID";
        private const string PROCEDURE_GETPREVIOUSORNEXT = "PRC_GNL_Ogrenciler_GetPreviousOrNext";
        private const string PROCEDURE_DOSYAOGRENCILERI_SAVE_XML = "PRC_GNL_Ogrenciler_DosyaOgrencileri_Save_XML";
        private const string PROCEDURE_FINDBYTCKIMLIKNOSAVED_XML = "PRC_GNL_Ogrenciler_FindByTcKimlikNoSaved_Xml";
        private const string PROCEDURE_FINDBYTCKIMLIKNOEGITIMYILISEVIYEOKUL = "PRC_GNL_Ogrenciler_FindByTcKimlikNoEgitimYiliSeviyeOkul";
        private const string PROCEDURE_FINDSINIFLAR = "PRC_GNL_Ogrenciler_FindSiniflar";

        /// <summary>
        /// Sp Input First Range
        /// </summary>
        private const string SP_FIELD_SINAVID = "SinavID";


        /// <summary>
        /// GNL_Ogrenciler Field isimleri
        /// </summary>
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        /// <summary>
        /// These names serve both as stored-procedure parameter names and as the keys Save reads
        /// from its parameter dictionary, so renaming one changes both contracts at once.
        /// </summary>
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_SINIFID = "SinifID";
        public readonly string FIELD_OGRENCINUMARASI = "OgrenciNumarasi";
        public readonly string FIELD_OSYMSIFRE = "OsymSifre";
        #endregion


        #region Constructor
        /// <summary>
        /// GNL_Ogrenciler DAL Objesi
        /// </summary>
        public OgrencilerDAL()
        {

        }
        #endregion


        #region Override Methods
        /// <summary>
        /// These overrides hand the MaintainableDAL base its delete and get procedure names, ID
        /// column and table name; Get below relies on the inherited GetByID rather than building
        /// its own command.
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
            get { return FIELD_OGRENCIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Expects parameterArray to hold OgrenciID, UserID, SinifID, OgrenciNumarasi and
        /// OsymSifre; a missing key yields null from the IDictionary indexer and the following
        /// ToString throws NullReferenceException. OgrenciID is bound as InputOutput, so the
        /// incoming ID goes in and, after ExecuteNonQuery, GetParameterValue reads back whatever
        /// the procedure left in it, which is returned as a string.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                //storde çalıştırmak için command objesi oluşturuyoruz
                System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE);

                //output olarak dönecek datanın parameterlarını ekliyoruz
                base.AddParameter(dbCommand, FIELD_OGRENCIID, System.Data.DbType.Guid, System.Data.ParameterDirection.InputOutput, FIELD_OGRENCIID, System.Data.DataRowVersion.Default,
                    base.GuidIDConverter(parameterArray[FIELD_OGRENCIID].ToString())
                    );

                //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
                base.AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_USERID].ToString())
                );
                base.AddInParameter(dbCommand, FIELD_SINIFID, System.Data.DbType.Guid,
                    base.GuidIDConverter(parameterArray[FIELD_SINIFID].ToString())
                );
                // The value goes through its string form into Convert.ToInt64, so "1234" becomes
                // 1234, while an empty or non-numeric string throws FormatException and a number
                // beyond Int64 throws OverflowException.
                base.AddInParameter(dbCommand, FIELD_OGRENCINUMARASI, System.Data.DbType.Int64,
                    Convert.ToInt64(parameterArray[FIELD_OGRENCINUMARASI].ToString())
                );
                // Passed as text with no conversion; only a missing key fails here, through
                // ToString on null.
                base.AddInParameter(dbCommand, FIELD_OSYMSIFRE, System.Data.DbType.String,
                    parameterArray[FIELD_OSYMSIFRE].ToString()
                );
                
                //komutu çalıştırıyoruz
                base.ExecuteNonQuery(dbCommand, transaction);

                //Dönen 
                return base.GetParameterValue(dbCommand, FIELD_OGRENCIID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// Bir önceki veya sonraki öğrenci kaydını bulur
        /// </summary>
        /// <param name="ogrenciID"></param>
        /// <param name="OgrenciStr"></param>
        /// <param name="isNext"></param>
        /// <returns></returns>
        public System.Data.DataRow GetPreviousOrNext(string ogrenciID, string OgrenciStr, bool isNext, bool isAdiOrder)
        {
            // isNext and isAdiOrder are passed straight to the procedure, which alone decides
            // direction and ordering; this method adds only the first-row-or-null rule on the
            // result.
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_GETPREVIOUSORNEXT);
            base.AddInParameter(dbCommand, FIELD_OGRENCIID, System.Data.DbType.Guid, base.GuidIDConverter(ogrenciID));
            // OgrenciStr, isNext and isAdiOrder are named by string literals rather than FIELD_
            // fields, so a parameter rename in the procedure has to be mirrored in these literals.
            base.AddInParameter(dbCommand, "OgrenciStr", System.Data.DbType.String, OgrenciStr);
            base.AddInParameter(dbCommand, "isNext", System.Data.DbType.Boolean, isNext);
            base.AddInParameter(dbCommand, "isAdiOrder", System.Data.DbType.Boolean, isAdiOrder);

            // Runs without a transaction; reading Tables[0] requires the procedure to return at
            // least one result set, otherwise the indexer throws before the row count is checked.
            DataSet ds = ExecuteDataSet(dbCommand);
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else return null;
        }

        /// <summary>
        /// GNL_Ogrenciler Get veri getiren metod
        /// </summary>
        /// <param name="id">Alınacak verinin PK'sı</param>
        /// <returns>GNL_Ogrenciler objesi (1 satırlık veri)</returns>
        public System.Data.DataRow Get(string id)
        {
            // Delegates to the inherited GetByID; what happens for an unknown or malformed ID is
            // decided there.
            return GetByID(id);
        }

        /// <summary>
        /// Kullanıcı ID'sine göre
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public System.Data.DataRow GetByUserID(string userID)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_GETBYUSERID);
            // The user ID string goes through GuidIDConverter, the same conversion every Guid
            // parameter in this class uses.
            base.AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(userID));

            DataSet ds = ExecuteDataSet(dbCommand);
            // Same first-row-or-null rule as GetPreviousOrNext: when several rows match the user
            // only the first is returned, and when none match the caller gets null and must check
            // for it.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else return null;
        }


        /// <summary>
        /// Öğrencinin sınıflarını bulur.
        /// </summary>
        /// <param name="OgrenciID"></param>
        /// <returns></returns>
        public System.Data.DataSet FindSiniflar(string OgrenciID)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDSINIFLAR);

            // Bound under OgrenciID, the same name Save uses for its InputOutput parameter.
            base.AddInParameter(dbCommand, FIELD_OGRENCIID, System.Data.DbType.Guid, GuidIDConverter(OgrenciID));

            // The whole DataSet is returned, with no check that any table or row exists.
            return ExecuteDataSet(dbCommand);
        }     


        /// <summary>
        /// GNL_Ogrenciler Find metod
        /// </summary>
        /// <returns>GNL_Ogrenciler objesi</returns>
        public System.Data.DataSet Find(string okulID, EgitimYillari EgitimYili)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, System.Data.DbType.Guid,
                GuidIDConverter(okulID)
            );
            // Both parameter names are read from newly created OkulDAL and OkulSeviyeleriDAL
            // instances just for their fields. EgitimYili is passed as the enum itself with
            // DbType.Int32, whereas other methods here cast it with (int) or Convert.ToInt32
            // first.
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int32,
                EgitimYili
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// gets the datasource for given sinifID's
        /// </summary>
        /// <param name="xmlsinifIDs"></param>
        /// <returns></returns>
        public System.Data.DataSet FindBy_XMLSinifIDs(string xmlsinifIDs)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYXMLSINIFIDS);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, "xml", System.Data.DbType.Xml, xmlsinifIDs);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);        
        }


        /// <summary>
        /// Sınıf ID ye göre öğrencileri bulur.
        /// </summary>
        /// <param name="sinifID"></param>
        /// <returns></returns>
        public System.Data.DataSet FindBySinifID(string sinifID, bool SinifSadeceActifOgrenciler)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYSINIFID);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_SINIFID, System.Data.DbType.Guid,
                base.GuidIDConverter(sinifID)
            );

            // A literal parameter name; the flag is forwarded unchanged and any filtering on it
            // happens in the procedure.
            base.AddInParameter(dbCommand, "SinifSadeceActifOgrenciler", System.Data.DbType.Boolean, SinifSadeceActifOgrenciler);

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Sınıf ID ye göre öğrencileri bulurken Sınava Sistemdeki Öğrencileri Aktarıyoruz
        /// </summary>
        /// <param name="sinifID"></param>
        /// <returns></returns>
        public System.Data.DataSet FindForSinavaSistemdekiOgrencileriAktarmak(string sinifID, string sinavID)
        {
            //storde çalıştırmak için command objesi oluşturuyoruz
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORSINAVASISTEMDEKIOGRENCILERIAKTARMA);

            //storedprocedura gönderilecek inputu paremetreleri ekliyoruz
            base.AddInParameter(dbCommand, FIELD_SINIFID, System.Data.DbType.Guid,
                GuidIDConverter(sinifID)
            );
            // Uses the private SP_FIELD_SINAVID constant, shared with SaveWithSiniflar, so both
            // procedures receive the exam ID under the same name.
            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, System.Data.DbType.Guid,
                GuidIDConverter(sinavID)
            );

            //komutu çalıştırıyoruz
            return base.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Öğrencinin Kabul Edildiği Okulun Okul Seviyesini Bulur. Öğrenci 
        /// + veya - 1 seviye atlayabilir.
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="egitimYili"></param>
        /// <returns></returns>
        public System.Data.DataRow FindOkulSeviyeIdByUserID(string userID, EgitimYillari egitimYili)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDOKULSEVIYEIDBYUSERID);

            base.AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(userID));
            // The education-year name here is taken from EgitimDonemleriDAL rather than
            // OkulSeviyeleriDAL, and Convert.ToInt32 turns the enum into its underlying integer.
            base.AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int32, Convert.ToInt32(egitimYili));

            DataSet ds = ExecuteDataSet(dbCommand);
            // First row or null, so a user with no matching record gives null rather than an
            // exception.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else return null;
        }
        

        /// <summary>
        /// Bir Okulun Seçilen Eğitim Yılına Ait Seçilen Seviyenin Bir Alt ve  Bir Üstü dahil Get eder.
        /// </summary>
        /// <param name="okulId"></param>
        /// <param name="egitimYiliId"></param>
        /// <param name="seviyeId"></param>
        public System.Data.DataSet FindByOkulIdEgitimYiliIdSeviyeIdTargetEgitimYiliIdSeviyeId(string okulId, EgitimYillari egitimYiliId, Seviyeler seviyeId, EgitimYillari targetEgitimYiliId, Seviyeler targetSeviyeId)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULIDEGITIMYILIIDSEVIYEIDTARGETEGITIMYILIIDSEVIYEID);

            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, System.Data.DbType.Guid, GuidIDConverter(okulId));
            // Each enum is cast with (int), so its underlying integer is bound as Int32; the
            // source year and level come first, then the target pair.
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, System.Data.DbType.Int32, (int)egitimYiliId);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SEVIYEID, System.Data.DbType.Int32, (int)seviyeId);
            // Which levels around the given one come back is decided entirely by the procedure;
            // this method only binds the four enum values and the school ID.
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SP_TARGETEGITIMYILIID, System.Data.DbType.Int32, (int)targetEgitimYiliId);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SP_TARGETSEVIYEID, System.Data.DbType.Int32, (int)targetSeviyeId);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Returns UserID,AdiSoyadi,TcKimlikNo,OsymSifre
        /// </summary>
        /// <param name="tcKimlikNo"></param>
        /// <param name="egitimYili"></param>
        /// <param name="seviye"></param>
        /// <param name="okulId"></param>
        /// <returns></returns>
        public System.Data.DataRow FindByTcKimlikNoEgitimYiliSeviyeOkulId(long tcKimlikNo, EgitimYillari egitimYili, Seviyeler seviye, string okulId)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNOEGITIMYILISEVIYEOKUL);

            // The identity number arrives as a long and is bound as Int64, so the caller does any
            // parsing from text before calling.
            base.AddInParameter(dbCommand, new KisilerDAL().FIELD_TCKIMLIKNO, DbType.Int64, tcKimlikNo);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);
            // Level goes through Convert.ToInt32 while the year above uses a direct (int) cast;
            // both produce the enum's underlying integer.
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32(seviye));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));

            DataSet ds = ExecuteDataSet(dbCommand);
            // Only the first matching row is returned; if nothing matches, null comes back.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else return null;            
        }

        /// <summary>
        /// Verilen Kişilere Kayıtlı Veri Seviyesi,Eğitim Dönemi, Okul De Aynı Olanın
        /// Öğrenci ID'sini Bulur.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="egitimYili"></param>
        /// <param name="okulId"></param>
        /// <returns></returns>
        public System.Data.DataSet FindByTcKimlikNoSaved(string xmlDoc, EgitimYillari egitimYili, string okulId)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNOSAVED_XML);

            // The XML is passed as a string with DbType.Xml; its structure is not checked here, so
            // a malformed document fails only when the procedure reads it.
            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYili);
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));

            // Returns the whole result DataSet for the caller to match rows back to the XML
            // entries.
            return ExecuteDataSet(dbCommand);
        }

        
        /// <summary>
        /// Excel Dosyasından Gelen Öğrencileri Kaydet
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="transaction"></param>
        public void DosyaOgrencileriSave(string xmlDoc, DbTransaction transaction, string kurumId, string okulId, EgitimYillari egitimYillari)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_DOSYAOGRENCILERI_SAVE_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            // Institution and school IDs both use field names read from a new OkulDAL instance.
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumId));
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulId));
            base.AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYillari));

            // Passing the caller's transaction makes this write commit or roll back together with
            // whatever else that transaction covers.
            ExecuteNonQuery(dbCommand, transaction);
        }


        /// <summary>
        /// Seçilen Okuldaki Okul Seviyesinde Öğrenci Save Eder
        /// </summary>
        /// <param name="okulId"></param>
        /// <param name="egitimYili"></param>
        /// <param name="seviye"></param>
        /// <param name="xmlDoc"></param>
        public void SaveYeniYilOgrencileri(string okulId, EgitimYillari egitimYili, Seviyeler seviye, string xmlDoc)
        {
            System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE_YENIYILOGRENCILERI_XML);

            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulId));
            base.AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(egitimYili));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32(seviye));
            // Here the XML is bound last, after the school, year and level; names, not positions,
            // tie parameters to the procedure.
            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            // Uses the ExecuteNonQuery overload without a transaction, unlike DosyaOgrencileriSave
            // and SaveWithSiniflar, so these writes are not tied to any caller transaction.
            ExecuteNonQuery(dbCommand);
        }


        /// <summary>
        /// Sınav ID ye ait öğrencileri Seçilen sınıfa aktarır.
        /// </summary>
        /// <param name="sinavId"></param>
        /// <param name="sinavOptikDosyaId"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="transaction"></param>
        public void SaveWithSiniflar(string sinavId, string sinavOptikDosyaId, string xmlDoc, DbTransaction transaction)
        {
            try
            {
                System.Data.Common.DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_SAVE_WITHSINIFLAR_XML);

                base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
                // The optical-file ID uses a literal parameter name while the exam ID uses
                // SP_FIELD_SINAVID; both go through GuidIDConverter.
                base.AddInParameter(dbCommand, "SinavOptikDosyaID", DbType.Guid, GuidIDConverter(sinavOptikDosyaId));
                base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

                // Runs in the caller's transaction, so the transfer commits or rolls back with the
                // rest of that unit of work.
                ExecuteNonQuery(dbCommand, transaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
