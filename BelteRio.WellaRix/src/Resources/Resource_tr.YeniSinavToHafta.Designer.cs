namespace Resources {
    internal partial class Resource_tr {
        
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
        
        internal static string YeniSinav_OgrenciVeliSinavVisible {
            get {
                return ResourceManager.GetString("YeniSinav_OgrenciVeliSinavVisible", resourceCulture);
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
        
        internal static string YeniSinav_SinavAciklamasi_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_SinavAciklamasi_Aciklama", resourceCulture);
            }
        }
        
        internal static string YeniSinav_SinavaGirmeyenlerSilinsin {
            get {
                return ResourceManager.GetString("YeniSinav_SinavaGirmeyenlerSilinsin", resourceCulture);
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
        
        internal static string YeniSinav_SinavSonuclari {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSonuclari", resourceCulture);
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
        
        internal static string YeniSinav_SinavSoruSecimTuru {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSoruSecimTuru", resourceCulture);
            }
        }
        
        internal static string YeniSinav_SinavSoruSecimTuru_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_SinavSoruSecimTuru_Aciklama", resourceCulture);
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
        
        internal static string YeniSinav_SinavVeliRaporlariniHazirlamaMsg {
            get {
                return ResourceManager.GetString("YeniSinav_SinavVeliRaporlariniHazirlamaMsg", resourceCulture);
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
        
        internal static string YeniSinav_SMS {
            get {
                return ResourceManager.GetString("YeniSinav_SMS", resourceCulture);
            }
        }
        
        internal static string YeniSinav_SonBasimOnayTarihi {
            get {
                return ResourceManager.GetString("YeniSinav_SonBasimOnayTarihi", resourceCulture);
            }
        }
        
        internal static string YeniSinav_SoruNumaralandirmaBicimi {
            get {
                return ResourceManager.GetString("YeniSinav_SoruNumaralandirmaBicimi", resourceCulture);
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
        
        internal static string YeniSinav_TeogsAciklamasi {
            get {
                return ResourceManager.GetString("YeniSinav_TeogsAciklamasi", resourceCulture);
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
        
        internal static string YeniYilOgrenciAktarimIslemleri_Adi {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_Adi", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_Aktar {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_Aktar", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_AktarimAciklamasi {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_AktarimAciklamasi", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_AktarimOnayMsg {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_AktarimOnayMsg", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_GectigiSinif {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_GectigiSinif", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_OgrenciNo {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_OgrenciNo", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_SinifKodu {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_SinifKodu", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_Soyadi {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_Soyadi", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_YeniYildaKayitli {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_YeniYildaKayitli", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_YeniYildaKayitsiz {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_YeniYildaKayitsiz", resourceCulture);
            }
        }
        
        internal static string YeniYilOgrenciAktarimIslemleri_YeniYilSinif {
            get {
                return ResourceManager.GetString("YeniYilOgrenciAktarimIslemleri_YeniYilSinif", resourceCulture);
            }
        }
        
        internal static string YeniYilSoruAktarimIslemleri_IslemBasarili {
            get {
                return ResourceManager.GetString("YeniYilSoruAktarimIslemleri_IslemBasarili", resourceCulture);
            }
        }
        
        internal static string YerlesimPlaniListesi_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("YerlesimPlaniListesi_Rpt_ReportHeader", resourceCulture);
            }
        }
        
        internal static string YerlesimPlaniListesi_YerlesimPlaniListesi {
            get {
                return ResourceManager.GetString("YerlesimPlaniListesi_YerlesimPlaniListesi", resourceCulture);
            }
        }
        
        internal static string YerlesimPlaniListesi_YerlesimPlaniListesiCarsaf_A4 {
            get {
                return ResourceManager.GetString("YerlesimPlaniListesi_YerlesimPlaniListesiCarsaf_A4", resourceCulture);
            }
        }
        
        internal static string YerlesimPlaniListesi_YerlesimPlaniListesiCarsaf_GenisForm {
            get {
                return ResourceManager.GetString("YerlesimPlaniListesi_YerlesimPlaniListesiCarsaf_GenisForm", resourceCulture);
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
        
        internal static string YGSTumSinavlarPuan_A5 {
            get {
                return ResourceManager.GetString("YGSTumSinavlarPuan_A5", resourceCulture);
            }
        }
        
        internal static string YGSTumSinavlar_A5 {
            get {
                return ResourceManager.GetString("YGSTumSinavlar_A5", resourceCulture);
            }
        }
        
        internal static string YGS_A4_KazanimAnalizli {
            get {
                return ResourceManager.GetString("YGS_A4_KazanimAnalizli", resourceCulture);
            }
        }
        
        internal static string YGS_A4_KonuAnalizli {
            get {
                return ResourceManager.GetString("YGS_A4_KonuAnalizli", resourceCulture);
            }
        }
        
        internal static string YGS_A4_KonuAnalizsiz {
            get {
                return ResourceManager.GetString("YGS_A4_KonuAnalizsiz", resourceCulture);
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
        
        internal static string _2009_2010 {
            get {
                return ResourceManager.GetString("_2009_2010", resourceCulture);
            }
        }
        
        internal static string _2010_2011 {
            get {
                return ResourceManager.GetString("_2010_2011", resourceCulture);
            }
        }
        
        internal static string _2011_2012 {
            get {
                return ResourceManager.GetString("_2011_2012", resourceCulture);
            }
        }
        
        internal static string _2012_2013 {
            get {
                return ResourceManager.GetString("_2012_2013", resourceCulture);
            }
        }
        
        internal static string _2013_2014 {
            get {
                return ResourceManager.GetString("_2013_2014", resourceCulture);
            }
        }
        
        internal static string _2014_2015 {
            get {
                return ResourceManager.GetString("_2014_2015", resourceCulture);
            }
        }
        
        internal static string _2015_2016 {
            get {
                return ResourceManager.GetString("_2015_2016", resourceCulture);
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
