using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using System.Xml;
using System.Data.Common;

namespace BelteRio.GNL.Business.Entities 
{
    /// <summary>
    /// Öğrenci bilgilerini içerir
    /// </summary>
    public class OgrencilerBLL : Entity
    {
        #region Private Members

        private string _OgrenciID = string.Empty;
        private string _UserID = string.Empty;
        private string _SinifID = string.Empty;
        private long _OgrenciNumarasi = 0;
        private string _XmlField_SinifKodu = string.Empty;

        /// <summary>
        /// Backing fields for the lazily created child objects.
        /// </summary>
        private PortalUsersBLL portalUsersBLL;
        private PortalRolesBLL portalRolesBLL;
        private KisilerBLL kisilerBLL;

        #endregion

        #region Public Members

        public string OgrenciID
        {
            get { return _OgrenciID; }
            set { _OgrenciID = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string SinifID
        {
            get { return _SinifID; }
            set { _SinifID = value; }
        }
        public string XmlField_SinifKodu
        {
            get { return _XmlField_SinifKodu; }
            set { _XmlField_SinifKodu = value; }
        }
        public long OgrenciNumarasi
        {
            get { return _OgrenciNumarasi; }
            set { _OgrenciNumarasi = value; }
        }
        public string OsymSifre { get; set; }

        #endregion

        #region Public Child Objects

        /// <summary>
        /// Öğrenci için bu Instance u aldığımız zaman kullanıcı hesabına ait bilgileride getir
        /// </summary>
        public PortalUsersBLL PortalUsersBLL
        {
            // Created on first read, so this never returns null unless null is set explicitly.
            get
            {
                if (this.portalUsersBLL == null)
                    portalUsersBLL = new PortalUsersBLL();
                return portalUsersBLL;
            }
            set { portalUsersBLL = value; }
        }
        /// <summary>
        /// Kullanıcının rollerinin eklenmesi veya silinmesi gerektiğinde kullanılan izin
        /// </summary>
        public PortalRolesBLL PortalRolesBLL
        {
            get
            {
                if (this.portalRolesBLL == null)
                    portalRolesBLL = new PortalRolesBLL();
                return portalRolesBLL;
            }
            set { portalRolesBLL = value; }
        }
        /// <summary>
        /// Kişi Tablosu
        /// </summary>
        public KisilerBLL KisilerBLL
        {
            get 
            {
                if (this.kisilerBLL == null)
                    kisilerBLL = new KisilerBLL();
                return kisilerBLL;
            }
            set { kisilerBLL = value; }
        }

        #endregion

        #region Static Instance
        /// <summary>
        /// Methotlar obje üzerinden çağrılabilmesi için yazıldı
        /// </summary>
        public static OgrencilerDAL DAL = new OgrencilerDAL();
        #endregion

        #region Constructor

        /// <summary>
        /// Create Instance of OgrencilerBLL Class Members
        /// </summary>
        public OgrencilerBLL()
            : base() { }

        /// <summary>
        /// Create Instance of OgrencilerBLL Class Members and loads its property values
        /// </summary>
        public OgrencilerBLL(string ogrenciID, string userID, string sinifID, long ogrenciNumarasi)
        {
            // Child objects are not set here; each is created on first read of its property.
            OgrenciID = ogrenciID;
            UserID = userID;
            SinifID = sinifID;
            OgrenciNumarasi = ogrenciNumarasi;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gönderilen DataRowu convert eder
        /// </summary>
        /// <param name="dataRow"></param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves all properties unchanged.
            if (dataRow == null) return;
            OgrenciID = dataRow[DAL.FIELD_OGRENCIID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            SinifID = dataRow[DAL.FIELD_SINIFID].ToString();
            // The number is parsed from text, so DBNull (empty text) or a non-numeric value throws
            // FormatException.
            OgrenciNumarasi = Convert.ToInt64(dataRow[DAL.FIELD_OGRENCINUMARASI].ToString());
            // A null OsymSifre column becomes an empty string. A fresh instance still holds null
            // until it is loaded or set.
            OsymSifre = dataRow[DAL.FIELD_OSYMSIFRE] != DBNull.Value ? dataRow[DAL.FIELD_OSYMSIFRE].ToString() : String.Empty;
        }

        /// <summary>
        /// Properties tipindeki valueları IDictionaryArray şeklinde döndürür
        /// </summary>
        /// <returns></returns>
        public override IDictionary ConvertToParameterArray()
        {
            // Keys are the DAL field names; Dictionary.Add throws on a duplicate, so these names
            // must differ.
            IDictionary action_params = new Dictionary<string, object>();
            action_params.Add(DAL.FIELD_OGRENCIID, OgrenciID);
            action_params.Add(DAL.FIELD_USERID, UserID);
            action_params.Add(DAL.FIELD_SINIFID, SinifID);
            action_params.Add(DAL.FIELD_OGRENCINUMARASI, OgrenciNumarasi);
            action_params.Add(DAL.FIELD_OSYMSIFRE, OsymSifre);
            return action_params;
        }

        /// <summary>
        /// İnheritance Objeleri Instance alma için
        /// </summary>
        /// <returns></returns>
        public override Entity GetInstance()
        {
            return new OgrencilerBLL();
        }

        /// <summary>
        /// Seçtiğimiz OgrenciIDye göre ogrencinin kendi sınıfı ve alt sınıfları getirilir
        /// Buradaki seçili sınıf öğrencinin asıl sınıfı olacaktır. Alt Sınıflar ise öğrencinin
        /// ek olarak değiştirdiği sınıflar olacaktır. Farklı sınıftada sınava girmek istenebilir.
        /// </summary>
        /// <param name="OgrenciID">OgrenciID</param>
        /// <returns>DataSet</returns>
        public DataSet FindSiniflar(string OgrenciID)
        {
            return DAL.FindSiniflar(OgrenciID);
        }

        /// <summary>
        /// Seçilen okulda, belirli bir eğitim yılına ait seviyelere göre tüm öğrenciler
        /// Öğrenci Numarasına ve AdıSoyadına göre getirlir
        /// Okul ehliyetli değilse sadece ait olduğu öğrenciler getirilir
        /// </summary>
        /// <param name="okulID">Okulun ID bilgisi</param>
        /// <param name="EgitimYili">Eğitim Yılı</param>
        /// <returns>DataSet</returns>
        public DataSet Find(string okulID, EgitimYillari EgitimYili)
        {
            return DAL.Find(okulID, EgitimYili);
        }

        /// <summary>
        /// Seçilen sınıfa ait öğrencileri getirir
        /// </summary>
        /// <param name="sinifID">SinifID</param>
        /// <param name="SinifSadeceActifOgrenciler">Sınıfa ait olup sadece aktif olanlar mı gelsin Default True</param>
        /// <returns>DataSet</returns>
        public DataSet FindBySinifID(string sinifID, bool SinifSadeceActifOgrenciler)
        {
            return DAL.FindBySinifID(sinifID, SinifSadeceActifOgrenciler);
        }

        /// <summary>
        /// Sisteme kayıtlı Öğrencilerin sınavda bulunup bulunmamasına göre renklendirilerek listelenir
        /// siniflara göre getirilir
        /// </summary>
        /// <param name="sinifID"></param>
        /// <param name="sinavID"></param>
        /// <returns></returns>
        public DataSet FindForSinavaSistemdekiOgrencileriAktarmak(string sinifID, string sinavID)
        {
            return DAL.FindForSinavaSistemdekiOgrencileriAktarmak(sinifID, sinavID);
        }

        /// <summary>
        /// Okul Yöneticisinin ait olduğu okul bilgileri bulunur
        /// </summary>
        /// <param name="okulId">Okul ID</param>
        /// <param name="egitimYiliId">Eğitim Yılı ID</param>
        /// <param name="seviyeId">Seviye ID</param>
        /// <param name="targetEgitimYiliId">Uygulanan Eğitim Yılı ID</param>
        /// <param name="targetSeviyeId">Uygulanan Seviye ID</param>
        /// <returns></returns>
        public DataSet FindByOkulIdEgitimYiliIdSeviyeIdTargetEgitimYiliIdSeviyeId(string okulId, EgitimYillari egitimYiliId, Seviyeler seviyeId, EgitimYillari targetEgitimYiliId, Seviyeler targetSeviyeId)
        {
            return DAL.FindByOkulIdEgitimYiliIdSeviyeIdTargetEgitimYiliIdSeviyeId(okulId, egitimYiliId, seviyeId, targetEgitimYiliId, targetSeviyeId);
        }

        /// <summary>
        /// UserID ye göre öğrencinin okul bilgisini ve seviye bilgisini getirir
        /// </summary>
        /// <param name="userID">UserID</param>
        /// <param name="egitimYili">Eğitim Yılı</param>
        /// <returns>DataRow</returns>
        public DataRow FindOkulSeviyeIdByUserID(string userID, EgitimYillari egitimYili)
        {
            return DAL.FindOkulSeviyeIdByUserID(userID, egitimYili);
        }

        /// <summary>
        /// Öğrenci bilgilerini dosyadan alındıktan sonra bilgileri kontrol ederken
        /// TC Kimlik No, ile bu bilgilerin database de olmadığı kesin olursa diğer kontrollerin devam etmesi gereksiz oluyor.
        /// Verilerimizi xml olarak gönderip sadece tcKimlikNo'su gelmeyenleri geri dönderiyoruz.
        /// Geriye dönen dataSet içerisindeki kayıtlar kaydedilmeye hazır duruyor.
        /// </summary>
        /// <param name="xmlDoc">Dosyadan Gelen Öğrencilerin Tüm Bilgileri</param>
        /// <param name="egitimYili">Eğitim Yılı</param>
        /// <param name="okulId">Okul ID</param>
        /// <returns></returns>
        public DataSet FindByTcKimlikNoSaved(string xmlDoc, EgitimYillari egitimYili, string okulId)
        {
            return DAL.FindByTcKimlikNoSaved(xmlDoc, egitimYili, okulId);
        }

        /// <summary>
        /// TcKimlikNa göre ogrenci bilgilerini getirir
        /// </summary>
        /// <param name="tcKimlikNo"></param>
        /// <param name="egitimYili"></param>
        /// <param name="seviye"></param>
        /// <param name="okulId"></param>
        /// <returns></returns>
        public OgrencilerBLL FindByTcKimlikNoEgitimYiliSeviyeOkulId(long tcKimlikNo, EgitimYillari egitimYili, Seviyeler seviye, string okulId)
        {
            // Returns null when no row matches. Otherwise only name, surname, SINIFKODU and
            // student number are filled, all on KisilerBLL, while OgrenciID, UserID and SinifID
            // stay empty. The row must carry the SINIFKODU column named by SiniflarBLL.
            OgrencilerBLL instance = null;
            DataRow dr = DAL.FindByTcKimlikNoEgitimYiliSeviyeOkulId(tcKimlikNo, egitimYili, seviye ,okulId);

            if (dr == null)
                return instance;

            instance = new OgrencilerBLL();

            instance.KisilerBLL.Adi = dr[KisilerBLL.DAL.FIELD_ADI].ToString();
            instance.KisilerBLL.Soyadi = dr[KisilerBLL.DAL.FIELD_SOYADI].ToString();
            instance.KisilerBLL.SP_FIELD_SINIFI = dr[SiniflarBLL.DAL.FIELD_SINIFKODU].ToString();
            instance.KisilerBLL.SP_FIELD_OGRENCINUMARASI = Convert.ToInt64(dr[DAL.FIELD_OGRENCINUMARASI].ToString());
            return instance;
        }

        /// <summary>
        /// Primary kaydı olan bu methot kullanıcının primary ID sini gönderir, ve primary olarak bilgilerini bize kendi objesinde setler
        /// </summary>
        /// <param name="userID">UserID</param>
        public void GetByUserID(string userID)
        {
            DataRow dr = DAL.GetByUserID(userID);

            // If there is no row, the object is left unchanged and the caller gets no sign of it.
            if (dr != null)
                ConvertToEntity(dr);
        }
        /// <summary>
        /// Primary kaydı olan bu methot kullanıcının primary ID sini gönderir, ve primary olarak bilgilerini bize kendi objesinde setler
        /// isNext = True ise Şu anki öğrencinin bir SONRAKİ öğrenci getirilir
        /// isNext = False ise Şu anki öğrencinin bir ÖNCEKİ öğrenci getirilir
        /// </summary>
        /// <param name="ogrenciID">OgrenciID</param>
        public bool GetPreviousOrNext(string ogrenciID, string OgrenciStr, bool isNext, bool isAdiOrder)
        {
            DataRow dr = DAL.GetPreviousOrNext(ogrenciID, OgrenciStr, isNext, isAdiOrder);

            // When there is no neighbouring student, this returns false and the current values
            // stay.
            if (dr == null)
                return false;

            ConvertToEntity(dr);
            return true;
        }

        /// <summary>
        /// Primary kaydı olan bu methot kullanıcı ID sini gönderir, ve primary olarak bilgilerini bize kendi objesinde setler
        /// </summary>
        /// <param name="OgrenciID">OgrenciID</param>
        public void Get(string OgrenciID, bool withPortalUsersAndKisi = false)
        {
            // DAL dan byID ile gelen tabloyu Entity Objemize Convert Ediyoruz
            this.ConvertToEntity(DAL.GetByID(OgrenciID));

            // Order matters: the user is loaded by the UserID just read, and the person by that
            // user's KisiID. If no student row comes back, earlier values stay in place and the
            // follow-up loads run with them.
            if (withPortalUsersAndKisi)
            {
                // Bu Kayda ait Kullanıcı Bilgilerini Getirir
                this.PortalUsersBLL.ConvertToEntity(PortalUsersBLL.Get(this._UserID));

                // Bu Kullanıcıya ait Kişi Bilgilerini Getirir
                this.KisilerBLL.ConvertToEntity(this.kisilerBLL.Get(this.portalUsersBLL.KisiID));
            }
        }

        /// <summary>
        /// Primary alanı Boş olarak gönderilen bu metot Ekleme yaptıktan sonra Geriye PrimaryKey Değerini döndürür.
        /// Primary alanı dolu gönderilirse güncelleme işlemi yapılır.
        /// </summary>
        /// <param name="transaction">Sadece Update Delete işlemlerinde kullanılır</param>
        /// <returns>geriye pk döndürür</returns>
        public string Save(DbTransaction transaction)
        {
            // Order matters, since each step uses the key returned by the one before. The person
            // is saved first because its key becomes the user's KisiID. The user's key is then
            // stamped on each role and on this student.
            try 
            {
                #region Kişi ve Kullanıcı Kaydediliyor

                this.PortalUsersBLL.KisiID = this.KisilerBLL.Save(transaction);
                this.portalUsersBLL.UserID = this.portalUsersBLL.Save(transaction);

                #endregion

                #region Kullanıcı Roleri ekleniyor silinmesi gerekenler siliniyor

                // This reads the property, so an empty PortalRolesBLL is created if none was read
                // or set before Save. Every listed role gets
                // the user's key, which for a new user exists only after the save above.
                foreach (PortalRolesBLL item in this.PortalRolesBLL.UserPortalRoles)
                    item.UserID = this.portalUsersBLL.UserID;
                this.portalRolesBLL.AddDeleteUserRoles(transaction);

                #endregion

                // Links the student row to the user saved above.
                this.UserID = this.portalUsersBLL.UserID;
                // The returned key replaces OgrenciID, whether the save inserted or updated.
                this.OgrenciID = DAL.Save(ConvertToParameterArray(), transaction);
                
            }
            catch (Exception e)
            {
                // On failure the caller's transaction is rolled back here before rethrowing, so
                // the caller must not reuse it. On success nothing is committed; committing is
                // left to the caller.
                transaction.Rollback();
                throw e;
            }

            return this.OgrenciID;
        }

        /// <summary>
        /// Primary alanı Boş olarak gönderilen bu metot Ekleme yaptıktan sonra Geriye PrimaryKey Değerini döndürür.
        /// Primary alanı dolu gönderilirse güncelleme işlemi yapılır.
        /// Bu methot Transactionsuz ekleme yapar
        /// </summary>
        /// <returns>geriye pk döndürür</returns>
        public string Save()
        {
            // Owns its transaction and commits only after person, user, roles and student are all
            // saved.
            using (DbTransaction transaction = OgrencilerBLL.DAL.GetTransaction())
            {
                try
                {
                    this.OgrenciID = Save(transaction);
                    transaction.Commit();
                }
                catch (Exception e)
                {
                    if (transaction.Connection != null)
                        transaction.Rollback();
                    throw e;
                }
            }
            return this.OgrenciID;
        }

        /// <summary>
        /// Sonucoklama sonuçlarını yüklerken bu metot çağırılır.
        /// Dosyada olup sınıfı sistemde kayıtlı olmayan öğrenciler sınıfı oluşturulur
        /// </summary>
        /// <param name="sinavId">SinavID</param>
        /// <param name="sinavOptikDosyaId">Seçilen Optik Dosyasının ID si</param>
        /// <param name="xmlDoc">Xml</param>
        /// <param name="transaction">Transaction</param>
        public static void SaveWithSiniflar(string sinavId, string sinavOptikDosyaId, string xmlDoc, DbTransaction transaction)
        {
            // Runs in the caller's transaction; nothing is committed or rolled back here.
            DAL.SaveWithSiniflar(sinavId, sinavOptikDosyaId, xmlDoc, transaction);
        }

        /// <summary>
        /// Öğrencileri dosya olarak alıp aşağıdaki seçilenlerin ona göre eğitim yılı, seviye, şube bilgilerini güncelleyen methot
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="kurumId"></param>
        /// <param name="okulId"></param>
        /// <param name="egitimYillari"></param>
        public static void DosyaOgrencileriSave(string xmlDoc, string kurumId, string okulId, EgitimYillari egitimYillari)
        {
            // Owns its transaction, so either all rows from the file are saved or none are.
            using (DbTransaction transaction = OgrencilerBLL.DAL.GetTransaction())
            {
                try
                {
                    DAL.DosyaOgrencileriSave(xmlDoc, transaction, kurumId, okulId, egitimYillari);
                    transaction.Commit();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw e;
                }
            }
        }

        /// <summary>
        /// Okul yöneticisi Sadece Bir seviye için öğrencilerimizi bir sonraki seviyeye aktarır.
        /// </summary>
        /// <param name="okulId">Okul ID</param>
        /// <param name="egitimYili">Eğitim Yılı</param>
        /// <param name="seviye">Seviye 1,2,3 gibi</param>
        /// <param name="xmlDoc">Xml</param>
        public void SaveYeniYilOgrencileri(string okulId, EgitimYillari egitimYili, Seviyeler seviye, string xmlDoc)
        {
            DAL.SaveYeniYilOgrencileri(okulId, egitimYili, seviye, xmlDoc);
        }

        /// <summary>
        /// Primary alanı dolu gönderilen bu metot delete işlemini yapar
        /// </summary>
        /// <param name="ogrenciID">OgrenciID</param>
        public void Delete(string ogrenciID)
        {
            DAL.Delete(ogrenciID);
        }

        #endregion

    }
}
