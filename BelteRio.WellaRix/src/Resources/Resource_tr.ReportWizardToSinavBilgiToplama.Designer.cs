namespace Resources {
    internal partial class Resource_tr {

        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKazanimlar {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKazanimlar", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_MaddeAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_MaddeAnalizleri_SinifBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_SinifBazinda", resourceCulture);
            }
        }

        internal static string ReportWizard_OkulIciListeler_OgrenciKarneleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciKarneleri", resourceCulture);
            }
        }

        internal static string ReportWizard_OkulIciListeler_OgrenciKarneleri_Uyari {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciKarneleri_Uyari", resourceCulture);
            }
        }

        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri_Ders {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_Ders", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri_OkulSiraliListe {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_OkulSiraliListe", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe", resourceCulture);
            }
        }

        internal static string ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri", resourceCulture);
            }
        }
               
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi_Report {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi_Report", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi_Report {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi_Report", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SoruAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkullaraGoreListeler {
            get {
                return ResourceManager.GetString("ReportWizard_OkullaraGoreListeler", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulListeleri_DersBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_OkulListeleri_DersBazinda", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulListeleri_GecmisSinavlar {
            get {
                return ResourceManager.GetString("ReportWizard_OkulListeleri_GecmisSinavlar", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulListeleri_GecmisSinavlarDers {
            get {
                return ResourceManager.GetString("ReportWizard_OkulListeleri_GecmisSinavlarDers", resourceCulture);
            }
        }

        internal static string ReportWizard_OkulListeleri_PuanBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_OkulListeleri_PuanBazinda", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulListeleri_PuanBazindaReportHeader {
            get {
                return ResourceManager.GetString("ReportWizard_OkulListeleri_PuanBazindaReportHeader", resourceCulture);
            }
        }
        
        internal static string ReportWizard_OkulSeciniz {
            get {
                return ResourceManager.GetString("ReportWizard_OkulSeciniz", resourceCulture);
            }
        }
        
        internal static string ReportWizard_SinavaGirmeyenOgrenciler {
            get {
                return ResourceManager.GetString("ReportWizard_SinavaGirmeyenOgrenciler", resourceCulture);
            }
        }
        
        internal static string ReportWizard_Sinavi {
            get {
                return ResourceManager.GetString("ReportWizard_Sinavi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_DersBazindaIlceAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_DersBazindaIlceAnalizi_Matrix {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi_Matrix", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_Detayli_MaddeAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_Detayli_MaddeAnalizleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_EnBasariliOgrenciler {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_EnBasariliOgrenciler_OkulDahil {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler_OkulDahil", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_EnBasariliSiniflar {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliSiniflar", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_IlceBazindaKonuAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaKonuAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_IlceBazindaKonuAnaliziHeader {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaKonuAnaliziHeader", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_IlceBazindaOrtalamaPuan_GecmisSinavlar {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaOrtalamaPuan_GecmisSinavlar", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_KonuBazindaIlceAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_KonuBazindaIlceAnalizi", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_MaddeAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_MaddeAnalizleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_OkulTuruneGorePuanDersNetleri {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_OkulTuruneGorePuanDersNetleri", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_SinavaKatilimOranlari {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_SinavaKatilimOranlari", resourceCulture);
            }
        }
        
        internal static string ReportWizard_TumListeler_SinavBazindaKonuAnalizi {
            get {
                return ResourceManager.GetString("ReportWizard_TumListeler_SinavBazindaKonuAnalizi", resourceCulture);
            }
        }

        internal static string Report_HataBulunamadi {
            get {
                return ResourceManager.GetString("Report_HataBulunamadi", resourceCulture);
            }
        }

        internal static string Sabitler_KullaniciSecimi_InfMess_Mesage {
            get {
                return ResourceManager.GetString("Sabitler_KullaniciSecimi_InfMess_Mesage", resourceCulture);
            }
        }

        internal static string Sabitler_KullaniciSecimi_InfMess_Title {
            get {
                return ResourceManager.GetString("Sabitler_KullaniciSecimi_InfMess_Title", resourceCulture);
            }
        }
        
        internal static string Sabitler_OkulSecimi_InfMess_Mesage {
            get {
                return ResourceManager.GetString("Sabitler_OkulSecimi_InfMess_Mesage", resourceCulture);
            }
        }
        
        internal static string Sabitler_OkulSecimi_InfMess_Title {
            get {
                return ResourceManager.GetString("Sabitler_OkulSecimi_InfMess_Title", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteConfirmMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteConfirmMsg", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteConfirmTtl {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteConfirmTtl", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteMsg", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteTtl {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteTtl", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_EditMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_EditMsg", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_Guncelle {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_Guncelle", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_OgretimProgrami {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_OgretimProgrami", resourceCulture);
            }
        }

        internal static string SablonluProgramGirme_TarihMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_TarihMsg", resourceCulture);
            }
        }

        internal static string SablonluProgramGirme_TaslagiAynenUygula {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_TaslagiAynenUygula", resourceCulture);
            }
        }

        internal static string SablonluProgramGirme_Taslak {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_Taslak", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_FenrarioDugumDegistirilemez {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_FenrarioDugumDegistirilemez", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_FenrarioDugumSilinemez {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_FenrarioDugumSilinemez", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_FenrarioOgretimProgramiSilinemez {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_FenrarioOgretimProgramiSilinemez", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_DugumSilMsg {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_DugumSilMsg", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_OgrPrgSilMsg {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_OgrPrgSilMsg", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirmeYeni_UstDugumAktifDegilMsg {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_UstDugumAktifDegilMsg", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_AciklamaEkleme {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_AciklamaEkleme", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_AciklamaTasima {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_AciklamaTasima", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_Duzenleme {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_Duzenleme", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_Ekle {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_Ekle", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_isAktif {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_isAktif", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_isFenrario {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_isFenrario", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_Kaydet {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_Kaydet", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_KaydetConfirm {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_KaydetConfirm", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_OgretimPorgrami {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_OgretimPorgrami", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_OgretimPorgramiModeli {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_OgretimPorgramiModeli", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_OgrPrgSil {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_OgrPrgSil", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_OgrPrgSilToolTipMsg {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_OgrPrgSilToolTipMsg", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_SilinenleriGetir {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_SilinenleriGetir", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_SiraGuncelle {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_SiraGuncelle", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_SizinGirdiginiz {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_SizinGirdiginiz", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_SureDersSaatiGiriniz {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_SureDersSaatiGiriniz", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_Tarih {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_Tarih", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_TaslakKaydet {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_TaslakKaydet", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_TaslakKaydetConfirm {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_TaslakKaydetConfirm", resourceCulture);
            }
        }
        
        internal static string SablonsuzProgramGirme_ToplamSure {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_ToplamSure", resourceCulture);
            }
        }

        internal static string SBS {
            get {
                return ResourceManager.GetString("SBS", resourceCulture);
            }
        }

        internal static string SBSSinavi {
            get {
                return ResourceManager.GetString("SBSSinavi", resourceCulture);
            }
        }
        
        internal static string SBSTumSinavlarPuan_A5 {
            get {
                return ResourceManager.GetString("SBSTumSinavlarPuan_A5", resourceCulture);
            }
        }
        
        internal static string SBSTumSinavlar_A5 {
            get {
                return ResourceManager.GetString("SBSTumSinavlar_A5", resourceCulture);
            }
        }
        
        internal static string SBS_6 {
            get {
                return ResourceManager.GetString("SBS_6", resourceCulture);
            }
        }
        
        internal static string SBS_7 {
            get {
                return ResourceManager.GetString("SBS_7", resourceCulture);
            }
        }
        
        internal static string SBS_8 {
            get {
                return ResourceManager.GetString("SBS_8", resourceCulture);
            }
        }
        
        internal static string SBS_A4_KazanimAnalizli {
            get {
                return ResourceManager.GetString("SBS_A4_KazanimAnalizli", resourceCulture);
            }
        }
        
        internal static string SBS_A4_KonuAnalizli {
            get {
                return ResourceManager.GetString("SBS_A4_KonuAnalizli", resourceCulture);
            }
        }
        
        internal static string SBS_A5 {
            get {
                return ResourceManager.GetString("SBS_A5", resourceCulture);
            }
        }
        
        internal static string SESSION_LOST {
            get {
                return ResourceManager.GetString("SESSION_LOST", resourceCulture);
            }
        }
        
        internal static string ShowReport_AcrobatDownload {
            get {
                return ResourceManager.GetString("ShowReport_AcrobatDownload", resourceCulture);
            }
        }
        
        internal static string Sifre {
            get {
                return ResourceManager.GetString("Sifre", resourceCulture);
            }
        }
        
        internal static string Silme_Hdr {
            get {
                return ResourceManager.GetString("Silme_Hdr", resourceCulture);
            }
        }
        
        internal static string Silme_Msg {
            get {
                return ResourceManager.GetString("Silme_Msg", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_A4 {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_A4", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_DersBazindaBasariListesi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_DersBazindaBasariListesi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_DersBazindaBasariListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_DersBazindaBasariListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_GecmisSinavlar {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_GecmisSinavlar", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_GenelBasariListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_GenelBasariListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_Liste {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_Liste", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_ListeSirasi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_ListeSirasi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_OgrenciBazinda {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_OgrenciBazinda", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_OgrenciSirasi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_OgrenciSirasi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_OkulBasariListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_OkulBasariListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_OkullaraGoreBasariListesi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_OkullaraGoreBasariListesi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_SinifOkulSiraGoster {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_SinifOkulSiraGoster", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_Test2BazindaBasariListesi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_Test2BazindaBasariListesi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_Test2BazindaBasariListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_Test2BazindaBasariListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_TestBazindaBasariListesi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_TestBazindaBasariListesi", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_TestBazindaBasariListesi_Aciklama {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_TestBazindaBasariListesi_Aciklama", resourceCulture);
            }
        }
        
        internal static string SinavBasariSiralamasi_ToplamBasariListesi {
            get {
                return ResourceManager.GetString("SinavBasariSiralamasi_ToplamBasariListesi", resourceCulture);
            }
        }
        
        internal static string SinavBazindaListe_EnBasariliOgrenci_ListeBasligi {
            get {
                return ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_ListeBasligi", resourceCulture);
            }
        }
        
        internal static string SinavBazindaListe_EnBasariliOgrenci_OgrenciSayisi {
            get {
                return ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_OgrenciSayisi", resourceCulture);
            }
        }
        
        internal static string SinavBazindaListe_EnBasariliOgrenci_TumPuanlar {
            get {
                return ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_TumPuanlar", resourceCulture);
            }
        }
        
        internal static string SinavBazindaListe_EnBasariliSinif_ListeBasligi {
            get {
                return ResourceManager.GetString("SinavBazindaListe_EnBasariliSinif_ListeBasligi", resourceCulture);
            }
        }
        
        internal static string SinavBazindaListe_EnBasariliSinif_SinifSayisi {
            get {
                return ResourceManager.GetString("SinavBazindaListe_EnBasariliSinif_SinifSayisi", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_Agirlik {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_Agirlik", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_AyrintiGoster {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_AyrintiGoster", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_AyrintiyiKaldir {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_AyrintiyiKaldir", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_Bolumu {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_Bolumu", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_DersAdi {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_DersAdi", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_Konu {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_Konu", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_SinavBolumleri {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_SinavBolumleri", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_SinavKonuDagilimi {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_SinavKonuDagilimi", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_Sira {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_Sira", resourceCulture);
            }
        }
        
        internal static string SinavBilgisiViewer_SoruSayisi {
            get {
                return ResourceManager.GetString("SinavBilgisiViewer_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_DuzenleyenKurum {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_DuzenleyenKurum", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_OgrenciBilgiGirisTuru {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_OgrenciBilgiGirisTuru", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_OgrenciBilgiGirisTuruSecimi {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_OgrenciBilgiGirisTuruSecimi", resourceCulture);
            }
        }
        
        internal static string SinavBilgiToplama_OgrenciKayitAciklama {
            get {
                return ResourceManager.GetString("SinavBilgiToplama_OgrenciKayitAciklama", resourceCulture);
            }
        }
        
    }
}
