/*
 * Represents a portal user account and moves it between DataRows, parameter dictionaries and one
 * static PortalUsersDAL. Every lookup, login, save and delete goes through that DAL. KisilerBLL
 * and PortalRolesBLL objects are created on first read, so SaveWithKisi can write a person, then
 * the user, then the user's roles, carrying each new id forward. The parameterless SaveWithKisi
 * opens and commits its own transaction, while the other overload leaves commit or rollback to the
 * caller. ConvertToEntity copes with a missing registration date and with missing joined name
 * columns.
 */
#region NameSpaces

using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;


#endregion

namespace BelteRio.GNL.Business.Entities
{
    public class PortalUsersBLL : Entity
    {
        #region ******** Public Properties *********
        /// <summary>
        /// This DAL is shared by all instances. Its FIELD_ constants name the columns in both
        /// ConvertToEntity and ConvertToParameterArray.
        /// </summary>
        public static PortalUsersDAL DAL = new PortalUsersDAL();

        private string _UserID = string.Empty;

        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private string _KurumID = string.Empty;

        public string KurumID
        {
            get { return _KurumID; }
            set { _KurumID = value; }
        }

        private string _KisiID = string.Empty;

        public string KisiID
        {
            get { return _KisiID; }
            set { _KisiID = value; }
        }
        /// <summary>
        /// There is no initializer, so a new user holds the enum's zero value until the type is set
        /// or loaded.
        /// </summary>
        private KullaniciTuru kullaniciTurID;

        public KullaniciTuru KullaniciTurID
        {
            get { return kullaniciTurID; }
            set { kullaniciTurID = value; }
        }

        private string _Password = string.Empty;

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }
        private string _UserName = string.Empty;

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private bool isActive;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        private string _Soru = string.Empty;

        public string Soru
        {
            get { return _Soru; }
            set { _Soru = value; }
        }
        private string _Cevap = string.Empty;

        public string Cevap
        {
            get { return _Cevap; }
            set { _Cevap = value; }
        }

        /// <summary>
        /// This stays at DateTime.MinValue when never set or when a loaded row has no date, and
        /// ConvertToParameterArray still sends that value.
        /// </summary>
        private DateTime kayitTarihi;

        public DateTime KayitTarihi
        {
            get { return kayitTarihi; }
            set { kayitTarihi = value; }
        }

        /// <summary>
        /// Adi, Soyadi and KullaniciTuruAciklama are only filled from rows that carry those extra
        /// columns, and ConvertToParameterArray never writes them back.
        /// </summary>
        private string adi = string.Empty;

        public string Adi
        {
            get { return adi; }
            set { adi = value; }
        }

        private string soyadi = string.Empty;

        public string Soyadi
        {
            get { return soyadi; }
            set { soyadi = value; }
        }

        private string kullaniciTuruAciklama = string.Empty;

        public string KullaniciTuruAciklama
        {
            get { return kullaniciTuruAciklama; }
            set { kullaniciTuruAciklama = value; }
        }

        #region ======= PortalUsers BLL =====

        /// <summary>
        /// Created on first read through the property. SaveWithKisi saves this person before the
        /// user.
        /// </summary>
        private KisilerBLL kisilerBLL;
        public KisilerBLL KisilerBLL
        {
            get
            {
                if (kisilerBLL == null)
                {
                    kisilerBLL = new KisilerBLL();

                }
                return kisilerBLL;
            }
            set { kisilerBLL = value; }
        }
        #endregion


        #region===== PortalRoles BLL ====

        private PortalRolesBLL portalRolesBLL;
        /// <summary>
        /// Only the public getter creates the instance; SaveWithKisi reads it through the getter.
        /// </summary>
        public PortalRolesBLL PortalRolesBLL
        {
            get
            {
                if (portalRolesBLL == null)
                {
                    portalRolesBLL = new PortalRolesBLL();
                }
                return portalRolesBLL;
            }
            set { portalRolesBLL = value; }
        }
        #endregion

        #endregion
        #region******** Public Methods **************

        public PortalUsersBLL()
        {
        }

        /// <summary>
        /// Sets every stored column, but not the display-only name and description fields.
        /// </summary>
        public PortalUsersBLL(string userID, string kurumID, string kisiID, KullaniciTuru kullaniciTuru, string password, string userName, bool isActive, string soru, string cevap, DateTime kayitTarihi)
        {
            UserID = userID;
            KurumID = kurumID;
            KisiID = kisiID;
            KullaniciTurID = kullaniciTuru;
            Password = password;
            UserName = userName;
            IsActive = isActive;
            Soru = soru;
            Cevap = cevap;
            KayitTarihi = kayitTarihi;
        }

