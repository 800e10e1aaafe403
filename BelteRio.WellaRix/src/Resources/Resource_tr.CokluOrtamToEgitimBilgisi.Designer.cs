namespace Resources {
    internal partial class Resource_tr {
        
        internal static string CokluOrtamIcerikUploader_DosyaSecimiMsg {
            get {
                return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaSecimiMsg", resourceCulture);
            }
        }
        
        internal static string CokluOrtamIcerikUploader_DosyaSecimiTtl {
            get {
                return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaSecimiTtl", resourceCulture);
            }
        }
        
        internal static string CokluOrtamIcerikUploader_DosyaTurleriNot {
            get {
                return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaTurleriNot", resourceCulture);
            }
        }
        
        internal static string CokluOrtamIcerikUploader_Yukle {
            get {
                return ResourceManager.GetString("CokluOrtamIcerikUploader_Yukle", resourceCulture);
            }
        }
        
        internal static string CokluOrtamIcerik_OnIzleme {
            get {
                return ResourceManager.GetString("CokluOrtamIcerik_OnIzleme", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_AdetSonucBulunmustur {
            get {
                return ResourceManager.GetString("CokluOrtamlar_AdetSonucBulunmustur", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_AnahtarKelimeler {
            get {
                return ResourceManager.GetString("CokluOrtamlar_AnahtarKelimeler", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_AnahtarKelimelerErrMsg {
            get {
                return ResourceManager.GetString("CokluOrtamlar_AnahtarKelimelerErrMsg", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Ara {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Ara", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_AramasiSonucu {
            get {
                return ResourceManager.GetString("CokluOrtamlar_AramasiSonucu", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_ArasiSonuclar {
            get {
                return ResourceManager.GetString("CokluOrtamlar_ArasiSonuclar", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Ekleyen {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Ekleyen", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Geri {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Geri", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Ileri {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Ileri", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Izlenme {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Izlenme", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_OySayisi {
            get {
                return ResourceManager.GetString("CokluOrtamlar_OySayisi", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_OyVer {
            get {
                return ResourceManager.GetString("CokluOrtamlar_OyVer", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Sure {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Sure", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Tarih {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Tarih", resourceCulture);
            }
        }
        
        internal static string CokluOrtamlar_Yorum {
            get {
                return ResourceManager.GetString("CokluOrtamlar_Yorum", resourceCulture);
            }
        }
        
        internal static string CokluOrtamTipleri_Resim {
            get {
                return ResourceManager.GetString("CokluOrtamTipleri_Resim", resourceCulture);
            }
        }
        
        internal static string CokluOrtamTipleri_Video {
            get {
                return ResourceManager.GetString("CokluOrtamTipleri_Video", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_Berbat {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_Berbat", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_CokIyi {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_CokIyi", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_Iyi {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_Iyi", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_Kotu {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_Kotu", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_Orta {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_Orta", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_YorumGönder {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_YorumGönder", resourceCulture);
            }
        }
        
        internal static string CokluOrtamViewer_YorumYaz {
            get {
                return ResourceManager.GetString("CokluOrtamViewer_YorumYaz", resourceCulture);
            }
        }
        
        internal static string Component_Takvim_TakvimLgnTitle {
            get {
                return ResourceManager.GetString("Component_Takvim_TakvimLgnTitle", resourceCulture);
            }
        }
        
        internal static string Component_Takvim_TakvimTitle {
            get {
                return ResourceManager.GetString("Component_Takvim_TakvimTitle", resourceCulture);
            }
        }
        
        internal static string C_Kitabi {
            get {
                return ResourceManager.GetString("C_Kitabi", resourceCulture);
            }
        }
        
        internal static string Definitions_InstallIO {
            get {
                return ResourceManager.GetString("Definitions_InstallIO", resourceCulture);
            }
        }
        
        internal static string Definitions_InstallLise {
            get {
                return ResourceManager.GetString("Definitions_InstallLise", resourceCulture);
            }
        }
        
        internal static string Degerlendirme_TopluDegerlendirme {
            get {
                return ResourceManager.GetString("Degerlendirme_TopluDegerlendirme", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_AciklamaDegisti {
            get {
                return ResourceManager.GetString("DegisimTurleri_AciklamaDegisti", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_Birlesme {
            get {
                return ResourceManager.GetString("DegisimTurleri_Birlesme", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_Bolunme {
            get {
                return ResourceManager.GetString("DegisimTurleri_Bolunme", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_DegisiklikYok {
            get {
                return ResourceManager.GetString("DegisimTurleri_DegisiklikYok", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_DegisimYok {
            get {
                return ResourceManager.GetString("DegisimTurleri_DegisimYok", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_DugumSirasiDegisti {
            get {
                return ResourceManager.GetString("DegisimTurleri_DugumSirasiDegisti", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_DugumSuresiDegisti {
            get {
                return ResourceManager.GetString("DegisimTurleri_DugumSuresiDegisti", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_EgitimBaslangicTarihiDegisti {
            get {
                return ResourceManager.GetString("DegisimTurleri_EgitimBaslangicTarihiDegisti", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_KazanimDegisti {
            get {
                return ResourceManager.GetString("DegisimTurleri_KazanimDegisti", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_Silinme {
            get {
                return ResourceManager.GetString("DegisimTurleri_Silinme", resourceCulture);
            }
        }
        
        internal static string DegisimTurleri_Yeni {
            get {
                return ResourceManager.GetString("DegisimTurleri_Yeni", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_Aciklamasi {
            get {
                return ResourceManager.GetString("DersBilgisi_Aciklamasi", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_BosAlanMsg {
            get {
                return ResourceManager.GetString("DersBilgisi_BosAlanMsg", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_DersAciklamasi {
            get {
                return ResourceManager.GetString("DersBilgisi_DersAciklamasi", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_DersAdi {
            get {
                return ResourceManager.GetString("DersBilgisi_DersAdi", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_DersAdiBilgisiGerekli {
            get {
                return ResourceManager.GetString("DersBilgisi_DersAdiBilgisiGerekli", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_DersKodu {
            get {
                return ResourceManager.GetString("DersBilgisi_DersKodu", resourceCulture);
            }
        }
        
        internal static string DersBilgisi_Dersler {
            get {
                return ResourceManager.GetString("DersBilgisi_Dersler", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DersAdi {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DersAdi", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DersAdi_Aciklama {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DersAdi_Aciklama", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DersHavuzuSecimiMsg {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DersHavuzuSecimiMsg", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DersHavuzuSecimiTtl {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DersHavuzuSecimiTtl", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DevamHdr {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DevamHdr", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_DevamMsg {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_DevamMsg", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_HDS {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_HDS", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_HDSMSG {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_HDSMSG", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_OgretmenOkulDersleri {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_OgretmenOkulDersleri", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_OkulSeviyeMsg {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_OkulSeviyeMsg", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_OkulSeviyeTtl {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_OkulSeviyeTtl", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_Seviye {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_Seviye", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_WebServiceVisible {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_WebServiceVisible", resourceCulture);
            }
        }
        
        internal static string DersHavuzuBilgisi_WSG {
            get {
                return ResourceManager.GetString("DersHavuzuBilgisi_WSG", resourceCulture);
            }
        }
        
        internal static string DersHavuzuSecimi_DersAdi {
            get {
                return ResourceManager.GetString("DersHavuzuSecimi_DersAdi", resourceCulture);
            }
        }
        
        internal static string DersHavuzuSecimi_Sec {
            get {
                return ResourceManager.GetString("DersHavuzuSecimi_Sec", resourceCulture);
            }
        }
        
        internal static string DersHavuzuSecimi_Seviye {
            get {
                return ResourceManager.GetString("DersHavuzuSecimi_Seviye", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_BekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_DersAdi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_DersAdi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_HamSoruSayisi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_HamSoruSayisi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_IadeEdilenSoruSayisi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_IadeEdilenSoruSayisi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_OnaylananSoruSayisi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_OnaylananSoruSayisi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_Seviyesi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_Seviyesi", resourceCulture);
            }
        }
        
        internal static string DersSoruIstatistik_ToplamSoruSayisi {
            get {
                return ResourceManager.GetString("DersSoruIstatistik_ToplamSoruSayisi", resourceCulture);
            }
        }
        
        internal static string DevletKurumu {
            get {
                return ResourceManager.GetString("DevletKurumu", resourceCulture);
            }
        }
        
        internal static string DevletUniversitesi {
            get {
                return ResourceManager.GetString("DevletUniversitesi", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_AktarilacakDosya {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_AktarilacakDosya", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_DosyaYukle {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_DosyaYukle", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_Il {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_Il", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_Ilce {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_Ilce", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_Kaydet {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_Kaydet", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_KurumAdi {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_KurumAdi", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_KurumBilgileri {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_KurumBilgileri", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_ALRINIAKodu {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_ALRINIAKodu", resourceCulture);
            }
        }
        
        internal static string DosyadanKurumAktarim_AlriniaKurumTuru {
            get {
                return ResourceManager.GetString("DosyadanKurumAktarim_AlriniaKurumTuru", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Adi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Adi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_AktarilacakDosya {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_AktarilacakDosya", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_AktarilacakOgrencilerMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_AktarilacakOgrencilerMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_AktarimMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_AktarimMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_AktarimTtl {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_AktarimTtl", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_CepTelefonu {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_CepTelefonu", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Cinsiyet {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Cinsiyet", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_CsvSinif {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_CsvSinif", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_DeselectAll {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_DeselectAll", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_DosyaSeciniz {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_DosyaSeciniz", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_DosyaYukle {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_DosyaYukle", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_EgitimYiliBilgileriEksikMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_EgitimYiliBilgileriEksikMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_EPosta {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_EPosta", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_GecersizDosyaUzantisi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_GecersizDosyaUzantisi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Geri {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Geri", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Ileri {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Ileri", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Kaydet {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Kaydet", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_KayitBasarili {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_KayitBasarili", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Kayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Kayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_KayitliAdi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_KayitliAdi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_KayitliOgrenciNumarasi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_KayitliOgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_KayitliSoyadi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_KayitliSoyadi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_KSF {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_KSF", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_ALRINIAKodu {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_ALRINIAKodu", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_OgrenciBilgileri {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_OgrenciBilgileri", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_OgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_OgrenciSecilmediMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_OgrenciSecilmediMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_OkulAdi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_OkulAdi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_OkuldaKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_OkuldaKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SecilenOgrenciler {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SecilenOgrenciler", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SecilenOgrencilerMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SecilenOgrencilerMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SelectAll {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SelectAll", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Seviye {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Seviye", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Sifre {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Sifre", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavaAktarilacakOgrenciBilgileri {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavaAktarilacakOgrenciBilgileri", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavaOgrenciAktarim {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavaOgrenciAktarim", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavdaKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavdaKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOgrenciOkulSecimi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOgrenciOkulSecimi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkullariDisindaBaskaOkuldaKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkullariDisindaBaskaOkuldaKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkullariFarkliOkulOgrenciOlarakKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkullariFarkliOkulOgrenciOlarakKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkulundaKayitliOlmayanYeniSinavOgrencisi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkulundaKayitliOlmayanYeniSinavOgrencisi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkulundaOgrenciOlarakKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkulundaOgrenciOlarakKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavOkulundaOncedenSinavaGirmisOgrenciOlarakKayitli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavOkulundaOncedenSinavaGirmisOgrenciOlarakKayitli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavSinifi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavSinifi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavSinifiCSV {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavSinifiCSV", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinavSinifiFarkli {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinavSinifiFarkli", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Sinif {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Sinif", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SinifKodu {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SinifKodu", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Sira {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Sira", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_SOSOOK {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_SOSOOK", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Soyadi {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Soyadi", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_TCKimlikNo {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_UyariMsg {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_UyariMsg", resourceCulture);
            }
        }
        
        internal static string DosyadanSinavOgrencisiAktarim_SinifKodu {
            get {
                return ResourceManager.GetString("DosyadanSinavOgrencisiAktarim_SinifKodu", resourceCulture);
            }
        }
        
        internal static string DosyadanSinavOgrencisiAktarim_UyariMsg {
            get {
                return ResourceManager.GetString("DosyadanSinavOgrencisiAktarim_UyariMsg", resourceCulture);
            }
        }
        
        internal static string Duyurular_AltKurum {
            get {
                return ResourceManager.GetString("Duyurular_AltKurum", resourceCulture);
            }
        }
        
        internal static string Duyurular_AnaKurum {
            get {
                return ResourceManager.GetString("Duyurular_AnaKurum", resourceCulture);
            }
        }
        
        internal static string Duyurular_AnaKurum1 {
            get {
                return ResourceManager.GetString("Duyurular_AnaKurum1", resourceCulture);
            }
        }
        
        internal static string Duyurular_DersKonu {
            get {
                return ResourceManager.GetString("Duyurular_DersKonu", resourceCulture);
            }
        }
        
        internal static string Duyurular_Duyurular {
            get {
                return ResourceManager.GetString("Duyurular_Duyurular", resourceCulture);
            }
        }
        
        internal static string Duyurular_GenelBilgiler {
            get {
                return ResourceManager.GetString("Duyurular_GenelBilgiler", resourceCulture);
            }
        }
        
        internal static string Duyurular_KonuAgaci {
            get {
                return ResourceManager.GetString("Duyurular_KonuAgaci", resourceCulture);
            }
        }
        
        internal static string Duyurular_KullaniciBilgisi {
            get {
                return ResourceManager.GetString("Duyurular_KullaniciBilgisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_KurumSayisi {
            get {
                return ResourceManager.GetString("Duyurular_KurumSayisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_AlriniaKodu {
            get {
                return ResourceManager.GetString("Duyurular_AlriniaKodu", resourceCulture);
            }
        }
        
        internal static string Duyurular_OgrenciSayisi {
            get {
                return ResourceManager.GetString("Duyurular_OgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_OgretmenSayisi {
            get {
                return ResourceManager.GetString("Duyurular_OgretmenSayisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_OkulAdi {
            get {
                return ResourceManager.GetString("Duyurular_OkulAdi", resourceCulture);
            }
        }
        
        internal static string Duyurular_OkulBilgisi {
            get {
                return ResourceManager.GetString("Duyurular_OkulBilgisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_Sinavlar {
            get {
                return ResourceManager.GetString("Duyurular_Sinavlar", resourceCulture);
            }
        }
        
        internal static string Duyurular_SinavSayisi {
            get {
                return ResourceManager.GetString("Duyurular_SinavSayisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_SinifSayisi {
            get {
                return ResourceManager.GetString("Duyurular_SinifSayisi", resourceCulture);
            }
        }
        
        internal static string Duyurular_YeniDuyuruEkleme {
            get {
                return ResourceManager.GetString("Duyurular_YeniDuyuruEkleme", resourceCulture);
            }
        }
        
        internal static string D_Kitabi {
            get {
                return ResourceManager.GetString("D_Kitabi", resourceCulture);
            }
        }
        
        internal static string EgitimBilgisi_BirinciDonemBaslangicGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_BirinciDonemBaslangicGerekli", resourceCulture);
            }
        }
        
        internal static string EgitimBilgisi_BirinciDonemBitisGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_BirinciDonemBitisGerekli", resourceCulture);
            }
        }
        
        internal static string EgitimBilgisi_BirinciDonemHaftaSayisiGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_BirinciDonemHaftaSayisiGerekli", resourceCulture);
            }
        }
        
        internal static string EgitimBilgisi_IkinciDonemBaslangicGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_IkinciDonemBaslangicGerekli", resourceCulture);
            }
        }
    }
}
