namespace Resources {
    internal partial class Resource_tr {
        
        internal static string SinavPuanHesaplama_EPosta {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_EPosta", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_Iptal_Uyarisi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_Iptal_Uyarisi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_MailBodyAciklama {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_MailBodyAciklama", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_MSGOK {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_MSGOK", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_OgrenciCepT {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_OgrenciCepT", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_OgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_OkulAdi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_OkulAdi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SinavSonucBelgesi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SinavSonucBelgesi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SinavSonuclari {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SinavSonuclari", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SinifKodu {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SmsBasariliMsg {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SmsBasariliMsg", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SmsGonder {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SmsGonder", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SmsKime {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SmsKime", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_SmsPuanYokMsg {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_SmsPuanYokMsg", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_Soyadi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_Soyadi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_VeliCepT {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_VeliCepT", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_AritmetikOrtalama {
            get {
                return ResourceManager.GetString("SinavSabitleri_AritmetikOrtalama", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumAdi {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumAdi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumKategoriAdi {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumKategoriAdi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumKategoriCarpimKatsayilari {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumKategoriCarpimKatsayilari", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumKategorileri {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumKategorileri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumKodu {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumKodu", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumSabitleri {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumSabitleri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumSabitleriSecimiMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumSabitleriSecimiMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumSabitleriSilmeHataMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumSabitleriSilmeHataMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_BolumSabitleriSilmeMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_BolumSabitleriSilmeMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Default {
            get {
                return ResourceManager.GetString("SinavSabitleri_Default", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Default_Msg {
            get {
                return ResourceManager.GetString("SinavSabitleri_Default_Msg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Default_Msg_Ok {
            get {
                return ResourceManager.GetString("SinavSabitleri_Default_Msg_Ok", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Geri {
            get {
                return ResourceManager.GetString("SinavSabitleri_Geri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Ileri {
            get {
                return ResourceManager.GetString("SinavSabitleri_Ileri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Katsayi {
            get {
                return ResourceManager.GetString("SinavSabitleri_Katsayi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Kaydet {
            get {
                return ResourceManager.GetString("SinavSabitleri_Kaydet", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_KayitHataMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_KayitHataMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_KayitMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_KayitMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_PuanTipi {
            get {
                return ResourceManager.GetString("SinavSabitleri_PuanTipi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Save_Msg_Ok {
            get {
                return ResourceManager.GetString("SinavSabitleri_Save_Msg_Ok", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SeceneklSayisi {
            get {
                return ResourceManager.GetString("SinavSabitleri_SeceneklSayisi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SilmeHataMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_SilmeHataMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavParametreleri {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavParametreleri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavParametreleriConfirmMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavParametreleriConfirmMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavParametreleriMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavParametreleriMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavTurAciklamasi {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavTurAciklamasi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavTurAdi {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavTurAdi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavTurleri {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavTurleri", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_SinavTuruSecimiMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_SinavTuruSecimiMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_StandartSapma {
            get {
                return ResourceManager.GetString("SinavSabitleri_StandartSapma", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_TurAciklama {
            get {
                return ResourceManager.GetString("SinavSabitleri_TurAciklama", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_TurAdi {
            get {
                return ResourceManager.GetString("SinavSabitleri_TurAdi", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_Varsayilan {
            get {
                return ResourceManager.GetString("SinavSabitleri_Varsayilan", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_VarsayilanConfirmMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_VarsayilanConfirmMsg", resourceCulture);
            }
        }
        
        internal static string SinavSabitleri_VarsayilanMsg {
            get {
                return ResourceManager.GetString("SinavSabitleri_VarsayilanMsg", resourceCulture);
            }
        }
        
        internal static string SinavSecimi_CopyOpSuccess {
            get {
                return ResourceManager.GetString("SinavSecimi_CopyOpSuccess", resourceCulture);
            }
        }
        
        internal static string SinavSecimi_KitapcikCevapAnahtari {
            get {
                return ResourceManager.GetString("SinavSecimi_KitapcikCevapAnahtari", resourceCulture);
            }
        }
        
        internal static string SinavSecimi_KurumlarOgrenciler {
            get {
                return ResourceManager.GetString("SinavSecimi_KurumlarOgrenciler", resourceCulture);
            }
        }
        
        internal static string SinavSecimi_OptikFormParametreleri {
            get {
                return ResourceManager.GetString("SinavSecimi_OptikFormParametreleri", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_HesaplamaOnayi {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_HesaplamaOnayi", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_Mesaj {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_Mesaj", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_PuanHesapla {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_PuanHesapla", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_SinavDersleri {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_SinavDersleri", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_SinavPuanlari {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_SinavPuanlari", resourceCulture);
            }
        }
        
        internal static string SinavSonuclariHesaplama_SinavTuru {
            get {
                return ResourceManager.GetString("SinavSonuclariHesaplama_SinavTuru", resourceCulture);
            }
        }
        
        internal static string SinavSoruDurumlari_GecerliSoru {
            get {
                return ResourceManager.GetString("SinavSoruDurumlari_GecerliSoru", resourceCulture);
            }
        }
        
        internal static string SinavSoruDurumlari_HerkesIcinDogruSoru {
            get {
                return ResourceManager.GetString("SinavSoruDurumlari_HerkesIcinDogruSoru", resourceCulture);
            }
        }
        
        internal static string SinavSoruDurumlari_IptalSoru {
            get {
                return ResourceManager.GetString("SinavSoruDurumlari_IptalSoru", resourceCulture);
            }
        }
        
        internal static string SinavSorumluTurleri_BinaSorumlusu {
            get {
                return ResourceManager.GetString("SinavSorumluTurleri_BinaSorumlusu", resourceCulture);
            }
        }
        
        internal static string SinavSorumluTurleri_KatSorumlusu {
            get {
                return ResourceManager.GetString("SinavSorumluTurleri_KatSorumlusu", resourceCulture);
            }
        }
        
        internal static string SinavSorumluTurleri_MekanSorumlusu {
            get {
                return ResourceManager.GetString("SinavSorumluTurleri_MekanSorumlusu", resourceCulture);
            }
        }
        
        internal static string SinavSoruOlusturmaTurleri_KazanimSoruSayilari {
            get {
                return ResourceManager.GetString("SinavSoruOlusturmaTurleri_KazanimSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SinavSoruOlusturmaTurleri_KonuSoruSayilari {
            get {
                return ResourceManager.GetString("SinavSoruOlusturmaTurleri_KonuSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SinavSoruOlusturmaTurleri_Otomatik {
            get {
                return ResourceManager.GetString("SinavSoruOlusturmaTurleri_Otomatik", resourceCulture);
            }
        }
        
        internal static string SinavSoruOlusturmaTurleri_SorulariKendimSecmekIstiyorum {
            get {
                return ResourceManager.GetString("SinavSoruOlusturmaTurleri_SorulariKendimSecmekIstiyorum", resourceCulture);
            }
        }
        
        internal static string SinavTamamlanmaDurumlari_BeklemedekiSinavlar {
            get {
                return ResourceManager.GetString("SinavTamamlanmaDurumlari_BeklemedekiSinavlar", resourceCulture);
            }
        }
        
        internal static string SinavTamamlanmaDurumlari_EtkinSinavlar {
            get {
                return ResourceManager.GetString("SinavTamamlanmaDurumlari_EtkinSinavlar", resourceCulture);
            }
        }
        
        internal static string SinavTamamlanmaDurumlari_TamamlananSinavlar {
            get {
                return ResourceManager.GetString("SinavTamamlanmaDurumlari_TamamlananSinavlar", resourceCulture);
            }
        }
        
        internal static string SinavTamamlanmaDurumlari_TumSinavlar {
            get {
                return ResourceManager.GetString("SinavTamamlanmaDurumlari_TumSinavlar", resourceCulture);
            }
        }
        
        internal static string SinavYeniKayit_OkulOgrenciKayit {
            get {
                return ResourceManager.GetString("SinavYeniKayit_OkulOgrenciKayit", resourceCulture);
            }
        }
        
        internal static string SinavYeniKayit_SinavOgrencisiKurumdaKayitli {
            get {
                return ResourceManager.GetString("SinavYeniKayit_SinavOgrencisiKurumdaKayitli", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_AyirtEtmeGuclugu {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGuclugu", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Baslangic {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Baslangic", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_BilgisayarNo {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_BilgisayarNo", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Bitis {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Bitis", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_bosSoruEkleme {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_bosSoruEkleme", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Dagit {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Dagit", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_DersAdi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersAdi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_DersSoruPrintMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersSoruPrintMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_DersSoruSayisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersSoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_DersSoruSilMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersSoruSilMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_DuzenleyenKurumKisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DuzenleyenKurumKisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Geri {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Geri", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Getir {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Getir", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Ileri {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_isKonuAgaciExits {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_isKonuAgaciExits", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_isPrintable {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_isPrintable", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KaydedilmesiGerekenSoruSayisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KaydedilmesiGerekenSoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Kaydet {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Kaydet", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KayitliSoruSayisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KayitliSoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KitapcikAdi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KitapcikAdi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KonuKazanimSoruSayilariSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KonuKazanimSoruSayilariSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_PuanDagitimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_PuanDagitimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SeceneklerKaristirilsinMi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SeceneklerKaristirilsinMi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Seviyeler {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Seviyeler", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Sil {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Sil", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavDersAdi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersAdi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavDersBilgisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersBilgisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavDersi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavDersSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavKitapcik {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavKitapcik", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavKitapciklari {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavKitapciklari", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavKonu {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavKonu", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavKonulariSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavKonulariSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSoru {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSoru", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSorulariSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSorulariSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSorulariSecimiDetail {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSorulariSecimiDetail", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSorusuEklemeHataMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSorusuEklemeHataMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SinavSorusuSilmeHataMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavSorusuSilmeHataMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruArama {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruArama", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruBulunamadi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruBulunamadi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruDerseAitDegil {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruDerseAitDegil", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruDurumlari {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruDurumlari", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruEklendi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruEklendi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKaydedilemediMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKaydedilemediMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKaydedilemediTtl {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKaydedilemediTtl", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKazanimlari {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKodu {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKriterleriSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKriterleriSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKökeni {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruOlusturmaMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruOlusturmaMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruOzelKodu {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruOzelKodu", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruSayisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruSayisiniAsamazsinizMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruSayisiniAsamazsinizMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruSec {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruSec", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruSecimUyari {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruSecimUyari", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruTasnifNo {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruTasnifNo", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruZatenEkli {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruZatenEkli", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SınavDersSecimMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SınavDersSecimMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_TasnifNo {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_TasnifNo", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Test {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Test", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_TestAdi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_TestAdi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_ToplamPuan {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_ToplamPuan", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_UstKurumSoruArama {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_UstKurumSoruArama", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_UstKurumSoruAramaMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_UstKurumSoruAramaMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_Yazdir {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Yazdir", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_YDilDersSayisiUyariMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_YDilDersSayisiUyariMsg", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_ZorlukDerecesi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesi", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Adi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Adi", resourceCulture);
            }
        }
    }
}
