namespace Resources
{
    internal partial class Resource_tr {
        
        /// <summary>
        ///   Looks up a localized string similar to TC Kimlik No.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_TCKimlikNo {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yetkiler.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_Yetkiler {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_Yetkiler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktif.
        /// </summary>
        internal static string KullaniciSecimi_Aktif {
            get {
                return ResourceManager.GetString("KullaniciSecimi_Aktif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı.
        /// </summary>
        internal static string KullaniciSecimi_KullaniciAdi {
            get {
                return ResourceManager.GetString("KullaniciSecimi_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yetki Seviyesi.
        /// </summary>
        internal static string KullaniciSecimi_YetkSeviyesi {
            get {
                return ResourceManager.GetString("KullaniciSecimi_YetkSeviyesi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bankadaki Toplam Soru Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hazırlanan Kitapçık Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_HazirlananKitapcikSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_HazirlananKitapcikSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Bankası Kullanımı Rapolarından Genel Veriler.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_Header {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İade Edilen Soru Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_IadeEdilenSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_IadeEdilenSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıtlı Komisyon Üye Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı İstatistikleri.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KullaniciIstatistikleri {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciIstatistikleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onay Bekleyen Soru Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onaylanan Soru Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_OnaylananSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_OnaylananSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Bankasının Kullanımını Durduran Kullanıcı sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Ekleme yetkisine Sahip Kullanıcı Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru İstatistikleri.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruIstatistikleri {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruIstatistikleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Kitapçığı Oluşturma Yetkisine Sahip Kişi Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toplam Kullanıcı Sayısı.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_ToplamKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_ToplamKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıta Veri Giriş Yapan Kullanıcılar Listesi.
        /// </summary>
        internal static string KullanimRaporu_KullanicilarOkulBazindaRpt_ListeHeader {
            get {
                return ResourceManager.GetString("KullanimRaporu_KullanicilarOkulBazindaRpt_ListeHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <b>SONDAN</b> <b>SORUYA </b>(Giriş,geri,devam,alt sınıfa inine vb.).
        /// </summary>
        internal static string KullanimRaporu_SonKullanimRaporu_Text {
            get {
                return ResourceManager.GetString("KullanimRaporu_SonKullanimRaporu_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre.
        /// </summary>
        internal static string KullaniniBilgisi_Sifre {
            get {
                return ResourceManager.GetString("KullaniniBilgisi_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Açık.
        /// </summary>
        internal static string KurumBilgisi_Acik {
            get {
                return ResourceManager.GetString("KurumBilgisi_Acik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adres.
        /// </summary>
        internal static string KurumBilgisi_Adres {
            get {
                return ResourceManager.GetString("KurumBilgisi_Adres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum adresi boş olamaz!.
        /// </summary>
        internal static string KurumBilgisi_AdresGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_AdresGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adres ve İletişim Bilgileri.
        /// </summary>
        internal static string KurumBilgisi_AdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_AdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belde Adı.
        /// </summary>
        internal static string KurumBilgisi_BeldeAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_BeldeAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devlet Okulu.
        /// </summary>
        internal static string KurumBilgisi_DevletOzel {
            get {
                return ResourceManager.GetString("KurumBilgisi_DevletOzel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eğitim Süresi.
        /// </summary>
        internal static string KurumBilgisi_EgitimSuresi {
            get {
                return ResourceManager.GetString("KurumBilgisi_EgitimSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Posta Adresi.
        /// </summary>
        internal static string KurumBilgisi_EPosta {
            get {
                return ResourceManager.GetString("KurumBilgisi_EPosta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hizmete Giriş Tarihi.
        /// </summary>
        internal static string KurumBilgisi_HizmeteGirisTarihi {
            get {
                return ResourceManager.GetString("KurumBilgisi_HizmeteGirisTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İl Adı.
        /// </summary>
        internal static string KurumBilgisi_IlAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_IlAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe Adı.
        /// </summary>
        internal static string KurumBilgisi_IlceAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_IlceAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenci Şifreleri Değiştirilebilsin Mi?.
        /// </summary>
        internal static string KurumBilgisi_isOgrenciSifreChange {
            get {
                return ResourceManager.GetString("KurumBilgisi_isOgrenciSifreChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Köy Adı.
        /// </summary>
        internal static string KurumBilgisi_KoyAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KoyAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı.
        /// </summary>
        internal static string KurumBilgisi_KullaniciAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Adı.
        /// </summary>
        internal static string KurumBilgisi_KurumAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum adı Boş olamaz!.
        /// </summary>
        internal static string KurumBilgisi_KurumAdiGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Bilgileri.
        /// </summary>
        internal static string KurumBilgisi_KurumBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Türü.
        /// </summary>
        internal static string KurumBilgisi_KurumTuru {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo.
        /// </summary>
        internal static string KurumBilgisi_Logo {
            get {
                return ResourceManager.GetString("KurumBilgisi_Logo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Kodu.
        /// </summary>
        internal static string KurumBilgisi_ALRINIAKodu {
            get {
                return ResourceManager.GetString("KurumBilgisi_ALRINIAKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Kodu boş olamaz!.
        /// </summary>
        internal static string KurumBilgisi_AlriniaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_AlriniaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Türü.
        /// </summary>
        internal static string KurumBilgisi_ALRINIAKurumTuru {
            get {
                return ResourceManager.GetString("KurumBilgisi_ALRINIAKurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Çevrimiçi Sınav Açıklaması.
        /// </summary>
        internal static string KurumBilgisi_OnlineSinavAciklamasi {
            get {
                return ResourceManager.GetString("KurumBilgisi_OnlineSinavAciklamasi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Çevrimiçi Sınav Logosu.
        /// </summary>
        internal static string KurumBilgisi_OnlineSinavLogo {
            get {
                return ResourceManager.GetString("KurumBilgisi_OnlineSinavLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Posta Kodu.
        /// </summary>
        internal static string KurumBilgisi_PostaKodu {
            get {
                return ResourceManager.GetString("KurumBilgisi_PostaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Posta Kodu boş olamaz!.
        /// </summary>
        internal static string KurumBilgisi_PostaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_PostaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semt.
        /// </summary>
        internal static string KurumBilgisi_Semt {
            get {
                return ResourceManager.GetString("KurumBilgisi_Semt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre.
        /// </summary>
        internal static string KurumBilgisi_Sifre {
            get {
                return ResourceManager.GetString("KurumBilgisi_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Bilgileri.
        /// </summary>
        internal static string KurumBilgisi_SMSBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_SMSBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Kullanıcı Adı.
        /// </summary>
        internal static string KurumBilgisi_SmsKullaniciAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmsKullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Şifre.
        /// </summary>
        internal static string KurumBilgisi_SmsSifre {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmsSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Bilgileri.
        /// </summary>
        internal static string KurumBilgisi_SmtpBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSL kullansın mı?.
        /// </summary>
        internal static string KurumBilgisi_SmtpEnableSsl {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpEnableSsl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Host.
        /// </summary>
        internal static string KurumBilgisi_SmtpHost {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Şifre.
        /// </summary>
        internal static string KurumBilgisi_SmtpPassword {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Port.
        /// </summary>
        internal static string KurumBilgisi_SmtpPort {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Kullanıcı Adı.
        /// </summary>
        internal static string KurumBilgisi_SmtpUserName {
            get {
                return ResourceManager.GetString("KurumBilgisi_SmtpUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Adresi.
        /// </summary>
        internal static string KurumBilgisi_WebAdresi {
            get {
                return ResourceManager.GetString("KurumBilgisi_WebAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yeni Kurum Öğrenci Kaydı Pasif!.
        /// </summary>
        internal static string KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg {
            get {
                return ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenci Kayıtlarını Pasif Et.
        /// </summary>
        internal static string KurumBilgisi_YeniOgrenciKaydiPasif {
            get {
                return ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiPasif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yeni Öğrenci Kaydı Pasif!.
        /// </summary>
        internal static string KurumBilgisi_YeniOgrenciKaydiPasifMsg {
            get {
                return ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiPasifMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yerleşim Yeri.
        /// </summary>
        internal static string KurumBilgisi_YerlesimYeri {
            get {
                return ResourceManager.GetString("KurumBilgisi_YerlesimYeri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gönder.
        /// </summary>
        internal static string KurumBiligisi_Gonder {
            get {
                return ResourceManager.GetString("KurumBiligisi_Gonder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Logosu Dosyasıını Seçin!.
        /// </summary>
        internal static string KurumLogoDosyasiniSeciniz {
            get {
                return ResourceManager.GetString("KurumLogoDosyasiniSeciniz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Seçim Ekranı
        ///HESAPLAMA KAYIT İŞLEMLERİ.
        /// </summary>
        internal static string KurumSecimi_PageTitle {
            get {
                return ResourceManager.GetString("KurumSecimi_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adı.
        /// </summary>
        internal static string KurumTanimlama_Acik {
            get {
                return ResourceManager.GetString("KurumTanimlama_Acik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_AdGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AdGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İsmi :.
        /// </summary>
        internal static string KurumTanimlama_Adi {
            get {
                return ResourceManager.GetString("KurumTanimlama_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adres.
        /// </summary>
        internal static string KurumTanimlama_Adres {
            get {
                return ResourceManager.GetString("KurumTanimlama_Adres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alt Kurum Tanımlama.
        /// </summary>
        internal static string KurumTanimlama_AltKurumTanimlama {
            get {
                return ResourceManager.GetString("KurumTanimlama_AltKurumTanimlama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belde Adı.
        /// </summary>
        internal static string KurumTanimlama_BeldeAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_BeldeAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cinsiyeti.
        /// </summary>
        internal static string KurumTanimlama_Cinsiyet {
            get {
                return ResourceManager.GetString("KurumTanimlama_Cinsiyet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Posta.
        /// </summary>
        internal static string KurumTanimlama_EPosta {
            get {
                return ResourceManager.GetString("KurumTanimlama_EPosta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hizmete Giriş Tarihi.
        /// </summary>
        internal static string KurumTanimlama_HizmeteGirisTarihi {
            get {
                return ResourceManager.GetString("KurumTanimlama_HizmeteGirisTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurumun hizmete giriş tarihi belirtilmelidir!.
        /// </summary>
        internal static string KurumTanimlama_HizmetGirisTarihGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_HizmetGirisTarihGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İl Adı.
        /// </summary>
        internal static string KurumTanimlama_IlAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe Adı.
        /// </summary>
        internal static string KurumTanimlama_IlceAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlceAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe seçimi yapılmalıdır!.
        /// </summary>
        internal static string KurumTanimlama_IlceSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlceSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İl seçimi yapılmalıdır!.
        /// </summary>
        internal static string KurumTanimlama_IlSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıt Başarılı.
        /// </summary>
        internal static string KurumTanimlama_KayitBasarili {
            get {
                return ResourceManager.GetString("KurumTanimlama_KayitBasarili", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Köyü.
        /// </summary>
        internal static string KurumTanimlama_KoyAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KoyAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı.
        /// </summary>
        internal static string KurumTanimlama_KullaniciAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Bilgisi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciBilgisi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciBilgisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cevabı.
        /// </summary>
        internal static string KurumTanimlama_KullaniciCevap {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciCevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cevap Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciCevapGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciCevapGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı EPosta Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciEPostaGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciEPostaGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıt Tarihi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciKayitTarihi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciKayitTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıt Tarihi Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciKayitTarihiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciKayitTarihiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifresi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSifre {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSifreGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSifreGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorusu.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSoru {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSoru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSoruGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSoruGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adı.
        /// </summary>
        internal static string KurumTanimlama_KurumAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Adı Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KurumAdiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adres ve İletişim Bilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumAdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Ara.
        /// </summary>
        internal static string KurumTanimlama_KurumAra {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Bilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum E-Posta Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_KurumEPostaGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumEPostaGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurumlar.
        /// </summary>
        internal static string KurumTanimlama_Kurumlar {
            get {
                return ResourceManager.GetString("KurumTanimlama_Kurumlar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum sayısı aşılmıştır. Yeni kurum kaydı yapılamaz!.
        /// </summary>
        internal static string KurumTanimlama_KurumSayisiAsildi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumSayisiAsildi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Giriş Bilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumSMSBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumSMSBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Türü.
        /// </summary>
        internal static string KurumTanimlama_KurumTuru {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Kodu.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKodu {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Kodu belirtilmelidir!.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aynı ALRINIA Kurum Kodu sistemde kayıtlı!.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKoduKayitli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKoduKayitli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Türü.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKurumTuru {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okulun Adı.
        /// </summary>
        internal static string KurumTanimlama_OkulAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adres ve İletişim Bilgileri.
        /// </summary>
        internal static string KurumTanimlama_OkulAdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulAdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul Bilgileri.
        /// </summary>
        internal static string KurumTanimlama_OkulBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okulun Öğretim Süresi.
        /// </summary>
        internal static string KurumTanimlama_OkulOgretimSuresi {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulOgretimSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string KurumTanimlama_PostaKodu {
            get {
                return ResourceManager.GetString("KurumTanimlama_PostaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sadece Ana Kurumu Olan Kurumlar Listeleniyor.
        /// </summary>
        internal static string KurumTanimlama_SadeceAnaKurum {
            get {
                return ResourceManager.GetString("KurumTanimlama_SadeceAnaKurum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semti.
        /// </summary>
        internal static string KurumTanimlama_Semt {
            get {
                return ResourceManager.GetString("KurumTanimlama_Semt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı.
        /// </summary>
        internal static string KurumTanimlama_SmsKullaniciAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_SmsKullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre.
        /// </summary>
        internal static string KurumTanimlama_SmsSifre {
            get {
                return ResourceManager.GetString("KurumTanimlama_SmsSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad Soyad Boş olamaz!.
        /// </summary>
        internal static string KurumTanimlama_SoyAdGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_SoyAdGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soyadı.
        /// </summary>
        internal static string KurumTanimlama_Soyadi {
            get {
                return ResourceManager.GetString("KurumTanimlama_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TC Kimlik No.
        /// </summary>
        internal static string KurumTanimlama_TcKimlikNo {
            get {
                return ResourceManager.GetString("KurumTanimlama_TcKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Tanımlarken TC Kimlik No Gereklidir!.
        /// </summary>
        internal static string KurumTanimlama_TcKimlikNoGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_TcKimlikNoGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Adresi.
        /// </summary>
        internal static string KurumTanimlama_WebAdresi {
            get {
                return ResourceManager.GetString("KurumTanimlama_WebAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yerleşim Yeri.
        /// </summary>
        internal static string KurumTanimlama_YerlesimYeri {
            get {
                return ResourceManager.GetString("KurumTanimlama_YerlesimYeri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yerleşim Yeri Seçimi Yapılmalıdır!.
        /// </summary>
        internal static string KurumTanimlama_YerlesimYeriSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_YerlesimYeriSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laboratuvar Çalışması.
        /// </summary>
        internal static string Laboratuvar {
            get {
                return ResourceManager.GetString("Laboratuvar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Çıkış .
        /// </summary>
        internal static string License_BButtonCikis {
            get {
                return ResourceManager.GetString("License_BButtonCikis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre Al.
        /// </summary>
        internal static string License_BButtonSifre {
            get {
                return ResourceManager.GetString("License_BButtonSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bilgilerinizi Lisans Birimine Bildirmeniz Gerekmektedir..., followed by the licensing unit's postal address.
        /// </summary>
        internal static string License_FenrarioAdres {
            get {
                return ResourceManager.GetString("License_FenrarioAdres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontrol Toplamı Uyuşmuyor..
        /// </summary>
        internal static string License_CrcError {
            get {
                return ResourceManager.GetString("License_CrcError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gelen Sayı .
        /// </summary>
        internal static string License_GelenSayilar {
            get {
                return ResourceManager.GetString("License_GelenSayilar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gönderiliecek Sayı .
        /// </summary>
        internal static string License_GonderilenSayilar {
            get {
                return ResourceManager.GetString("License_GonderilenSayilar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program Lisans İşlemleri.
        /// </summary>
        internal static string License_LicenseTitle {
            get {
                return ResourceManager.GetString("License_LicenseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lisans Dosyası Kaydedilemedi  !.
        /// </summary>
        internal static string License_SaveError {
            get {
                return ResourceManager.GetString("License_SaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Programı Destekli Soru Bankası.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Programı Destekli Soru Bankası,Sınav Yönetimi,Çevrimiçi Sınav,Öğretim güçlendirme,Sınav izleme yönetimi modülü.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Programı Destekli Soru Bankası,Sınav Yönetimi,Çevrimiçi Sınav,Öğretim güçlendirme,Sınav izleme yönetimi modülü,Online Izleme Yönetimi.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD_Izleme_Yonl {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD_Izleme_Yonl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Yönetimi,Çevrimiçi Sınav,Öğretim güçlendirme,Sınav izleme yönetimi modülü.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_SinavYnt_OD {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_SinavYnt_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Bankası.
        /// </summary>
        internal static string LisansTip_Sorular {
            get {
                return ResourceManager.GetString("LisansTip_Sorular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yönetici Şifresini Hatırlat.
        /// </summary>
        internal static string Lisans_AdminSifresiHatirlatma {
            get {
                return ResourceManager.GetString("Lisans_AdminSifresiHatirlatma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geçersiz Lisans !.
        /// </summary>
        internal static string Lisans_Gecersiz {
            get {
                return ResourceManager.GetString("Lisans_Gecersiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sabit Disk Seri  Numarası : .
        /// </summary>
        internal static string LISANS_HDDSerial {
            get {
                return ResourceManager.GetString("LISANS_HDDSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıtlı Kurum Sayısı.
        /// </summary>
        internal static string Lisans_KayitliKurumSayisi {
            get {
                return ResourceManager.GetString("Lisans_KayitliKurumSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Seri Numarası .
        /// </summary>
        internal static string LISANS_KurumID {
            get {
                return ResourceManager.GetString("LISANS_KurumID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum Sayısı : .
        /// </summary>
        internal static string LISANS_KurumSayisi {
            get {
                return ResourceManager.GetString("LISANS_KurumSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktif Bir Lisans Dosyası Bulunamadı!.
        /// </summary>
        internal static string Lisans_LisansBulunamadi {
            get {
                return ResourceManager.GetString("Lisans_LisansBulunamadi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lisans Dosyası Bulundu!.
        /// </summary>
        internal static string Lisans_LisansBulundu {
            get {
                return ResourceManager.GetString("Lisans_LisansBulundu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lisans Tipi : .
        /// </summary>
        internal static string LISANS_LisansTipi {
            get {
                return ResourceManager.GetString("LISANS_LisansTipi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kaydet.
        /// </summary>
        internal static string Lisans_Save {
            get {
                return ResourceManager.GetString("Lisans_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bu Lisans Başka Bir Bilgisayarda Kullanılıyor .
        /// </summary>
        internal static string LISANS_UsingAnotherLocation {
            get {
                return ResourceManager.GetString("LISANS_UsingAnotherLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Sınıf.
        /// </summary>
        internal static string Lise_1 {
            get {
                return ResourceManager.GetString("Lise_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2. Sınıf.
        /// </summary>
        internal static string Lise_2 {
            get {
                return ResourceManager.GetString("Lise_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3. Sınıf.
        /// </summary>
        internal static string Lise_3 {
            get {
                return ResourceManager.GetString("Lise_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4. Sınıf.
        /// </summary>
        internal static string Lise_4 {
            get {
                return ResourceManager.GetString("Lise_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beni Hatırla.
        /// </summary>
        internal static string Login_BeniHatirla {
            get {
                return ResourceManager.GetString("Login_BeniHatirla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Biz Kimiz?.
        /// </summary>
        internal static string Login_BizKimiz {
            get {
                return ResourceManager.GetString("Login_BizKimiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEVAM.
        /// </summary>
        internal static string Login_Faydalari {
            get {
                return ResourceManager.GetString("Login_Faydalari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program Girişi.
        /// </summary>
        internal static string Login_Giris {
            get {
                return ResourceManager.GetString("Login_Giris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Programı Destekli Soru Bankası Hakkında.
        /// </summary>
        internal static string Login_K12GARTEDORNedir {
            get {
                return ResourceManager.GetString("Login_K12GARTEDORNedir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanıcı Adı.
        /// </summary>
        internal static string Login_KullaniciAdi {
            get {
                return ResourceManager.GetString("Login_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurum/Okul Müdürü,Yönetici,Öğretmen.
        /// </summary>
        internal static string Login_KurumOgretmen {
            get {
                return ResourceManager.GetString("Login_KurumOgretmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALRINIA Kurum Kodu.
        /// </summary>
        internal static string Login_AlriniaKodu {
            get {
                return ResourceManager.GetString("Login_AlriniaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenci,Velisi.
        /// </summary>
        internal static string Login_OgrenciVeli {
            get {
                return ResourceManager.GetString("Login_OgrenciVeli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %3D.
        /// </summary>
        internal static string Login_Parameter {
            get {
                return ResourceManager.GetString("Login_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internet Explorer Sürüm 7 ve 8 ile uyumludur.
        /// </summary>
        internal static string Login_RequireIE7 {
            get {
                return ResourceManager.GetString("Login_RequireIE7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şifre.
        /// </summary>
        internal static string Login_Sifre {
            get {
                return ResourceManager.GetString("Login_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Başarıyla Giriş Yaptınız.
        /// </summary>
        internal static string login_signedin {
            get {
                return ResourceManager.GetString("login_signedin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TC Kimlik No.
        /// </summary>
        internal static string Login_TcKimlikNo {
            get {
                return ResourceManager.GetString("Login_TcKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LYS.
        /// </summary>
        internal static string LYS {
            get {
                return ResourceManager.GetString("LYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LYS Sınav Sonuçları (Cevap Kağıdı Değerlendirme Çıktısı – A5).
        /// </summary>
        internal static string LYSSinavi {
            get {
                return ResourceManager.GetString("LYSSinavi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Sonuçları (Ders Bazinda – A5).
        /// </summary>
        internal static string LYSTumSinavlarDers_A5 {
            get {
                return ResourceManager.GetString("LYSTumSinavlarDers_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Sonuçları (Puan Bazinda – A5).
        /// </summary>
        internal static string LYSTumSinavlarPuan_A5 {
            get {
                return ResourceManager.GetString("LYSTumSinavlarPuan_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Sonuçları (A4 Kazanim Grafik).
        /// </summary>
        internal static string LYS_A4_KazanimAnalizli {
            get {
                return ResourceManager.GetString("LYS_A4_KazanimAnalizli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Sonuçları (A4 Grafikli).
        /// </summary>
        internal static string LYS_A4_KonuAnalizli {
            get {
                return ResourceManager.GetString("LYS_A4_KonuAnalizli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Sonuçları (A4 Grafiksiz).
        /// </summary>
        internal static string LYS_A4_KonuAnalizsiz {
            get {
                return ResourceManager.GetString("LYS_A4_KonuAnalizsiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genel MADDE Analizleri(2S) Rapor Bedeli=[{mg}] x [{sd}] + [{mg}] x [{or}] / 3 = [{sd}]  Sabit Bedel  + [{or}] Bedel = [{tt}] Ödenecektir.|| [{mg}] = Madde Bedeli               [{sd}] = Sabit Bedel || [{or}] = Orjinal Soru Bedeli   [{tt}] = Toplam Tutar.
        /// </summary>
        internal static string MaddeAnalizleriGenel_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("MaddeAnalizleriGenel_Rpt_ReportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konu Analizi (AyrıntılıMAD.3S).
        /// </summary>
        internal static string Madde_KonuAnalizi_AyrıntılMaddeAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_AyrıntılMaddeAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konu Analizi (AyrıntılıMAD.3S)(Rapor Bedeli=[{bg}] + [{or}] / 2 = [{sd}]  Sabit Bedel  + [{or}] Bedel = [{tt}] Ödenecektir.|| [{bg}] = Birim Soru Bedeli   [{sd}] = Sabit Bedel || [{or}] = Orjinal Soru Bedeli   [{tt}] = Toplam Tutar).
        /// </summary>
        internal static string Madde_KonuAnalizi_AyrıntılMaddeAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_AyrıntılMaddeAnalizi_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genel Konu Analizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_GenelKonuAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_GenelKonuAnalizi", resourceCulture);
            }
        }
    }
}
