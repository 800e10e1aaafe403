/*
 * Holds one school term as public fields and sends every lookup and save to the shared static
 * EgitimDonemleriDAL. Loading goes through ConvertToEntity, which casts the integer year and term
 * columns to the EgitimYillari and Donem enums. Saving builds a dictionary keyed by the DAL's
 * field names and casts those enums back to int. The Find methods and GetLastYear return the DAL's
 * results unchanged and ignore this instance's fields, so they can be called on a freshly
 * constructed object.
 */
using System;
using System.Data;

using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// A school's teaching years and terms (GNL_EgitimDonemleri). Written from its callers (the
    /// login pages, Main.Master, DesktopPortalBanner): only the members they use.
    /// </summary>
    public class EgitimDonemleriBLL
    {
        /// <summary>
        /// One DAL instance is shared by every instance; its FIELD_ constants serve both as the
        /// column names read in ConvertToEntity and as the parameter keys written in Save.
        /// </summary>
        public static EgitimDonemleriDAL DAL = new EgitimDonemleriDAL();

        public string EgitimDonemID = string.Empty;
        public string OkulID = string.Empty;
        public EgitimYillari EgitimYiliID;
        public Donem DonemID;
        public bool Aktif;
        public DateTime? BaslangicTarihi;
        public DateTime? BitisTarihi;
        public int HaftaSayisi;

        public EgitimDonemleriBLL() { }

        public EgitimDonemleriBLL(string egitimDonemID, string okulID, EgitimYillari egitimYiliID, Donem donemID, bool aktif, DateTime? baslangicTarihi, DateTime? bitisTarihi, int haftaSayisi)
        {
            EgitimDonemID = egitimDonemID;
            OkulID = okulID;
            EgitimYiliID = egitimYiliID;
            DonemID = donemID;
            Aktif = aktif;
            BaslangicTarihi = baslangicTarihi;
            BitisTarihi = bitisTarihi;
            HaftaSayisi = haftaSayisi;
        }

        /// <summary>
        /// Fills this term from a row of PRC_GNL_EgitimDonemleri_FindByOkulIDEgitimYiliID; empty dates stay null.
        /// </summary>
        public void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;

            EgitimDonemID = dataRow[DAL.FIELD_EGITIMDONEMIID].ToString();
            OkulID = dataRow[DAL.FIELD_OKULID].ToString();
            // The integer is cast to the enum, and in C# that cast never fails, so a year value
            // with no named EgitimYillari member still loads without error; a DBNull here throws
            // in Convert.ToInt32, unlike the date and week columns below.
            EgitimYiliID = (EgitimYillari)Convert.ToInt32(dataRow[DAL.FIELD_EGITIMYILIID]);
            DonemID = (Donem)Convert.ToInt32(dataRow[DAL.FIELD_DONEMID]);
            Aktif = Convert.ToBoolean(dataRow[DAL.FIELD_AKTIF]);
            // Each date is checked against DBNull before converting, because Convert.ToDateTime
            // would throw on DBNull; the check is what keeps an unset date as null instead of
            // failing the load.
            BaslangicTarihi = dataRow[DAL.FIELD_BASLANGICTARIHI] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dataRow[DAL.FIELD_BASLANGICTARIHI]);
            BitisTarihi = dataRow[DAL.FIELD_BITISTARIHI] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dataRow[DAL.FIELD_BITISTARIHI]);
            // A DBNull week count becomes 0, so after loading a stored 0 and a missing value look
            // the same.
            HaftaSayisi = dataRow[DAL.FIELD_HAFTASAYISI] == DBNull.Value ? 0 : Convert.ToInt32(dataRow[DAL.FIELD_HAFTASAYISI]);
        }

        /// <summary>
        /// Saves this term in the caller's transaction and returns its EgitimDonemiID; a null date is saved as null.
        /// </summary>
        public string Save(System.Data.Common.DbTransaction transaction)
        {
            // The dictionary is held as a non-generic IDictionary so Add takes object values; the
            // nullable dates go in boxed, and a null date becomes a null reference.
            System.Collections.IDictionary parameterArray = new System.Collections.Generic.Dictionary<string, object>();
            parameterArray.Add(DAL.FIELD_EGITIMDONEMIID, EgitimDonemID);
            parameterArray.Add(DAL.FIELD_OKULID, OkulID);
            // The enums are sent as their underlying int values, the same form ConvertToEntity
            // reads back, so a Donem whose value is 2 goes out as 2 and loads again as the same
            // member.
            parameterArray.Add(DAL.FIELD_EGITIMYILIID, (int)EgitimYiliID);
            parameterArray.Add(DAL.FIELD_DONEMID, (int)DonemID);
            parameterArray.Add(DAL.FIELD_BASLANGICTARIHI, BaslangicTarihi);
            parameterArray.Add(DAL.FIELD_BITISTARIHI, BitisTarihi);
            parameterArray.Add(DAL.FIELD_HAFTASAYISI, HaftaSayisi);
            parameterArray.Add(DAL.FIELD_AKTIF, Aktif);
            return DAL.Save(parameterArray, transaction);
        }

        public DataSet Find_ByOkulIDEgitimYili(string okulID, EgitimYillari egitimYili)
        {
            return DAL.Find_ByOkulIDEgitimYiliID(okulID, egitimYili);
        }

        public DataSet Find_ByOkulIDEgitimYiliAktif(string okulID, EgitimYillari egitimYili, bool aktif)
        {
            return DAL.Find_ByOkulIDEgitimYiliIDAktif(okulID, egitimYili, aktif);
        }

        public DataSet Find_EgitimYillariByOkulID(string okulID)
        {
            return DAL.Find_EgitimYillariByOkulID(okulID);
        }

        /// <summary>
        /// The school's last term row, or null.
        /// </summary>
        public DataRow GetLastYear(string okulID)
        {
            return DAL.GetLastYear(okulID);
        }
    }
}
