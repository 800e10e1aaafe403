namespace Resources {
    
    
    internal partial class Resource_us {
        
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
        
        internal static string DevletUniversitesi {
            get {
                return ResourceManager.GetString("DevletUniversitesi", resourceCulture);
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
        
        internal static string DosyadanOgrenciAktarim_Sinif {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Sinif", resourceCulture);
            }
        }
        
        internal static string DosyadanOgrenciAktarim_Sira {
            get {
                return ResourceManager.GetString("DosyadanOgrenciAktarim_Sira", resourceCulture);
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
        
        internal static string EgitimBilgisi_IkinciDonemBitisGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_IkinciDonemBitisGerekli", resourceCulture);
            }
        }
        
        internal static string EgitimBilgisi_IkinciDonemHaftaSayisiGerekli {
            get {
                return ResourceManager.GetString("EgitimBilgisi_IkinciDonemHaftaSayisiGerekli", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgileri_EgitimYili {
            get {
                return ResourceManager.GetString("EgitimYiliBilgileri_EgitimYili", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_BaslangicBitisTarihleri {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_BaslangicBitisTarihleri", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_BaslangicTarihi {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_BaslangicTarihi", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_BirinciDonem {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_BirinciDonem", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_BitisTarihi {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_BitisTarihi", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_CalisilanAktifDonem {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_CalisilanAktifDonem", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_DersHavuzlar {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_DersHavuzlar", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_DersHavuzuDeleteError {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_DersHavuzuDeleteError", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_Donemler {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_Donemler", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_DonemSecimi {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_DonemSecimi", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_EgitimYiliBilgileri {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_EgitimYiliBilgileri", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_HaftaSayisi {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_HaftaSayisi", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_IkinciDonem {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_IkinciDonem", resourceCulture);
            }
        }
        
        internal static string EgitimYiliBilgisi_VarsayilanDersler {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_VarsayilanDersler", resourceCulture);
            }
        }
        
        internal static string EnBasariliSinav {
            get {
                return ResourceManager.GetString("EnBasariliSinav", resourceCulture);
            }
        }
        
        internal static string EnBasarisizSinav {
            get {
                return ResourceManager.GetString("EnBasarisizSinav", resourceCulture);
            }
        }
        
        internal static string eniSinav_SinavSonuclariIcinMesajGonderilsinMi {
            get {
                return ResourceManager.GetString("eniSinav_SinavSonuclariIcinMesajGonderilsinMi", resourceCulture);
            }
        }
        
        internal static string Erkek {
            get {
                return ResourceManager.GetString("Erkek", resourceCulture);
            }
        }
        
        internal static string ExportButtonText {
            get {
                return ResourceManager.GetString("ExportButtonText", resourceCulture);
            }
        }
        
        internal static string GenelOgrenciSelector_NotFound {
            get {
                return ResourceManager.GetString("GenelOgrenciSelector_NotFound", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_Adi {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_Adi", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_CalistigiOlduguKurum {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_CalistigiOlduguKurum", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_GorevliKimlikKartiSecimiMsg {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_GorevliKimlikKartiSecimiMsg", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_GorevliListesiSecimiMsg {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_GorevliListesiSecimiMsg", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_GorevliOlduguKurum {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_GorevliOlduguKurum", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_MekanAciklama {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_MekanAciklama", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_SinavGorevliKarti {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_SinavGorevliKarti", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_Soyadi {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_Soyadi", resourceCulture);
            }
        }
        
        internal static string GorevlilerListesiRpt_TCKimlikNo {
            get {
                return ResourceManager.GetString("GorevlilerListesiRpt_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Adi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Adi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_AdiGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_AdiGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_AktifMi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_AktifMi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Cinsiyeti {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Cinsiyeti", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_EPosta {
            get {
                return ResourceManager.GetString("GorevliTanimlari_EPosta", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_EPostaGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_EPostaGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_GorevliSecimiMsg {
            get {
                return ResourceManager.GetString("GorevliTanimlari_GorevliSecimiMsg", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_GorevliSilinemediMsg {
            get {
                return ResourceManager.GetString("GorevliTanimlari_GorevliSilinemediMsg", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_HatirlatmaSorusu {
            get {
                return ResourceManager.GetString("GorevliTanimlari_HatirlatmaSorusu", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_HatirlatmaSorusuCevabi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_HatirlatmaSorusuCevabi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KayitTarihi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KayitTarihi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KayitTarihiGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KayitTarihiGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KisiselBilgiler {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KisiselBilgiler", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KullaniciAdi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_KullaniciBilgileri {
            get {
                return ResourceManager.GetString("GorevliTanimlari_KullaniciBilgileri", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Ogretmenler {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Ogretmenler", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_SaveFailed {
            get {
                return ResourceManager.GetString("GorevliTanimlari_SaveFailed", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Sifre {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Sifre", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_SifreGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_SifreGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Soyadi {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Soyadi", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_SoyadiGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_SoyadiGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_TCKimlikNo {
            get {
                return ResourceManager.GetString("GorevliTanimlari_TCKimlikNo", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_TCKimlikNoGerekli {
            get {
                return ResourceManager.GetString("GorevliTanimlari_TCKimlikNoGerekli", resourceCulture);
            }
        }
        
        internal static string GorevliTanimlari_Yasamiyor {
            get {
                return ResourceManager.GetString("GorevliTanimlari_Yasamiyor", resourceCulture);
            }
        }
        
        internal static string gretimProgramiDegisimleri_SuAnkiHali {
            get {
                return ResourceManager.GetString("gretimProgramiDegisimleri_SuAnkiHali", resourceCulture);
            }
        }
        
        internal static string Header_AnaSayfa {
            get {
                return ResourceManager.GetString("Header_AnaSayfa", resourceCulture);
            }
        }
        
        internal static string Header_Cikis {
            get {
                return ResourceManager.GetString("Header_Cikis", resourceCulture);
            }
        }
        
        internal static string Header_DersYiliSecimi {
            get {
                return ResourceManager.GetString("Header_DersYiliSecimi", resourceCulture);
            }
        }
        
        internal static string Header_AlriniaKodu {
            get {
                return ResourceManager.GetString("Header_AlriniaKodu", resourceCulture);
            }
        }
        
        internal static string Header_OkulAdi {
            get {
                return ResourceManager.GetString("Header_OkulAdi", resourceCulture);
            }
        }
        
        internal static string Header_SoruBankasiSecimi {
            get {
                return ResourceManager.GetString("Header_SoruBankasiSecimi", resourceCulture);
            }
        }
        
        internal static string HedefTanimlama_OgrenciHedef {
            get {
                return ResourceManager.GetString("HedefTanimlama_OgrenciHedef", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_1 {
            get {
                return ResourceManager.GetString("IlkOgretim_1", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_2 {
            get {
                return ResourceManager.GetString("IlkOgretim_2", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_3 {
            get {
                return ResourceManager.GetString("IlkOgretim_3", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_4 {
            get {
                return ResourceManager.GetString("IlkOgretim_4", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_5 {
            get {
                return ResourceManager.GetString("IlkOgretim_5", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_6 {
            get {
                return ResourceManager.GetString("IlkOgretim_6", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_7 {
            get {
                return ResourceManager.GetString("IlkOgretim_7", resourceCulture);
            }
        }
        
        internal static string IlkOgretim_8 {
            get {
                return ResourceManager.GetString("IlkOgretim_8", resourceCulture);
            }
        }
        
        internal static string Initialization_Info1 {
            get {
                return ResourceManager.GetString("Initialization_Info1", resourceCulture);
            }
        }
        
        internal static string Initialization_Info2 {
            get {
                return ResourceManager.GetString("Initialization_Info2", resourceCulture);
            }
        }
        
        internal static string Initialization_Info3 {
            get {
                return ResourceManager.GetString("Initialization_Info3", resourceCulture);
            }
        }
        
        internal static string Initialization_InstallBoth {
            get {
                return ResourceManager.GetString("Initialization_InstallBoth", resourceCulture);
            }
        }
        
        internal static string Initialization_InstallOnlyIO {
            get {
                return ResourceManager.GetString("Initialization_InstallOnlyIO", resourceCulture);
            }
        }
        
        internal static string Initialization_InstallOnlyLise {
            get {
                return ResourceManager.GetString("Initialization_InstallOnlyLise", resourceCulture);
            }
        }
        
        internal static string Initialization_Title {
            get {
                return ResourceManager.GetString("Initialization_Title", resourceCulture);
            }
        }
        
        internal static string IZL_SinavTuru {
            get {
                return ResourceManager.GetString("IZL_SinavTuru", resourceCulture);
            }
        }
        
        internal static string Katsayilar_BolumKategoriAdi {
            get {
                return ResourceManager.GetString("Katsayilar_BolumKategoriAdi", resourceCulture);
            }
        }
        
        internal static string Katsayilar_Error {
            get {
                return ResourceManager.GetString("Katsayilar_Error", resourceCulture);
            }
        }
        
        internal static string Katsayilar_StandartDeger {
            get {
                return ResourceManager.GetString("Katsayilar_StandartDeger", resourceCulture);
            }
        }
        
        internal static string Katsayilar_StandartDegerMsg {
            get {
                return ResourceManager.GetString("Katsayilar_StandartDegerMsg", resourceCulture);
            }
        }
        
        internal static string Katsayilar_StandartTtl {
            get {
                return ResourceManager.GetString("Katsayilar_StandartTtl", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizi_SinifDugumSecilmedi {
            get {
                return ResourceManager.GetString("KazanimAnalizi_SinifDugumSecilmedi", resourceCulture);
            }
        }
    }
}