        public override Entity GetInstance()
        {
            return new PortalUsersBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the current values unchanged.
            if (dataRow == null)
                return;

            UserID = dataRow[DAL.FIELD_USERID].ToString();
            KurumID = dataRow[DAL.FIELD_KURUMID].ToString();
            KisiID = dataRow[DAL.FIELD_KISIID].ToString();
            // The user type is parsed from the column's text, so an empty or non-numeric value
            // throws.
            KullaniciTurID = (KullaniciTuru)Convert.ToInt32(dataRow[DAL.FIELD_KULLANICITUR_ID].ToString());
            Password = dataRow[DAL.FIELD_PASSWORD].ToString();
            UserName = dataRow[DAL.FIELD_USERNAME].ToString();
            // Convert.ToBoolean on the text accepts only "True" or "False", in any case. A column
            // that reads "1" or is empty throws.
            IsActive = Convert.ToBoolean(dataRow[DAL.FIELD_ISACTIVE].ToString());
            Soru = dataRow[DAL.FIELD_SORU].ToString();
            Cevap = dataRow[DAL.FIELD_CEVAP].ToString();
            DateTime? _KayitTarihi = null;

            // DBNull turns into an empty string, which skips parsing. KayitTarihi then keeps its
            // earlier value instead of being cleared.
            if (dataRow[DAL.FIELD_KAYITTARIHI].ToString() != string.Empty)
            {
                _KayitTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_KAYITTARIHI].ToString());
            }


            if (_KayitTarihi.HasValue)
            {
                KayitTarihi = _KayitTarihi.Value;
            }



            // A row without one of these columns makes the DataRow indexer throw. The empty catch
            // ignores that, but every column after the missing one is then skipped too. DBNull
            // values pass the null checks and become empty strings.
            try
            {
                if (dataRow[DAL.FIELD_ADI] != null)
                {
                    Adi = dataRow[DAL.FIELD_ADI].ToString();
                }

                if (dataRow[DAL.FIELD_SOYADI] != null)
                {
                    Soyadi = dataRow[DAL.FIELD_SOYADI].ToString();
                }


                if (dataRow[DAL.FIELD_KULLANICITURUACIKLAMA] != null)
                {
                    KullaniciTuruAciklama = dataRow[DAL.FIELD_KULLANICITURUACIKLAMA].ToString();
                }
            }
            catch
            {
            }
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_USERID, UserID);
            parameters.Add(DAL.FIELD_KURUMID, KurumID);
            parameters.Add(DAL.FIELD_KISIID, KisiID);
            // The user type is stored as its int value.
            parameters.Add(DAL.FIELD_KULLANICITUR_ID, Convert.ToInt32(KullaniciTurID));
            parameters.Add(DAL.FIELD_PASSWORD, Password);
            parameters.Add(DAL.FIELD_USERNAME, UserName);
            parameters.Add(DAL.FIELD_ISACTIVE, IsActive);
            parameters.Add(DAL.FIELD_SORU, Soru);
            parameters.Add(DAL.FIELD_CEVAP, Cevap);
            // This is sent even when never set, in which case the value is DateTime.MinValue.
            parameters.Add(DAL.FIELD_KAYITTARIHI, KayitTarihi);

            return parameters;
        }

        public static DataRow Get(string userID)
        {
            return DAL.GetByID(userID);
        }
        public static DataRow Get_ByKurumIDUserName(string kurumID, string userName)
        {
            return DAL.Get_ByKurumIDUserName(kurumID, userName);
        }
        public static DataSet Find_ByKurumID(string kurumID)
        {
            return DAL.Find_ByKurumID(kurumID);
        }
        public static DataSet Find_ByKurumIDKullaniciTurID(string kurumID, KullaniciTuru kullaniciTuru)
        {
            return DAL.Find_ByKurumIDKullaniciTurID(kurumID, kullaniciTuru);
        }
        /// <summary>
        /// Runs inside the caller's transaction. The overload below runs without one.
        /// </summary>
        public DataRow FindByKisiID(string kisiId, System.Data.Common.DbTransaction dbTransaction)
        {
            return DAL.FindByKisiID(kisiId, dbTransaction);
        }

        public DataRow FindByKisiID(string kisiId)
        {
            return DAL.FindByKisiID(kisiId);
        }

        public DataSet FindByKisiIDForAllUsers(string kisiId)
        {
            return DAL.FindByKisiIDForAllUsers(kisiId);
        }
        public static DataSet Find_ByKurumIDRoleID(string kurumID, Roller roleID)
        {
            return DAL.Find_ByKurumIDRoleID(kurumID, roleID);
        }
        public static DataSet FindByTcKimlikNoPassword(long tcKimlikNo, string password)
        {
            return DAL.FindByTcKimlikNoPassword(tcKimlikNo, password);
        }

        public static DataRow Find_FirstUserCreatedByKurumIDRoleID(string kurumID, Roller roleID)
        {
            return DAL.Find_FirstUserCreatedByKurumIDRoleID(kurumID, roleID);
        }

        public string[] GetRoles(string email)
        {
            return DAL.GetRoles(email);
        }

        public string[] GetRolesByUserID(string userID)
        {
            return DAL.GetRolesByUserId(userID);
        }

        public Nullable<int> GetMEMUserIlceIDByUserId(string userID)
        {
            Nullable<int> retVal = null;
            DataSet ds = DAL.GetMEMIlceIDByUserId(userID);
            // Returns null when no table or no row comes back. Otherwise the first row's value is
            // read and unboxed directly.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The column name comes from PortalRolesBLL's DAL. A DBNull or a non-int value in
                // that column makes this cast throw InvalidCastException.
                retVal = (Nullable<int>)ds.Tables[0].Rows[0][PortalRolesBLL.DAL.FIELD_ILCEID];
            }
            return retVal;
        }

        public DataSet GetMEMIlceIDByUserId(string userID)
        {
            return DAL.GetMEMIlceIDByUserId(userID);
        }

        public static DataTable FindByTcKimlikNo(string xmlDoc)
        {
            // Only the first table is returned. A DataSet with no tables makes Tables[0] throw.
            DataSet ds = DAL.FindByTcKimlikNo(xmlDoc);
            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static DataTable FindByTcKimlikNo(string xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            DataSet ds = DAL.FindByTcKimlikNo(xmlDoc, transaction);
            DataTable dt = ds.Tables[0];
            return dt;
        }
        /// <summary>
        /// Follows the same first-table rule as FindByTcKimlikNo, against the DAL's UnSaved query.
        /// </summary>
        public static DataTable FindByTcKimlikNoUnSaved(string xmlDoc)
        {
            DataSet ds = DAL.FindByTcKimlikNoUnSaved(xmlDoc);
            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static DataTable FindByTcKimlikNoUnSaved(string xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            DataSet ds = DAL.FindByTcKimlikNoUnSaved(xmlDoc, transaction);
            DataTable dt = ds.Tables[0];
            return dt;
        }

        public static void SifreDegistir(int kisiID, string oldPassword, string newPassword)
        {
        }
        /// <summary>
        /// Both Login overloads and LoginFromOkulsis pass their arguments to the DAL unchanged and
        /// return its DataSet.
        /// </summary>
        public DataSet Login(long ALRINIAKodu, string userName, string loginPassword)
        {
            return DAL.Login(ALRINIAKodu, userName, loginPassword);
        }

        public DataSet Login(string tcKimlikNo, string tcKimlikNoPassword)
        {
            return DAL.Login(tcKimlikNo, tcKimlikNoPassword);
        }

        public DataSet LoginFromOkulsis(string tcKimlikNo)
        {
            return DAL.LoginFromOkulsis(tcKimlikNo);
        }




        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }
        /// <summary>
        /// Returns the id string the DAL gives back. SaveWithKisi stores that value as UserID.
        /// </summary>
        public string Save(System.Data.Common.DbTransaction transaction)
        {
            return DAL.Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Passes the XML text straight to the DAL inside the caller's transaction. No instance
        /// fields are involved.
        /// </summary>
        public static void Save(string xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }
        /// <summary>
        /// The order matters. The person is saved first so its id can fill KisiID, then the user so
        /// its new id can be copied to every role, and the roles last. Nothing here commits or
        /// rolls back, so the caller must end the transaction.
        /// </summary>
        public void SaveWithKisi(System.Data.Common.DbTransaction transaction)
        {
            try
            {
                this.KisilerBLL.KisiID = this.KisilerBLL.Save(transaction);
                this.KisiID = this.KisilerBLL.KisiID;

                this.UserID = this.Save(transaction);

                #region======UserId Setting to Each UserPortalRole function=======

                // Every role entry must carry the user's id before AddDeleteUserRoles writes them.
                foreach (PortalRolesBLL obj in this.PortalRolesBLL.UserPortalRoles)
                {
                    obj.UserID = this.UserID;
                }
                #endregion

                this.PortalRolesBLL.AddDeleteUserRoles(transaction);
            }
            catch (Exception ex)
            {

                 throw ex;
            }
        }



        /// <summary>
        /// Opens its own transaction. A failure is rolled back and rethrown.
        /// </summary>
        public string SaveWithKisi()
        {

            // The DAL instance is only used to open the transaction that the inner SaveWithKisi
            // shares across all its writes.
            DAL dalRef = new DAL();
            using (System.Data.Common.DbTransaction transaction = dalRef.GetTransaction())
            {
                try
                {
                    SaveWithKisi(transaction);
                    // Commit runs only after the whole chain of person, user and roles has
                    // succeeded.
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }

            }
            // UserID was set by the inner SaveWithKisi, so it is the id created in the committed
            // transaction.
            return UserID;

        }

        /// <summary>
        /// Any exception from the DAL becomes false, so the caller gets no error details.
        /// </summary>
        public bool Delete(string id)
        {
            try
            {
                DAL.Delete(id);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Unlike the overload above, this one lets exceptions reach the caller, so the surrounding
        /// transaction can be rolled back.
        /// </summary>
        public void Delete(string userId, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                DAL.Delete(userId, transaction);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }




        #endregion
    }
}
