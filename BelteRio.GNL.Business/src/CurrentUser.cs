/*
 * Holds one user's state for the web pages as plain properties. These include identifier strings
 * such as KurumID, OkulID, DersYiliID and the Aktif* selections, enum settings such as EgitimYili,
 * AktifDonem, OkulGrubu and LisansTipi, two Donem date ranges and a few flags.
 * WriteCookieAndSession normalizes some values, stores the object in the ASP.NET session under
 * SESSION_KEY, and writes an XML-serialized, encrypted copy into a 15-day cookie.
 * LoadSessionFromCookie reads that cookie back into a new instance, or returns null when the
 * cookie is absent. Only public read/write properties travel through XmlSerializer, so anything
 * the XML lacks keeps its field-initializer default.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;
using System.Text;
using System.Net;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// Serializable permits runtime serialization of the whole object; XmlRoot sets the cookie
	/// XML's root element name, and XmlSerializer rejects a document whose root does not match, so
	/// changing it breaks cookies already issued.
	/// </summary>
	[Serializable]
	[XmlRoot("Deniz")]
	public class CurrentUser
	{
		/// <summary>
		/// COOKIE_KEY names the cookie written and read below, whose payload sits in the "MA"
		/// sub-value; both names must match between WriteCookieAndSession and
		/// LoadSessionFromCookie.
		/// </summary>
		public const string COOKIE_KEY = "CookieUser";
		public const string SESSION_KEY = "currentUser";
		public const string SESSION_KEY_LISANS = "currentUserLisans";
		public const string EVRORIO_FENRARIO_URL = "www.exam-portal.example";
        public const string SESSION_KEY_DERSYILI = "SESSION_KEY_DERSYILI";
        public const string SESSION_KEY_SORU_BANKASI = "SESSION_KEY_SORU_BANKASI";
        public const string SESSION_KEY_SINAV_BILGISI = "SESSION_KEY_SINAV_BILGISI";
		
		[XmlAttributeAttribute()]
		private Kullanici _Kullanici = new Kullanici();

		private long _ALRINIAKodu;
		public long ALRINIAKodu
		{
			get { return _ALRINIAKodu;}
			set { _ALRINIAKodu = value;}
		}

		private string _KurumID = string.Empty;
		private string _RealKurumID = string.Empty;
		private string _OkulID = string.Empty;
		private string _RealOkulID = string.Empty;
		private EgitimYillari _EgitimYili = EgitimYillari._2011;
		private string _EgitimYiliAciklamasi = string.Empty;
		private Donem _AktifDonem = Donem._Donem1;
		private string _OkulAdi = string.Empty;
        private OkulGrup _OkulGrubu = OkulGrup.IlkOgretim;
        private OkulTurleri _OkulTuru = OkulTurleri.Bilinmiyor;

		/// <summary>
		/// Each Donem date is DateTime.MinValue, the struct default, until assigned or restored
		/// from a cookie.
		/// </summary>
		private DateTime _Donem1BaslangicTarihi = new DateTime();
		public DateTime Donem1BaslangicTarihi
		{
			get{return _Donem1BaslangicTarihi;}
			set{_Donem1BaslangicTarihi=value;}
		}

		private DateTime _Donem1BitisTarihi = new DateTime();
		public DateTime Donem1BitisTarihi
		{
			get{return _Donem1BitisTarihi;}
			set{_Donem1BitisTarihi=value;}
		}
		
		private DateTime _Donem2BaslangicTarihi = new DateTime();
		public DateTime Donem2BaslangicTarihi
		{
			get{return _Donem2BaslangicTarihi;}
			set{_Donem2BaslangicTarihi=value;}
		}

		private DateTime _Donem2BitisTarihi = new DateTime();
		public DateTime Donem2BitisTarihi
		{
			get{return _Donem2BitisTarihi;}
			set{_Donem2BitisTarihi=value;}
		}

		private string _DersYiliID = string.Empty;
		private string _AktifSoruBankaID = string.Empty;
		private string _OkulSoruBankaID = string.Empty;
		private string _UserSoruBankaID = string.Empty;
		private string _AktifOgretimProgramiDugumID = string.Empty;
		private string _AktifSinavID = string.Empty;
		private string _AktifSinavOkulID = string.Empty;
        private SinavTurleri _AktifSinavTuru = SinavTurleri.Belirsiz;
        private SinavUygulamaSekilleri _AktifSinavUygulamaSekli = SinavUygulamaSekilleri.Web;
        private FenrarioProgramlari _AktifFenrarioProgramID = FenrarioProgramlari.SinifIciDegerlendirme;
        private string _AktifOkulSeviyeID = string.Empty;
        private LisansTipleri _LisansTipi = LisansTipleri.OfisUcretsiz;

		public int BagliKurumSayisi
		{
			get {return _BagliKurumSayisi;}
			set {_BagliKurumSayisi = value;}
		}

		private int _BagliKurumSayisi = 0;

		public EgitimYillari EgitimYili
		{
			get{ return _EgitimYili;}
            set { _EgitimYili = value; }
		}

		public string EgitimYiliAciklamasi
		{
			get{ return _EgitimYiliAciklamasi;}
			set{ _EgitimYiliAciklamasi = value;}
		}	
		
		public string KurumID
		{
			get { return _KurumID;}
			set { _KurumID = value;}
		}
        public string RealKurumID
        {
            get { return _RealKurumID; }
            set { _RealKurumID = value; }
        }
        
        public string OkulID
		{
			get { return _OkulID;}
			set { _OkulID = value;}
		}
        public string RealOkulID
        {
            get { return _RealOkulID; }
            set { _RealOkulID = value; }
        }
		
		public Donem AktifDonem
		{
			get {return _AktifDonem;}
			set { _AktifDonem = value;}
		}

        public string OkulAdi
        {
            get { return _OkulAdi; }
            set { _OkulAdi = value; }
        }
        public Kullanici Kullanici
        {
            get { return _Kullanici; }
            set { _Kullanici = value; }
        }
        public OkulGrup OkulGrubu
        {
            get { return _OkulGrubu; }
            set { _OkulGrubu = value; }
        }
        public OkulTurleri OkulTuru
        {
            get { return _OkulTuru; }
            set { _OkulTuru = value; }
        }

        public string DersYiliID
        {
            get { return _DersYiliID; }
            set { _DersYiliID = value; }
        }
        public string AktifSoruBankaID
        {
            get { return _AktifSoruBankaID; }
            set { _AktifSoruBankaID = value; }
        }
        public string OkulSoruBankaID
        {
            get { return _OkulSoruBankaID; }
            set { _OkulSoruBankaID = value; }
        }
        public string UserSoruBankaID
        {
            get { return _UserSoruBankaID; }
            set { _UserSoruBankaID = value; }
        }
        public string AktifOgretimProgramiDugumID
        {
            get { return _AktifOgretimProgramiDugumID; }
            set { _AktifOgretimProgramiDugumID = value; }
        }
        public string AktifSinavID
        {
            get { return _AktifSinavID; }
            set { _AktifSinavID = value; }
        }
        public string AktifSinavOkulID
        {
            get { return _AktifSinavOkulID; }
            set { _AktifSinavOkulID = value; }
        }
        public SinavTurleri AktifSinavTuru
        {
            get { return _AktifSinavTuru; }
            set { _AktifSinavTuru = value; }
        }
        public SinavUygulamaSekilleri AktifSinavUygulamaSekli
        {
            get { return _AktifSinavUygulamaSekli; }
            set { _AktifSinavUygulamaSekli = value; }
        }
        public FenrarioProgramlari AktifFenrarioProgramID
        {
            get { return _AktifFenrarioProgramID; }
            set { _AktifFenrarioProgramID = value; }
        }
        public string AktifOkulSeviyeID
        {
            get { return _AktifOkulSeviyeID; }
            set { _AktifOkulSeviyeID = value; }
        }

        private int _MaxKurumSayisi = 0; // 0 eski geriye donuk uyumluluk icin 0 maksimum is list

        /// <summary>
        /// Stored values above 90 read as 9999, so 95 reads 9999 while 50 and 0 read unchanged.
        /// XmlSerializer writes the getter's result, so a stored 95 goes into the cookie as 9999
        /// and comes back with 9999 in the field.
        /// </summary>
        public int MaxKurumSayisi
        {
            get { 
                // 100 veya 99 ise ozel listede
                if (this._MaxKurumSayisi > 90)
                    return 9999;

                return this._MaxKurumSayisi; 
            }
            set { _MaxKurumSayisi = value; }
        }

        /// <summary>
        /// Compares against RealOkulID, not OkulID; being get-only it is not serialized and is
        /// recomputed from the restored fields.
        /// </summary>
        public bool isSinaviAcanOkul
        {
            get { return this.AktifSinavOkulID == this.RealOkulID; }
        }
        public bool isAnaKurum
        {
            get { return this._isAnaKurum; }
            set { this._isAnaKurum = value; }
        }
        private bool _isAnaKurum = true;
        private bool _isWorkingFenrario;
        public bool isWorkingFenrario
        {
            get { return this._isWorkingFenrario; }
            set { this._isWorkingFenrario = value; }
        }
        public LisansTipleri LisansTipi
        {
            get { return this._LisansTipi; }
            set { this._LisansTipi = value; }
        }

        private string _AnaKurumID = string.Empty; // merkeze bagli kurum'larda anakurum Guid kodu
        public string AnaKurumID
        {
            get { return this._AnaKurumID; }
            set { this._AnaKurumID = value; }
        }

        private bool _isMenuLoaded = false;
        public bool IsMenuLoaded
        {
            get { return this._isMenuLoaded; }
            set { this._isMenuLoaded = value; }
        }

        private string _ClientHostName = string.Empty;
        public string ClientHostName
        {
            get { return this._ClientHostName; }
            set { this._ClientHostName = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the instance in
        /// LoadSessionFromCookie.
        /// </summary>
        public CurrentUser()
        {
        }

        /// <summary>
        /// Does a DNS lookup on the REMOTE_HOST server variable and returns the resolved host name.
        /// Any failure, such as a missing variable or an unresolvable address, yields a fresh GUID
        /// string instead, so the result is never null but differs on each failing call.
        /// </summary>
        public static string GetClientHostName(System.Web.UI.Page page)
        {
            try
            {
                return System.Net.Dns.GetHostEntry(page.Request.ServerVariables["REMOTE_HOST"]).HostName;
            }
            catch
            {
                return Guid.NewGuid().ToString();
            }
        }

		/// <summary>
		/// page.Session receives cu itself, so the normalizations below change the caller's object
		/// and must happen before it is stored. The cookie step sits in a catch-all: if
		/// serialization or encryption throws, the session is still set and the exception is
		/// discarded.
		/// </summary>
		public static void WriteCookieAndSession(System.Web.UI.Page page, CurrentUser cu)
		{
            // Replaces Belirsiz with _2011, so a stored user never carries Belirsiz.
            if (cu.EgitimYili == EgitimYillari.Belirsiz)
                cu.EgitimYili = EgitimYillari._2011;

            cu.ClientHostName = CurrentUser.GetClientHostName(page);

            // Any OkulGrubu other than IlkOgretim, Lise or Onlisans is forced to Lise.
            switch (cu.OkulGrubu)
            {
                case OkulGrup.IlkOgretim:
                case OkulGrup.Lise:
                case OkulGrup.Onlisans:
                    break;
                default:
                    cu.OkulGrubu = OkulGrup.Lise;
                    break;
            }
            // Set before the cookie step, so the session is filled for this request even when
            // writing the cookie fails.
            page.Session[CurrentUser.SESSION_KEY] = cu;

            try
            {
                // Serializes to UTF-8 XML in memory; the bytes are decoded back to a string
                // because PortalSecurity.Encrypt and the cookie value both take strings.
                System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(typeof(CurrentUser));
                MemoryStream objStream = new MemoryStream();

                xmls.Serialize(objStream, cu);
                byte[] b1 = objStream.ToArray();

                HttpCookie c = new HttpCookie(CurrentUser.COOKIE_KEY);

                string strManipulasyon = (new System.Text.UTF8Encoding()).GetString(b1);
                strManipulasyon = PortalSecurity.Encrypt(strManipulasyon);
                c.Values.Add("MA", strManipulasyon);
                
                // Expiry is 15 days from this write in server local time; every call pushes it
                // forward again.
                c.Expires = System.DateTime.Now.AddDays(15);
                // Removing any same-named cookie already added to this response keeps a single
                // CookieUser cookie when the method runs twice in one request.
                page.Response.Cookies.Remove(CurrentUser.COOKIE_KEY);
                page.Response.Cookies.Add(c);

                objStream.Dispose();

            }
            catch { }
		}

		/// <summary>
		/// Reverses the cookie step of WriteCookieAndSession: decrypts the "MA" value, re-encodes
		/// it as UTF-8 and deserializes it. No exception is caught here, so decryption or XML
		/// errors reach the caller; the result is only returned, not stored in the session.
		/// </summary>
		public static CurrentUser LoadSessionFromCookie(System.Web.UI.Page page)
		{
			if (page.Request.Cookies[CurrentUser.COOKIE_KEY] == null)
				return null;

            HttpCookie c = page.Request.Cookies.Get(CurrentUser.COOKIE_KEY);

            string strManipulasyon = PortalSecurity.Decrypt(c.Values["MA"]);
            byte[] b3 = (new System.Text.UTF8Encoding()).GetBytes(strManipulasyon);

            MemoryStream objStream = new MemoryStream( b3 );
            System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(typeof(CurrentUser));

            // With DTDs prohibited and no resolver, the cookie XML cannot pull in external
            // entities or documents while being deserialized.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(objStream, readerSettings);

            CurrentUser obj = (CurrentUser)xmls.Deserialize(reader);
            reader.Close();
            objStream.Dispose();
            return obj;
		}
    }
}
