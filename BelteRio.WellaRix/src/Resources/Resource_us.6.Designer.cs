namespace Resources {
    using System;
    
    
    /// <summary>
    ///   Yerelleştirilmiş dizeleri aramak gibi işlemler için type'lanmış bir kaynak sınıfı.
    /// </summary>
    internal partial class Resource_us {

        internal static string SoruYasamDongusu_SoruKullanimYeri {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_SoruKullanimYeri", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_Tarih {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_Tarih", resourceCulture);
            }
        }

        internal static string Soru_Giris_SoruDelete {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruDelete", resourceCulture);
            }
        }
        
        internal static string Soru_Giris_SoruMetni {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruMetni", resourceCulture);
            }
        }

        internal static string Soru_Giris_SoruOnay {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruOnay", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_BasariSiniri {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_BasariSiniri", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_DersAdi {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_DersAdi", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_KonuTaramasi {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_KonuTaramasi", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_KonuTaramasiAciklama {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_KonuTaramasiAciklama", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_StandardaUlasamayanlar {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_StandardaUlasamayanlar", resourceCulture);
            }
        }
        
        internal static string StandartaUlasamayanOgrenciler_StandardaUlasamayanlarAciklama {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_StandardaUlasamayanlarAciklama", resourceCulture);
            }
        }

        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string String10 {
            get {
                return ResourceManager.GetString("String10", resourceCulture);
            }
        }

        internal static string String11 {
            get {
                return ResourceManager.GetString("String11", resourceCulture);
            }
        }

        internal static string String12 {
            get {
                return ResourceManager.GetString("String12", resourceCulture);
            }
        }

        internal static string String13 {
            get {
                return ResourceManager.GetString("String13", resourceCulture);
            }
        }

        internal static string String14 {
            get {
                return ResourceManager.GetString("String14", resourceCulture);
            }
        }

        internal static string String15 {
            get {
                return ResourceManager.GetString("String15", resourceCulture);
            }
        }

        internal static string String16 {
            get {
                return ResourceManager.GetString("String16", resourceCulture);
            }
        }

        internal static string String17 {
            get {
                return ResourceManager.GetString("String17", resourceCulture);
            }
        }

        internal static string String2 {
            get {
                return ResourceManager.GetString("String2", resourceCulture);
            }
        }

        internal static string String21 {
            get {
                return ResourceManager.GetString("String21", resourceCulture);
            }
        }

        internal static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }

        internal static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }

        internal static string String5 {
            get {
                return ResourceManager.GetString("String5", resourceCulture);
            }
        }

        internal static string String6 {
            get {
                return ResourceManager.GetString("String6", resourceCulture);
            }
        }

        internal static string String7 {
            get {
                return ResourceManager.GetString("String7", resourceCulture);
            }
        }

        internal static string String8 {
            get {
                return ResourceManager.GetString("String8", resourceCulture);
            }
        }

        internal static string String9 {
            get {
                return ResourceManager.GetString("String9", resourceCulture);
            }
        }
        
        internal static string STS_IO {
            get {
                return ResourceManager.GetString("STS_IO", resourceCulture);
            }
        }
        
        internal static string STS_LISE {
            get {
                return ResourceManager.GetString("STS_LISE", resourceCulture);
            }
        }
        
        internal static string TakvimComponent_Cumartesi_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Cumartesi_Harf", resourceCulture);
            }
        }
        
        internal static string TakvimComponent_Pazar_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Pazar_Harf", resourceCulture);
            }
        }
        
        internal static string TakvimComponent_Tatil_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Tatil_Harf", resourceCulture);
            }
        }
        
        internal static string UpgradeFrm_UpdatesInProgressLabel {
            get {
                return ResourceManager.GetString("UpgradeFrm_UpdatesInProgressLabel", resourceCulture);
            }
        }
        
        internal static string Upgrade_Action_OK {
            get {
                return ResourceManager.GetString("Upgrade_Action_OK", resourceCulture);
            }
        }
        
        internal static string Upgrade_PageTitle {
            get {
                return ResourceManager.GetString("Upgrade_PageTitle", resourceCulture);
            }
        }
        
        internal static string VakifUniversitesi {
            get {
                return ResourceManager.GetString("VakifUniversitesi", resourceCulture);
            }
        }
        
        internal static string VersionApp {
            get {
                return ResourceManager.GetString("VersionApp", resourceCulture);
            }
        }
        
        internal static string VersionDb {
            get {
                return ResourceManager.GetString("VersionDb", resourceCulture);
            }
        }
        
        internal static string VersionYeniVersiyonGetMsg {
            get {
                return ResourceManager.GetString("VersionYeniVersiyonGetMsg", resourceCulture);
            }
        }
        
        internal static string VersiyonGuncelMsg {
            get {
                return ResourceManager.GetString("VersiyonGuncelMsg", resourceCulture);
            }
        }
        
        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        internal static string YaniSinav_SinavSonuclari {
            get {
                return ResourceManager.GetString("YaniSinav_SinavSonuclari", resourceCulture);
            }
        }
        
        internal static string YAZILI_IO {
            get {
                return ResourceManager.GetString("YAZILI_IO", resourceCulture);
            }
        }
        
        internal static string YAZILI_LISE {
            get {
                return ResourceManager.GetString("YAZILI_LISE", resourceCulture);
            }
        }

        internal static string YeniSinav_BitisTarihiHatali {
            get {
                return ResourceManager.GetString("YeniSinav_BitisTarihiHatali", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapA {
            get {
                return ResourceManager.GetString("YeniSinav_CevapA", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapAnahtari {
            get {
                return ResourceManager.GetString("YeniSinav_CevapAnahtari", resourceCulture);
            }
        }
        
        internal static string YeniSinav_CevapAnahtari_Liste {
            get {
                return ResourceManager.GetString("YeniSinav_CevapAnahtari_Liste", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapB {
            get {
                return ResourceManager.GetString("YeniSinav_CevapB", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapC {
            get {
                return ResourceManager.GetString("YeniSinav_CevapC", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapD {
            get {
                return ResourceManager.GetString("YeniSinav_CevapD", resourceCulture);
            }
        }

        internal static string YeniSinav_Delete {
            get {
                return ResourceManager.GetString("YeniSinav_Delete", resourceCulture);
            }
        }

        internal static string yeniSinav_DeleteERROR {
            get {
                return ResourceManager.GetString("yeniSinav_DeleteERROR", resourceCulture);
            }
        }

        internal static string yeniSinav_DeleteOK {
            get {
                return ResourceManager.GetString("yeniSinav_DeleteOK", resourceCulture);
            }
        }

        internal static string YeniSinav_DersAdi {
            get {
                return ResourceManager.GetString("YeniSinav_DersAdi", resourceCulture);
            }
        }

        internal static string YeniSinav_DigerOgretmenlerGorsun {
            get {
                return ResourceManager.GetString("YeniSinav_DigerOgretmenlerGorsun", resourceCulture);
            }
        }

        internal static string YeniSinav_DogruSilenYanlisSayisi {
            get {
                return ResourceManager.GetString("YeniSinav_DogruSilenYanlisSayisi", resourceCulture);
            }
        }

        internal static string YeniSinav_Hesapla {
            get {
                return ResourceManager.GetString("YeniSinav_Hesapla", resourceCulture);
            }
        }

        internal static string YeniSinav_HesaplamaHatasi {
            get {
                return ResourceManager.GetString("YeniSinav_HesaplamaHatasi", resourceCulture);
            }
        }

        internal static string YeniSinav_HesaplamaTamamlandi {
            get {
                return ResourceManager.GetString("YeniSinav_HesaplamaTamamlandi", resourceCulture);
            }
        }

        internal static string YeniSinav_IsAlistirma {
            get {
                return ResourceManager.GetString("YeniSinav_IsAlistirma", resourceCulture);
            }
        }

        internal static string YeniSinav_KitapcikSayisi {
            get {
                return ResourceManager.GetString("YeniSinav_KitapcikSayisi", resourceCulture);
            }
        }

        internal static string YeniSinav_KonuAdi {
            get {
                return ResourceManager.GetString("YeniSinav_KonuAdi", resourceCulture);
            }
        }

        internal static string YeniSinav_OgrenciBilgileri {
            get {
                return ResourceManager.GetString("YeniSinav_OgrenciBilgileri", resourceCulture);
            }
        }

        internal static string YeniSinav_OgrenciCevaplari {
            get {
                return ResourceManager.GetString("YeniSinav_OgrenciCevaplari", resourceCulture);
            }
        }

        internal static string YeniSinav_OgrenciDegerlendirme {
            get {
                return ResourceManager.GetString("YeniSinav_OgrenciDegerlendirme", resourceCulture);
            }
        }

        internal static string YeniSinav_OgrenciSoruIncele {
            get {
                return ResourceManager.GetString("YeniSinav_OgrenciSoruIncele", resourceCulture);
            }
        }

        internal static string YeniSinav_OptikForm {
            get {
                return ResourceManager.GetString("YeniSinav_OptikForm", resourceCulture);
            }
        }

        internal static string YeniSinav_OrtalamaHesaplansin {
            get {
                return ResourceManager.GetString("YeniSinav_OrtalamaHesaplansin", resourceCulture);
            }
        }

        internal static string YeniSinav_PuanHesabi {
            get {
                return ResourceManager.GetString("YeniSinav_PuanHesabi", resourceCulture);
            }
        }

        internal static string YeniSinav_PuanlarYuvarlansin {
            get {
                return ResourceManager.GetString("YeniSinav_PuanlarYuvarlansin", resourceCulture);
            }
        }

        internal static string YeniSinav_SaveOK {
            get {
                return ResourceManager.GetString("YeniSinav_SaveOK", resourceCulture);
            }
        }

        internal static string YeniSinav_Sayin {
            get {
                return ResourceManager.GetString("YeniSinav_Sayin", resourceCulture);
            }
        }

        internal static string YeniSinav_SayinOgrencimiz {
            get {
                return ResourceManager.GetString("YeniSinav_SayinOgrencimiz", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavAciklamasi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavAciklamasi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavBilgileri {
            get {
                return ResourceManager.GetString("YeniSinav_SinavBilgileri", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavBitisSaati {
            get {
                return ResourceManager.GetString("YeniSinav_SinavBitisSaati", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavBitisTarihi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavBitisTarihi", resourceCulture);
            }
        }
        
        internal static string YeniSinav_SinavDeleteMsg {
            get {
                return ResourceManager.GetString("YeniSinav_SinavDeleteMsg", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavDisable {
            get {
                return ResourceManager.GetString("YeniSinav_SinavDisable", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavDuyurulari {
            get {
                return ResourceManager.GetString("YeniSinav_SinavDuyurulari", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavDuyuruMsgGenel {
            get {
                return ResourceManager.GetString("YeniSinav_SinavDuyuruMsgGenel", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavDuyurusu {
            get {
                return ResourceManager.GetString("YeniSinav_SinavDuyurusu", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavKitapcigi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavKitapcigi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavKodu {
            get {
                return ResourceManager.GetString("YeniSinav_SinavKodu", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavKurumlari {
            get {
                return ResourceManager.GetString("YeniSinav_SinavKurumlari", resourceCulture);
            }
        }

        internal static string YeniSinav_Sinavlar {
            get {
                return ResourceManager.GetString("YeniSinav_Sinavlar", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavOptikDosyalari {
            get {
                return ResourceManager.GetString("YeniSinav_SinavOptikDosyalari", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSaati {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSaati", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSec {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSec", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSeviyesi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSeviyesi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSonuclariIcinMesajGonderilsinMi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSonuclariIcinMesajGonderilsinMi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSonuclariYonlendirmeMail {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSonuclariYonlendirmeMail", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSonuclariYonlendirmeMesaj {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSonuclariYonlendirmeMesaj", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSonuclariYonlendirmeSMS {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSonuclariYonlendirmeSMS", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavSuresi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSuresi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("YeniSinav_SinavTarihi", resourceCulture);
            }
        }

        internal static string YeniSinav_SinavTuru {
            get {
                return ResourceManager.GetString("YeniSinav_SinavTuru", resourceCulture);
            }
        }

        internal static string YeniSinav_SiraA {
            get {
                return ResourceManager.GetString("YeniSinav_SiraA", resourceCulture);
            }
        }

        internal static string YeniSinav_SiraB {
            get {
                return ResourceManager.GetString("YeniSinav_SiraB", resourceCulture);
            }
        }

        internal static string YeniSinav_SiraC {
            get {
                return ResourceManager.GetString("YeniSinav_SiraC", resourceCulture);
            }
        }

        internal static string YeniSinav_SiraD {
            get {
                return ResourceManager.GetString("YeniSinav_SiraD", resourceCulture);
            }
        }

        internal static string YeniSinav_SiralamadaYasKontrolu {
            get {
                return ResourceManager.GetString("YeniSinav_SiralamadaYasKontrolu", resourceCulture);
            }
        }

        internal static string YeniSinav_SoruPuani {
            get {
                return ResourceManager.GetString("YeniSinav_SoruPuani", resourceCulture);
            }
        }

        internal static string YeniSinav_SoruSil2 {
            get {
                return ResourceManager.GetString("YeniSinav_SoruSil2", resourceCulture);
            }
        }

        internal static string YeniSinav_TarihindeGirmisOldugunuz {
            get {
                return ResourceManager.GetString("YeniSinav_TarihindeGirmisOldugunuz", resourceCulture);
            }
        }

        internal static string YeniSinav_Tarihindeki {
            get {
                return ResourceManager.GetString("YeniSinav_Tarihindeki", resourceCulture);
            }
        }

        internal static string YeniSinav_TestAdi {
            get {
                return ResourceManager.GetString("YeniSinav_TestAdi", resourceCulture);
            }
        }

        internal static string YeniSinav_UygulamaSekli {
            get {
                return ResourceManager.GetString("YeniSinav_UygulamaSekli", resourceCulture);
            }
        }

        internal static string YeniSinav_YeniSinav {
            get {
                return ResourceManager.GetString("YeniSinav_YeniSinav", resourceCulture);
            }
        }

        internal static string YeniSinav_Yetkilisi {
            get {
                return ResourceManager.GetString("YeniSinav_Yetkilisi", resourceCulture);
            }
        }

        internal static string YeniSinav_YGS {
            get {
                return ResourceManager.GetString("YeniSinav_YGS", resourceCulture);
            }
        }

        internal static string YerlesimPlaniListesi_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("YerlesimPlaniListesi_Rpt_ReportHeader", resourceCulture);
            }
        }

        internal static string YGS {
            get {
                return ResourceManager.GetString("YGS", resourceCulture);
            }
        }
        
        internal static string YGSSinavi {
            get {
                return ResourceManager.GetString("YGSSinavi", resourceCulture);
            }
        }
        
        internal static string YillikPlan_EgitimBaslangicTarihi {
            get {
                return ResourceManager.GetString("YillikPlan_EgitimBaslangicTarihi", resourceCulture);
            }
        }
        
        internal static string YillikPlan_Gizle {
            get {
                return ResourceManager.GetString("YillikPlan_Gizle", resourceCulture);
            }
        }
        
        internal static string YillikPlan_Goster {
            get {
                return ResourceManager.GetString("YillikPlan_Goster", resourceCulture);
            }
        }
        
        internal static string YillikPlan_OtomatikDagit {
            get {
                return ResourceManager.GetString("YillikPlan_OtomatikDagit", resourceCulture);
            }
        }
        
        internal static string Yonlendirme_OgrenciHedefBelirlemeOgrenci {
            get {
                return ResourceManager.GetString("Yonlendirme_OgrenciHedefBelirlemeOgrenci", resourceCulture);
            }
        }
        
        internal static string YurtdisiUniversite {
            get {
                return ResourceManager.GetString("YurtdisiUniversite", resourceCulture);
            }
        }
        
        internal static string ZorlukDereceleri_CokKolay {
            get {
                return ResourceManager.GetString("ZorlukDereceleri_CokKolay", resourceCulture);
            }
        }
        
        internal static string ZorlukDereceleri_CokZor {
            get {
                return ResourceManager.GetString("ZorlukDereceleri_CokZor", resourceCulture);
            }
        }
        
        internal static string ZorlukDereceleri_Kolay {
            get {
                return ResourceManager.GetString("ZorlukDereceleri_Kolay", resourceCulture);
            }
        }
        
        internal static string ZorlukDereceleri_Orta {
            get {
                return ResourceManager.GetString("ZorlukDereceleri_Orta", resourceCulture);
            }
        }
        
        internal static string ZorlukDereceleri_Zor {
            get {
                return ResourceManager.GetString("ZorlukDereceleri_Zor", resourceCulture);
            }
        }
        
        internal static string _BasariliKayit {
            get {
                return ResourceManager.GetString("_BasariliKayit", resourceCulture);
            }
        }
        
        internal static string __GENEL_ANAMENU {
            get {
                return ResourceManager.GetString("__GENEL_ANAMENU", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay1 {
            get {
                return ResourceManager.GetString("__GENEL_Ay1", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay10 {
            get {
                return ResourceManager.GetString("__GENEL_Ay10", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay11 {
            get {
                return ResourceManager.GetString("__GENEL_Ay11", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay12 {
            get {
                return ResourceManager.GetString("__GENEL_Ay12", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay2 {
            get {
                return ResourceManager.GetString("__GENEL_Ay2", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay3 {
            get {
                return ResourceManager.GetString("__GENEL_Ay3", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay4 {
            get {
                return ResourceManager.GetString("__GENEL_Ay4", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay5 {
            get {
                return ResourceManager.GetString("__GENEL_Ay5", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay6 {
            get {
                return ResourceManager.GetString("__GENEL_Ay6", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay7 {
            get {
                return ResourceManager.GetString("__GENEL_Ay7", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay8 {
            get {
                return ResourceManager.GetString("__GENEL_Ay8", resourceCulture);
            }
        }
        
        internal static string __GENEL_Ay9 {
            get {
                return ResourceManager.GetString("__GENEL_Ay9", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Carsamba {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Carsamba", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Cuma {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Cuma", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Cumartesi {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Cumartesi", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Pazar {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Pazar", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Pazartesi {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Pazartesi", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Persembe {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Persembe", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Sali {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Sali", resourceCulture);
            }
        }
        
        internal static string __GENEL_Gun_Tatil {
            get {
                return ResourceManager.GetString("__GENEL_Gun_Tatil", resourceCulture);
            }
        }
        
        internal static string __GENEL_SayfaDegisiklikKontrolMesaji {
            get {
                return ResourceManager.GetString("__GENEL_SayfaDegisiklikKontrolMesaji", resourceCulture);
            }
        }
        
        internal static string __HAFTA {
            get {
                return ResourceManager.GetString("__HAFTA", resourceCulture);
            }
        }
    }
}
