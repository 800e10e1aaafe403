namespace Resources {
    internal partial class Resource_tr {
        
        internal static string OgretimProgramiIliskilendirme_IliskilendirmeIslemleri {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_IliskilendirmeIslemleri", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_IliskiliNodeSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_IliskiliNodeSecilmedi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Iptal {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Iptal", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Kaydet {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Kaydet", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Kayit {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Kayit", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_KayitBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_KayitBasarili", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_NodeSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_NodeSecilmedi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OgrPrg {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OgrPrg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OgrPrgSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OgrPrgSecilmedi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Ozellik {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Ozellik", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OzellikAdi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikAdi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OzellikAdiBos {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikAdiBos", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OzellikImage {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikImage", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_OzellikSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikSecilmedi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Saat {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Saat", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_SeciliNodeEkle {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_SeciliNodeEkle", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_SeciliNodeSil {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_SeciliNodeSil", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Tanimlama {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Tanimlama", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_TumunuKaydet {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_TumunuKaydet", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_Yeni {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Yeni", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_YeniNodeEkle {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_YeniNodeEkle", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiIliskilendirme_ZamanIliskilendir {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_ZamanIliskilendir", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_DersSaatiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSaatiMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_DersSablonuSecimiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSablonuSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_DersSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_DuzeySecimiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_DuzeySeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_KurumTuru {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_KurumTuru", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_Model {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_Model", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_ModelEkle {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelEkle", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_ModelSecimiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_ModelSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_OgretimProgramiParametreleri {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_OgretimProgramiParametreleri", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_PlanGoster {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_PlanGoster", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_SablonDers {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_SablonDers", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_SablonSeviye {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_SablonSeviye", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_SeviyeSecimiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_SeviyeSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_SureGirilecekDuzey {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_SureGirilecekDuzey", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_Tamam {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_Tamam", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_ToplamIslenmeSaati {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_ToplamIslenmeSaati", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiParametreSecme_Vazgec {
            get {
                return ResourceManager.GetString("OgretimProgramiParametreSecme_Vazgec", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_CalisilanYilaAitSablon {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_CalisilanYilaAitSablon", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_DersSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_ModelSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_ModelSeciniz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_OncekiYilaAitSablon {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_OncekiYilaAitSablon", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_SablonKullan {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_SablonKullan", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiSecme_SablonKullanma {
            get {
                return ResourceManager.GetString("OgretimProgramiSecme_SablonKullanma", resourceCulture);
            }
        }
        
        internal static string Ogretmenler_ILCEMEMMSG {
            get {
                return ResourceManager.GetString("Ogretmenler_ILCEMEMMSG", resourceCulture);
            }
        }
        
        internal static string Ogretmenler_KayitBasarili {
            get {
                return ResourceManager.GetString("Ogretmenler_KayitBasarili", resourceCulture);
            }
        }
        
        internal static string Ogretmenler_SilmeBasarili {
            get {
                return ResourceManager.GetString("Ogretmenler_SilmeBasarili", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_Adi {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Adi", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_Ekle {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Ekle", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_EPosta {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_EPosta", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_KullaniciAdi {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_Soyadi {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Soyadi", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavGorevlisiSecimi_TCKimlikNo {
            get {
                return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavIslemleri_Kitapcik {
            get {
                return ResourceManager.GetString("OgretmenSinavIslemleri_Kitapcik", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavlari_SinavaGirecekOgrenciSayisi {
            get {
                return ResourceManager.GetString("OgretmenSinavlari_SinavaGirecekOgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavlari_SinavaGirenOgrenciSayisi {
            get {
                return ResourceManager.GetString("OgretmenSinavlari_SinavaGirenOgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSinavlari_Sinavlar {
            get {
                return ResourceManager.GetString("OgretmenSinavlari_Sinavlar", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_Adi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_Adi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_BekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_HamSoruSayisi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_HamSoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_IadeEdilenSoruSayisi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_IadeEdilenSoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_KullaniciAdi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_OnaylananSoruSayisi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_OnaylananSoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_Soyadi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_Soyadi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruIstatistik_ToplamSoruSayisi {
            get {
                return ResourceManager.GetString("OgretmenSoruIstatistik_ToplamSoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_Duzenle {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_Duzenle", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_Indir {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_Indir", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_KitapcikAciklama {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAciklama", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_KitapcikAdi {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAdi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_OlusturulmaTarihi {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_OlusturulmaTarihi", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_Sil {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_Sil", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_SilMsg {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_SilMsg", resourceCulture);
            }
        }
        
        internal static string OgretmenSoruKitapciklari_SiraNo {
            get {
                return ResourceManager.GetString("OgretmenSoruKitapciklari_SiraNo", resourceCulture);
            }
        }
        
        internal static string OgretmenSorulariGunluk_Ara {
            get {
                return ResourceManager.GetString("OgretmenSorulariGunluk_Ara", resourceCulture);
            }
        }
        
        internal static string OgretmenSorulariGunluk_FirstDate {
            get {
                return ResourceManager.GetString("OgretmenSorulariGunluk_FirstDate", resourceCulture);
            }
        }
        
        internal static string OgretmenSorulariGunluk_LastDate {
            get {
                return ResourceManager.GetString("OgretmenSorulariGunluk_LastDate", resourceCulture);
            }
        }
        
        internal static string OgretmenSorulariGunluk_Tarih {
            get {
                return ResourceManager.GetString("OgretmenSorulariGunluk_Tarih", resourceCulture);
            }
        }
        
        internal static string OgretmenTarihIstatistik_IlkTarih {
            get {
                return ResourceManager.GetString("OgretmenTarihIstatistik_IlkTarih", resourceCulture);
            }
        }
        
        internal static string OgretmenTarihIstatistik_Rpt_Baslik {
            get {
                return ResourceManager.GetString("OgretmenTarihIstatistik_Rpt_Baslik", resourceCulture);
            }
        }
        
        internal static string OgretmenTarihIstatistik_SonTarih {
            get {
                return ResourceManager.GetString("OgretmenTarihIstatistik_SonTarih", resourceCulture);
            }
        }
        
        internal static string Ogretmen_AdGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_AdGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Adi {
            get {
                return ResourceManager.GetString("Ogretmen_Adi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Aktif {
            get {
                return ResourceManager.GetString("Ogretmen_Aktif", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Brans {
            get {
                return ResourceManager.GetString("Ogretmen_Brans", resourceCulture);
            }
        }
        
        internal static string Ogretmen_CepTelefonu {
            get {
                return ResourceManager.GetString("Ogretmen_CepTelefonu", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Cevap {
            get {
                return ResourceManager.GetString("Ogretmen_Cevap", resourceCulture);
            }
        }
        
        internal static string Ogretmen_CevapGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_CevapGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Cinsiyet {
            get {
                return ResourceManager.GetString("Ogretmen_Cinsiyet", resourceCulture);
            }
        }
        
        internal static string Ogretmen_DersYetkiDersAdi {
            get {
                return ResourceManager.GetString("Ogretmen_DersYetkiDersAdi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_DersYetkiDeselectAll {
            get {
                return ResourceManager.GetString("Ogretmen_DersYetkiDeselectAll", resourceCulture);
            }
        }
        
        internal static string Ogretmen_DersYetkiSelectAll {
            get {
                return ResourceManager.GetString("Ogretmen_DersYetkiSelectAll", resourceCulture);
            }
        }
        
        internal static string Ogretmen_DersYetkiSoruSayisi {
            get {
                return ResourceManager.GetString("Ogretmen_DersYetkiSoruSayisi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_DersYetkiYetkili {
            get {
                return ResourceManager.GetString("Ogretmen_DersYetkiYetkili", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Duzenle {
            get {
                return ResourceManager.GetString("Ogretmen_Duzenle", resourceCulture);
            }
        }
        
        internal static string Ogretmen_EPosta {
            get {
                return ResourceManager.GetString("Ogretmen_EPosta", resourceCulture);
            }
        }
        
        internal static string Ogretmen_EPostaGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_EPostaGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_IlceMEM {
            get {
                return ResourceManager.GetString("Ogretmen_IlceMEM", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KayitTarihi {
            get {
                return ResourceManager.GetString("Ogretmen_KayitTarihi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KayitTarihiGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_KayitTarihiGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KimlikNo {
            get {
                return ResourceManager.GetString("Ogretmen_KimlikNo", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KimlikNoExist {
            get {
                return ResourceManager.GetString("Ogretmen_KimlikNoExist", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KomisyonUyesi {
            get {
                return ResourceManager.GetString("Ogretmen_KomisyonUyesi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciAdi {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciAdiExist {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciAdiExist", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciAdiTekrari {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciAdiTekrari", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciRolu {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciRolu", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciSifre {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciSifre", resourceCulture);
            }
        }
        
        internal static string Ogretmen_KullaniciSifreGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_KullaniciSifreGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_OgretmenSilmeMsg {
            get {
                return ResourceManager.GetString("Ogretmen_OgretmenSilmeMsg", resourceCulture);
            }
        }
        
        internal static string Ogretmen_OgretmenSilmeTtl {
            get {
                return ResourceManager.GetString("Ogretmen_OgretmenSilmeTtl", resourceCulture);
            }
        }
        
        internal static string Ogretmen_OgretmenSoruBankasi {
            get {
                return ResourceManager.GetString("Ogretmen_OgretmenSoruBankasi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_OgretmenTuru {
            get {
                return ResourceManager.GetString("Ogretmen_OgretmenTuru", resourceCulture);
            }
        }
        
        internal static string Ogretmen_OlcemedegerlendirmeUzmani {
            get {
                return ResourceManager.GetString("Ogretmen_OlcemedegerlendirmeUzmani", resourceCulture);
            }
        }
        
        internal static string Ogretmen_RolesAdmins {
            get {
                return ResourceManager.GetString("Ogretmen_RolesAdmins", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SinavGorevlisi {
            get {
                return ResourceManager.GetString("Ogretmen_SinavGorevlisi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Soru {
            get {
                return ResourceManager.GetString("Ogretmen_Soru", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SoruAdmins {
            get {
                return ResourceManager.GetString("Ogretmen_SoruAdmins", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SoruGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_SoruGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SoyAdGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_SoyAdGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SoyAdi {
            get {
                return ResourceManager.GetString("Ogretmen_SoyAdi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_TcKimlikNoGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_TcKimlikNoGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_Yasamiyor {
            get {
                return ResourceManager.GetString("Ogretmen_Yasamiyor", resourceCulture);
            }
        }
        
        internal static string OgretmeSorulariGunluk_TumunuGoster {
            get {
                return ResourceManager.GetString("OgretmeSorulariGunluk_TumunuGoster", resourceCulture);
            }
        }
        
        internal static string OkulBasariSiralari_SiralamaTipleri_PuanBazinda_OkulAdinaGore {
            get {
                return ResourceManager.GetString("OkulBasariSiralari_SiralamaTipleri_PuanBazinda_OkulAdinaGore", resourceCulture);
            }
        }
        
        internal static string OkulBazindaBasariSiralari_DersBazinda_Liste_Header {
            get {
                return ResourceManager.GetString("OkulBazindaBasariSiralari_DersBazinda_Liste_Header", resourceCulture);
            }
        }
        
        internal static string OkulBazindaBasariSiralari_SiralamaTipleri_DersBazinda_OkulAdinaGore {
            get {
                return ResourceManager.GetString("OkulBazindaBasariSiralari_SiralamaTipleri_DersBazinda_OkulAdinaGore", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_AlanKodu {
            get {
                return ResourceManager.GetString("OkulBilgisi_AlanKodu", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersEkle {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersEkle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Dersler {
            get {
                return ResourceManager.GetString("OkulBilgisi_Dersler", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersSecimiMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersSil {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersSil", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersStsKayitliMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersStsKayitliMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Duzenle {
            get {
                return ResourceManager.GetString("OkulBilgisi_Duzenle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Ekle {
            get {
                return ResourceManager.GetString("OkulBilgisi_Ekle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Irtibat {
            get {
                return ResourceManager.GetString("OkulBilgisi_Irtibat", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OgretimSuresi {
            get {
                return ResourceManager.GetString("OkulBilgisi_OgretimSuresi", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulAdi {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulAdi", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulBilgileri {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulBilgileri", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulDersiEklemeMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulDersiEklemeMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulDersiSecilmediMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulDersiSecilmediMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Sil {
            get {
                return ResourceManager.GetString("OkulBilgisi_Sil", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_StsEkleBasariliMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_StsEkleBasariliMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_StsSinavinaEkle {
            get {
                return ResourceManager.GetString("OkulBilgisi_StsSinavinaEkle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Telefon {
            get {
                return ResourceManager.GetString("OkulBilgisi_Telefon", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonBilgileri {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonBilgileri", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonBilgisi {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonBilgisi", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonHeader {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonHeader", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonSecimiMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonSecimiTtl {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonSecimiTtl", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonTuru {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonTuru", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonTuruHeader {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonTuruHeader", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TercihliAlanSecmeOkulTuru {
            get {
                return ResourceManager.GetString("OkulBilgisi_TercihliAlanSecmeOkulTuru", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_UlkeKodu {
            get {
                return ResourceManager.GetString("OkulBilgisi_UlkeKodu", resourceCulture);
            }
        }
        
        internal static string OkulDersleri_DersSilinemedi {
            get {
                return ResourceManager.GetString("OkulDersleri_DersSilinemedi", resourceCulture);
            }
        }
        
        internal static string OkulIciListeler_EnBasariliOgrenci_ListeBasligi {
            get {
                return ResourceManager.GetString("OkulIciListeler_EnBasariliOgrenci_ListeBasligi", resourceCulture);
            }
        }
        
        internal static string OkulIciListeler_EnBasariliOgrenci_ListeBasligiReportHeader {
            get {
                return ResourceManager.GetString("OkulIciListeler_EnBasariliOgrenci_ListeBasligiReportHeader", resourceCulture);
            }
        }
        
        internal static string OkulSecimi_BagliKurumlar {
            get {
                return ResourceManager.GetString("OkulSecimi_BagliKurumlar", resourceCulture);
            }
        }
        
        internal static string OkulSecimi_OgrenciSayilari {
            get {
                return ResourceManager.GetString("OkulSecimi_OgrenciSayilari", resourceCulture);
            }
        }
        
        internal static string OkulSecimi_OkulMekanlari {
            get {
                return ResourceManager.GetString("OkulSecimi_OkulMekanlari", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Chart_Genel {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Genel", resourceCulture);
            }
        }
    }
}
