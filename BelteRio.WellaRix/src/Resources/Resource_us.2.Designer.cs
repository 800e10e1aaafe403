#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class Resource_us {
        
        internal static string Madde_KonuAnalizi_SinifBazindaKonuAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_SinifBazindaKonuAnalizi_Aciklama", resourceCulture);
            }
        }
        
        internal static string Madde_KonuAnalizi_SinifBazindaMaddeAnalizi {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_SinifBazindaMaddeAnalizi", resourceCulture);
            }
        }
        
        internal static string Madde_KonuAnalizi_SinifBazindaMaddeAnaliziAciklama {
            get {
                return ResourceManager.GetString("Madde_KonuAnalizi_SinifBazindaMaddeAnaliziAciklama", resourceCulture);
            }
        }
        
        internal static string MathMLEdit_Java {
            get {
                return ResourceManager.GetString("MathMLEdit_Java", resourceCulture);
            }
        }
        
        internal static string AlriniaKodu {
            get {
                return ResourceManager.GetString("AlriniaKodu", resourceCulture);
            }
        }
        
        internal static string MekanSecimi_MekanSecimiMsg {
            get {
                return ResourceManager.GetString("MekanSecimi_MekanSecimiMsg", resourceCulture);
            }
        }
        
        internal static string MekanSecimi_Sec {
            get {
                return ResourceManager.GetString("MekanSecimi_Sec", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_Aciklama {
            get {
                return ResourceManager.GetString("MekanTanimlari_Aciklama", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_Delete {
            get {
                return ResourceManager.GetString("MekanTanimlari_Delete", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_KurumAdi {
            get {
                return ResourceManager.GetString("MekanTanimlari_KurumAdi", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_MekanKapasitesi {
            get {
                return ResourceManager.GetString("MekanTanimlari_MekanKapasitesi", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_MekanKodu {
            get {
                return ResourceManager.GetString("MekanTanimlari_MekanKodu", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_MekanTuru {
            get {
                return ResourceManager.GetString("MekanTanimlari_MekanTuru", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_MekanTuru1 {
            get {
                return ResourceManager.GetString("MekanTanimlari_MekanTuru1", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_MekanUyari {
            get {
                return ResourceManager.GetString("MekanTanimlari_MekanUyari", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_OkulAdi {
            get {
                return ResourceManager.GetString("MekanTanimlari_OkulAdi", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_OkulSecimi {
            get {
                return ResourceManager.GetString("MekanTanimlari_OkulSecimi", resourceCulture);
            }
        }
        
        internal static string MekanTanimlari_SinifTuru {
            get {
                return ResourceManager.GetString("MekanTanimlari_SinifTuru", resourceCulture);
            }
        }
        
        internal static string Menu_OgrenciListeleri {
            get {
                return ResourceManager.GetString("Menu_OgrenciListeleri", resourceCulture);
            }
        }
        
        internal static string Menu_SinavYonetimi_YeniSinavOlusturma {
            get {
                return ResourceManager.GetString("Menu_SinavYonetimi_YeniSinavOlusturma", resourceCulture);
            }
        }
        
        internal static string Menu_Yonlendirme_YonlendirmeOgrenciHedefTanimlama {
            get {
                return ResourceManager.GetString("Menu_Yonlendirme_YonlendirmeOgrenciHedefTanimlama", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_Dikkat {
            get {
                return ResourceManager.GetString("ModelEkleme_Dikkat", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_Ekle {
            get {
                return ResourceManager.GetString("ModelEkleme_Ekle", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_Iptal {
            get {
                return ResourceManager.GetString("ModelEkleme_Iptal", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_ModelDuzeyleri {
            get {
                return ResourceManager.GetString("ModelEkleme_ModelDuzeyleri", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_ModelOgretimProgramindaTanimli {
            get {
                return ResourceManager.GetString("ModelEkleme_ModelOgretimProgramindaTanimli", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_ModelTanimli {
            get {
                return ResourceManager.GetString("ModelEkleme_ModelTanimli", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_OlusturulacakModel {
            get {
                return ResourceManager.GetString("ModelEkleme_OlusturulacakModel", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_SonDuzeyKazanim {
            get {
                return ResourceManager.GetString("ModelEkleme_SonDuzeyKazanim", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_Tamam {
            get {
                return ResourceManager.GetString("ModelEkleme_Tamam", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_TanimliModeller {
            get {
                return ResourceManager.GetString("ModelEkleme_TanimliModeller", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_YeniDuzeyEkle {
            get {
                return ResourceManager.GetString("ModelEkleme_YeniDuzeyEkle", resourceCulture);
            }
        }
        
        internal static string ModelEkleme_YeniModelEkle {
            get {
                return ResourceManager.GetString("ModelEkleme_YeniModelEkle", resourceCulture);
            }
        }
        
        internal static string NetListesi_DersBazinda {
            get {
                return ResourceManager.GetString("NetListesi_DersBazinda", resourceCulture);
            }
        }
        
        internal static string NetListesi_DersBazinda_Aciklama {
            get {
                return ResourceManager.GetString("NetListesi_DersBazinda_Aciklama", resourceCulture);
            }
        }
        
        internal static string NetListesi_OgrenciBazinda {
            get {
                return ResourceManager.GetString("NetListesi_OgrenciBazinda", resourceCulture);
            }
        }
        
        internal static string NetListesi_OgrenciBazinda_Aciklama {
            get {
                return ResourceManager.GetString("NetListesi_OgrenciBazinda_Aciklama", resourceCulture);
            }
        }
        
        internal static string NetListesi_ToplamNetBazinda {
            get {
                return ResourceManager.GetString("NetListesi_ToplamNetBazinda", resourceCulture);
            }
        }
        
        internal static string NetListesi_ToplamNetBazinda_Aciklama {
            get {
                return ResourceManager.GetString("NetListesi_ToplamNetBazinda_Aciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_Delete {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_Delete", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_Fakulte {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_Fakulte", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_HedefBolum {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_HedefBolum", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_HedefBolumPuani {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_HedefBolumPuani", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_HedefIzleme {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_HedefIzleme", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_HedefOkul {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_HedefOkul", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_HedefTanimlama {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_HedefTanimlama", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_Il {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_Il", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_Meslek {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_Meslek", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_OkulTuru {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_OkulTuru", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_PuanTuru {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_PuanTuru", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_SBSAciklama {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_SBSAciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciHedefTanimlama_SinavTurID {
            get {
                return ResourceManager.GetString("OgrenciHedefTanimlama_SinavTurID", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_AdiSoyadi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_AdiSoyadi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Bos {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Bos", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Dogru {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Dogru", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Net {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Net", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Numarasi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Numarasi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_OgrenciBilgisi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_OgrenciBilgisi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Puan {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Puan", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_PuanBilgisi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_PuanBilgisi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_PuanTipi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_PuanTipi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Sinifi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Sinifi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_SoruSayisi {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Toplam {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Toplam", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesiForOgrenci_Yanlis {
            get {
                return ResourceManager.GetString("OgrenciKarnesiForOgrenci_Yanlis", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesi_Aciklama {
            get {
                return ResourceManager.GetString("OgrenciKarnesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesi_OgrenciKarnesi {
            get {
                return ResourceManager.GetString("OgrenciKarnesi_OgrenciKarnesi", resourceCulture);
            }
        }
        
        internal static string OgrenciKarnesi_SinifSecimiYapilmadiMsg {
            get {
                return ResourceManager.GetString("OgrenciKarnesi_SinifSecimiYapilmadiMsg", resourceCulture);
            }
        }
        
        internal static string OgrenciKatnesi_A5Kagit {
            get {
                return ResourceManager.GetString("OgrenciKatnesi_A5Kagit", resourceCulture);
            }
        }
        
        internal static string OgrenciKatnesi_Konuanalizi {
            get {
                return ResourceManager.GetString("OgrenciKatnesi_Konuanalizi", resourceCulture);
            }
        }
        
        internal static string OgrenciKatnesi_SiralamaTuru {
            get {
                return ResourceManager.GetString("OgrenciKatnesi_SiralamaTuru", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_Adi {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_Adi", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_MekanBilgisi {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_MekanBilgisi", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_OgrenciListesiSecimiMsg {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_OgrenciListesiSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_OgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_OgrenciSinavGirisKartlariMsg {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_OgrenciSinavGirisKartlariMsg", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_OkuguguOkul {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_OkuguguOkul", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_OkulAdi {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_OkulAdi", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_SinavGirisKarti {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_SinavGirisKarti", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_SinifKodu {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_SinifKodu", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_Soyadi {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_Soyadi", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleriRpt_TCKimlikNo {
            get {
                return ResourceManager.GetString("OgrenciListeleriRpt_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleri_Ogrenci {
            get {
                return ResourceManager.GetString("OgrenciListeleri_Ogrenci", resourceCulture);
            }
        }
        
        internal static string OgrenciListeleri_OgrenciListeleri {
            get {
                return ResourceManager.GetString("OgrenciListeleri_OgrenciListeleri", resourceCulture);
            }
        }
        
        internal static string OgrenciListesi_ListeAl {
            get {
                return ResourceManager.GetString("OgrenciListesi_ListeAl", resourceCulture);
            }
        }
        
        internal static string OgrenciListesi_OgrenciListesiKazanimAnalizi {
            get {
                return ResourceManager.GetString("OgrenciListesi_OgrenciListesiKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string OgrenciListesi_OgrenciListesiKazanimAnaliziAciklama {
            get {
                return ResourceManager.GetString("OgrenciListesi_OgrenciListesiKazanimAnaliziAciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciListesi_OgrenciListesiKonuAnalizi {
            get {
                return ResourceManager.GetString("OgrenciListesi_OgrenciListesiKonuAnalizi", resourceCulture);
            }
        }
        
        internal static string OgrenciListesi_OgrenciListesiKonuAnaliziAciklama {
            get {
                return ResourceManager.GetString("OgrenciListesi_OgrenciListesiKonuAnaliziAciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciSifreListesi_OgrenciSifreBelgesi {
            get {
                return ResourceManager.GetString("OgrenciSifreListesi_OgrenciSifreBelgesi", resourceCulture);
            }
        }
        
        internal static string OgrenciSifreListesi_OgrenciSifreBelgesiAciklama {
            get {
                return ResourceManager.GetString("OgrenciSifreListesi_OgrenciSifreBelgesiAciklama", resourceCulture);
            }
        }
        
        internal static string OgrenciSifreListesi_okulAdresi {
            get {
                return ResourceManager.GetString("OgrenciSifreListesi_okulAdresi", resourceCulture);
            }
        }
        
        internal static string OgrenciSifreListesi_wwwadres {
            get {
                return ResourceManager.GetString("OgrenciSifreListesi_wwwadres", resourceCulture);
            }
        }
        
        internal static string OgrenciSinavlari_DersAdi {
            get {
                return ResourceManager.GetString("OgrenciSinavlari_DersAdi", resourceCulture);
            }
        }
        
        internal static string OgrenciSinavlari_Goster {
            get {
                return ResourceManager.GetString("OgrenciSinavlari_Goster", resourceCulture);
            }
        }
        
        internal static string OgrenciSinavlari_KonuAdi {
            get {
                return ResourceManager.GetString("OgrenciSinavlari_KonuAdi", resourceCulture);
            }
        }
        
        internal static string OgrenciSinavlari_OgrenciSinavlari {
            get {
                return ResourceManager.GetString("OgrenciSinavlari_OgrenciSinavlari", resourceCulture);
            }
        }
        
        internal static string OgrenciSinavlari_OkulSinavlari {
            get {
                return ResourceManager.GetString("OgrenciSinavlari_OkulSinavlari", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Adi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Adi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_AdiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_AdiGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_AktifMi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_AktifMi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_CepTelefonu {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_CepTelefonu", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Cinsiyeti {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Cinsiyeti", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_EPosta {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_EPosta", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_EPostaBilgisiYanlis {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_EPostaBilgisiYanlis", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_EPostaGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_EPostaGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_HatirlatmaSorusu {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_HatirlatmaSorusu", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_HatirlatmaSorusuCevabi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_HatirlatmaSorusuCevabi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KayitBasarili {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KayitBasarili", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KayitTarihi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KayitTarihi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KayitTarihiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KayitTarihiGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KisiselBilgiler {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KisiselBilgiler", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KullaniciAdi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_KullaniciBilgileri {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_KullaniciBilgileri", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Numarasi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Numarasi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_OgrenciBilgileri {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_OgrenciBilgileri", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_OkulOgrencileri {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_OkulOgrencileri", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_SaveFailed {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SaveFailed", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_SaveOk {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SaveOk", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Seviyesi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Seviyesi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Sifre {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Sifre", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_SifreGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SifreGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_SinavSinifi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SinavSinifi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Sinifi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Sinifi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Soyadi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Soyadi", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_SoyadiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SoyadiGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_TCKimlikNo {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_TCKimlikNoGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoGerekli", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_TCKimlikNoKullanilabilir {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanilabilir", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_TCKimlikNoKullanimda {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Yasamiyor {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Yasamiyor", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlari_Yukle {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Yukle", resourceCulture);
            }
        }
        
        internal static string OgrenciTanimlar_NumarasiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlar_NumarasiGerekli", resourceCulture);
            }
        }
        
        internal static string OGRENCIWEBIO {
            get {
                return ResourceManager.GetString("OGRENCIWEBIO", resourceCulture);
            }
        }
        
        internal static string OGRENCIWEBLISE {
            get {
                return ResourceManager.GetString("OGRENCIWEBLISE", resourceCulture);
            }
        }
        
        internal static string Ogrenci_PuanVeSiralamalari {
            get {
                return ResourceManager.GetString("Ogrenci_PuanVeSiralamalari", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_AktarimMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_AktarimMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_AktarimTtl {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_AktarimTtl", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_DersHavuzuAciklama {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuAciklama", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_DersHavuzuBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuBasarili", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_DersSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersSecimi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_DeselectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DeselectAll", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_EgitimYiliBilgileriEksikMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_EgitimYiliBilgileriEksikMsg", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_Geri {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_Geri", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_Ileri {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_Ileri", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_IslemBasarisiz {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemBasarisiz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_IslemSonuclari {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemSonuclari", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_IslemSonucu {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemSonucu", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_KurumSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_KurumSecimi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_OgretimProgramiTanimli {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimli", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_OgretimProgramiTanimsiz {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimsiz", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_SadeceDersHavuzuAktarildi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SadeceDersHavuzuAktarildi", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_SadeceDersHavuzuAktarilsin {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SadeceDersHavuzuAktarilsin", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_SecilenDersler {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SecilenDersler", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiAktarim_SelectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SelectAll", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_Bolunme {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Bolunme", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_DegisiklikYok {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_DegisiklikYok", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_DegisimGoruntulenecekEgitimProgrami {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_DegisimGoruntulenecekEgitimProgrami", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_Degisimler {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Degisimler", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_Ders {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Ders", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_EgitimYili {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_EgitimYili", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_EskiHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_EskiHali", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_Goster {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Goster", resourceCulture);
            }
        }
        
        internal static string OgretimProgramiDegisimGoruntuleme_IsimDegisikligi {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_IsimDegisikligi", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
