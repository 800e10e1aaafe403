/*
 * Holds one row as typed properties, converts it to and from the data layer, and forwards other
 * queries, saves and deletes to one static SinavOgrencileriDAL shared by all instances. Rows
 * arrive as a DataRow in ConvertToEntity, reached through Get. They leave as a dictionary from
 * ConvertToParameterArray, sent by the instance Save overloads. Both sides key on the same FIELD_
 * constants. Methods taking a DbTransaction join the caller's transaction and leave commit or
 * rollback to it, while CsvSinavOgrencileriSaveXml opens, commits or rolls back its own. Most
 * finders return the DAL's DataSet or DataTable unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using BelteRio.SNV.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business;
using System.Data.Common;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRioCommonData = BelteRio.GNL.Data;

namespace BelteRio.SNV.Business.Entities
{
    public class SinavOgrencileriBLL : Entity
    {
        /// <summary>
        /// String fields start as string.Empty, not null, so an unfilled object sends empty strings
        /// to DAL.Save rather than nulls.
        /// </summary>
        private string _SinavOgrenciID = string.Empty;
        private string _SinavSinifID = string.Empty;
        private string _UserID = string.Empty;
        private string _SinavKitapcikID = string.Empty;
        private string _SinavaGirecegiOkulID = string.Empty;
        private string _SinavOkulID = string.Empty;
        /// <summary>
        /// Stored as long, so values above int.MaxValue (2,147,483,647) fit without overflow.
        /// </summary>
        private long _OgrenciNumarasi = 0;
        private int _MekanYeriSiraNo = 0;
        private string _SinifKodu = string.Empty;

        public string SinavOgrenciID { get { return _SinavOgrenciID; } set { _SinavOgrenciID = value; } }
        public string SinavSinifID { get { return _SinavSinifID; } set { _SinavSinifID = value; } }
        public string UserID { get { return _UserID; } set { _UserID = value; } }
        public string SinavKitapcikID { get { return _SinavKitapcikID; } set { _SinavKitapcikID = value; } }
        public string SinavaGirecegiOkulID { get { return _SinavaGirecegiOkulID; } set { _SinavaGirecegiOkulID = value; } }
        public string SinavOkulID { get { return _SinavOkulID; } set { _SinavOkulID = value; } }
        public long OgrenciNumarasi { get { return _OgrenciNumarasi; } set { _OgrenciNumarasi = value; } }
        public int MekanYeriSiraNo { get { return _MekanYeriSiraNo; } set { _MekanYeriSiraNo = value; } }
        public string SinifKodu { get { return _SinifKodu; } set { _SinifKodu = value; } }


        public SinavOgrencileriBLL()
        {
        }

        /// <summary>
        /// Sets seven of the nine properties; SinavOkulID and SinifKodu keep their empty-string
        /// defaults.
        /// </summary>
        public SinavOgrencileriBLL(string sinavOgrenciID, string sinavSinifID, string userID, string sinavKitapcikID,
            string sinavaGirecegiOkulID, long ogrenciNumarasi, int mekanYeriSiraNo)
        {
            this.SinavOgrenciID = sinavOgrenciID;
            this.SinavSinifID = sinavSinifID;
            this.UserID = userID;
            this.SinavKitapcikID = sinavKitapcikID;
            this.SinavaGirecegiOkulID = sinavaGirecegiOkulID;
            this.OgrenciNumarasi = ogrenciNumarasi;
            this.MekanYeriSiraNo = mekanYeriSiraNo;
        }

        #region Methods

        /// <summary>
        /// Overwrites every property from the row. A null row returns early and keeps the current
        /// values, so Get leaves the object as it was when the lookup yields null.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
                return;

            this.SinavOgrenciID = dataRow[DAL.FIELD_SINAVOGRENCIID].ToString();
            this.SinavSinifID = dataRow[DAL.FIELD_SINAVSINIFID].ToString();
            this.UserID = dataRow[DAL.FIELD_USERID].ToString();
            this.SinavKitapcikID = dataRow[DAL.FIELD_SINAVKITAPCIKID].ToString();
            this.SinavaGirecegiOkulID = dataRow[DAL.FIELD_SINAVAGIRILECEKOKULID].ToString();
            this.SinavOkulID = dataRow[DAL.FIELD_SINAVOKULID].ToString();

            // Text-based conversion, so the column must be present and numeric. 1234 gives "1234"
            // and then 1234L, while DBNull gives "" and Convert.ToInt64 throws FormatException.
            this.OgrenciNumarasi = Convert.ToInt64(dataRow[DAL.FIELD_OGRENCINUMARASI].ToString());
            // Unlike OgrenciNumarasi, an empty value maps to 0 instead of throwing. DBNull gives
            // "" and so 0, and 15 gives "15" and so 15; non-numeric text still throws.
            this.MekanYeriSiraNo = (dataRow[DAL.FIELD_MEKANYERISIRANO].ToString() == string.Empty) ? 0 : Convert.ToInt32(dataRow[DAL.FIELD_MEKANYERISIRANO].ToString());
            this.SinifKodu = dataRow[DAL.FIELD_SINIFKODU].ToString();
        }

        /// <summary>
        /// Nine entries, one per property, keyed by the same constants ConvertToEntity reads. A
        /// MekanYeriSiraNo that was empty on load is saved back as 0.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary p = new Dictionary<string, object>();

            p.Add(DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            p.Add(DAL.FIELD_SINAVSINIFID, SinavSinifID);
            p.Add(DAL.FIELD_USERID, UserID);
            p.Add(DAL.FIELD_SINAVKITAPCIKID, SinavKitapcikID);
            p.Add(DAL.FIELD_SINAVAGIRILECEKOKULID, SinavaGirecegiOkulID);
            p.Add(DAL.FIELD_SINAVOKULID, SinavOkulID);
            p.Add(DAL.FIELD_OGRENCINUMARASI, OgrenciNumarasi);
            p.Add(DAL.FIELD_MEKANYERISIRANO, MekanYeriSiraNo);
            p.Add(DAL.FIELD_SINIFKODU, SinifKodu);

            return p;
        }

        /// <summary>
        /// Returns a new, empty object of this type with its string fields at string.Empty, not a
        /// copy of this one.
        /// </summary>
        public override Entity GetInstance()
        {
            return new SinavOgrencileriBLL();
        }

        #endregion

        /// <summary>
        /// Shared by all instances and by the static methods; its FIELD_ constants also serve as
        /// the column and parameter keys above.
        /// </summary>
        public static SinavOgrencileriDAL DAL = new SinavOgrencileriDAL();

        /// <summary>
        /// Loads by key into this object, replacing its properties in place.
        /// </summary>
        public void Get(string sinavOgrenciID)
        {
            this.ConvertToEntity(DAL.GetByID(sinavOgrenciID));
        }

        /// <summary>
        /// Passes the DAL's int result through without interpreting it.
        /// </summary>
        public int Get_SinavDagitimiStatus(string sinavID, string kurumID)
        {
            return DAL.Get_SinavDagitimiStatus(sinavID, kurumID);
        }

        /// <summary>
        /// Returns a single DataRow rather than a DataSet, exactly as the DAL gives it.
        /// </summary>
        public DataRow FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda(string sinavId)
        {
            return DAL.FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda(sinavId);
        }

        public void SaveAllKurum(string sinavID)
        {
            DAL.SaveAllKurum(sinavID);
        }

        /// <summary>
        /// The MekanYeriSiraNo argument is forwarded as given; this object's own MekanYeriSiraNo
        /// property is neither read nor updated.
        /// </summary>
        public void SinavOgrencileri_SaveMekan(string sinavOgrenciID, string mekanID, int MekanYeriSiraNo)
        {
            DAL.SinavOgrencileri_SaveMekan(sinavOgrenciID, mekanID, MekanYeriSiraNo);
        }

        #region Save

        /// <summary>
        /// Writes this object's parameter dictionary inside the caller's transaction and returns
        /// DAL.Save's string; committing is left to the caller.
        /// </summary>
        public string Save(DbTransaction dbtransaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), dbtransaction);
        }

        /// <summary>
        /// Same write, with no caller transaction.
        /// </summary>
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }

        public void SaveDagitim(string sinavID, string kurumID)
        {
            DAL.SaveDagitim(sinavID, kurumID);
        }

        public void SaveDagitimAltKurumlarda(string sinavId)
        {
            DAL.SaveDagitimAltKurumlarda(sinavId);
        }

        /// <summary>
        /// GruptakiOgrenciSayisi is forwarded without any check here, so any int value, including
        /// 0, reaches the DAL.
        /// </summary>
        public void SaveOgrenciGruplari(string sinavID, string kurumID, int GruptakiOgrenciSayisi)
        {
            DAL.SaveOgrenciGruplari(sinavID, kurumID, GruptakiOgrenciSayisi);
        }

        public void SaveXML(string sinavID, string ogrencilerXML, string dersYiliID)
        {
            DAL.SaveXML(sinavID, ogrencilerXML, dersYiliID);
        }

        /// <summary>
        /// This static overload saves an XML document rather than this object's properties, inside
        /// the caller's transaction, and needs no instance. It sits beside the instance Save
        /// overloads, and calls pick one by argument list.
        /// </summary>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            SinavOgrencileriBLL.DAL.Save(xmlDoc, transaction);
        }

        public string Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID(string sinavOgrenciID, string userID, string sinavID, string okulID, string okulSeviyeID)
        {
            return DAL.Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID(sinavOgrenciID, userID, sinavID, okulID, okulSeviyeID);
        }

        /// <summary>
        /// kitapcik is an int here although the SinavKitapcikID property is a string; this call
        /// does not update the property.
        /// </summary>
        public void UpdateOgrenciSinavKitapcikID(string SinavOgrenciId, int kitapcik)
        {
            DAL.UpdateOgrenciSinavKitapcikID(SinavOgrenciId, kitapcik);
        }

        /// <summary>
        /// Opens its own transaction, runs the CSV XML save and commits. Any exception triggers a
        /// rollback and a rethrow that keeps the original stack, and using then disposes the
        /// transaction. The DAL call takes the transaction second, between xmlDoc and okulId.
        /// </summary>
        public static void CsvSinavOgrencileriSaveXml(string xmlDoc, string okulId, string sinavId)
        {
            using (DbTransaction transaction = SinavOgrencileriBLL.DAL.GetTransaction())
            {
                try
                {
                    SinavOgrencileriBLL.DAL.CsvSinavOgrencileriSaveXml(xmlDoc, transaction, okulId, sinavId);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        #endregion

        #region Delete

        public void Delete(string sinavOgrenciID)
        {
            DAL.Delete(sinavOgrenciID);
        }

        /// <summary>
        /// Both transactional deletes run in the caller's transaction, so they take effect only
        /// when the caller commits.
        /// </summary>
        public void DeleteBySinavIDForSinavaGirmeyenOgrenciler(string sinavID, DbTransaction dbTransaction)
        {
            DAL.DeleteBySinavIDForSinavaGirmeyenOgrenciler(sinavID, dbTransaction);
        }

        public void DeleteBySinavID(string sinavID, DbTransaction dbTransaction)
        {
            DAL.DeleteBySinavID(sinavID, dbTransaction);
        }

        /// <summary>
        /// Deletes by school key and class code, with no transaction parameter.
        /// </summary>
        public void DeleteBySinavOkulIDSinifKodu(string sinavOkulId, string sinifKodu)
        {
            DAL.DeleteBySinavOkulIDSinifKodu(sinavOkulId, sinifKodu);
        }

        #endregion

        #region Find

        /// <summary>
        /// Static finders such as this one need no instance and use only the shared DAL.
        /// </summary>
        public static DataSet CsvSinavOgrencileriFindXml(string xmlDoc, string sinavId, string okulId)
        {
            return DAL.CsvSinavOgrencileriFindXml(xmlDoc, sinavId, okulId);
        }

        public DataSet FindSinavlarByEgitimYiliIDSinavTurID(string ogrenciID, EgitimYillari BaslangicEgitimYili, SinavTurleri sinavTuru)
        {
            return DAL.FindSinavlarByEgitimYiliIDSinavTurID(ogrenciID, BaslangicEgitimYili, sinavTuru);
        }

        public DataSet FindBySinavOgrencileriGruplarIlce(string sinavID, KurumNitelikleri KurumNitelikID)
        {
            return DAL.FindBySinavOgrencileriGruplarIlce(sinavID, KurumNitelikID);
        }

        public DataSet FindBySinavOgrencileriGruplar(string sinavID)
        {
            return DAL.FindBySinavOgrencileriGruplar(sinavID);
        }

        public DataSet FindBySinavOkulID(string sinavOkulID)
        {
            return DAL.FindBySinavOkulID(sinavOkulID);
        }

        public DataSet FindDersBasariIstatistikleriGroupBySinavID(string okulID, string userID, EgitimYillari egitimYilID, string dersID)
        {
            return DAL.FindDersBasariIstatistikleriGroupBySinavID(okulID, userID, egitimYilID, dersID);
        }

        public DataSet FindDersBasariIstatistikleri(string okulID, string userID, EgitimYillari egitimYilID)
        {
            return DAL.FindDersBasariIstatistikleri(okulID, userID, egitimYilID);
        }

        public DataSet FindForSinavKopyaAnlizi(string sinavID, string sinavSiniflari, int yanlisOrani, bool isMekanSiraKontrol)
        {
            return DAL.FindForSinavKopyaAnlizi(sinavID, sinavSiniflari, yanlisOrani, isMekanSiraKontrol);
        }

        public DataSet FindBySinavIDMekanID(string sinavID, string mekanID)
        {
            return DAL.FindBySinavIDMekanID(sinavID, mekanID);
        }

        public DataSet FindBySinavSinifID(string sinavSinifID, string sinavOkulID)
        {
            return DAL.FindBySinavSinifID(sinavSinifID, sinavOkulID);
        }

        public DataSet FindByOkulIDSinavIDForBinaKatMekan(string okulID, string sinavID)
        {
            return DAL.FindByOkulIDSinavIDForBinaKatMekan(okulID, sinavID);
        }

        public DataSet FindByOkulIDSinavIDDersYiliID(string okulID, string sinavID, string dersYiliID)
        {
            return DAL.FindByOkulIDSinavIDDersYiliID(okulID, sinavID, dersYiliID);
        }
        
        public DataSet FindHasOgrenciRoleButNotOgrenciByKurumIDSinavID(string kurumID, string sinavID)
        {
            return DAL.FindHasOgrenciRoleButNotOgrenciByKurumIDSinavID(kurumID, sinavID);
        }

        public DataSet FindBySinavIDUserID(string sinavID, string userID)
        {
            return DAL.FindBySinavIDUserID(sinavID, userID);
        }

        public DataSet FindBySinavIDOkulID(string sinavID, string okulID)
        {
            return DAL.FindBySinavIDOkulID(sinavID, okulID);
        }
        public DataSet FindBySinavIDOkulIDSearch(string sinavID, string okulID, bool ShowAll, string SearchStr)
        {
            return DAL.FindBySinavIDOkulIDSearch(sinavID, okulID, ShowAll, SearchStr);
        }

        public DataSet FindBySinavOkulIDSinifKodu(string sinavOkulID, string sinifKodu)
        {
            return DAL.FindBySinavOkulIDSinifKodu(sinavOkulID, sinifKodu);
        }

        public static DataSet Find(string sinavId)
        {
            return DAL.Find(sinavId);
        }

        public DataSet FindByUserID(string userId)
        {
            return DAL.FindByUserID(userId);
        }

        /// <summary>
        /// The first overload runs without a transaction; the second also takes sinavOptikDosyaId
        /// and joins the caller's transaction. The UnSaved pair below follows the same pattern.
        /// </summary>
        public static DataSet FindByTcKimlikNoSaved(string xmlDoc, string sinavId)
        {
            return DAL.FindByTcKimlikNoSaved(xmlDoc, sinavId);
        }

        public static DataSet FindByTcKimlikNoSaved(string xmlDoc, string sinavId, string sinavOptikDosyaId, DbTransaction transaction)
        {
            return DAL.FindByTcKimlikNoSaved(xmlDoc, sinavId, sinavOptikDosyaId, transaction);
        }

        public static DataTable FindByTcKimlikNoForOptikDosyaEditXml(string xmlDoc, string sinavId, string kurumId, EgitimYillari egitimYiliId)
        {
            return DAL.FindByTcKimlikNoForOptikDosyaEditXml(xmlDoc, sinavId, kurumId, egitimYiliId);
        }

        public static DataTable FindByOgrenciNoForOptikDosyaEditXml(string xmlDoc, Seviyeler seviyeId, string kurumId, EgitimYillari egitimYiliId)
        {
            return DAL.FindByOgrenciNoForOptikDosyaEditXml(xmlDoc, seviyeId, kurumId, egitimYiliId);
        }

        /// <summary>
        /// The DAL call takes sinavId before xmlDoc and egitimYiliId before kurumId, which differs
        /// from this method's parameter order; keep the two in step when either signature changes.
        /// </summary>
        public static DataTable FindByTcKimlikNoUseSinavOgrencileriForOptikDosyaEditXml(string xmlDoc, string sinavId, string kurumId, EgitimYillari egitimYiliId, Seviyeler seviyeId)
        {
            return DAL.FindByTcKimlikNoUseSinavOgrencileriForOptikDosyaEditXml(sinavId, xmlDoc, egitimYiliId, kurumId, seviyeId);
        }

        /// <summary>
        /// Uses the same argument reordering as the previous method.
        /// </summary>
        public static DataTable FindByOgrenciNoUseSinavOgrencileriForOptikDosyaEditXml(string xmlDoc, string sinavId, string kurumId, EgitimYillari egitimYiliId, Seviyeler seviyeId)
        {
            return DAL.FindByOgrenciNoUseSinavOgrencileriForOptikDosyaEditXml(sinavId, xmlDoc, egitimYiliId, kurumId, seviyeId);
        }

        public static DataSet FindByTcKimlikNoUnSaved(string xmlDoc, string sinavId)
        {
            return DAL.FindByTcKimlikNoUnSaved(xmlDoc, sinavId);
        }

        public static DataSet FindByTcKimlikNoUnSaved(string xmlDoc, string sinavId, string sinavOptikDosyaId, DbTransaction transaction)
        {
            return DAL.FindByTcKimlikNoUnSaved(xmlDoc, sinavId, sinavOptikDosyaId, transaction);
        }

        public static DataSet FindBySinavOgrenciID(string sinavOgrenciID)
        {
            return DAL.FindBySinavOgrenciID(sinavOgrenciID);
        }

        public DataSet FindBySinavIDKurumID_Rpt(string sinavID, string kurumID)
        {
            return DAL.FindBySinavIDKurumID_Rpt(sinavID, kurumID);
        }

        public DataSet FindBySinavIDOkulIDUserIDOkulGrubu_Rpt(string sinavID, string okulID, string userID, KurumNitelikleri KurumNitelikID)
        {
            return DAL.FindBySinavIDOkulIDUserIDOkulGrubu_Rpt(sinavID, okulID, userID, KurumNitelikID);
        }

        public DataSet FindBySinavIDOkulIDUserID_Rpt(string sinavID, string okulID, string userID, KurumNitelikleri KurumNitelikID)
        {
            return DAL.FindBySinavIDOkulIDUserID_Rpt(sinavID, okulID, userID, KurumNitelikID);
        }

        /// <summary>
        /// Reduces the DAL result to one flag. It is false when the DataSet is null, has no tables,
        /// or its first table has no rows; otherwise only the first row's isCevapladi value is
        /// read.
        /// </summary>
        public bool FindIsSinaviCevaplamis(string sinavOgrenciID)
        {
            bool result = false;
            DataSet dSet = DAL.FindIsSinaviCevaplamis(sinavOgrenciID);
            if (dSet != null && dSet.Tables.Count > 0 && dSet.Tables[0].Rows.Count > 0)
                result = Convert.ToBoolean(dSet.Tables[0].Rows[0]["isCevapladi"].ToString());
            return result;
        }

        public DataSet FindBySinavIDForSinavaGirenOgrenciler(string sinavID)
        {
            return DAL.FindBySinavIDForSinavaGirenOgrenciler(sinavID);
        }
        #endregion
    }
}
