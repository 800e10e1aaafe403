#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class Resource_tr {
        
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
        
        internal static string EgitimYiliBilgisi_DersHavuzları {
            get {
                return ResourceManager.GetString("EgitimYiliBilgisi_DersHavuzları", resourceCulture);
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
        
        internal static string EgitimYiliTakvimi_EgitimYili {
            get {
                return ResourceManager.GetString("EgitimYiliTakvimi_EgitimYili", resourceCulture);
            }
        }
        
        internal static string EMailButtonText {
            get {
                return ResourceManager.GetString("EMailButtonText", resourceCulture);
            }
        }
        
        internal static string EMailButtonToolTip {
            get {
                return ResourceManager.GetString("EMailButtonToolTip", resourceCulture);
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
        
        internal static string FotografUploader_DosyaAdi {
            get {
                return ResourceManager.GetString("FotografUploader_DosyaAdi", resourceCulture);
            }
        }
        
        internal static string FotografUploader_DosyaKaydedilemedi {
            get {
                return ResourceManager.GetString("FotografUploader_DosyaKaydedilemedi", resourceCulture);
            }
        }
        
        internal static string FotografUploader_GecersizDosyaMesaji {
            get {
                return ResourceManager.GetString("FotografUploader_GecersizDosyaMesaji", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Gonder {
            get {
                return ResourceManager.GetString("FotografUploader_Gonder", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Iptal {
            get {
                return ResourceManager.GetString("FotografUploader_Iptal", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Kaydet {
            get {
                return ResourceManager.GetString("FotografUploader_Kaydet", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Mesaj {
            get {
                return ResourceManager.GetString("FotografUploader_Mesaj", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Onay {
            get {
                return ResourceManager.GetString("FotografUploader_Onay", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Resim {
            get {
                return ResourceManager.GetString("FotografUploader_Resim", resourceCulture);
            }
        }
        
        internal static string FotografUploader_Vazgec {
            get {
                return ResourceManager.GetString("FotografUploader_Vazgec", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizi_YaziliRpt_Header {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizi_YaziliRpt_Header", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleriIlIlce_DersHeader {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeader", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleriIlIlce_DersHeaderSinav {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeaderSinav", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_IlIlceDers {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_IlIlceDers", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_IlIlceSinavDers {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_IlIlceSinavDers", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_Ogrenci {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_Ogrenci", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_OgrenciDersPuan {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciDersPuan", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_OgrenciPuanlari_LYS {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_LYS", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_OgrenciPuanlari_SBS {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_SBS", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_OgrenciPuanlari_YGS {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_YGS", resourceCulture);
            }
        }
        
        internal static string GecmisSinavAnalizleri_SinavTuru {
            get {
                return ResourceManager.GetString("GecmisSinavAnalizleri_SinavTuru", resourceCulture);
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
        
        internal static string IlBazindaBasariSiralari_DersAdi {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_DersAdi", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_DersBazinda {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_DersBazinda", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_DersBazinda_Liste_Header {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_DersBazinda_Liste_Header", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_DogruyaGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_DogruyaGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_KatilimOraniOrder {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_KatilimOraniOrder", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_Listele {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_Listele", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_MainPanel_Header {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_MainPanel_Header", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_NeteGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_NeteGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazindaReportHeader {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazindaReportHeader", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_PuanBazinda {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_PuanBazinda", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_PuanDerslerBazinda {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_PuanDerslerBazinda", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_PuanDerslerBazindaReportHeader {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_PuanDerslerBazindaReportHeader", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_PuanTuru {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_PuanTuru", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_IlceAdinaGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_IlceAdinaGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_NetSayisinaGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_NetSayisinaGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTipleri_OkulTuruPuanBazinda_OkulTuruneGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTipleri_OkulTuruPuanBazinda_OkulTuruneGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_IlceAdinaGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_IlceAdinaGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore", resourceCulture);
            }
        }
        
        internal static string IlBazindaBasariSiralari_SiralamaTuru {
            get {
                return ResourceManager.GetString("IlBazindaBasariSiralari_SiralamaTuru", resourceCulture);
            }
        }
        
        internal static string IlceListeleri_EnBasariliOgrenci_IlceSecimiMSG {
            get {
                return ResourceManager.GetString("IlceListeleri_EnBasariliOgrenci_IlceSecimiMSG", resourceCulture);
            }
        }
        
        internal static string IlceListesiListe_EnBasariliOgrenci_ListeBasligi {
            get {
                return ResourceManager.GetString("IlceListesiListe_EnBasariliOgrenci_ListeBasligi", resourceCulture);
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
        
        internal static string Install_IO {
            get {
                return ResourceManager.GetString("Install_IO", resourceCulture);
            }
        }
        
        internal static string Install_K12GARTEDOR {
            get {
                return ResourceManager.GetString("Install_K12GARTEDOR", resourceCulture);
            }
        }
        
        internal static string Install_KurumBilgileri {
            get {
                return ResourceManager.GetString("Install_KurumBilgileri", resourceCulture);
            }
        }
        
        internal static string Install_KurumSifresi {
            get {
                return ResourceManager.GetString("Install_KurumSifresi", resourceCulture);
            }
        }
        
        internal static string Install_Lise {
            get {
                return ResourceManager.GetString("Install_Lise", resourceCulture);
            }
        }
        
        internal static string izleme_Print {
            get {
                return ResourceManager.GetString("izleme_Print", resourceCulture);
            }
        }
        
        internal static string Izleme_Sinif {
            get {
                return ResourceManager.GetString("Izleme_Sinif", resourceCulture);
            }
        }
        
        internal static string izleme_Yazdir {
            get {
                return ResourceManager.GetString("izleme_Yazdir", resourceCulture);
            }
        }
        
        internal static string IZL_SinavTuru {
            get {
                return ResourceManager.GetString("IZL_SinavTuru", resourceCulture);
            }
        }
        
        internal static string Kardes {
            get {
                return ResourceManager.GetString("Kardes", resourceCulture);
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
        
        internal static string KazanimAnalizleri_GrafikEkrani {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_GrafikEkrani", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_OgrenciSBSSinavBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_OgrenciSBSSinavBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_OgrenciSinavBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_OgrenciSinavBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_SeviyeBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SeviyeBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_SinifBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SinifBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_SinifDersBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SinifDersBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_Beceri {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Beceri", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_Gerekli {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Gerekli", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_Kazanim {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Kazanim", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_KazanimKodu {
            get {
                return ResourceManager.GetString("KazanimBilgisi_KazanimKodu", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_DeleteMSG {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_DeleteMSG", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_DersAdi {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_DersAdi", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_KazanimArama {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_KazanimArama", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_OgretimProgrami {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_OgretimProgrami", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_Soru {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_Soru", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_GenelKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_GenelKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_Konular {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_Konular", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_OgrenciKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_OgrenciKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_SinifKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_SinifKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_Siniflar {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_Siniflar", resourceCulture);
            }
        }
        
        internal static string KazanimKodGuncelle {
            get {
                return ResourceManager.GetString("KazanimKodGuncelle", resourceCulture);
            }
        }
        
        internal static string KazanimKodGuncelleOgretimProgrami {
            get {
                return ResourceManager.GetString("KazanimKodGuncelleOgretimProgrami", resourceCulture);
            }
        }
        
        internal static string KazanimKodu_Guncellendi {
            get {
                return ResourceManager.GetString("KazanimKodu_Guncellendi", resourceCulture);
            }
        }
        
        internal static string KazanimKod_GuncelleMsg {
            get {
                return ResourceManager.GetString("KazanimKod_GuncelleMsg", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_DersBazinda {
            get {
                return ResourceManager.GetString("Kazanimlar_DersBazinda", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_DersGrafikleri {
            get {
                return ResourceManager.GetString("Kazanimlar_DersGrafikleri", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_SinavBazinda {
            get {
                return ResourceManager.GetString("Kazanimlar_SinavBazinda", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_SinifGrafikleri {
            get {
                return ResourceManager.GetString("Kazanimlar_SinifGrafikleri", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Ara {
            get {
                return ResourceManager.GetString("KazanimSecimi_Ara", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Beceri {
            get {
                return ResourceManager.GetString("KazanimSecimi_Beceri", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_FenrarioKazanimDegistirilemez {
            get {
                return ResourceManager.GetString("KazanimSecimi_FenrarioKazanimDegistirilemez", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_FenrarioKazanimSilinemez {
            get {
                return ResourceManager.GetString("KazanimSecimi_FenrarioKazanimSilinemez", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Ekle {
            get {
                return ResourceManager.GetString("KazanimSecimi_Ekle", resourceCulture);
            }
        }
    }
}
