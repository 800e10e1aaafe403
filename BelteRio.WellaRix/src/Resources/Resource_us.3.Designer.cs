#pragma warning disable 1591

namespace Resources {
    internal partial class Resource_us {
        
        internal static string OgretimProgramiDegisimGoruntuleme_KurumTuru
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_KurumTuru", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Seviye
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Seviye", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_YeniHali
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_YeniHali", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisiklikBulunamadiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_DegisiklikBulunamadiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_Degisimden
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_Degisimden", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimdenOncekiHali
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimdenOncekiHali", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimdenSonrakiiHali
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimdenSonrakiiHali", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimTarihi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimTarihi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimTarihiSecimi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimTarihiSecimi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_OgretimProgrami
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_OgretimProgrami", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_OgretimProgramiSecimi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_OgretimProgramiSecimi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_SuAnkiHali
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiDegisimleri_SuAnkiHali", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGirme_DersSaati
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGirme_DersSaati", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_DeselectAll
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_DeselectAll", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_ErrorMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_ErrorMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Geri
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Geri", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Guncel
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Guncel", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Guncelle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Guncelle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBasarili
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarili", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBasarisiz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarisiz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBilgisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBilgisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Ileri
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Ileri", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_IslemSonucu
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_IslemSonucu", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_IslemTamamlandiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_IslemTamamlandiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_OgretimProgramiSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_OgretimProgramiSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_SelectAll
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_SelectAll", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Sorgula
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Sorgula", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_SorgulamaBilgisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_SorgulamaBilgisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Yeni
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiGuncelleme_Yeni", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Alan
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Alan", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanAdiBos
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanAdiBos", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanOzellikBilgileri
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanOzellikBilgileri", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanOzellikTanimlama
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanOzellikTanimlama", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Ay
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Ay", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_DosyaSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_DosyaSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Hafta
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Hafta", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Icerik
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Icerik", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_IcerikBosMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_IcerikBosMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Iliskilendir
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Iliskilendir", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_IliskilendirmeIslemleri
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_IliskilendirmeIslemleri", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_IliskiliNodeSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_IliskiliNodeSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Iptal
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Iptal", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Kaydet
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Kaydet", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Kayit
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Kayit", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_KayitBasarili
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_KayitBasarili", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_NodeSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_NodeSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OgrPrg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OgrPrg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OgrPrgSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OgrPrgSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Ozellik
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Ozellik", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OzellikAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OzellikAdiBos
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikAdiBos", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OzellikImage
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikImage", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_OzellikSecilmedi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikSecilmedi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Saat
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Saat", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_SeciliNodeEkle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_SeciliNodeEkle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_SeciliNodeSil
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_SeciliNodeSil", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Tanimlama
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Tanimlama", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_TumunuKaydet
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_TumunuKaydet", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Yeni
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_Yeni", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_YeniNodeEkle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_YeniNodeEkle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_ZamanIliskilendir
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiIliskilendirme_ZamanIliskilendir", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_DersSaatiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_DersSaatiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_DersSablonuSecimiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_DersSablonuSecimiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_DersSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_DersSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_DuzeySecimiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySecimiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_DuzeySeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_KurumTuru
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_KurumTuru", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_Model
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_Model", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_ModelEkle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_ModelEkle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_ModelSecimiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSecimiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_ModelSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_OgretimProgramiParametreleri
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_OgretimProgramiParametreleri", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_PlanGoster
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_PlanGoster", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_SablonDers
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_SablonDers", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_SablonSeviye
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_SablonSeviye", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_SeviyeSecimiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSecimiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_SeviyeSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_SureGirilecekDuzey
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_SureGirilecekDuzey", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_Tamam
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_Tamam", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_ToplamIslenmeSaati
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_ToplamIslenmeSaati", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiParametreSecme_Vazgec
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiParametreSecme_Vazgec", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_CalisilanYilaAitSablon
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_CalisilanYilaAitSablon", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_DersSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_ModelSeciniz
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_ModelSeciniz", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_OncekiYilaAitSablon
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_OncekiYilaAitSablon", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_SablonKullan
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_SablonKullan", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretimProgramiSecme_SablonKullanma
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretimProgramiSecme_SablonKullanma", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmenler_KayitBasarili
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmenler_KayitBasarili", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmenler_SilmeBasarili
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmenler_SilmeBasarili", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_Adi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Adi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_Ekle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Ekle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_EPosta
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_EPosta", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_KullaniciAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_KullaniciAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_Soyadi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Soyadi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavGorevlisiSecimi_TCKimlikNo
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_TCKimlikNo", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavIslemleri_Kitapcik
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavIslemleri_Kitapcik", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavlari_SinavaGirecekOgrenciSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavlari_SinavaGirecekOgrenciSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavlari_SinavaGirenOgrenciSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavlari_SinavaGirenOgrenciSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSinavlari_Sinavlar
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSinavlari_Sinavlar", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_Adi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_Adi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_BekleyenSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_BekleyenSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_HamSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_HamSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_IadeEdilenSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_IadeEdilenSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_KullaniciAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_KullaniciAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_OnaylananSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_OnaylananSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_Soyadi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_Soyadi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruIstatistik_ToplamSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruIstatistik_ToplamSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_Duzenle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_Duzenle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_Indir
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_Indir", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_KitapcikAciklama
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAciklama", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_KitapcikAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_OlusturulmaTarihi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_OlusturulmaTarihi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_Sil
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_Sil", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_SilMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_SilMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSoruKitapciklari_SiraNo
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSoruKitapciklari_SiraNo", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSorulariGunluk_Ara
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSorulariGunluk_Ara", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSorulariGunluk_FirstDate
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSorulariGunluk_FirstDate", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSorulariGunluk_LastDate
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSorulariGunluk_LastDate", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenSorulariGunluk_Tarih
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenSorulariGunluk_Tarih", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenTarihIstatistik_IlkTarih
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenTarihIstatistik_IlkTarih", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenTarihIstatistik_Rpt_Baslik
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenTarihIstatistik_Rpt_Baslik", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string OgretmenTarihIstatistik_SonTarih
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("OgretmenTarihIstatistik_SonTarih", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_AdGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_AdGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Adi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Adi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Aktif
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Aktif", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Brans
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Brans", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_CepTelefonu
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_CepTelefonu", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Cevap
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Cevap", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_CevapGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_CevapGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Cinsiyet
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Cinsiyet", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_DersYetkiDersAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_DersYetkiDersAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_DersYetkiDeselectAll
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_DersYetkiDeselectAll", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_DersYetkiSelectAll
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_DersYetkiSelectAll", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_DersYetkiSoruSayisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_DersYetkiSoruSayisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_DersYetkiYetkili
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_DersYetkiYetkili", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Duzenle
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Duzenle", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_EPosta
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_EPosta", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_EPostaGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_EPostaGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KayitTarihi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KayitTarihi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KayitTarihiGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KayitTarihiGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KimlikNo
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KimlikNo", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KimlikNoExist
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KimlikNoExist", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KomisyonUyesi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KomisyonUyesi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciAdi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciAdi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciAdiExist
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciAdiExist", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciAdiGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciAdiGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciAdiTekrari
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciAdiTekrari", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciSifre
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciSifre", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_KullaniciSifreGerekli
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_KullaniciSifreGerekli", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_OgretmenSilmeMsg
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_OgretmenSilmeMsg", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_OgretmenSilmeTtl
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_OgretmenSilmeTtl", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_OgretmenSoruBankasi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_OgretmenSoruBankasi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_OgretmenTuru
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_OgretmenTuru", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_OlcemedegerlendirmeUzmani
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_OlcemedegerlendirmeUzmani", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_RolesAdmins
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_RolesAdmins", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_SinavGorevlisi
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_SinavGorevlisi", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_Soru
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_Soru", global::Resources.Resource_us.resourceCulture);
            }
        }

        internal static string Ogretmen_SoruAdmins
        {
            get
            {
                return global::Resources.Resource_us.ResourceManager.GetString("Ogretmen_SoruAdmins", global::Resources.Resource_us.resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
