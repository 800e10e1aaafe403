namespace Resources {
    internal partial class Resource_tr {
        
        internal static string SinavKitapcikViewer_KitapcikDuzenle {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_KitapcikDuzenle", resourceCulture);
            }
        }

        internal static string SinavKitapcikViewer_Kitapciklar {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_Kitapciklar", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikViewer_KitapcikSil {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_KitapcikSil", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikViewer_KitapcikSilUyari {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_KitapcikSilUyari", resourceCulture);
            }
        }
        
        internal static string SinavKitapcikViewer_TasnifNoCiksin {
            get {
                return ResourceManager.GetString("SinavKitapcikViewer_TasnifNoCiksin", resourceCulture);
            }
        }
        
        internal static string SinavKonulariSecimi_Yenile {
            get {
                return ResourceManager.GetString("SinavKonulariSecimi_Yenile", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Aciklama {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_AdiSoyadi {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_AdiSoyadi", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Header {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Header", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Liste {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Liste", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_MekanSiraKontrolu {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_MekanSiraKontrolu", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Ogrenci1 {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Ogrenci1", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Ogrenci2 {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Ogrenci2", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_OrtakYanlis {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_OrtakYanlis", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Print {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Print", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_SinifKodu {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_SinifKodu", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_SinifSecimi {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_SinifSecimi", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Sira {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Sira", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_SoruSayisi {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_Yanlis {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_Yanlis", resourceCulture);
            }
        }
        
        internal static string SinavKopyaAnalizi_YanlisOrani {
            get {
                return ResourceManager.GetString("SinavKopyaAnalizi_YanlisOrani", resourceCulture);
            }
        }
        
        internal static string SinavKsAoPuan_Aciklama {
            get {
                return ResourceManager.GetString("SinavKsAoPuan_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_DeselectAll {
            get {
                return ResourceManager.GetString("SinavKurumlari_DeselectAll", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_OgrenciSave {
            get {
                return ResourceManager.GetString("SinavKurumlari_OgrenciSave", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_OgrenciSaveMSG {
            get {
                return ResourceManager.GetString("SinavKurumlari_OgrenciSaveMSG", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_OkulAdi {
            get {
                return ResourceManager.GetString("SinavKurumlari_OkulAdi", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_SelectAll {
            get {
                return ResourceManager.GetString("SinavKurumlari_SelectAll", resourceCulture);
            }
        }
        
        internal static string SinavKurumlari_SinavOgrenciSaveMSG {
            get {
                return ResourceManager.GetString("SinavKurumlari_SinavOgrenciSaveMSG", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Ara {
            get {
                return ResourceManager.GetString("Sinavlarim_Ara", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Basla {
            get {
                return ResourceManager.GetString("Sinavlarim_Basla", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Beklemede {
            get {
                return ResourceManager.GetString("Sinavlarim_Beklemede", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Ders_Konu {
            get {
                return ResourceManager.GetString("Sinavlarim_Ders_Konu", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_DuzenleyeninAdiSoyadi {
            get {
                return ResourceManager.GetString("Sinavlarim_DuzenleyeninAdiSoyadi", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Etkin {
            get {
                return ResourceManager.GetString("Sinavlarim_Etkin", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Incele {
            get {
                return ResourceManager.GetString("Sinavlarim_Incele", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_KelimeAra {
            get {
                return ResourceManager.GetString("Sinavlarim_KelimeAra", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Liste {
            get {
                return ResourceManager.GetString("Sinavlarim_Liste", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_OgrCevap {
            get {
                return ResourceManager.GetString("Sinavlarim_OgrCevap", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_OkulAdi {
            get {
                return ResourceManager.GetString("Sinavlarim_OkulAdi", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_SinavAdi {
            get {
                return ResourceManager.GetString("Sinavlarim_SinavAdi", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_SinavBitisTarihi {
            get {
                return ResourceManager.GetString("Sinavlarim_SinavBitisTarihi", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_SinavDurumu {
            get {
                return ResourceManager.GetString("Sinavlarim_SinavDurumu", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_SinavTarihi {
            get {
                return ResourceManager.GetString("Sinavlarim_SinavTarihi", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_SinavTuru {
            get {
                return ResourceManager.GetString("Sinavlarim_SinavTuru", resourceCulture);
            }
        }
        
        internal static string Sinavlarim_Tamamlandi {
            get {
                return ResourceManager.GetString("Sinavlarim_Tamamlandi", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemi {
            get {
                return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemi", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemiDataOnceSinavaGirmis {
            get {
                return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemiDataOnceSinavaGirmis", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciBilgileriGirisTurleri_OptikFormUzerinden {
            get {
                return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_OptikFormUzerinden", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciBilgileriGirisTurleri_SistemdekiOgrenciBilgilerinden {
            get {
                return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_SistemdekiOgrenciBilgilerinden", resourceCulture);
            }
        }
        
        internal static string SinavOgrencileri_DisaridanKatilanOgrenciler {
            get {
                return ResourceManager.GetString("SinavOgrencileri_DisaridanKatilanOgrenciler", resourceCulture);
            }
        }
        
        internal static string sinavOgrencileri_Ogrenci {
            get {
                return ResourceManager.GetString("sinavOgrencileri_Ogrenci", resourceCulture);
            }
        }
        
        internal static string SinavOgrencileri_Ogrenciler {
            get {
                return ResourceManager.GetString("SinavOgrencileri_Ogrenciler", resourceCulture);
            }
        }
        
        internal static string SinavOgrencileri_Yenile {
            get {
                return ResourceManager.GetString("SinavOgrencileri_Yenile", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisiCSVYukle {
            get {
                return ResourceManager.GetString("SinavOgrencisiCSVYukle", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisiCSVYukleTooltip {
            get {
                return ResourceManager.GetString("SinavOgrencisiCSVYukleTooltip", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Adi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Adi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_AldigiPuan {
            get {
                return ResourceManager.GetString("SinavOgrencisi_AldigiPuan", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_BolumAdi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_BolumAdi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_BolumKategoriAdi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_BolumKategoriAdi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Bos {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Bos", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_CevapAnahtari {
            get {
                return ResourceManager.GetString("SinavOgrencisi_CevapAnahtari", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Cevaplar {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Cevaplar", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Cinsiyet {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Cinsiyet", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_CsvOrnek {
            get {
                return ResourceManager.GetString("SinavOgrencisi_CsvOrnek", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_DersAdi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_DersAdi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Dersler {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Dersler", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_DersSoruSayisi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_DersSoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Dogru {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Dogru", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_DogruCevap {
            get {
                return ResourceManager.GetString("SinavOgrencisi_DogruCevap", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_ImportCSVOK {
            get {
                return ResourceManager.GetString("SinavOgrencisi_ImportCSVOK", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_KayitBasariliMsg {
            get {
                return ResourceManager.GetString("SinavOgrencisi_KayitBasariliMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Kitapcik {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Kitapcik", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_KitapcikBosMsg {
            get {
                return ResourceManager.GetString("SinavOgrencisi_KitapcikBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Net {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Net", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_No {
            get {
                return ResourceManager.GetString("SinavOgrencisi_No", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_OgrenciBilgileri {
            get {
                return ResourceManager.GetString("SinavOgrencisi_OgrenciBilgileri", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_OgrenciBilgisi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_OgrenciBilgisi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_OgrenciCevap {
            get {
                return ResourceManager.GetString("SinavOgrencisi_OgrenciCevap", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Puan {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Puan", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_PuanTipKodu {
            get {
                return ResourceManager.GetString("SinavOgrencisi_PuanTipKodu", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_PuanVeSiralamalari {
            get {
                return ResourceManager.GetString("SinavOgrencisi_PuanVeSiralamalari", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Sinif {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Sinif", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Soru {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Soru", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_SoruPuani {
            get {
                return ResourceManager.GetString("SinavOgrencisi_SoruPuani", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Soyadi {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Soyadi", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_TcKimlikNo {
            get {
                return ResourceManager.GetString("SinavOgrencisi_TcKimlikNo", resourceCulture);
            }
        }
        
        internal static string SinavOgrencisi_Yanlis {
            get {
                return ResourceManager.GetString("SinavOgrencisi_Yanlis", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_BolumKategorileri {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_BolumKategorileri", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_CinsiyetAtama {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_CinsiyetAtama", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_CinsiyetAtamaMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_CinsiyetAtamaMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_DatabasedekiOgrenciIsimleriniGuncelle {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_DatabasedekiOgrenciIsimleriniGuncelle", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_Degerlendir {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_Degerlendir", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_DegerlendirmeBasarili {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_DegerlendirmeBasarili", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_FarkliSeviyeMSG {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_FarkliSeviyeMSG", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_KitapcikAtama {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_KitapcikAtama", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_KitapcikAtamaMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_KitapcikAtamaMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_AlriniaKoduOgrenciNoIleTcKimlikNoAtama {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_AlriniaKoduOgrenciNoIleTcKimlikNoAtama", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_AlriniaKoduOgrenciNoIleTcKimlikNoAtamaMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_AlriniaKoduOgrenciNoIleTcKimlikNoAtamaMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OgrenciNoControl {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OgrenciNoControl", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OgrenciNoControlForSinavOgrencisiMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OgrenciNoControlForSinavOgrencisiMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OgrenciNoControlMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OgrenciNoControlMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OgrenciNoControlSinavOgrencisi {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OgrenciNoControlSinavOgrencisi", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OgrenciOptikDosya {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OgrenciOptikDosya", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OkulKoduAtama {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OkulKoduAtama", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_OkulKoduAtamaMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_OkulKoduAtamaMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_Okullar {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_Okullar", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_SaveErrorMSG {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_SaveErrorMSG", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_SinavBolumKategorileri {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_SinavBolumKategorileri", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_SinavBolumleri {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_SinavBolumleri", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_Sira {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TCKimlikNoControl {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TCKimlikNoControl", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TCKimlikNoControlForSinavOgrencisiMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TCKimlikNoControlForSinavOgrencisiMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TCKimlikNoControlMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TCKimlikNoControlMsg", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TCKimlikNoControlSinavOgrencisi {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TCKimlikNoControlSinavOgrencisi", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TcKimlikNoTekrar {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TcKimlikNoTekrar", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TopluKontrol {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TopluKontrol", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_TopluTaramaMSG {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_TopluTaramaMSG", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_UygunKitapcikAtama {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_UygunKitapcikAtama", resourceCulture);
            }
        }
        
        internal static string SinavOgrenciSoruCevaplari_UygunKitapcikAtamaMsg {
            get {
                return ResourceManager.GetString("SinavOgrenciSoruCevaplari_UygunKitapcikAtamaMsg", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_DuzenleyenKurum {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_DuzenleyenKurum", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_OkulAdi {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_OkulAdi", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SinavAciklamasi {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SinavAciklamasi", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SinavSeviyesi {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SinavSeviyesi", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SinavSuresi {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SinavSuresi", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SinavTarihi {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SinavTarihi", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SinavTuru {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SinavTuru", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_SiraNo {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_SiraNo", resourceCulture);
            }
        }
        
        internal static string SinavOkullariListesiRpt_UygulamaSekli {
            get {
                return ResourceManager.GetString("SinavOkullariListesiRpt_UygulamaSekli", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_AdiSoyadiBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_AdiSoyadiBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_AktarilamayanDosyalar {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_AktarilamayanDosyalar", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_AktarilanDosyalar {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_AktarilanDosyalar", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_CevaplardaESikki {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_CevaplardaESikki", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_CinsiyetBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_CinsiyetBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_Dosya {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_Dosya", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_DosyaAdi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_DosyaAdi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_DosyaSeciniz {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_DosyaSeciniz", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_GecersizCinsiyetMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_GecersizCinsiyetMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_IlAdi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_IlAdi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_IlceAdi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_IlceAdi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_InvalidExtension {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_InvalidExtension", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_isDegerlendirildi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_isDegerlendirildi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_KitapcikBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_KitapcikBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_KurumAdi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_KurumAdi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_ALRINIAKodu {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_ALRINIAKodu", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_OgrenciNoBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_OgrenciNoBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_OkulAdi {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_OkulAdi", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_OkulKoduBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_OkulKoduBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_OptikDosyalar {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_OptikDosyalar", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_SinavdaKullanilmayanKitapcikMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_SinavdaKullanilmayanKitapcikMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_SinavOptikFormlari {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_SinavOptikFormlari", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_SinifBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_SinifBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_SubeBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_SubeBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_TCKimlikNoBosMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoBosMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_TCKimlikNoTekrariMsg {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_TCKimlikNoTekrariMsg", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_ZipDosyaYukle {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_ZipDosyaYukle", resourceCulture);
            }
        }
        
        internal static string SinavOptikDosyalari_ZipYukle {
            get {
                return ResourceManager.GetString("SinavOptikDosyalari_ZipYukle", resourceCulture);
            }
        }
        
        internal static string SinavOrtalamalari {
            get {
                return ResourceManager.GetString("SinavOrtalamalari", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_Adi {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_Adi", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_AnneCepT {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_AnneCepT", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_BabaCepT {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_BabaCepT", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_EMail {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_EMail", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_EMailAdmin {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_EMailAdmin", resourceCulture);
            }
        }
        
        internal static string SinavPuanHesaplama_EmailGonder {
            get {
                return ResourceManager.GetString("SinavPuanHesaplama_EmailGonder", resourceCulture);
            }
        }
    }
}
