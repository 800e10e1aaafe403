/*
 * Represents one exam row as a business entity. ConvertToEntity fills the properties from a
 * DataRow, and ConvertToParameterArray turns them back into a dictionary keyed by the DAL's
 * field-name constants. The Save overloads hand that dictionary to the shared static DAL. Get
 * loads by id through DAL.GetByID and returns the same instance. Most other methods forward their
 * arguments to the DAL and return its DataSet without touching instance state.
 * SaveOnlineSinaviBitir is the one place that puts two writes, the exam save and a
 * SinavOgrenciSoruCevaplariDAL call, in a single transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Marks instances as serializable; the static DAL field belongs to the type, not to an
    /// instance, so it is not part of what gets serialized.
    /// </summary>
    [Serializable]
    public class SinavlarBLL : Entity
    {
        #region Variables
        private string _SinavID;
        private string _OkulID;
        private string _UserID;
        private SinavTurleri _SinavTurID;
        private Seviyeler _SeviyeID;
        private SinavUygulamaSekilleri _SinavUygulamaSekliID;
        private SinavKitapcikTurleri _SinavKitapcikTurID;
        private string _SinavKodu;
        private string _SinavAciklamasi;
        private DateTime _SinavTarihi;
        private DateTime _SinavBitisTarihi;
        private int _SinavSuresi;
        private short _KitapcikSayisi;
        private short _DogruSilenYanlisSayisi;
        private bool _PuanlarYuvarlansinMi;
        private bool _OrtalamaVeSapmaHesaplansinMi;
        private bool _SiralamadaYasKontroluYapilsinMi;
        private bool _isDegerlendirildi;
        private bool _isAlistirma;
        /// <summary>
        /// Starts as true rather than false, so an instance created with the parameterless or the
        /// long constructor and then saved sends true unless it is set otherwise.
        /// </summary>
        private bool _OptikFormGirisiYapilabilirMi = true;
        private string _YGSSinavID;
        private bool _isOtherTeacher;
        private bool _isOgrenciSinavSoruVisible;
        /// <summary>
        /// IsKayitliSoru and IsKayitliKonu below also default to true for entities that were never
        /// loaded from a row.
        /// </summary>
        private bool _isKayitliSoru = true;
        private bool _isKayitliKonu = true;
        /// <summary>
        /// Null only on a new entity: ConvertToEntity swaps a database null for a fixed default,
        /// and ConvertToParameterArray sends that same default for null.
        /// </summary>
        private SoruNumaralandirmaBicimleri? _SoruNumaralandirmaBicimleriID = null;
        /// <summary>
        /// Unlike the numbering choice, this stays null through both conversions: a database null
        /// loads as null and a null is put into the save dictionary as is.
        /// </summary>
        private EgitimYillari? _EgitimYiliID = null;
        private bool _isOgrenciVeliSinavVisible = true;
        private bool _isSinavOgrencisiToOgrenciSave;
        private bool _isVeliSiralamaHidden;
        private bool _isPuanaGoreSiralama;
        /// <summary>
        /// A new entity uses DersTabindanSoruSec until a row or caller sets another value.
        /// </summary>
        private SinavSoruOlusturmaTurleri _SinavSoruSecimTurleri = SinavSoruOlusturmaTurleri.DersTabindanSoruSec;
        private bool _isAltKurumHidden;
        /// <summary>
        /// Null means no date; ConvertToEntity keeps a database null as null here.
        /// </summary>
        private DateTime? _sonBasilabilirOnayTarihi = null;
        #endregion

        #region Properties
        public string SinavID
        {
            get { return _SinavID; }
            set { _SinavID = value; }
        }
        public string OkulID
        {
            get { return _OkulID; }
            set { _OkulID = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public SinavTurleri SinavTurID
        {
            get { return _SinavTurID; }
            set { _SinavTurID = value; }
        }
        public Seviyeler SeviyeID
        {
            get { return _SeviyeID; }
            set { _SeviyeID = value; }
        }
        public SinavUygulamaSekilleri SinavUygulamaSekliID
        {
            get { return _SinavUygulamaSekliID; }
            set { _SinavUygulamaSekliID = value; }
        }
        public SinavKitapcikTurleri SinavKitapcikTurID
        {
            get { return _SinavKitapcikTurID; }
            set { _SinavKitapcikTurID = value; }
        }
        public string SinavKodu
        {
            get { return _SinavKodu; }
            set { _SinavKodu = value; }
        }
        public string SinavAciklamasi
        {
            get { return _SinavAciklamasi; }
            set { _SinavAciklamasi = value; }
        }
        public DateTime SinavTarihi
        {
            get { return _SinavTarihi; }
            set { _SinavTarihi = value; }
        }
        public DateTime SinavBitisTarihi
        {
            get { return _SinavBitisTarihi; }
            set { _SinavBitisTarihi = value; }
        }
        public int SinavSuresi
        {
            get { return _SinavSuresi; }
            set { _SinavSuresi = value; }
        }
        public short KitapcikSayisi
        {
            get { return _KitapcikSayisi; }
            set { _KitapcikSayisi = value; }
        }
        public short DogruSilenYanlisSayisi
        {
            get { return _DogruSilenYanlisSayisi; }
            set { _DogruSilenYanlisSayisi = value; }
        }
        public bool PuanlarYuvarlansinMi
        {
            get { return _PuanlarYuvarlansinMi; }
            set { _PuanlarYuvarlansinMi = value; }
        }
        public bool OrtalamaVeSapmaHesaplansinMi
        {
            get { return _OrtalamaVeSapmaHesaplansinMi; }
            set { _OrtalamaVeSapmaHesaplansinMi = value; }
        }
        public bool SiralamadaYasKontroluYapilsinMi
        {
            get { return _SiralamadaYasKontroluYapilsinMi; }
            set { _SiralamadaYasKontroluYapilsinMi = value; }
        }
        public bool IsDegerlendirildi
        {
            get { return _isDegerlendirildi; }
            set { _isDegerlendirildi = value; }
        }
        public bool IsAlistirma
        {
            get { return _isAlistirma; }
            set { _isAlistirma = value; }
        }
        public bool OptikFormGirisiYapilabilirMi
        {
            get { return _OptikFormGirisiYapilabilirMi; }
            set { _OptikFormGirisiYapilabilirMi = value; }
        }
        public string YGSSinavID
        {
            get { return _YGSSinavID; }
            set { _YGSSinavID = value; }
        }
        public bool isOtherTeachers
        {
            get { return _isOtherTeacher; }
            set { _isOtherTeacher = value; }
        }
        public bool isOgrenciSinavSoruVisible
        {
            get { return _isOgrenciSinavSoruVisible; }
            set { _isOgrenciSinavSoruVisible = value; }
        }
        public bool IsKayitliSoru
        {
            get { return _isKayitliSoru; }
            set { _isKayitliSoru = value; }
        }
        public bool IsKayitliKonu
        {
            get { return _isKayitliKonu; }
            set { _isKayitliKonu = value; }
        }
        public SoruNumaralandirmaBicimleri? SoruNumaralandirmaBicimleriID
        {
            get { return _SoruNumaralandirmaBicimleriID; }
            set { _SoruNumaralandirmaBicimleriID = value; }
        }
        public EgitimYillari? EgitimYiliID
        {
            get { return _EgitimYiliID; }
            set { _EgitimYiliID = value; }
        }
        public bool isOgrenciVeliSinavVisible
        {
            get { return _isOgrenciVeliSinavVisible; }
            set { _isOgrenciVeliSinavVisible = value; }
        }
        public bool IsSinavOgrencisiToOgrenciSave
        {
            get { return _isSinavOgrencisiToOgrenciSave; }
            set { _isSinavOgrencisiToOgrenciSave = value; }
        }
        public bool IsVeliSiralamaHidden
        {
            get { return _isVeliSiralamaHidden; }
            set { _isVeliSiralamaHidden = value; }
        }
        public bool IsPuanaGoreSiralama
        {
            get { return _isPuanaGoreSiralama; }
            set { _isPuanaGoreSiralama = value; }
        }
        public SinavSoruOlusturmaTurleri SinavSoruSecimTuru
        {
            get { return _SinavSoruSecimTurleri; }
            set { _SinavSoruSecimTurleri = value; }
        }
        public bool IsAltKurumHidden
        {
            get { return _isAltKurumHidden; }
            set { _isAltKurumHidden = value; }
        }
        public DateTime? SonBasilabilirOnayTarihi
        {
            get { return _sonBasilabilirOnayTarihi; }
            set { _sonBasilabilirOnayTarihi = value; }
        }

        /// <summary>
        /// Static and shared by all instances and by the static finder below; its FIELD_ constants
        /// serve as both the column names read and the parameter keys written.
        /// </summary>
        public static SinavlarDAL DAL = new SinavlarDAL();
        #endregion

        #region Constructors
        public SinavlarBLL()
        {
        }
        /// <summary>
        /// Sets only the eighteen values it takes; every other field, such as
        /// OptikFormGirisiYapilabilirMi (true) or IsAlistirma (false), keeps its initializer value.
        /// </summary>
        public SinavlarBLL(string sinavID, string okulID, string userID, SinavTurleri sinavTurID, 
            Seviyeler seviyeID, SinavUygulamaSekilleri sinavUygulamaSekliID,
            SinavKitapcikTurleri sinavKitapcikTurID, string sinavKodu, string sinavAciklamasi,
            DateTime sinavTarihi, DateTime sinavBitisTarihi, int sinavSuresi, short kitapcikSayisi, 
            short dogruSilenYanlisSayisi, bool puanlarYuvarlansinMi, bool ortalamaVeSapmaHesaplansinMi,
            bool isDegerlendirildi, bool siralamadaYasKontroluYapilsinMi)
        {
            SinavID = sinavID;
            OkulID = okulID;
            UserID = userID;
            SinavTurID = sinavTurID;
            SeviyeID = seviyeID;
            SinavUygulamaSekliID = sinavUygulamaSekliID;
            SinavKitapcikTurID = sinavKitapcikTurID;
            SinavKodu = sinavKodu;
            SinavAciklamasi = sinavAciklamasi ;
            SinavTarihi = sinavTarihi;
            SinavBitisTarihi = sinavBitisTarihi;
            SinavSuresi = sinavSuresi;
            KitapcikSayisi = kitapcikSayisi;
            DogruSilenYanlisSayisi = dogruSilenYanlisSayisi;
            PuanlarYuvarlansinMi = puanlarYuvarlansinMi;
            OrtalamaVeSapmaHesaplansinMi = ortalamaVeSapmaHesaplansinMi;
            IsDegerlendirildi = isDegerlendirildi;
            SiralamadaYasKontroluYapilsinMi = siralamadaYasKontroluYapilsinMi;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Converts a datarow to the entity <see cref="SinavlarBLL"/>.
        /// </summary>
        /// <param name="dataRow">Datarow to convert</param>
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves all properties unchanged, and Get still returns this instance.
            if (dataRow == null)
                return;

            SinavID = dataRow[DAL.FIELD_SINAVID].ToString();
            OkulID = dataRow[DAL.FIELD_OKULID].ToString();
            UserID = dataRow[DAL.FIELD_USERID].ToString();
            // (int) unboxes the column value, so it must be a boxed Int32: a DBNull or a value of
            // another numeric type throws InvalidCastException. The same holds for the three enum
            // columns below.
            SinavTurID = (SinavTurleri)(int)dataRow[DAL.FIELD_SINAVTURID];
            SeviyeID = (Seviyeler)(int)dataRow[DAL.FIELD_SEVIYEID];
            SinavUygulamaSekliID = (SinavUygulamaSekilleri)(int)dataRow[DAL.FIELD_SINAVUYGULAMASEKLIID];
            SinavKitapcikTurID = (SinavKitapcikTurleri)(int)dataRow[DAL.FIELD_KITAPCIKTURID];
            SinavKodu = dataRow[DAL.FIELD_SINAVKODU].ToString();
            SinavAciklamasi = dataRow[DAL.FIELD_SINAVACIKLAMASI].ToString();
            SinavTarihi = Convert.ToDateTime(dataRow[DAL.FIELD_SINAVTARIHI].ToString());
            // A null end date falls back to SinavTarihi, which must already be set on the previous
            // line. Example: a start of 10:00 with a null end gives SinavBitisTarihi = 10:00.
            SinavBitisTarihi = dataRow[DAL.FIELD_SINAVBITISTARIHI] != DBNull.Value ? Convert.ToDateTime(dataRow[DAL.FIELD_SINAVBITISTARIHI].ToString()) : SinavTarihi;
            SinavSuresi = Convert.ToInt32(dataRow[DAL.FIELD_SINAVSURESI].ToString());
            KitapcikSayisi = Convert.ToInt16(dataRow[DAL.FIELD_KITAPCIKSAYISI].ToString());
            DogruSilenYanlisSayisi = Convert.ToInt16(dataRow[DAL.FIELD_DOGRUSILENYANLISSAYISI].ToString());
            // Each (bool) cast unboxes directly, so a DBNull in any of these flag columns throws
            // InvalidCastException instead of giving false.
            PuanlarYuvarlansinMi = (bool)dataRow[DAL.FIELD_PUANLARYUVARLANSINMI];
            OrtalamaVeSapmaHesaplansinMi = (bool)dataRow[DAL.FIELD_ORTALAMAVESAPMAHESAPLANSINMI];
            SiralamadaYasKontroluYapilsinMi = (bool)dataRow[DAL.FIELD_SIRALAMADAYASKONTROLUYAPILSINMI];
            IsDegerlendirildi = (bool)dataRow[DAL.FIELD_ISDEGERLENDIRILDI];
            IsAlistirma = (bool)dataRow[DAL.FIELD_ISALISTIRMA];
            OptikFormGirisiYapilabilirMi = (bool)dataRow[DAL.FIELD_OPTIKFORMGIRISIYAPILABILIRMI];
            // A database null turns into an empty string here, and that empty string is what
            // ConvertToParameterArray later sends for this key.
            YGSSinavID = dataRow[DAL.FIELD_YGSSINAVID].ToString();
            isOtherTeachers = (bool)dataRow[DAL.FIELD_ISOTHERTEACHERS];
            isOgrenciSinavSoruVisible = (bool)dataRow[DAL.FIELD_ISOGRENCISINAVSORUVISIBLE];
            IsKayitliSoru = (bool)dataRow[DAL.FIELD_ISKAYITLISORU];
            IsKayitliKonu = (bool)dataRow[DAL.FIELD_ISKAYITLIKONU];
            // When DbNullToNull gives null, the fixed default numbering choice is stored.
            // Otherwise the raw object is cast straight to the enum, which only works if its boxed
            // type matches the enum's underlying type.
            SoruNumaralandirmaBicimleriID = DbNullToNull(dataRow[DAL.FIELD_SORUNUMARALANDIRMABICIMLERIID]) == null ? SoruNumaralandirmaBicimleri.SinavOlusturulurkenVerilenNumaralarOlduguGibiKalsin : (SoruNumaralandirmaBicimleri)dataRow[DAL.FIELD_SORUNUMARALANDIRMABICIMLERIID];
            // Casting to int? first lets a null pass through as a null enum; a non-null value must
            // be a boxed Int32, or the cast throws.
            EgitimYiliID = (EgitimYillari?)(int?)DbNullToNull(dataRow[DAL.FIELD_EGITIMYILIID]);
            isOgrenciVeliSinavVisible = (bool)dataRow[DAL.FIELD_ISOGRENCIVELISINAVVISIBLE];
            IsSinavOgrencisiToOgrenciSave = (bool)dataRow[DAL.FIELD_ISSINAVOGRENCISITOOGRENCISAVE];
            IsVeliSiralamaHidden = (bool)dataRow[DAL.FIELD_ISVELISIRALAMAHIDDEN];
            IsPuanaGoreSiralama = (bool)dataRow[DAL.FIELD_ISPUANAGORESIRALAMA];
            // No null handling here: the column value is unboxed straight to the enum, so a DBNull
            // throws.
            SinavSoruSecimTuru = (SinavSoruOlusturmaTurleri)dataRow[DAL.FIELD_SINAVSORUSECIMTURID];
            IsAltKurumHidden = (bool)dataRow[DAL.FIELD_ISALTKURUMHIDDEN];
            // A null from DbNullToNull becomes a null DateTime?, matching how the property is
            // saved back.
            SonBasilabilirOnayTarihi = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_SONBASILABILIRONAYTARIHI]);
        }
        public override IDictionary ConvertToParameterArray()
        {
            // Add throws on a repeated key, so every FIELD_ constant below must be distinct.
            IDictionary inputParameters = new System.Collections.Generic.Dictionary<string, object>();

            inputParameters.Add(DAL.FIELD_SINAVID, SinavID);
            inputParameters.Add(DAL.FIELD_OKULID, OkulID);
            inputParameters.Add(DAL.FIELD_USERID, UserID);
            // The four enums go out as int, mirroring the (int) unboxing in ConvertToEntity.
            inputParameters.Add(DAL.FIELD_SINAVTURID, (int)SinavTurID);
            inputParameters.Add(DAL.FIELD_SEVIYEID, (int)SeviyeID);
            inputParameters.Add(DAL.FIELD_SINAVUYGULAMASEKLIID, (int)SinavUygulamaSekliID);
            inputParameters.Add(DAL.FIELD_KITAPCIKTURID, (int)SinavKitapcikTurID);
            inputParameters.Add(DAL.FIELD_SINAVKODU, SinavKodu);
            inputParameters.Add(DAL.FIELD_SINAVACIKLAMASI, SinavAciklamasi);
            inputParameters.Add(DAL.FIELD_SINAVTARIHI, SinavTarihi);
            // Always a concrete date. After a load whose end column was null, it holds the start
            // date, so saving sends the start date for this key.
            inputParameters.Add(DAL.FIELD_SINAVBITISTARIHI, SinavBitisTarihi);
            inputParameters.Add(DAL.FIELD_SINAVSURESI, SinavSuresi);
            inputParameters.Add(DAL.FIELD_KITAPCIKSAYISI, KitapcikSayisi);
            inputParameters.Add(DAL.FIELD_DOGRUSILENYANLISSAYISI, DogruSilenYanlisSayisi);
            inputParameters.Add(DAL.FIELD_PUANLARYUVARLANSINMI, PuanlarYuvarlansinMi);
            inputParameters.Add(DAL.FIELD_ORTALAMAVESAPMAHESAPLANSINMI, OrtalamaVeSapmaHesaplansinMi);
            inputParameters.Add(DAL.FIELD_SIRALAMADAYASKONTROLUYAPILSINMI, SiralamadaYasKontroluYapilsinMi);
            inputParameters.Add(DAL.FIELD_ISDEGERLENDIRILDI, IsDegerlendirildi);
            inputParameters.Add(DAL.FIELD_ISALISTIRMA, IsAlistirma);
            inputParameters.Add(DAL.FIELD_OPTIKFORMGIRISIYAPILABILIRMI, OptikFormGirisiYapilabilirMi);
            inputParameters.Add(DAL.FIELD_YGSSINAVID, YGSSinavID);
            inputParameters.Add(DAL.FIELD_ISOTHERTEACHERS, isOtherTeachers);
            inputParameters.Add(DAL.FIELD_ISOGRENCISINAVSORUVISIBLE, isOgrenciSinavSoruVisible);
            inputParameters.Add(DAL.FIELD_ISKAYITLISORU, IsKayitliSoru);
            inputParameters.Add(DAL.FIELD_ISKAYITLIKONU, IsKayitliKonu);
            // A null SoruNumaralandirmaBicimleriID, as on a new entity, is sent as the same value
            // ConvertToEntity uses for a database null. The value is sent as short, not int.
            inputParameters.Add(DAL.FIELD_SORUNUMARALANDIRMABICIMLERIID, (short)(SoruNumaralandirmaBicimleriID ?? SoruNumaralandirmaBicimleri.SinavOlusturulurkenVerilenNumaralarOlduguGibiKalsin));
            // A null year is added as a null dictionary value, not as DBNull.Value.
            inputParameters.Add(DAL.FIELD_EGITIMYILIID, EgitimYiliID);
            inputParameters.Add(DAL.FIELD_ISOGRENCIVELISINAVVISIBLE, isOgrenciVeliSinavVisible);
            inputParameters.Add(DAL.FIELD_ISSINAVOGRENCISITOOGRENCISAVE, IsSinavOgrencisiToOgrenciSave);
            inputParameters.Add(DAL.FIELD_ISVELISIRALAMAHIDDEN, IsVeliSiralamaHidden);
            inputParameters.Add(DAL.FIELD_ISPUANAGORESIRALAMA, IsPuanaGoreSiralama);
            // Added as the enum value itself, not cast to int as the four enums above are.
            inputParameters.Add(DAL.FIELD_SINAVSORUSECIMTURID, SinavSoruSecimTuru);
            inputParameters.Add(DAL.FIELD_ISALTKURUMHIDDEN, IsAltKurumHidden);
            // Nullable, so a missing date is added as null.
            inputParameters.Add(DAL.FIELD_SONBASILABILIRONAYTARIHI, SonBasilabilirOnayTarihi);
            return inputParameters;
        }
        public override Entity GetInstance()
        {
            return new SinavlarBLL();
        }
        /// <summary>
        /// Uses none of this instance's properties; the source and target ids and the three flags
        /// go to DAL.Copy unchanged.
        /// </summary>
        public void Copy(string sourceSinavId, string targetSinavId, bool isKurumlarOgrenciler, bool isKitapcikCevapAnahtari, bool isOptikFormAyarlari)
        {
            DAL.Copy(sourceSinavId, targetSinavId, isKurumlarOgrenciler, isKitapcikCevapAnahtari, isOptikFormAyarlari);
        }
        /// <summary>
        /// This and the finders below forward their arguments to a DAL method and return its
        /// DataSet unchanged; none reads or sets this instance's properties.
        /// </summary>
        public DataSet FindByOkulID(string okulID, SinavListeTurleri sinavListeTuru)
        {
            return DAL.FindByOkulID(okulID, sinavListeTuru);
        }
        /// <summary>
        /// Static, unlike the other finders, so it can be called without an instance; it forwards
        /// to DAL.FindByTcKimlikNoDifferentSeviyeinSinav.
        /// </summary>
        public static DataSet FindByTcKimlikNoDifferentSeviye(string sinavID, string xmlDoc)
        {
            return DAL.FindByTcKimlikNoDifferentSeviyeinSinav(sinavID, xmlDoc);
        }
        public DataSet CheckForSinavTabs(string sinavID, string okulID)
        {
            return DAL.CheckForSinavTabs(sinavID, okulID);
        }
        public DataSet Find_BySinavID_ForImportFromCSV(string sinavID)
        {
            return DAL.Find_BySinavID_ForImportFromCSV(sinavID);
        }
        public DataSet FindForLYS(string okulID)
        {
            return DAL.FindForLYS(okulID);
        }
        public DataSet Find(string okulID, string UserID, EgitimYillari egitimYili)
        {
            return DAL.Find(okulID, UserID, egitimYili);
        }
        public DataSet FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId(string okulId, string userId, EgitimYillari egitimYili, SinavTurleri sinavTuru, string sinavId, Seviyeler seviyeId)
        {
            return DAL.FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId(okulId, userId, egitimYili, sinavTuru, sinavId, seviyeId);
        }
        public DataSet FindForKisitliWebModulu(string okulID, string UserID)
        {
            return DAL.FindForKisitliWebModulu(okulID, UserID);
        }
        public DataSet FindByUserIDForKisitliWebModulu(string UserID, string sinavlarXML)
        {
            return DAL.FindByUserIDForKisitliWebModulu(UserID, sinavlarXML);
        }
        /// <summary>
        /// Forwards the XML list and the level to the DAL method of the same name.
        /// </summary>
        public DataSet PRC_SNV_FindByUserIDForKisitliWebModuluKonuagaci(string sinavlarXML, Seviyeler seviye)
        {
            return DAL.PRC_SNV_FindByUserIDForKisitliWebModuluKonuagaci(sinavlarXML, seviye);
        }
        public DataSet Find_ByUserIDSinavlarXML(string userId, string xml)
        {
            return DAL.Find_ByUserIDSinavlarXML(userId, xml);
        }
        /// <summary>
        /// Forwards to DAL.FindByUserIDEgitimYiliId.
        /// </summary>
        public DataSet FindByUserIDEgitimYiliID(string userId, EgitimYillari egitimYiliId)
        {
            return DAL.FindByUserIDEgitimYiliId(userId, egitimYiliId);
        }
        /// <summary>
        /// The ten arguments go to DAL.Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKeywordXML in the
        /// same order, so callers must follow this order.
        /// </summary>
        public DataSet Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKywordXML(string userID, string okulID, Seviyeler seviye, FenrarioProgramlari programModule, string keywordXML, SinavTamamlanmaDurumlari sinavTamamlanmaDurumu, string dersID, string dugumID, string sinavXML, EgitimYillari egitimYiliId)
        {
            return DAL.Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKeywordXML(userID, okulID, seviye, programModule, keywordXML, sinavTamamlanmaDurumu, dersID, dugumID, sinavXML, egitimYiliId);
        }

        /// <summary>
        /// Loads into this instance and returns it, so a call such as new SinavlarBLL().Get(id)
        /// gives the loaded entity in one expression. A null row returns the instance unchanged.
        /// </summary>
        public SinavlarBLL Get(string sinavID)
        {
            ConvertToEntity(DAL.GetByID(sinavID));
            return this;
        }
        /// <summary>
        /// Uses only its arguments, with no instance state.
        /// </summary>
        public void Sinavlar_UpdateDugumlerFromCSV(string sinavID, string xmlData)
        {
            DAL.Sinavlar_UpdateDugumlerFromCSV(sinavID, xmlData);
        }
        /// <summary>
        /// Uses only its arguments, with no instance state.
        /// </summary>
        public void SinavlarCreateForDisaridanAlinanKonular(String derslerXML, String sinaviAcanKisiID, int secenekSayisi)
        {
            DAL.SinavlarCreateForDisaridanAlinanKonular(derslerXML, sinaviAcanKisiID, secenekSayisi);
        }
        /// <summary>
        /// Lets a caller group the exam save with other writes on the same transaction; committing
        /// or rolling back is left to that caller.
        /// </summary>
        public string Save(DbTransaction dbtransaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), dbtransaction);
        }
        /// <summary>
        /// Saves outside any caller transaction, using the current values of every property.
        /// </summary>
        public string Save()
        {
            return DAL.Save(this.ConvertToParameterArray());
        }
        /// <summary>
        /// Saves the exam and then calls SaveCevaplanmayanlar for the given student exam id, both
        /// on one transaction from DAL.GetTransaction. Every property is written by Save, so
        /// callers set them, for example by calling Get first, before calling this.
        /// </summary>
        public void SaveOnlineSinaviBitir(string sinavOgrenciID)
        {
            // The using block disposes the transaction after Commit or after a failed Rollback.
            using (DbTransaction tx = DAL.GetTransaction())
            {
                try
                {
                    Save(tx);
                    new SinavOgrenciSoruCevaplariDAL().SaveCevaplanmayanlar(sinavOgrenciID, tx);
                    // Commit comes only after both writes succeed, so either both are kept or,
                    // through the catch below, neither is.
                    tx.Commit();
                }
                catch { tx.Rollback(); throw; }
            }
        }
        public void Delete(string sinavID)
        {
            DAL.Delete(sinavID);
        }
        /// <summary>
        /// Runs the delete on the caller's transaction, so it commits or rolls back together with
        /// the caller's other work.
        /// </summary>
        public void Delete(string sinavID, DbTransaction dbTransaction)
        {
            DAL.Delete(sinavID, dbTransaction);
        }
        #endregion
    }
}
