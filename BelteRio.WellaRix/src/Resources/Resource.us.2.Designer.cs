#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class Resource_us {
        
        /// <summary>
        ///   Localized string for KullaniciBilgisiViewer_SessionStart.
        /// </summary>
        internal static string KullaniciBilgisiViewer_SessionStart {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_SessionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisiViewer_Sinifi_Numarasi.
        /// </summary>
        internal static string KullaniciBilgisiViewer_Sinifi_Numarasi {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_Sinifi_Numarasi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Adi.
        /// </summary>
        internal static string KullaniciBilgisi_Adi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_AktifMi.
        /// </summary>
        internal static string KullaniciBilgisi_AktifMi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_AktifMi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Cevap.
        /// </summary>
        internal static string KullaniciBilgisi_Cevap {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Cevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_CevapGerekli.
        /// </summary>
        internal static string KullaniciBilgisi_CevapGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_CevapGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_EMail.
        /// </summary>
        internal static string KullaniciBilgisi_EMail {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_EMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_GenelBilgileri.
        /// </summary>
        internal static string KullaniciBilgisi_GenelBilgileri {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_GenelBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_KayitTarihi.
        /// </summary>
        internal static string KullaniciBilgisi_KayitTarihi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KayitTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_KayitTarihiGerekli.
        /// </summary>
        internal static string KullaniciBilgisi_KayitTarihiGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KayitTarihiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_KullaniciAdiGerekli.
        /// </summary>
        internal static string KullaniciBilgisi_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_KullaniciTuru.
        /// </summary>
        internal static string KullaniciBilgisi_KullaniciTuru {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KullaniciTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_SifreAlaniGerekli.
        /// </summary>
        internal static string KullaniciBilgisi_SifreAlaniGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_SifreAlaniGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Soru.
        /// </summary>
        internal static string KullaniciBilgisi_Soru {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Soru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_SoruGerekli.
        /// </summary>
        internal static string KullaniciBilgisi_SoruGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_SoruGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Soyadi.
        /// </summary>
        internal static string KullaniciBilgisi_Soyadi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_TCKimlikNo.
        /// </summary>
        internal static string KullaniciBilgisi_TCKimlikNo {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Viewer_Adi.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_Adi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Viewer_EMail.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_EMail {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_EMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Viewer_SonKullanimlar.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_SonKullanimlar {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_SonKullanimlar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Viewer_TCKimlikNo.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_TCKimlikNo {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciBilgisi_Viewer_Yetkiler.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_Yetkiler {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_Yetkiler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciSecimi_Aktif.
        /// </summary>
        internal static string KullaniciSecimi_Aktif {
            get {
                return ResourceManager.GetString("KullaniciSecimi_Aktif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciSecimi_KullaniciAdi.
        /// </summary>
        internal static string KullaniciSecimi_KullaniciAdi {
            get {
                return ResourceManager.GetString("KullaniciSecimi_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniciSecimi_YetkSeviyesi.
        /// </summary>
        internal static string KullaniciSecimi_YetkSeviyesi {
            get {
                return ResourceManager.GetString("KullaniciSecimi_YetkSeviyesi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_HazirlananKitapcikSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_HazirlananKitapcikSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_HazirlananKitapcikSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_Header.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_Header {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_IadeEdilenSoruSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_IadeEdilenSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_IadeEdilenSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_KullaniciIstatistikleri.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KullaniciIstatistikleri {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciIstatistikleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_KullaniciSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_KullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_OnaylananSoruSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_OnaylananSoruSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_OnaylananSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_SoruIstatistikleri.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruIstatistikleri {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruIstatistikleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullanimIstatistikleriRpt_ToplamKullaniciSayisi.
        /// </summary>
        internal static string KullanimIstatistikleriRpt_ToplamKullaniciSayisi {
            get {
                return ResourceManager.GetString("KullanimIstatistikleriRpt_ToplamKullaniciSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KullaniniBilgisi_Sifre.
        /// </summary>
        internal static string KullaniniBilgisi_Sifre {
            get {
                return ResourceManager.GetString("KullaniniBilgisi_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_Acik.
        /// </summary>
        internal static string KurumBilgisi_Acik {
            get {
                return ResourceManager.GetString("KurumBilgisi_Acik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_Adres.
        /// </summary>
        internal static string KurumBilgisi_Adres {
            get {
                return ResourceManager.GetString("KurumBilgisi_Adres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_AdresGerekli.
        /// </summary>
        internal static string KurumBilgisi_AdresGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_AdresGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_AdresIletisimBilgileri.
        /// </summary>
        internal static string KurumBilgisi_AdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_AdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_BeldeAdi.
        /// </summary>
        internal static string KurumBilgisi_BeldeAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_BeldeAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_EPosta.
        /// </summary>
        internal static string KurumBilgisi_EPosta {
            get {
                return ResourceManager.GetString("KurumBilgisi_EPosta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_Gonder.
        /// </summary>
        internal static string KurumBilgisi_Gonder {
            get {
                return ResourceManager.GetString("KurumBilgisi_Gonder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_HizmeteGirisTarihi.
        /// </summary>
        internal static string KurumBilgisi_HizmeteGirisTarihi {
            get {
                return ResourceManager.GetString("KurumBilgisi_HizmeteGirisTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_IlAdi.
        /// </summary>
        internal static string KurumBilgisi_IlAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_IlAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_IlceAdi.
        /// </summary>
        internal static string KurumBilgisi_IlceAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_IlceAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KoyAdi.
        /// </summary>
        internal static string KurumBilgisi_KoyAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KoyAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KullaniciAdi.
        /// </summary>
        internal static string KurumBilgisi_KullaniciAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KurumAdi.
        /// </summary>
        internal static string KurumBilgisi_KurumAdi {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KurumAdiGerekli.
        /// </summary>
        internal static string KurumBilgisi_KurumAdiGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KurumBilgileri.
        /// </summary>
        internal static string KurumBilgisi_KurumBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_KurumTuru.
        /// </summary>
        internal static string KurumBilgisi_KurumTuru {
            get {
                return ResourceManager.GetString("KurumBilgisi_KurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_ALRINIAKodu.
        /// </summary>
        internal static string KurumBilgisi_ALRINIAKodu {
            get {
                return ResourceManager.GetString("KurumBilgisi_ALRINIAKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_AlriniaKoduGerekli.
        /// </summary>
        internal static string KurumBilgisi_AlriniaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_AlriniaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_ALRINIAKurumTuru.
        /// </summary>
        internal static string KurumBilgisi_ALRINIAKurumTuru {
            get {
                return ResourceManager.GetString("KurumBilgisi_ALRINIAKurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_PostaKodu.
        /// </summary>
        internal static string KurumBilgisi_PostaKodu {
            get {
                return ResourceManager.GetString("KurumBilgisi_PostaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_PostaKoduGerekli.
        /// </summary>
        internal static string KurumBilgisi_PostaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumBilgisi_PostaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_Semt.
        /// </summary>
        internal static string KurumBilgisi_Semt {
            get {
                return ResourceManager.GetString("KurumBilgisi_Semt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_Sifre.
        /// </summary>
        internal static string KurumBilgisi_Sifre {
            get {
                return ResourceManager.GetString("KurumBilgisi_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_SMSBilgileri.
        /// </summary>
        internal static string KurumBilgisi_SMSBilgileri {
            get {
                return ResourceManager.GetString("KurumBilgisi_SMSBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_WebAdresi.
        /// </summary>
        internal static string KurumBilgisi_WebAdresi {
            get {
                return ResourceManager.GetString("KurumBilgisi_WebAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumBilgisi_YerlesimYeri.
        /// </summary>
        internal static string KurumBilgisi_YerlesimYeri {
            get {
                return ResourceManager.GetString("KurumBilgisi_YerlesimYeri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumLogoDosyasiniSeciniz.
        /// </summary>
        internal static string KurumLogoDosyasiniSeciniz {
            get {
                return ResourceManager.GetString("KurumLogoDosyasiniSeciniz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Acik.
        /// </summary>
        internal static string KurumTanimlama_Acik {
            get {
                return ResourceManager.GetString("KurumTanimlama_Acik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AdGerekli.
        /// </summary>
        internal static string KurumTanimlama_AdGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AdGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Adi.
        /// </summary>
        internal static string KurumTanimlama_Adi {
            get {
                return ResourceManager.GetString("KurumTanimlama_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Adres.
        /// </summary>
        internal static string KurumTanimlama_Adres {
            get {
                return ResourceManager.GetString("KurumTanimlama_Adres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AltKurumTanimlama.
        /// </summary>
        internal static string KurumTanimlama_AltKurumTanimlama {
            get {
                return ResourceManager.GetString("KurumTanimlama_AltKurumTanimlama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_BeldeAdi.
        /// </summary>
        internal static string KurumTanimlama_BeldeAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_BeldeAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Cinsiyet.
        /// </summary>
        internal static string KurumTanimlama_Cinsiyet {
            get {
                return ResourceManager.GetString("KurumTanimlama_Cinsiyet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_EPosta.
        /// </summary>
        internal static string KurumTanimlama_EPosta {
            get {
                return ResourceManager.GetString("KurumTanimlama_EPosta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_HizmeteGirisTarihi.
        /// </summary>
        internal static string KurumTanimlama_HizmeteGirisTarihi {
            get {
                return ResourceManager.GetString("KurumTanimlama_HizmeteGirisTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_HizmetGirisTarihGerekli.
        /// </summary>
        internal static string KurumTanimlama_HizmetGirisTarihGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_HizmetGirisTarihGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_IlAdi.
        /// </summary>
        internal static string KurumTanimlama_IlAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_IlceAdi.
        /// </summary>
        internal static string KurumTanimlama_IlceAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlceAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_IlceSecimiGerekli.
        /// </summary>
        internal static string KurumTanimlama_IlceSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlceSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_IlSecimiGerekli.
        /// </summary>
        internal static string KurumTanimlama_IlSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_IlSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KayitBasarili.
        /// </summary>
        internal static string KurumTanimlama_KayitBasarili {
            get {
                return ResourceManager.GetString("KurumTanimlama_KayitBasarili", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KoyAdi.
        /// </summary>
        internal static string KurumTanimlama_KoyAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KoyAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciAdi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciAdiGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciBilgisi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciBilgisi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciBilgisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciCevap.
        /// </summary>
        internal static string KurumTanimlama_KullaniciCevap {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciCevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciCevapGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciCevapGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciCevapGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciEPostaGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciEPostaGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciEPostaGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciKayitTarihi.
        /// </summary>
        internal static string KurumTanimlama_KullaniciKayitTarihi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciKayitTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciKayitTarihiGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciKayitTarihiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciKayitTarihiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciSifre.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSifre {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciSifreGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSifreGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSifreGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciSoru.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSoru {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSoru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KullaniciSoruGerekli.
        /// </summary>
        internal static string KurumTanimlama_KullaniciSoruGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KullaniciSoruGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumAdi.
        /// </summary>
        internal static string KurumTanimlama_KurumAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumAdiGerekli.
        /// </summary>
        internal static string KurumTanimlama_KurumAdiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumAdresIletisimBilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumAdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumAra.
        /// </summary>
        internal static string KurumTanimlama_KurumAra {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumAra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumBilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumEPostaGerekli.
        /// </summary>
        internal static string KurumTanimlama_KurumEPostaGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumEPostaGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Kurumlar.
        /// </summary>
        internal static string KurumTanimlama_Kurumlar {
            get {
                return ResourceManager.GetString("KurumTanimlama_Kurumlar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumSayisiAsildi.
        /// </summary>
        internal static string KurumTanimlama_KurumSayisiAsildi {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumSayisiAsildi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumSMSBilgileri.
        /// </summary>
        internal static string KurumTanimlama_KurumSMSBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumSMSBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_KurumTuru.
        /// </summary>
        internal static string KurumTanimlama_KurumTuru {
            get {
                return ResourceManager.GetString("KurumTanimlama_KurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AlriniaKodu.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKodu {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AlriniaKoduGerekli.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKoduGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKoduGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AlriniaKoduKayitli.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKoduKayitli {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKoduKayitli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_AlriniaKurumTuru.
        /// </summary>
        internal static string KurumTanimlama_AlriniaKurumTuru {
            get {
                return ResourceManager.GetString("KurumTanimlama_AlriniaKurumTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_OkulAdi.
        /// </summary>
        internal static string KurumTanimlama_OkulAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_OkulAdresIletisimBilgileri.
        /// </summary>
        internal static string KurumTanimlama_OkulAdresIletisimBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulAdresIletisimBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_OkulBilgileri.
        /// </summary>
        internal static string KurumTanimlama_OkulBilgileri {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_OkulOgretimSuresi.
        /// </summary>
        internal static string KurumTanimlama_OkulOgretimSuresi {
            get {
                return ResourceManager.GetString("KurumTanimlama_OkulOgretimSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_PostaKodu.
        /// </summary>
        internal static string KurumTanimlama_PostaKodu {
            get {
                return ResourceManager.GetString("KurumTanimlama_PostaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_SadeceAnaKurum.
        /// </summary>
        internal static string KurumTanimlama_SadeceAnaKurum {
            get {
                return ResourceManager.GetString("KurumTanimlama_SadeceAnaKurum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Semt.
        /// </summary>
        internal static string KurumTanimlama_Semt {
            get {
                return ResourceManager.GetString("KurumTanimlama_Semt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_SmsKullaniciAdi.
        /// </summary>
        internal static string KurumTanimlama_SmsKullaniciAdi {
            get {
                return ResourceManager.GetString("KurumTanimlama_SmsKullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_SmsSifre.
        /// </summary>
        internal static string KurumTanimlama_SmsSifre {
            get {
                return ResourceManager.GetString("KurumTanimlama_SmsSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_SoyAdGerekli.
        /// </summary>
        internal static string KurumTanimlama_SoyAdGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_SoyAdGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_Soyadi.
        /// </summary>
        internal static string KurumTanimlama_Soyadi {
            get {
                return ResourceManager.GetString("KurumTanimlama_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_TcKimlikNo.
        /// </summary>
        internal static string KurumTanimlama_TcKimlikNo {
            get {
                return ResourceManager.GetString("KurumTanimlama_TcKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_TcKimlikNoGerekli.
        /// </summary>
        internal static string KurumTanimlama_TcKimlikNoGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_TcKimlikNoGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_WebAdresi.
        /// </summary>
        internal static string KurumTanimlama_WebAdresi {
            get {
                return ResourceManager.GetString("KurumTanimlama_WebAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_YerlesimYeri.
        /// </summary>
        internal static string KurumTanimlama_YerlesimYeri {
            get {
                return ResourceManager.GetString("KurumTanimlama_YerlesimYeri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for KurumTanimlama_YerlesimYeriSecimiGerekli.
        /// </summary>
        internal static string KurumTanimlama_YerlesimYeriSecimiGerekli {
            get {
                return ResourceManager.GetString("KurumTanimlama_YerlesimYeriSecimiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Laboratuvar.
        /// </summary>
        internal static string Laboratuvar {
            get {
                return ResourceManager.GetString("Laboratuvar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_BButtonCikis.
        /// </summary>
        internal static string License_BButtonCikis {
            get {
                return ResourceManager.GetString("License_BButtonCikis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_BButtonSifre.
        /// </summary>
        internal static string License_BButtonSifre {
            get {
                return ResourceManager.GetString("License_BButtonSifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_FenrarioAdres.
        /// </summary>
        internal static string License_FenrarioAdres {
            get {
                return ResourceManager.GetString("License_FenrarioAdres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_CrcError.
        /// </summary>
        internal static string License_CrcError {
            get {
                return ResourceManager.GetString("License_CrcError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_GelenSayilar.
        /// </summary>
        internal static string License_GelenSayilar {
            get {
                return ResourceManager.GetString("License_GelenSayilar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_GonderilenSayilar.
        /// </summary>
        internal static string License_GonderilenSayilar {
            get {
                return ResourceManager.GetString("License_GonderilenSayilar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_LicenseTitle.
        /// </summary>
        internal static string License_LicenseTitle {
            get {
                return ResourceManager.GetString("License_LicenseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for License_SaveError.
        /// </summary>
        internal static string License_SaveError {
            get {
                return ResourceManager.GetString("License_SaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD_Izleme_Yonl.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD_Izleme_Yonl {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_OgretimPrg_SoruBnk_SinavYnt_OD_Izleme_Yonl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LisansTip_K12GARTEDOR_SinavYnt_OD.
        /// </summary>
        internal static string LisansTip_K12GARTEDOR_SinavYnt_OD {
            get {
                return ResourceManager.GetString("LisansTip_K12GARTEDOR_SinavYnt_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LisansTip_Sorular.
        /// </summary>
        internal static string LisansTip_Sorular {
            get {
                return ResourceManager.GetString("LisansTip_Sorular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LISANS_HDDSerial.
        /// </summary>
        internal static string LISANS_HDDSerial {
            get {
                return ResourceManager.GetString("LISANS_HDDSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LISANS_KurumID.
        /// </summary>
        internal static string LISANS_KurumID {
            get {
                return ResourceManager.GetString("LISANS_KurumID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LISANS_KurumSayisi.
        /// </summary>
        internal static string LISANS_KurumSayisi {
            get {
                return ResourceManager.GetString("LISANS_KurumSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LISANS_LisansTipi.
        /// </summary>
        internal static string LISANS_LisansTipi {
            get {
                return ResourceManager.GetString("LISANS_LisansTipi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LISANS_UsingAnotherLocation.
        /// </summary>
        internal static string LISANS_UsingAnotherLocation {
            get {
                return ResourceManager.GetString("LISANS_UsingAnotherLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Lise_1.
        /// </summary>
        internal static string Lise_1 {
            get {
                return ResourceManager.GetString("Lise_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Lise_2.
        /// </summary>
        internal static string Lise_2 {
            get {
                return ResourceManager.GetString("Lise_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Lise_3.
        /// </summary>
        internal static string Lise_3 {
            get {
                return ResourceManager.GetString("Lise_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Lise_4.
        /// </summary>
        internal static string Lise_4 {
            get {
                return ResourceManager.GetString("Lise_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_BeniHatirla.
        /// </summary>
        internal static string Login_BeniHatirla {
            get {
                return ResourceManager.GetString("Login_BeniHatirla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_BizKimiz.
        /// </summary>
        internal static string Login_BizKimiz {
            get {
                return ResourceManager.GetString("Login_BizKimiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_Faydalari.
        /// </summary>
        internal static string Login_Faydalari {
            get {
                return ResourceManager.GetString("Login_Faydalari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_Giris.
        /// </summary>
        internal static string Login_Giris {
            get {
                return ResourceManager.GetString("Login_Giris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_K12GARTEDORNedir.
        /// </summary>
        internal static string Login_K12GARTEDORNedir {
            get {
                return ResourceManager.GetString("Login_K12GARTEDORNedir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_KullaniciAdi.
        /// </summary>
        internal static string Login_KullaniciAdi {
            get {
                return ResourceManager.GetString("Login_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_KurumOgretmen.
        /// </summary>
        internal static string Login_KurumOgretmen {
            get {
                return ResourceManager.GetString("Login_KurumOgretmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_AlriniaKodu.
        /// </summary>
        internal static string Login_AlriniaKodu {
            get {
                return ResourceManager.GetString("Login_AlriniaKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_OgrenciVeli.
        /// </summary>
        internal static string Login_OgrenciVeli {
            get {
                return ResourceManager.GetString("Login_OgrenciVeli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_Parameter.
        /// </summary>
        internal static string Login_Parameter {
            get {
                return ResourceManager.GetString("Login_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_Sifre.
        /// </summary>
        internal static string Login_Sifre {
            get {
                return ResourceManager.GetString("Login_Sifre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Login_TcKimlikNo.
        /// </summary>
        internal static string Login_TcKimlikNo {
            get {
                return ResourceManager.GetString("Login_TcKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LYS.
        /// </summary>
        internal static string LYS {
            get {
                return ResourceManager.GetString("LYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for LYSSinavi.
        /// </summary>
        internal static string LYSSinavi {
            get {
                return ResourceManager.GetString("LYSSinavi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for MaddeAnalizleriGenel_Rpt_ReportHeader.
        /// </summary>
        internal static string MaddeAnalizleriGenel_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("MaddeAnalizleriGenel_Rpt_ReportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_AyrntlMaddeAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_AyrntlMaddeAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_AyrntlMaddeAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_AyrntlMaddeAnalizi_Aciklama.
        /// </summary>
        internal static string Madde_KonuAnalizi_AyrntlMaddeAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_AyrntlMaddeAnalizi_Aciklama", resourceCulture);
            }
        }

        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_GenelKonuAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_GenelKonuAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_GenelKonuAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_GenelKonuAnaliziAcklama.
        /// </summary>
        internal static string Madde_KonuAnalizi_GenelKonuAnaliziAcklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_GenelKonuAnaliziAcklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_GenelMaddeAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_GenelMaddeAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_GenelMaddeAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_GenelMaddeAnaliziAciklama.
        /// </summary>
        internal static string Madde_KonuAnalizi_GenelMaddeAnaliziAciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_GenelMaddeAnaliziAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_KonuBazindaSinifAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_KonuBazindaSinifAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_KonuBazindaSinifAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_KonuBazindaSinifAnalizi_Aciklama.
        /// </summary>
        internal static string Madde_KonuAnalizi_KonuBazindaSinifAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_KonuBazindaSinifAnalizi_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_Liste.
        /// </summary>
        internal static string Madde_KonuAnalizi_Liste {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_Liste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi_Aciklama.
        /// </summary>
        internal static string Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_OgrenciBazindaKonuAnalizi_Aciklama", resourceCulture);
            }
        }

        /// <summary>
        ///   Localized string for Madde_KonuAnalizi_SinifBazindaKonuAnalizi.
        /// </summary>
        internal static string Madde_KonuAnalizi_SinifBazindaKonuAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_SinifBazindaKonuAnalizi", resourceCulture);
            }
        }

    }
}

#pragma warning restore 1591
