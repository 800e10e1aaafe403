namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resource_tr {

        internal static string SinavBilgiToplama_SinavAciklamasi {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_SinavAciklamasi", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_SinavKodu {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_SinavKodu", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_SinavTarihi {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_SinavTarihi", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_SinavTuru {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_SinavTuru", resourceCulture);
            }
        }
        
        internal static string SinavBilgiTurleri_Ders {
            get {
                return ResourceManager.GetString("SinavBilgiTurleri_Ders", resourceCulture);
            }
        }
        
        internal static string SinavBilgiTurleri_Puan {
            get {
                return ResourceManager.GetString("SinavBilgiTurleri_Puan", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CevapAnahtariYuklemeAciklama {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CevapAnahtariYuklemeAciklama", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CevapGecersizMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CevapGecersizMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CsvErrorCevapAnahtariHatasi {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CsvErrorCevapAnahtariHatasi", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CSVFileStructureError {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureError", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CSVFileStructureErrorDersSayisi {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureErrorDersSayisi", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CSVFileStructureErrorLine {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureErrorLine", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CSVFileStructureErrorSoruSayisi {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureErrorSoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_CsvOrnek {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_CsvOrnek", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DersCevapAnahtariEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersCevapAnahtariEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DersKonuAdiTanimliDegil {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersKonuAdiTanimliDegil", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DersOptikFormDetaylariEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersOptikFormDetaylariEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DersSayisiFarkli {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersSayisiFarkli", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DisaridanSinavKitapcigiYukleme {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DisaridanSinavKitapcigiYukleme", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyadanCevapAnahtariYukleme {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyadanCevapAnahtariYukleme", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyadanSinavKonulariYukleme {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyadanSinavKonulariYukleme", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyaDersIcerikEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaDersIcerikEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyaIcerisindeKitapcikBulunamadiMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaIcerisindeKitapcikBulunamadiMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyaSeciniz {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaSeciniz", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_Download {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_Download", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_InvalidExtension {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_InvalidExtension", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikA {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikA", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikB {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikB", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikC {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikC", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikD {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikD", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapciklariYukle {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapciklariYukle", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_OptikForm {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_OptikForm", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_OptikFormEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_OptikFormEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SinavCsvYukleAciklama {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SinavCsvYukleAciklama", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SoruSayisiHatali {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SoruSayisiHatali", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SoruSil {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SoruSil", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SoruSilindi {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SoruSilindi", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SoruSilinemezMSG {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SoruSilinemezMSG", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_TcKimlikNoEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_TcKimlikNoEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_Yukle {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_Yukle", resourceCulture);
            }
        }
        
        internal static string SinavDahaOnceSinavaGirmisOgrenciler_SinavaGirecegiOkul {
            get {
                return ResourceManager.GetString("SinavDahaOnceSinavaGirmisOgrenciler_SinavaGirecegiOkul", resourceCulture);
            }
        }
        
        internal static string SinavDersSelector_Dersler {
            get {
                return ResourceManager.GetString("SinavDersSelector_Dersler", resourceCulture);
            }
        }
        
        internal static string SinavDersSelector_Sorular {
            get {
                return ResourceManager.GetString("SinavDersSelector_Sorular", resourceCulture);
            }
        }
        
        internal static string SinavDersSoruSelector_Bolum {
            get {
                return ResourceManager.GetString("SinavDersSoruSelector_Bolum", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruDetayGoster_Baslik {
            get {
                return ResourceManager.GetString("SinavDuyuruDetayGoster_Baslik", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruDetayGoster_DuyuruTarihi {
            get {
                return ResourceManager.GetString("SinavDuyuruDetayGoster_DuyuruTarihi", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruDetayGoster_Kimden {
            get {
                return ResourceManager.GetString("SinavDuyuruDetayGoster_Kimden", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruDetayGoster_Mesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruDetayGoster_Mesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruDetayGoster_OgrenciBilgiGirisi {
            get {
                return ResourceManager.GetString("SinavDuyuruDetayGoster_OgrenciBilgiGirisi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Adi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Adi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_AktifSinavYok {
            get {
                return ResourceManager.GetString("SinavDuyurulari_AktifSinavYok", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Baslik {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Baslik", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DevamMsg {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DevamMsg", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DevamTtl {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DevamTtl", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Duyur {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Duyur", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DuyuruSahibi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DuyuruSahibi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DuyuruSirasindaHataOlustu {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DuyuruSirasindaHataOlustu", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DuyuruTarihi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DuyuruTarihi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DuyuruTuru {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DuyuruTuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_DuyuruYapildi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_DuyuruYapildi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_EPosta {
            get {
                return ResourceManager.GetString("SinavDuyurulari_EPosta", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_GorevliMesaj {
            get {
                return ResourceManager.GetString("SinavDuyurulari_GorevliMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_GorevYeri {
            get {
                return ResourceManager.GetString("SinavDuyurulari_GorevYeri", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_KurumAdi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_KurumAdi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_KurumMesaj {
            get {
                return ResourceManager.GetString("SinavDuyurulari_KurumMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_KurumTuru {
            get {
                return ResourceManager.GetString("SinavDuyurulari_KurumTuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_ALRINIAKodu {
            get {
                return ResourceManager.GetString("SinavDuyurulari_ALRINIAKodu", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Mesaj {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Mesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_OgrenciEmail {
            get {
                return ResourceManager.GetString("SinavDuyurulari_OgrenciEmail", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_OgrenciMesaj {
            get {
                return ResourceManager.GetString("SinavDuyurulari_OgrenciMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_OgrenciMesajBaslik {
            get {
                return ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_OgrenciNo {
            get {
                return ResourceManager.GetString("SinavDuyurulari_OgrenciNo", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_SecimMsg {
            get {
                return ResourceManager.GetString("SinavDuyurulari_SecimMsg", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Seciniz {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Seciniz", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_SinifKodu {
            get {
                return ResourceManager.GetString("SinavDuyurulari_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_SorumluTuru {
            get {
                return ResourceManager.GetString("SinavDuyurulari_SorumluTuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_Soyadi {
            get {
                return ResourceManager.GetString("SinavDuyurulari_Soyadi", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_VeliEmail {
            get {
                return ResourceManager.GetString("SinavDuyurulari_VeliEmail", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_VeliEPosta {
            get {
                return ResourceManager.GetString("SinavDuyurulari_VeliEPosta", resourceCulture);
            }
        }
        
        internal static string SinavDuyurulari_VeliMesaj {
            get {
                return ResourceManager.GetString("SinavDuyurulari_VeliMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_OgrenciyeDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeDuyuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_OgrenciyeOzelMesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeOzelMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavGorevlisineDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavGorevlisineDuyuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavIptalDuyurusu {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusu", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavIptalDuyurusuMesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavIptalDuyurusuMesajBaslik {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesajBaslik", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavIptalDuyurusuVeliMesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuVeliMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavKurumlarinaDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavKurumlarinaDuyuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusu {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusu", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesaj", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesajBaslik {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesajBaslik", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuVeliMesaj {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuVeliMesaj", resourceCulture);
            }
        }
        
        internal static string SinaviGorebilecekOgretmenlerAdSoyad {
            get {
                return ResourceManager.GetString("SinaviGorebilecekOgretmenlerAdSoyad", resourceCulture);
            }
        }
        
        internal static string SinaviGorebilecekOgretmenlerOkulAdi {
            get {
                return ResourceManager.GetString("SinaviGorebilecekOgretmenlerOkulAdi", resourceCulture);
            }
        }
        
        internal static string SinaviGorebilecekOgretmenler_Tanimlilar {
            get {
                return ResourceManager.GetString("SinaviGorebilecekOgretmenler_Tanimlilar", resourceCulture);
            }
        }
        
        internal static string SinaviGorebilecekOgretmenler_Tanimsizlar {
            get {
                return ResourceManager.GetString("SinaviGorebilecekOgretmenler_Tanimsizlar", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_DersAdi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_DersAdi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_DersSecimi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_DersSecimi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_GecmisSinavlarKazanimGelisim {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_GecmisSinavlarKazanimGelisim", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_Liste {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_Liste", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_OgrenciBazinda {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_OgrenciBazinda", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_OgrenciBazindaNot {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_OgrenciBazindaNot", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_OkulBazinda {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_OkulBazinda", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_OkulBazindaNot {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_OkulBazindaNot", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavBazinda {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavBazinda", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavBazindaNot {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavBazindaNot", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavKazanimAnalizi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavOkulKazanimAnalizi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavOkulKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinavSinifKazanimAnalizi {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinavSinifKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinifBazinda {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinifBazinda", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizi_SinifBazindaNot {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizi_SinifBazindaNot", resourceCulture);
            }
        }
        
        internal static string SinavKazanimAnalizleri_Kategori {
            get {
                return ResourceManager.GetString("SinavKazanimAnalizleri_Kategori", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_Components {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_Components", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_DersDisabledAciklama {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_DersDisabledAciklama", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_HowToViewWord2007Excel2007Files {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_HowToViewWord2007Excel2007Files", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_Kapat {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_Kapat", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_KonuKazanimSoruSayilariSorularOlusturmaHata {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_KonuKazanimSoruSayilariSorularOlusturmaHata", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_OfficeCompatibilityPack {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPack", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_OfficeCompatibilityPackSP1 {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPackSP1", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_OfficeCompatibilityPackSP2 {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPackSP2", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SinavKonulariSecimi_KendimOlusturmakIstiyorum {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SinavKonulariSecimi_KendimOlusturmakIstiyorum", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SinavKonulariSecimi_VarOlanSorulardanSecmekIstiyorum {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SinavKonulariSecimi_VarOlanSorulardanSecmekIstiyorum", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SinavSorulari_KayitHata {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SinavSorulari_KayitHata", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SinavSorulari_KayitTamam {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SinavSorulari_KayitTamam", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SoruDegistir_DegistirmeHata {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeHata", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_SoruKriterleri {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_SoruKriterleri", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_TasnifNoSeciniz {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_TasnifNoSeciniz", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigiOlusturma_WordVieverLink {
            get {
                return ResourceManager.GetString("SinavKitapcigiOlusturma_WordVieverLink", resourceCulture);
            }
        }
        
        internal static string SinavKitapcigi_SinavKonulariSecimi_Uyari {
            get {
                return ResourceManager.GetString("SinavKitapcigi_SinavKonulariSecimi_Uyari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_AyirtEtmeGuclugu {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_AyirtEtmeGuclugu", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_Degistir {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_Degistir", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_DersMSG {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_DersMSG", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_Getir {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_Getir", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_Goster {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_Goster", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_KonuSeciminiAtla {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_KonuSeciminiAtla", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_PuanDegeri {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_PuanDegeri", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_Sec {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_Sec", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruDenenmeDurumlari {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruDenenmeDurumlari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruDurumlari {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruDurumlari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruGruplari {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruGruplari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruKokeni {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruKokeni", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SorulariRasgeleSec {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SorulariRasgeleSec", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruSiniflari {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruSiniflari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruTarihleriAraligi {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruTarihleriAraligi", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruTurleri {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruTurleri", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruTuru {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruTuru", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_SoruYazarlari {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_SoruYazarlari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_YillikPlanTarihleriAraligi {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_YillikPlanTarihleriAraligi", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikOlusturma_ZorlukDereceleri {
            get {
                return ResourceManager.GetString("SinavKitapcikOlusturma_ZorlukDereceleri", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikViewer_BosSoruMsg {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_BosSoruMsg", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikViewer_Kitapcik {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_Kitapcik", resourceCulture);
            }
        }
    }
}
