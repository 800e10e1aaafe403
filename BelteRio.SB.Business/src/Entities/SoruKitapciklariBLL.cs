/*
 * Maps one question booklet between a database row and a parameter dictionary, using the shared
 * static DAL's field names as the keys in both directions. ConvertToEntity fills the properties
 * from a row, and GetByID runs it on the row the DAL returns. ConvertToParameterArray builds the
 * dictionary that both Save overloads hand to the DAL. Save(xmlDoc) writes the booklet and its
 * question list in one transaction. The static Find_ methods and Delete pass their arguments
 * straight to the DAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// A question booklet of a user, with its exported Word (or zip) file once it is ready. The
    /// SP_ properties carry one "how many questions of which topic, type and difficulty" request
    /// of the automatic booklet builder.
    /// </summary>
    public class SoruKitapciklariBLL : Entity
    {
        /// <summary>
        /// Shared by every instance. Both conversion methods read their column and parameter names
        /// from this DAL's instance fields.
        /// </summary>
        public static SoruKitapciklariDAL DAL = new SoruKitapciklariDAL();

        /// <summary>
        /// Session key of the topics chosen for the automatic booklet builder.
        /// </summary>
        public static string SESSION_KEY_SECILI_KONULAR = "SeciliKonular";

        #region Properties

        private string soruKitapcikID = string.Empty;
        public string SoruKitapcikID
        {
            get { return soruKitapcikID; }
            set { soruKitapcikID = value; }
        }

        private string userID = string.Empty;
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        private string kitapcikAdi = string.Empty;
        public string KitapcikAdi
        {
            get { return kitapcikAdi; }
            set { kitapcikAdi = value; }
        }

        private string aciklama = string.Empty;
        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        /// <summary>
        /// Stays null until it is set or loaded. The DAL's Save accepts a null date through its
        /// DateTime? cast.
        /// </summary>
        private DateTime? olusturulmaTarihi = null;
        public DateTime? OlusturulmaTarihi
        {
            get { return olusturulmaTarihi; }
            set { olusturulmaTarihi = value; }
        }

        private bool _isHazir;
        public bool isHazir
        {
            get { return _isHazir; }
            set { _isHazir = value; }
        }

        private bool _isSilinme;
        public bool isSilinme
        {
            get { return _isSilinme; }
            set { _isSilinme = value; }
        }

        /// <summary>
        /// Null by default and passed as it is to the DAL's binary content parameter.
        /// </summary>
        private byte[] kitapcikIcerigi;
        public byte[] KitapcikIcerigi
        {
            get { return kitapcikIcerigi; }
            set { kitapcikIcerigi = value; }
        }

        private bool _isZip;
        public bool isZip
        {
            get { return _isZip; }
            set { _isZip = value; }
        }

        /// <summary>
        /// The SP_ values live only in memory, because neither ConvertToEntity nor
        /// ConvertToParameterArray reads or writes them.
        /// </summary>
        private string sp_DugumID = string.Empty;
        public string SP_DugumID
        {
            get { return sp_DugumID; }
            set { sp_DugumID = value; }
        }

        private int sp_SoruTurID;
        public int SP_SoruTurID
        {
            get { return sp_SoruTurID; }
            set { sp_SoruTurID = value; }
        }

        /// <summary>
        /// Starts at the enum's zero value until it is assigned.
        /// </summary>
        private ZorlukDereceleri sp_ZorlukDerecesi;
        public ZorlukDereceleri SP_ZorlukDerecesi
        {
            get { return sp_ZorlukDerecesi; }
            set { sp_ZorlukDerecesi = value; }
        }

        private int sp_SoruSayisi;
        public int SP_SoruSayisi
        {
            get { return sp_SoruSayisi; }
            set { sp_SoruSayisi = value; }
        }

        private string sp_TasnifNo = string.Empty;
        public string SP_TasnifNo
        {
            get { return sp_TasnifNo; }
            set { sp_TasnifNo = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new SoruKitapciklariBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves every property as it was, so a failed lookup does not clear
            // earlier values.
            if (dataRow == null)
            {
                return;
            }

            // DBNull.ToString returns an empty string, so a null text column becomes "" here, not
            // null.
            SoruKitapcikID = dataRow[DAL.FIELD_SORUKITAPCIKID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            KitapcikAdi = dataRow[DAL.FIELD_KITAPCIKADI].ToString();
            Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
            // The cast to DateTime? succeeds only when DbNullToNull yields null or a DateTime.
            OlusturulmaTarihi = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_OLUSTURULMATARIHI]);
            // Convert.ToBoolean throws InvalidCastException on DBNull, so isHazir, isSilinme and
            // isZip must not be null in the row.
            isHazir = Convert.ToBoolean(dataRow[DAL.FIELD_ISHAZIR]);
            isSilinme = Convert.ToBoolean(dataRow[DAL.FIELD_ISSILINME]);
            KitapcikIcerigi = (byte[])DbNullToNull(dataRow[DAL.FIELD_KITAPCIKICERIGI]);
            isZip = Convert.ToBoolean(dataRow[DAL.FIELD_ISZIP]);
        }

        /// <summary>
        /// Every key that the DAL's Save reads is added here. Leaving one out makes that Save throw
        /// before the procedure runs.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SORUKITAPCIKID, SoruKitapcikID);
            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_KITAPCIKADI, KitapcikAdi);
            parameters.Add(DAL.FIELD_ACIKLAMA, Aciklama);
            parameters.Add(DAL.FIELD_OLUSTURULMATARIHI, OlusturulmaTarihi);
            // The flags are boxed as bool, which lets the DAL's (bool) unboxing casts succeed. A
            // value of any other type stored under these keys would throw there.
            parameters.Add(DAL.FIELD_ISHAZIR, isHazir);
            parameters.Add(DAL.FIELD_ISSILINME, isSilinme);
            parameters.Add(DAL.FIELD_KITAPCIKICERIGI, KitapcikIcerigi);
            parameters.Add(DAL.FIELD_ISZIP, isZip);

            return parameters;
        }

        #endregion

        #region SB Logic

        /// <summary>
        /// Loads into this instance rather than returning a new entity.
        /// </summary>
        public void GetByID(string soruKitapcikID)
        {
            ConvertToEntity(DAL.GetByID(soruKitapcikID));
        }

        /// <summary>
        /// Returns the saved id but does not write it back to SoruKitapcikID, unlike Save(xmlDoc).
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        /// <summary>
        /// Saves the booklet and the questions of the XML list (in list order) in one transaction
        /// of its own, and returns the booklet's id.
        /// </summary>
        public string Save(string xmlDoc)
        {
            using (DbTransaction transaction = DAL.GetTransaction())
            {
                try
                {
                    // The id is stored on the entity before the question save. After a rollback,
                    // the property still holds the id from the rolled-back insert.
                    SoruKitapcikID = DAL.Save(ConvertToParameterArray(), transaction);
                    // The questions are saved under the new booklet id on the same transaction.
                    // With the commit and rollback below, either both writes are kept or neither
                    // is.
                    KitapcikSorulariBLL.DAL.Save(SoruKitapcikID, xmlDoc, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    // A bare throw rethrows the original exception with its stack trace once the
                    // rollback is done.
                    throw;
                }
            }

            return SoruKitapcikID;
        }

        /// <summary>
        /// Static, so it needs only the id and no loaded entity.
        /// </summary>
        public static void Delete(string soruKitapcikID)
        {
            DAL.Delete(soruKitapcikID);
        }

        public static DataSet Find_KitapcikSoruUsers(string okulSoruBankaID, string xmlDoc)
        {
            return DAL.Find_KitapcikSoruUsers(okulSoruBankaID, xmlDoc);
        }

        /// <summary>
        /// The two flags go to the DAL unchanged. The DAL passes them on to the procedure, which
        /// decides how they filter the questions.
        /// </summary>
        public static DataSet Find_KitapcikSorulariSecimi(string okulSoruBankaID, string xmlDoc, string ilkTasnifNo, string xmlUsers, bool kullanilanSorularGelmesin, bool sinavdaKullanilanSorularGelmesin)
        {
            return DAL.Find_KitapcikSorulariSecimi(okulSoruBankaID, xmlDoc, ilkTasnifNo, xmlUsers, kullanilanSorularGelmesin, sinavdaKullanilanSorularGelmesin);
        }

        public static DataSet Find_KitapcikSorulari(string okulSoruBankaID, string xmlDoc, string tasnifNo, string xmlUsers, bool kullanilanSorularGelmesin, bool sinavdaKullanilanSorularGelmesin)
        {
            return DAL.Find_KitapcikSorulari(okulSoruBankaID, xmlDoc, tasnifNo, xmlUsers, kullanilanSorularGelmesin, sinavdaKullanilanSorularGelmesin);
        }

        public static DataSet Find_OgretmenSoruKitapciklari(string userID)
        {
            return DAL.Find_OgretmenSoruKitapciklari(userID);
        }

        #endregion
    }
}
