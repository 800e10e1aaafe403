namespace Resources
{
    internal partial class Resource_us {
        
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
        
        internal static string SinavYeniKitapcikOlusturma_DersSoruSayisi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersSoruSayisi", resourceCulture);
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
        
        internal static string SinavYeniKitapcikOlusturma_SnavDersSecimMsg {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SnavDersSecimMsg", resourceCulture);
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
        
        internal static string SinavYeniKitapcikOlusturma_SoruKokeni {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKokeni", resourceCulture);
            }
        }
        
        internal static string SinavYeniKitapcikOlusturma_SoruKriterleriSecimi {
            get {
                return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKriterleriSecimi", resourceCulture);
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
        
        internal static string SinavYerleriTanimlama_Dagitim {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Dagitim", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_DagitimMesaji {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_DagitimMesaji", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_GorevliSecimi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_GorevliSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_KullaniciAdi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_MekanYeriSiraNo {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_MekanYeriSiraNo", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Ogrenci {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Ogrenci", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_OgretmenIptal {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_OgretmenIptal", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_OgretmenMesaji {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_OgretmenMesaji", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_SinavDagitimERROR {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_SinavDagitimERROR", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_SinavDagitimOK {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_SinavDagitimOK", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_SinavMekaniSecilmemis {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_SinavMekaniSecilmemis", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Soyadi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Soyadi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_TckimlikNo {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_TckimlikNo", resourceCulture);
            }
        }
        
        internal static string Sinav_DeleteMsg {
            get {
                return ResourceManager.GetString("Sinav_DeleteMsg", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_Aciklama {
            get {
                return ResourceManager.GetString("SinifListeleri_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_DersNetleriListesi {
            get {
                return ResourceManager.GetString("SinifListeleri_DersNetleriListesi", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_DersNetleriListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinifListeleri_DersNetleriListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListe {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListe", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListeBarajiGecenler {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListeBarajiGecenler", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListeBarajiGecenler_Aciklama {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListeBarajiGecenler_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListeBarajiGecenler_Baraj {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListeBarajiGecenler_Baraj", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListeBarajiGecenler_Header {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListeBarajiGecenler_Header", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_KategoriBazindaListe_Aciklama {
            get {
                return ResourceManager.GetString("SinifListeleri_KategoriBazindaListe_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinifListeleri_Liste {
            get {
                return ResourceManager.GetString("SinifListeleri_Liste", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_Adi {
            get {
                return ResourceManager.GetString("SinifOgrencileri_Adi", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_Ara {
            get {
                return ResourceManager.GetString("SinifOgrencileri_Ara", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_AramaKriteri {
            get {
                return ResourceManager.GetString("SinifOgrencileri_AramaKriteri", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_ArananDeger {
            get {
                return ResourceManager.GetString("SinifOgrencileri_ArananDeger", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_CepTelefonu {
            get {
                return ResourceManager.GetString("SinifOgrencileri_CepTelefonu", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_OgrenciNo {
            get {
                return ResourceManager.GetString("SinifOgrencileri_OgrenciNo", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_OgrenciSilinemediMsg {
            get {
                return ResourceManager.GetString("SinifOgrencileri_OgrenciSilinemediMsg", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_OgrenciSilmeMsg {
            get {
                return ResourceManager.GetString("SinifOgrencileri_OgrenciSilmeMsg", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_SinifKodu {
            get {
                return ResourceManager.GetString("SinifOgrencileri_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_Soyadi {
            get {
                return ResourceManager.GetString("SinifOgrencileri_Soyadi", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_TCKimlikNo {
            get {
                return ResourceManager.GetString("SinifOgrencileri_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string SinifSelector_HepsiSecili {
            get {
                return ResourceManager.GetString("SinifSelector_HepsiSecili", resourceCulture);
            }
        }
        
        internal static string SinifSelector_SecimMsg {
            get {
                return ResourceManager.GetString("SinifSelector_SecimMsg", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_MekanBilgisi {
            get {
                return ResourceManager.GetString("SinifTanimlari_MekanBilgisi", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_Ogrenciler {
            get {
                return ResourceManager.GetString("SinifTanimlari_Ogrenciler", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_Seviye {
            get {
                return ResourceManager.GetString("SinifTanimlari_Seviye", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SeviyeSecimi {
            get {
                return ResourceManager.GetString("SinifTanimlari_SeviyeSecimi", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifBilgisi {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifBilgisi", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifKodu {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifKoduGerekli {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifKoduGerekli", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifOgrenciSayisi {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifOgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifSecimiMsg {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifSecimiMsg", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifSilinemediMsg {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifSilinemediMsg", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifSilmeMsg {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifSilmeMsg", resourceCulture);
            }
        }
        
        internal static string SinifTanimlari_SinifSilmeTtl {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifSilmeTtl", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Adi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Adi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_AktifSinavYok {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_AktifSinavYok", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_EPosta {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_EPosta", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_KayitTamam {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_KayitTamam", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_KullaniciAdi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Numarasi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Numarasi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_OgrenciAktarma {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_OgrenciAktarma", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Seviye {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Seviye", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_SinavBilgisi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_SinavBilgisi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Sinif {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Sinif", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Sinifi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Sinifi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_Soyadi {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Soyadi", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_TCKimlikNo {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string SistemdekiOgrencilerdenAktarma_UyariMsg {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_UyariMsg", resourceCulture);
            }
        }
    }
}
