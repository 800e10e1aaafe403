/*
 * Maps a question bank, belonging to a school or to a user, between rows and save parameters.
 * Saves, deletes and report queries are forwarded to the shared static OkulSoruBankasiDAL. Save
 * works only inside a caller's transaction; OgretmenBLL.Save uses it that way after copying in the
 * user id. Get_ByUserID and GetBy_OkulID load the first matching row of a lookup into this
 * instance. The Find methods return the raw DataSets, including the usage and question statistics
 * per school, teacher, commission and course.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A school's or a teacher's question bank. Field names and the report column names are read
    /// from the shared DAL.
    /// </summary>
    public class OkulSoruBankasiBLL : Entity
    {
        public static OkulSoruBankasiDAL DAL = new OkulSoruBankasiDAL();

        #region Properties

        private string okulSoruBankaID = string.Empty;
        public string OkulSoruBankaID
        {
            get { return okulSoruBankaID; }
            set { okulSoruBankaID = value; }
        }

        private string okulID = string.Empty;
        public string OkulID
        {
            get { return okulID; }
            set { okulID = value; }
        }

        private string userID = string.Empty;
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        private string bankaAdi = string.Empty;
        public string BankaAdi
        {
            get { return bankaAdi; }
            set { bankaAdi = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue until set. A DBNull date column leaves whatever value it already
        /// holds.
        /// </summary>
        private DateTime olusturulmaTarihi;
        public DateTime OlusturulmaTarihi
        {
            get { return olusturulmaTarihi; }
            set { olusturulmaTarihi = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool isAktif;
        public bool IsAktif
        {
            get { return isAktif; }
            set { isAktif = value; }
        }

        #endregion

        #region Class Methods

        public OkulSoruBankasiBLL()
            : base()
        {
        }

        public override Entity GetInstance()
        {
            return new OkulSoruBankasiBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            OkulSoruBankaID = dataRow[DAL.FIELD_OKULSORUBANKAID].ToString();
            OkulID = dataRow[DAL.FIELD_OKULID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            BankaAdi = dataRow[DAL.FIELD_BANKAADI].ToString();
            // The creation date is the only field here read with a DBNull check. On DBNull, the
            // property keeps its earlier value.
            if (dataRow[DAL.FIELD_OLUSTURULMATARIHI] != DBNull.Value)
                OlusturulmaTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_OLUSTURULMATARIHI]);
            // Convert.ToBoolean throws on DBNull, so the active column must hold a value.
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_OKULSORUBANKAID, OkulSoruBankaID);
            parameters.Add(DAL.FIELD_OKULID, OkulID);
            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_BANKAADI, BankaAdi);
            // Sent as it stands, so an unset date goes as DateTime.MinValue.
            parameters.Add(DAL.FIELD_OLUSTURULMATARIHI, OlusturulmaTarihi);
            parameters.Add(DAL.FIELD_ISAKTIF, IsAktif);

            return parameters;
        }

        #endregion

        #region SB Logic

        public string Save(DbTransaction transaction)
        {
            // The caller owns the transaction and decides whether to commit or roll back.
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        public static DataSet Find_ByUserID(string userID)
        {
            return DAL.Find_ByUserID(userID);
        }

        /// <summary>
        /// Uses no instance state. The argument, not the OkulID property, selects the banks.
        /// </summary>
        public DataSet FindBy_OkulID(string okulID)
        {
            return DAL.Find_ByOkulID(okulID);
        }

        /// <summary>
        /// Loads the first bank linked to the user. With no bank the entity keeps its values.
        /// </summary>
        public void Get_ByUserID(string userID)
        {
            DataSet ds = DAL.Find_ByUserID(userID);
            // Both checks are needed: Tables[0] would throw on a DataSet with no tables, and
            // Rows[0] would throw on an empty table.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                ConvertToEntity(ds.Tables[0].Rows[0]);
        }

        /// <summary>
        /// Loads the first bank of the school. With no bank the entity keeps its values.
        /// </summary>
        public void GetBy_OkulID(string okulID)
        {
            DataSet ds = DAL.Find_ByOkulID(okulID);
            // Uses the same guard as Get_ByUserID and reads only row 0 of table 0.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                ConvertToEntity(ds.Tables[0].Rows[0]);
        }

        public DataSet Find_KullanimIstatistikleri(string okulID, string okulSoruBankaID)
        {
            return DAL.Find_KullanimIstatistikleri(okulID, okulSoruBankaID);
        }

        public DataSet Find_OgretmenSoruIstatistikleri(string okulID)
        {
            return DAL.Find_OgretmenSoruIstatistikleri(okulID);
        }

        public DataSet Find_KomisyonSoruIstatistikleri(string okulID)
        {
            return DAL.Find_KomisyonSoruIstatistikleri(okulID);
        }

        /// <summary>
        /// The school year is passed as the EgitimYillari value.
        /// </summary>
        public DataSet Find_DersSoruIstatistikleri(string okulSoruBankaID, EgitimYillari egitimYiliID)
        {
            return DAL.Find_DersSoruIstatistikleri(okulSoruBankaID, egitimYiliID);
        }

        public void DeleteByUserId(string userId, DbTransaction transaction)
        {
            // Deletes by the user id passed in, not by this instance's OkulSoruBankaID, inside the
            // caller's transaction.
            DAL.DeleteByUserId(userId, transaction);
        }

        #endregion
    }
}
