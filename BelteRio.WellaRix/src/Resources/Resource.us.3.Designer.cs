namespace Resources {
    internal partial class Resource_us {
        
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
        
        internal static string SablonsuzProgramGirmeYeni_DugumSilMsg {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirmeYeni_DugumSilMsg", resourceCulture);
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
        
        internal static string SablonsuzProgramGirme_SilinenleriGetir {
            get {
                return ResourceManager.GetString("SablonsuzProgramGirme_SilinenleriGetir", resourceCulture);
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
        
        internal static string SBSSinavi {
            get {
                return ResourceManager.GetString("SBSSinavi", resourceCulture);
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
        
        internal static string SinavCevapAnahtari_DersCevapAnahtariEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersCevapAnahtariEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DersOptikFormDetaylariEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DersOptikFormDetaylariEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyadanCevapAnahtariYukleme {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyadanCevapAnahtariYukleme", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_DosyaDersIcerikEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaDersIcerikEksikMsg", resourceCulture);
            }
        }

        internal static string SinavCevapAnahtari_DosyaIcerisindeKitapcikBulunamadiMsg
        {
            get
            {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaIcerisindeKitapcikBulunamadiMsg", resourceCulture);
            }
        }

        internal static string SinavCevapAnahtari_DosyaSeciniz {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_DosyaSeciniz", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_InvalidExtension {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_InvalidExtension", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_KitapcikEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_KitapcikEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_OptikFormEksikMsg {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_OptikFormEksikMsg", resourceCulture);
            }
        }
        
        internal static string SinavCevapAnahtari_SoruIptalDogruAciklama {
            get {
                return ResourceManager.GetString("SinavCevapAnahtari_SoruIptalDogruAciklama", resourceCulture);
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
        
        internal static string SinavDuyuruTurleri_OgrenciyeDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeDuyuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavGorevlisineDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavGorevlisineDuyuru", resourceCulture);
            }
        }
        
        internal static string SinavDuyuruTurleri_SinavKurumlarinaDuyuru {
            get {
                return ResourceManager.GetString("SinavDuyuruTurleri_SinavKurumlarinaDuyuru", resourceCulture);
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
    }
}
