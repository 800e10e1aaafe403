namespace Resources {
    internal partial class Resource_tr {
        
        internal static string SinavYerleriTanimlama_AltKurumlarSinavYerleriDagitiminiYap {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_AltKurumlarSinavYerleriDagitiminiYap", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Dagitim {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Dagitim", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Dagitim2 {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Dagitim2", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_DagitimMesaji {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_DagitimMesaji", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_DagitimMesaji2 {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_DagitimMesaji2", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_GorevliSecimi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_GorevliSecimi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_GorevliSecimiAciklama {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_GorevliSecimiAciklama", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_GruplandirmaOK {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_GruplandirmaOK", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_GrupOgrenciSayisi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_GrupOgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_KullaniciAdi {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_Mekan {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_Mekan", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_MekanlarTanimliDegilMSG {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_MekanlarTanimliDegilMSG", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_MekanSiraNo {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_MekanSiraNo", resourceCulture);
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
        
        internal static string SinavYerleriTanimlama_OkulMekanlari {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_OkulMekanlari", resourceCulture);
            }
        }
        
        internal static string SinavYerleriTanimlama_OrtakSinavlar {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_OrtakSinavlar", resourceCulture);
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
        
        internal static string SinavYerleriTanimlama_SinavUsingAnotherDagitim {
            get {
                return ResourceManager.GetString("SinavYerleriTanimlama_SinavUsingAnotherDagitim", resourceCulture);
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
        
        internal static string SinifOgrencileri_AltKurumlardaAramaArama {
            get {
                return ResourceManager.GetString("SinifOgrencileri_AltKurumlardaAramaArama", resourceCulture);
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
        
        internal static string SinifOgrencileri_Kurum {
            get {
                return ResourceManager.GetString("SinifOgrencileri_Kurum", resourceCulture);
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
        
        internal static string SinifOgrencileri_OgrenciSilmeGecersizMsg {
            get {
                return ResourceManager.GetString("SinifOgrencileri_OgrenciSilmeGecersizMsg", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_OgrenciSilmeMsg {
            get {
                return ResourceManager.GetString("SinifOgrencileri_OgrenciSilmeMsg", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_SadeceAktifOgrenciler {
            get {
                return ResourceManager.GetString("SinifOgrencileri_SadeceAktifOgrenciler", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_Sifre {
            get {
                return ResourceManager.GetString("SinifOgrencileri_Sifre", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_SinifKodu {
            get {
                return ResourceManager.GetString("SinifOgrencileri_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinifOgrencileri_SinifOgrenciSilmeMsg {
            get {
                return ResourceManager.GetString("SinifOgrencileri_SinifOgrenciSilmeMsg", resourceCulture);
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
        
        internal static string SinifSelector_Ilce {
            get {
                return ResourceManager.GetString("SinifSelector_Ilce", resourceCulture);
            }
        }
        
        internal static string SinifSelector_OkulGrubu {
            get {
                return ResourceManager.GetString("SinifSelector_OkulGrubu", resourceCulture);
            }
        }
        
        internal static string SinifSelector_SecimMsg {
            get {
                return ResourceManager.GetString("SinifSelector_SecimMsg", resourceCulture);
            }
        }
        
        internal static string SinifSelector_SinavMekanlari {
            get {
                return ResourceManager.GetString("SinifSelector_SinavMekanlari", resourceCulture);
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
        
        internal static string SinifTanimlari_SinifKapasitesi {
            get {
                return ResourceManager.GetString("SinifTanimlari_SinifKapasitesi", resourceCulture);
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
        
        internal static string SiralamaTipleri_OkulIciSiralama_AdiSoyadinaGore {
            get {
                return ResourceManager.GetString("SiralamaTipleri_OkulIciSiralama_AdiSoyadinaGore", resourceCulture);
            }
        }
        
        internal static string SiralamaTipleri_OkulIciSiralama_NetSayisinaGore {
            get {
                return ResourceManager.GetString("SiralamaTipleri_OkulIciSiralama_NetSayisinaGore", resourceCulture);
            }
        }
        
        internal static string SiralamaTipleri_OkulIciSiralama_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("SiralamaTipleri_OkulIciSiralama_OgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string SiralamaTipleri_OkulIciSiralama_PuanaGore {
            get {
                return ResourceManager.GetString("SiralamaTipleri_OkulIciSiralama_PuanaGore", resourceCulture);
            }
        }
        
        internal static string SiralamaTipleri_SinavKatilimOranlari_KatilimYuzdesineGore {
            get {
                return ResourceManager.GetString("SiralamaTipleri_SinavKatilimOranlari_KatilimYuzdesineGore", resourceCulture);
            }
        }
        
        internal static string SiralamaTipleri_SinavKatilimOranlari_OkulAdinaGore {
            get {
                return ResourceManager.GetString("SiralamaTipleri_SinavKatilimOranlari_OkulAdinaGore", resourceCulture);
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
        
        internal static string SistemdekiOgrencilerdenAktarma_Okul {
            get {
                return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Okul", resourceCulture);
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
        
        internal static string Slider_Onceki {
            get {
                return ResourceManager.GetString("Slider_Onceki", resourceCulture);
            }
        }
        
        internal static string Slider_Sonraki {
            get {
                return ResourceManager.GetString("Slider_Sonraki", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Adi {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Adi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Almistir {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Almistir", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_AnneGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_AnneGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_BabaGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_BabaGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_DevamsizlikBulun {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_DevamsizlikBulun", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Gec {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Gec", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Gun {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Gun", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Numarasi {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Numarasi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Ogrencimiz {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Ogrencimiz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Ozurlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Ozurlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Ozursuz {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Ozursuz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_PageTitle", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Sinifi {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Sinifi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_SMSMesaj {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_SMSMesaj", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Soyadi {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Soyadi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Taramalar {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Taramalar", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Taramaya {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Taramaya", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Taramaya2 {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Taramaya2", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Tarihinde {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Tarihinde", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_TarihSecenekleri {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_TarihSecenekleri", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Toplam {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Toplam", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyari1 {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyari1", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyari2 {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyari2", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyari3 {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyari3", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyari4 {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyari4", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_UyariAraligina {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_UyariAraligina", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyarilar {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyarilar", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_Uyariya {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_Uyariya", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlikUyari_mn_VeliGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlikUyari_mn_VeliGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_AnneGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_AnneGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_BabaGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_BabaGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Cezali {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Cezali", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D1Gec {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D1Gec", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D1Ozurlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D1Ozurlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D1Ozursuz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D1Ozursuz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D2Gec {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D2Gec", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D2Ozurlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D2Ozurlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_D2Ozursuz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_D2Ozursuz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Devamsiz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Devamsiz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Devamsizlik {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Devamsizlik", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_DevamsizlikKodlari {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_DevamsizlikKodlari", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_DevamsizlikTarihi {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_DevamsizlikTarihi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Dturu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Dturu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Faaliyet {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Faaliyet", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Gec {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Gec", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Gec2 {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Gec2", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Gun {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Gun", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Heyet {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Heyet", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Izinli {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Izinli", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Maazeret {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Maazeret", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_MesajBasligi {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_MesajBasligi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_MesajGondermeSecenekleri {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_MesajGondermeSecenekleri", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Nobetci {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Nobetci", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Ogle {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Ogle", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_OgleMesaj {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_OgleMesaj", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_OgrenciListesi {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_OgrenciListesi", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Ogrencimiz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Ogrencimiz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Ozurlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Ozurlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Ozursuz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Ozursuz", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_PageTitle", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Raporlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Raporlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Sabah {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Sabah", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_SabahMesaj {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_SabahMesaj", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_SabahOgleMesaj {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_SabahOgleMesaj", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Sevkli {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Sevkli", resourceCulture);
            }
        }
    }
}
