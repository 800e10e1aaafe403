#pragma warning disable 1591

namespace Resources {
    
    
    /// <summary>
    ///   Loads localized resources for a specifically typed Resource Dictionary.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Menu_tr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Menu_tr() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Menu_tr", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Menu_Admin {
            get {
                return ResourceManager.GetString("Menu_Admin", resourceCulture);
            }
        }
        
        internal static string Menu_AltKurumKullaniciRaporu {
            get {
                return ResourceManager.GetString("Menu_AltKurumKullaniciRaporu", resourceCulture);
            }
        }
        
        internal static string Menu_AnaSayfa {
            get {
                return ResourceManager.GetString("Menu_AnaSayfa", resourceCulture);
            }
        }
        
        internal static string Menu_BilgiYukleme {
            get {
                return ResourceManager.GetString("Menu_BilgiYukleme", resourceCulture);
            }
        }
        
        internal static string Menu_CokluOrtamGostericisi {
            get {
                return ResourceManager.GetString("Menu_CokluOrtamGostericisi", resourceCulture);
            }
        }
        
        internal static string Menu_CokluOrtamIcerikUploader {
            get {
                return ResourceManager.GetString("Menu_CokluOrtamIcerikUploader", resourceCulture);
            }
        }
        
        internal static string Menu_CokluOrtamlar {
            get {
                return ResourceManager.GetString("Menu_CokluOrtamlar", resourceCulture);
            }
        }
        
        internal static string Menu_DersBilgisi {
            get {
                return ResourceManager.GetString("Menu_DersBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_DerseGoreYillikPlan {
            get {
                return ResourceManager.GetString("Menu_DerseGoreYillikPlan", resourceCulture);
            }
        }
        
        internal static string Menu_DersHavuzuEdit {
            get {
                return ResourceManager.GetString("Menu_DersHavuzuEdit", resourceCulture);
            }
        }
        
        internal static string Menu_DersSecimi {
            get {
                return ResourceManager.GetString("Menu_DersSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_DersSoruIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_DersSoruIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_DosyadanKurumAktarim {
            get {
                return ResourceManager.GetString("Menu_DosyadanKurumAktarim", resourceCulture);
            }
        }
        
        internal static string Menu_DosyadanOgrenciAktarim {
            get {
                return ResourceManager.GetString("Menu_DosyadanOgrenciAktarim", resourceCulture);
            }
        }
        
        internal static string Menu_Duyurular {
            get {
                return ResourceManager.GetString("Menu_Duyurular", resourceCulture);
            }
        }
        
        internal static string Menu_EgitimYiliBilgisi {
            get {
                return ResourceManager.GetString("Menu_EgitimYiliBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_EgitimYiliTakvimi {
            get {
                return ResourceManager.GetString("Menu_EgitimYiliTakvimi", resourceCulture);
            }
        }
        
        internal static string MENU_GenelSinavlar {
            get {
                return ResourceManager.GetString("MENU_GenelSinavlar", resourceCulture);
            }
        }
        
        internal static string Menu_IadeEdilenSorular {
            get {
                return ResourceManager.GetString("Menu_IadeEdilenSorular", resourceCulture);
            }
        }
        
        internal static string Menu_IlBazindaBasariSiralari {
            get {
                return ResourceManager.GetString("Menu_IlBazindaBasariSiralari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme {
            get {
                return ResourceManager.GetString("Menu_Izleme", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_DersBasari {
            get {
                return ResourceManager.GetString("Menu_Izleme_DersBasari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_GecmisSinavAnalisleri {
            get {
                return ResourceManager.GetString("Menu_Izleme_GecmisSinavAnalisleri", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_GecmisSinavAnalizleri_IlIlce {
            get {
                return ResourceManager.GetString("Menu_Izleme_GecmisSinavAnalizleri_IlIlce", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_IlceOkulBasari {
            get {
                return ResourceManager.GetString("Menu_Izleme_IlceOkulBasari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_IlceSinav {
            get {
                return ResourceManager.GetString("Menu_Izleme_IlceSinav", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_IlIlceBasari {
            get {
                return ResourceManager.GetString("Menu_Izleme_IlIlceBasari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_IlSinav {
            get {
                return ResourceManager.GetString("Menu_Izleme_IlSinav", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KazanimEkranGenel {
            get {
                return ResourceManager.GetString("Menu_Izleme_KazanimEkranGenel", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KazanimListeleriGenel {
            get {
                return ResourceManager.GetString("Menu_Izleme_KazanimListeleriGenel", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselDersIstatistik {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselDersIstatistik", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselDersNot {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselDersNot", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselDevamsizlik {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselDevamsizlik", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselSinav {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselSinav", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselSinavDetay {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselSinavDetay", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselSinavDetayOgrenci {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselSinavDetayOgrenci", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_KisiselYillikGelisim {
            get {
                return ResourceManager.GetString("Menu_Izleme_KisiselYillikGelisim", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_OgrenciIzlemeDers {
            get {
                return ResourceManager.GetString("Menu_Izleme_OgrenciIzlemeDers", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_OgretmenBasari {
            get {
                return ResourceManager.GetString("Menu_Izleme_OgretmenBasari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_OgretmenSinav {
            get {
                return ResourceManager.GetString("Menu_Izleme_OgretmenSinav", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_OgretmenSinavDetay {
            get {
                return ResourceManager.GetString("Menu_Izleme_OgretmenSinavDetay", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_OkulSinav {
            get {
                return ResourceManager.GetString("Menu_Izleme_OkulSinav", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_SinifBasari {
            get {
                return ResourceManager.GetString("Menu_Izleme_SinifBasari", resourceCulture);
            }
        }
        
        internal static string Menu_Izleme_SinifDersNot {
            get {
                return ResourceManager.GetString("Menu_Izleme_SinifDersNot", resourceCulture);
            }
        }
        
        internal static string Menu_KazanimIliskilendirme {
            get {
                return ResourceManager.GetString("Menu_KazanimIliskilendirme", resourceCulture);
            }
        }
        
        internal static string Menu_Kazanimlar {
            get {
                return ResourceManager.GetString("Menu_Kazanimlar", resourceCulture);
            }
        }
        
        internal static string Menu_KazanimSecimi {
            get {
                return ResourceManager.GetString("Menu_KazanimSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_KitapcikArsivi {
            get {
                return ResourceManager.GetString("Menu_KitapcikArsivi", resourceCulture);
            }
        }
        
        internal static string Menu_KitapcikKonulariSecimi {
            get {
                return ResourceManager.GetString("Menu_KitapcikKonulariSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_KitapcikSorulariKayit {
            get {
                return ResourceManager.GetString("Menu_KitapcikSorulariKayit", resourceCulture);
            }
        }
        
        internal static string Menu_KitapcikSorulariSecimi {
            get {
                return ResourceManager.GetString("Menu_KitapcikSorulariSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_KomisyonDersEkleme {
            get {
                return ResourceManager.GetString("Menu_KomisyonDersEkleme", resourceCulture);
            }
        }
        
        internal static string Menu_KomisyonEkleme {
            get {
                return ResourceManager.GetString("Menu_KomisyonEkleme", resourceCulture);
            }
        }
        
        internal static string Menu_Komisyonlar {
            get {
                return ResourceManager.GetString("Menu_Komisyonlar", resourceCulture);
            }
        }
        
        internal static string Menu_KomisyonSoruIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_KomisyonSoruIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_KomisyonTanimlari {
            get {
                return ResourceManager.GetString("Menu_KomisyonTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_KomisyonUyeEkleme {
            get {
                return ResourceManager.GetString("Menu_KomisyonUyeEkleme", resourceCulture);
            }
        }
        
        internal static string Menu_KonuAnalizleriGenelIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_KonuAnalizleriGenelIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_KullaniciBilgileri {
            get {
                return ResourceManager.GetString("Menu_KullaniciBilgileri", resourceCulture);
            }
        }
        
        internal static string Menu_KullaniciBilgisiEdit {
            get {
                return ResourceManager.GetString("Menu_KullaniciBilgisiEdit", resourceCulture);
            }
        }
        
        internal static string Menu_Kullanicilar {
            get {
                return ResourceManager.GetString("Menu_Kullanicilar", resourceCulture);
            }
        }
        
        internal static string Menu_KullaniciRaporu {
            get {
                return ResourceManager.GetString("Menu_KullaniciRaporu", resourceCulture);
            }
        }
        
        internal static string Menu_KullaniciSoruIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_KullaniciSoruIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_KullanimIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_KullanimIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_KurumBilgisi {
            get {
                return ResourceManager.GetString("Menu_KurumBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_KurumTanimlama {
            get {
                return ResourceManager.GetString("Menu_KurumTanimlama", resourceCulture);
            }
        }
        
        internal static string Menu_ModelBilgisi {
            get {
                return ResourceManager.GetString("Menu_ModelBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_ModelEkleme {
            get {
                return ResourceManager.GetString("Menu_ModelEkleme", resourceCulture);
            }
        }
        
        internal static string Menu_Modul_Tanimlari {
            get {
                return ResourceManager.GetString("Menu_Modul_Tanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_OD_KarsilastirmaliSinifSonuclari {
            get {
                return ResourceManager.GetString("Menu_OD_KarsilastirmaliSinifSonuclari", resourceCulture);
            }
        }
        
        internal static string Menu_OD_MaddeAnalizi {
            get {
                return ResourceManager.GetString("Menu_OD_MaddeAnalizi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_OgrenciKarnesi {
            get {
                return ResourceManager.GetString("Menu_OD_OgrenciKarnesi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_OgrenciSinavSonucBelgesi {
            get {
                return ResourceManager.GetString("Menu_OD_OgrenciSinavSonucBelgesi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavBasariOranlari {
            get {
                return ResourceManager.GetString("Menu_OD_SinavBasariOranlari", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavBasariSiralamasi {
            get {
                return ResourceManager.GetString("Menu_OD_SinavBasariSiralamasi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavCeldiricilikAnalizi {
            get {
                return ResourceManager.GetString("Menu_OD_SinavCeldiricilikAnalizi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavKazanimAnalizleri {
            get {
                return ResourceManager.GetString("Menu_OD_SinavKazanimAnalizleri", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavKopyaAnalizi {
            get {
                return ResourceManager.GetString("Menu_OD_SinavKopyaAnalizi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavNetSiralamasi {
            get {
                return ResourceManager.GetString("Menu_OD_SinavNetSiralamasi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinavSonuclariHesaplama {
            get {
                return ResourceManager.GetString("Menu_OD_SinavSonuclariHesaplama", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SinifOgretmenBasariListesi {
            get {
                return ResourceManager.GetString("Menu_OD_SinifOgretmenBasariListesi", resourceCulture);
            }
        }
        
        internal static string Menu_OD_SoruBasariOranlari {
            get {
                return ResourceManager.GetString("Menu_OD_SoruBasariOranlari", resourceCulture);
            }
        }
        
        internal static string Menu_OD_StandartaUlasamayanOgrenciler {
            get {
                return ResourceManager.GetString("Menu_OD_StandartaUlasamayanOgrenciler", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciKonuAgaciSelector {
            get {
                return ResourceManager.GetString("Menu_OgrenciKonuAgaciSelector", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciListeleri {
            get {
                return ResourceManager.GetString("Menu_OgrenciListeleri", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciOgretimProgramlari {
            get {
                return ResourceManager.GetString("Menu_OgrenciOgretimProgramlari", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciSinavlari {
            get {
                return ResourceManager.GetString("Menu_OgrenciSinavlari", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciYakinlari {
            get {
                return ResourceManager.GetString("Menu_OgrenciYakinlari", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgrami {
            get {
                return ResourceManager.GetString("Menu_OgretimProgrami", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiDegisimleri {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiDegisimleri", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiGirme {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiGirme", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiGosterme {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiGosterme", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiGuncelleme {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiGuncelleme", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiGuncellemeInternet {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiGuncellemeInternet", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiHaftalaraGoreDagilimi {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiHaftalaraGoreDagilimi", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiIliskiIcerikZamanlari {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiIliskiIcerikZamanlari", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiIliskilendirme {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiIliskilendirme", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramiKopyalama {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramiKopyalama", resourceCulture);
            }
        }
        
        internal static string Menu_OgretimProgramlari {
            get {
                return ResourceManager.GetString("Menu_OgretimProgramlari", resourceCulture);
            }
        }
        
        internal static string Menu_Ogretmenler {
            get {
                return ResourceManager.GetString("Menu_Ogretmenler", resourceCulture);
            }
        }
        
        internal static string Menu_OgretmenSoruIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_OgretmenSoruIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_OgretmenTanimlari {
            get {
                return ResourceManager.GetString("Menu_OgretmenTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_OgretmenTarihIstatistikleri {
            get {
                return ResourceManager.GetString("Menu_OgretmenTarihIstatistikleri", resourceCulture);
            }
        }
        
        internal static string Menu_OkulBilgisi {
            get {
                return ResourceManager.GetString("Menu_OkulBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_OkulDersBilgisi {
            get {
                return ResourceManager.GetString("Menu_OkulDersBilgisi", resourceCulture);
            }
        }
        
        internal static string Menu_OkulSecimi {
            get {
                return ResourceManager.GetString("Menu_OkulSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_OlcmeDegerlendime_OgrenciCevapGirisi {
            get {
                return ResourceManager.GetString("Menu_OlcmeDegerlendime_OgrenciCevapGirisi", resourceCulture);
            }
        }
        
        internal static string Menu_OlcmeDegerlendime_SabitBilgiler {
            get {
                return ResourceManager.GetString("Menu_OlcmeDegerlendime_SabitBilgiler", resourceCulture);
            }
        }
        
        internal static string Menu_OlcmeDegerlendime_Sabitler {
            get {
                return ResourceManager.GetString("Menu_OlcmeDegerlendime_Sabitler", resourceCulture);
            }
        }
        
        internal static string Menu_OlcmeveDegerlendirme {
            get {
                return ResourceManager.GetString("Menu_OlcmeveDegerlendirme", resourceCulture);
            }
        }
        
        internal static string Menu_OnaylananSorular {
            get {
                return ResourceManager.GetString("Menu_OnaylananSorular", resourceCulture);
            }
        }
        
        internal static string Menu_OnlineSinavSoruCevapSureleri {
            get {
                return ResourceManager.GetString("Menu_OnlineSinavSoruCevapSureleri", resourceCulture);
            }
        }
        
        internal static string MENU_OzelSinavlar {
            get {
                return ResourceManager.GetString("MENU_OzelSinavlar", resourceCulture);
            }
        }
        
        internal static string Menu_RaporGosterme {
            get {
                return ResourceManager.GetString("Menu_RaporGosterme", resourceCulture);
            }
        }
        
        internal static string Menu_Raporlar {
            get {
                return ResourceManager.GetString("Menu_Raporlar", resourceCulture);
            }
        }
        
        internal static string Menu_Roller {
            get {
                return ResourceManager.GetString("Menu_Roller", resourceCulture);
            }
        }
        
        internal static string Menu_Sabitler {
            get {
                return ResourceManager.GetString("Menu_Sabitler", resourceCulture);
            }
        }
        
        internal static string Menu_SablonluPlanGirisi {
            get {
                return ResourceManager.GetString("Menu_SablonluPlanGirisi", resourceCulture);
            }
        }
        
        internal static string Menu_SablonsuzPlanGirisi {
            get {
                return ResourceManager.GetString("Menu_SablonsuzPlanGirisi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_AktarimAktifKonuSecimi {
            get {
                return ResourceManager.GetString("Menu_SB_AktarimAktifKonuSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_AktifKonuSecimi {
            get {
                return ResourceManager.GetString("Menu_SB_AktifKonuSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_AktifKonuSecimiSoruGirisi {
            get {
                return ResourceManager.GetString("Menu_SB_AktifKonuSecimiSoruGirisi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_BagliSoruSecimi {
            get {
                return ResourceManager.GetString("Menu_SB_BagliSoruSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_CodeCogsEdit {
            get {
                return ResourceManager.GetString("Menu_SB_CodeCogsEdit", resourceCulture);
            }
        }
        
        internal static string Menu_SB_MathMLEdit {
            get {
                return ResourceManager.GetString("Menu_SB_MathMLEdit", resourceCulture);
            }
        }
        
        internal static string Menu_SB_OgretmenSorulariGunluk {
            get {
                return ResourceManager.GetString("Menu_SB_OgretmenSorulariGunluk", resourceCulture);
            }
        }
        
        internal static string Menu_SB_SoruDuzenle {
            get {
                return ResourceManager.GetString("Menu_SB_SoruDuzenle", resourceCulture);
            }
        }
        
        internal static string Menu_SB_SoruKaynakcalariniSecme {
            get {
                return ResourceManager.GetString("Menu_SB_SoruKaynakcalariniSecme", resourceCulture);
            }
        }
        
        internal static string Menu_SB_SoruKazanimSecimi {
            get {
                return ResourceManager.GetString("Menu_SB_SoruKazanimSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SB_SoruYasamDongusu {
            get {
                return ResourceManager.GetString("Menu_SB_SoruYasamDongusu", resourceCulture);
            }
        }
        
        internal static string Menu_SB_SoruYasamDongusuAsamalari {
            get {
                return ResourceManager.GetString("Menu_SB_SoruYasamDongusuAsamalari", resourceCulture);
            }
        }
        
        internal static string Menu_SB_TasnifNoArama {
            get {
                return ResourceManager.GetString("Menu_SB_TasnifNoArama", resourceCulture);
            }
        }
        
        internal static string Menu_Sekmeler {
            get {
                return ResourceManager.GetString("Menu_Sekmeler", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_BagliOkulTanimlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_BagliOkulTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_GorevlilerListesi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_GorevlilerListesi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_GorevliTanimlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_GorevliTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_GrupYerlesimPlaniListesi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_GrupYerlesimPlaniListesi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_KayitliSinavlar {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_KayitliSinavlar", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_MekanSecimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_MekanSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OgrenciArama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OgrenciArama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OgrenciListeleri {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OgrenciListeleri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OgrenciSifreListesi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OgrenciSifreListesi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OgrenciTanimlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OgrenciTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OgretmenSinavGorevlisiSecimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OgretmenSinavGorevlisiSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OkulMekanBilgileri {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OkulMekanBilgileri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OnlineSinav {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OnlineSinav", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OptikFormBasimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OptikFormBasimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OptikFormTanimlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OptikFormTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_OrtakSinavSecimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_OrtakSinavSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SabitBilgiler {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SabitBilgiler", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavBilgiToplama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavBilgiToplama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavCevapAnahtari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavCevapAnahtari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavDegerlendirme {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavDegerlendirme", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavDuyuruDetayGoster {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavDuyuruDetayGoster", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavDuyurulari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavDuyurulari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavGorevlileriAtama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavGorevlileriAtama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinaviGorebilecekOgretmenler {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinaviGorebilecekOgretmenler", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruDegistir {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruDegistir", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavKitapcikViewer {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavKitapcikViewer", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavKurumlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavKurumlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_Sinavlarim {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_Sinavlarim", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavOgrencileri {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavOgrencileri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavOgrenciSoruCevaplari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavOgrenciSoruCevaplari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavOkullariListesi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavOkullariListesi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavOptikDosyalari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavOptikDosyalari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavPuanHesaplama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavPuanHesaplama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavSabitleri {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavSabitleri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavSecimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavYerleriDagitimi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavYerleriDagitimi", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavYerleriPlanlama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavYerleriPlanlama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavYerleriPlanlamaListeler {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavYerleriPlanlamaListeler", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinavYerleriTanimlama {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinavYerleriTanimlama", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinifOgrencileri {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinifOgrencileri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinifOgretmenOgrenci {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinifOgretmenOgrenci", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_SinifTanimlari {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_SinifTanimlari", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YeniKitapcikOlusturma {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YeniKitapcikOlusturma", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YeniSinav {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YeniSinav", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YeniSinavOlusturma {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YeniSinavOlusturma", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YeniSinav_Menu {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YeniSinav_Menu", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YerlesimPlaniListesi {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YerlesimPlaniListesi", resourceCulture);
            }
        }
        
        internal static string Menu_SoruBankalari {
            get {
                return ResourceManager.GetString("Menu_SoruBankalari", resourceCulture);
            }
        }
        
        internal static string Menu_SoruBankasi {
            get {
                return ResourceManager.GetString("Menu_SoruBankasi", resourceCulture);
            }
        }
        
        internal static string Menu_SoruBankasiGenelIstatistikler {
            get {
                return ResourceManager.GetString("Menu_SoruBankasiGenelIstatistikler", resourceCulture);
            }
        }
        
        internal static string Menu_SoruBenzerlikleri {
            get {
                return ResourceManager.GetString("Menu_SoruBenzerlikleri", resourceCulture);
            }
        }
        
        internal static string Menu_SoruCokluOrtamDestegi {
            get {
                return ResourceManager.GetString("Menu_SoruCokluOrtamDestegi", resourceCulture);
            }
        }
        
        internal static string Menu_SoruGuncelleme {
            get {
                return ResourceManager.GetString("Menu_SoruGuncelleme", resourceCulture);
            }
        }
        
        internal static string Menu_SoruOnayi {
            get {
                return ResourceManager.GetString("Menu_SoruOnayi", resourceCulture);
            }
        }
        
        internal static string Menu_SoruOnayi_SoruSecimi {
            get {
                return ResourceManager.GetString("Menu_SoruOnayi_SoruSecimi", resourceCulture);
            }
        }
        
        internal static string Menu_SoruViewer {
            get {
                return ResourceManager.GetString("Menu_SoruViewer", resourceCulture);
            }
        }
        
        internal static string Menu_TaslaktanProgramGirme {
            get {
                return ResourceManager.GetString("Menu_TaslaktanProgramGirme", resourceCulture);
            }
        }
        
        internal static string Menu_UyeOl {
            get {
                return ResourceManager.GetString("Menu_UyeOl", resourceCulture);
            }
        }
        
        internal static string Menu_YeniKitapcikHazirlama {
            get {
                return ResourceManager.GetString("Menu_YeniKitapcikHazirlama", resourceCulture);
            }
        }
        
        internal static string Menu_YeniOgretimProgramiGirme {
            get {
                return ResourceManager.GetString("Menu_YeniOgretimProgramiGirme", resourceCulture);
            }
        }
        
        internal static string Menu_YeniOgretimProgramlari {
            get {
                return ResourceManager.GetString("Menu_YeniOgretimProgramlari", resourceCulture);
            }
        }
        
        internal static string Menu_YeniSoruGirisi {
            get {
                return ResourceManager.GetString("Menu_YeniSoruGirisi", resourceCulture);
            }
        }
        
        internal static string Menu_YeniYilAktarimIslemleri {
            get {
                return ResourceManager.GetString("Menu_YeniYilAktarimIslemleri", resourceCulture);
            }
        }
        
        internal static string Menu_YeniYilOgrenciAktarimIslemleri {
            get {
                return ResourceManager.GetString("Menu_YeniYilOgrenciAktarimIslemleri", resourceCulture);
            }
        }
        
        internal static string Menu_YeniYilSoruAktarimIslemleri {
            get {
                return ResourceManager.GetString("Menu_YeniYilSoruAktarimIslemleri", resourceCulture);
            }
        }
        
        internal static string Menu_YillikPlan {
            get {
                return ResourceManager.GetString("Menu_YillikPlan", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_BasariSinirlariTanimlama {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_BasariSinirlariTanimlama", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_GenelYonlendirme {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_GenelYonlendirme", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_IlDers {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_IlDers", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_IlDers_Ilce {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_IlDers_Ilce", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_IlDers_Ilce_Okullar {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_IlDers_Ilce_Okullar", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar_Ogrenciler {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar_Ogrenciler", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OgrenciDers {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OgrenciDers", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OgrenciDers_DetayEgitimYili {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OgrenciDers_DetayEgitimYili", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OgrenciDers_DetayKazanim {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OgrenciDers_DetayKazanim", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OgrenciDers_DetayKonu {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OgrenciDers_DetayKonu", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OgrenciYonlendirme {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OgrenciYonlendirme", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_OzelAciklamalar {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_OzelAciklamalar", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_YonlendirmeOgrenciHedefTanimlama {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_YonlendirmeOgrenciHedefTanimlama", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_YonlendirmeOgrenciTercihRobotu {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_YonlendirmeOgrenciTercihRobotu", resourceCulture);
            }
        }
        
        internal static string Menu_ZamansalSorgulama {
            get {
                return ResourceManager.GetString("Menu_ZamansalSorgulama", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
