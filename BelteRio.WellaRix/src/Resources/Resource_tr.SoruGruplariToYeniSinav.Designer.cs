#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class Resource_tr {
        
        internal static string SoruGruplari_Sozel {
            get {
                return ResourceManager.GetString("SoruGruplari_Sozel", resourceCulture);
            }
        }

        internal static string SoruGruplari_YabanciDil {
            get {
                return ResourceManager.GetString("SoruGruplari_YabanciDil", resourceCulture);
            }
        }

        internal static string SoruKaynakcalari_KaynakcaAdi {
            get {
                return ResourceManager.GetString("SoruKaynakcalari_KaynakcaAdi", resourceCulture);
            }
        }

        internal static string SoruKaynakca_Aciklama {
            get {
                return ResourceManager.GetString("SoruKaynakca_Aciklama", resourceCulture);
            }
        }

        internal static string SoruKazanimlariniSecme_Kaynaklar {
            get {
                return ResourceManager.GetString("SoruKazanimlariniSecme_Kaynaklar", resourceCulture);
            }
        }

        internal static string SoruKazanimlariniSecme_Kazanimlar {
            get {
                return ResourceManager.GetString("SoruKazanimlariniSecme_Kazanimlar", resourceCulture);
            }
        }

        internal static string SoruKazanim_Aciklama {
            get {
                return ResourceManager.GetString("SoruKazanim_Aciklama", resourceCulture);
            }
        }

        internal static string SoruKazanim_AramaAciklama {
            get {
                return ResourceManager.GetString("SoruKazanim_AramaAciklama", resourceCulture);
            }
        }

        internal static string SoruKazanim_CiftKonuUyari {
            get {
                return ResourceManager.GetString("SoruKazanim_CiftKonuUyari", resourceCulture);
            }
        }

        internal static string SoruKitapcik_KullanilanSorularSecilmesin {
            get {
                return ResourceManager.GetString("SoruKitapcik_KullanilanSorularSecilmesin", resourceCulture);
            }
        }

        internal static string SoruKitapcik_SinavdaKullanilanSorularGelmesin {
            get {
                return ResourceManager.GetString("SoruKitapcik_SinavdaKullanilanSorularGelmesin", resourceCulture);
            }
        }

        internal static string SoruKitapcik_TasnifNoBaslangic {
            get {
                return ResourceManager.GetString("SoruKitapcik_TasnifNoBaslangic", resourceCulture);
            }
        }

        internal static string SoruKitapcik_TasnifNoBitis {
            get {
                return ResourceManager.GetString("SoruKitapcik_TasnifNoBitis", resourceCulture);
            }
        }

        internal static string SoruNumaralandirmaBicimleri_DersBazindaNumaralandir {
            get {
                return ResourceManager.GetString("SoruNumaralandirmaBicimleri_DersBazindaNumaralandir", resourceCulture);
            }
        }

        internal static string SoruNumaralandirmaBicimleri_KategoriBazindaNumaralandir {
            get {
                return ResourceManager.GetString("SoruNumaralandirmaBicimleri_KategoriBazindaNumaralandir", resourceCulture);
            }
        }

        internal static string SoruOnayaGonderildi_Aciklama {
            get {
                return ResourceManager.GetString("SoruOnayaGonderildi_Aciklama", resourceCulture);
            }
        }

        internal static string SoruOnayi_AdetSoru {
            get {
                return ResourceManager.GetString("SoruOnayi_AdetSoru", resourceCulture);
            }
        }

        internal static string SoruOnayi_Benzerlik {
            get {
                return ResourceManager.GetString("SoruOnayi_Benzerlik", resourceCulture);
            }
        }

        internal static string SoruOnayi_BenzerSorular {
            get {
                return ResourceManager.GetString("SoruOnayi_BenzerSorular", resourceCulture);
            }
        }

        internal static string SoruOnayi_IadeBasarili {
            get {
                return ResourceManager.GetString("SoruOnayi_IadeBasarili", resourceCulture);
            }
        }

        internal static string SoruOnayi_IadeEt {
            get {
                return ResourceManager.GetString("SoruOnayi_IadeEt", resourceCulture);
            }
        }

        internal static string SoruOnayi_IadeMsg {
            get {
                return ResourceManager.GetString("SoruOnayi_IadeMsg", resourceCulture);
            }
        }

        internal static string SoruOnayi_IadeTtl {
            get {
                return ResourceManager.GetString("SoruOnayi_IadeTtl", resourceCulture);
            }
        }

        internal static string SoruOnayi_IslemAciklamasi {
            get {
                return ResourceManager.GetString("SoruOnayi_IslemAciklamasi", resourceCulture);
            }
        }

        internal static string SoruOnayi_IslemAciklamasiBosOlamazMsg {
            get {
                return ResourceManager.GetString("SoruOnayi_IslemAciklamasiBosOlamazMsg", resourceCulture);
            }
        }

        internal static string SoruOnayi_OnayBasarili {
            get {
                return ResourceManager.GetString("SoruOnayi_OnayBasarili", resourceCulture);
            }
        }

        internal static string SoruOnayi_Onayla {
            get {
                return ResourceManager.GetString("SoruOnayi_Onayla", resourceCulture);
            }
        }

        internal static string SoruOnayi_OnaylamakMsg {
            get {
                return ResourceManager.GetString("SoruOnayi_OnaylamakMsg", resourceCulture);
            }
        }

        internal static string SoruOnayi_OnaylamakTtl {
            get {
                return ResourceManager.GetString("SoruOnayi_OnaylamakTtl", resourceCulture);
            }
        }

        internal static string SoruOnayi_SorununKonumu {
            get {
                return ResourceManager.GetString("SoruOnayi_SorununKonumu", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_Adi {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_Adi", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_DersAdi {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_DersAdi", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_GonderilmeTarihi {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_GonderilmeTarihi", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_KomisyonUyeleri {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_KomisyonUyeleri", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_Onay {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_Onay", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_Onayla {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_Onayla", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruSecimi_Soyadi {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruSecimi_Soyadi", resourceCulture);
            }
        }

        internal static string SoruOnayi_SoruTasinsinmi {
            get {
                return ResourceManager.GetString("SoruOnayi_SoruTasinsinmi", resourceCulture);
            }
        }

        internal static string SoruSinavTuru_Diger {
            get {
                return ResourceManager.GetString("SoruSinavTuru_Diger", resourceCulture);
            }
        }

        internal static string SoruSinavTuru_LYSSorusu {
            get {
                return ResourceManager.GetString("SoruSinavTuru_LYSSorusu", resourceCulture);
            }
        }

        internal static string SoruSinavTuru_SBSSorusu {
            get {
                return ResourceManager.GetString("SoruSinavTuru_SBSSorusu", resourceCulture);
            }
        }

        internal static string SoruSinavTuru_YGSSorusu {
            get {
                return ResourceManager.GetString("SoruSinavTuru_YGSSorusu", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Analiz {
            get {
                return ResourceManager.GetString("SoruSiniflari_Analiz", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Bilgi {
            get {
                return ResourceManager.GetString("SoruSiniflari_Bilgi", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Degerlendirme {
            get {
                return ResourceManager.GetString("SoruSiniflari_Degerlendirme", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Kavrama {
            get {
                return ResourceManager.GetString("SoruSiniflari_Kavrama", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Sentez {
            get {
                return ResourceManager.GetString("SoruSiniflari_Sentez", resourceCulture);
            }
        }

        internal static string SoruSiniflari_Uygulama {
            get {
                return ResourceManager.GetString("SoruSiniflari_Uygulama", resourceCulture);
            }
        }

        internal static string SoruTasnifNoArama_BilgisayarNo {
            get {
                return ResourceManager.GetString("SoruTasnifNoArama_BilgisayarNo", resourceCulture);
            }
        }

        internal static string SoruTasnifNoArama_Dugum {
            get {
                return ResourceManager.GetString("SoruTasnifNoArama_Dugum", resourceCulture);
            }
        }

        internal static string SoruTasnifNoArama_TasnifNo {
            get {
                return ResourceManager.GetString("SoruTasnifNoArama_TasnifNo", resourceCulture);
            }
        }

        internal static string SoruTasnifNoArama_YetkiYetersizMsg {
            get {
                return ResourceManager.GetString("SoruTasnifNoArama_YetkiYetersizMsg", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_Bos {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_Bos", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_DenemeSinavi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_DenemeSinavi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_LYSSoruBankasi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_LYSSoruBankasi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_LYSSoruBankasiSB {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_LYSSoruBankasiSB", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_LYSYaprakTest {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_LYSYaprakTest", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_ModulerDergi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_ModulerDergi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_OSSSoruBankasi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_OSSSoruBankasi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_OSSYaprakTest {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_OSSYaprakTest", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_SoruBankasi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_SoruBankasi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_YaprakTest {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_YaprakTest", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_YGSSoruBankasi {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_YGSSoruBankasi", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_YGSSoruBankasiSB {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_YGSSoruBankasiSB", resourceCulture);
            }
        }

        internal static string SoruTasnifTuru_YGSYaprakTest {
            get {
                return ResourceManager.GetString("SoruTasnifTuru_YGSYaprakTest", resourceCulture);
            }
        }

        internal static string SoruTurleri_BagliSoru {
            get {
                return ResourceManager.GetString("SoruTurleri_BagliSoru", resourceCulture);
            }
        }

        internal static string SoruTurleri_CoktanSecmeli {
            get {
                return ResourceManager.GetString("SoruTurleri_CoktanSecmeli", resourceCulture);
            }
        }

        internal static string SoruTurleri_DogruYanlis {
            get {
                return ResourceManager.GetString("SoruTurleri_DogruYanlis", resourceCulture);
            }
        }

        internal static string SoruTurleri_Klasik {
            get {
                return ResourceManager.GetString("SoruTurleri_Klasik", resourceCulture);
            }
        }

        internal static string SoruViewer_CokluOrtamGoser {
            get {
                return ResourceManager.GetString("SoruViewer_CokluOrtamGoser", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_AdaySoru {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_AdaySoru", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_AdaySoru_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_AdaySoru_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_HamSoru {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_HamSoru", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_HamSoru_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_HamSoru_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_HazirSoru {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_HazirSoru", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_HazirSoru_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_HazirSoru_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_OnayBekliyor {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_OnayBekliyor", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_OnayBekliyor_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_OnayBekliyor_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_PilotSoru {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_PilotSoru", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuAsamalari_PilotSoru_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusuAsamalari_PilotSoru_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_AnaKurumaOnayaGonderildi {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_AnaKurumaOnayaGonderildi", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_CozumUzerindeDegisiklik {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_CozumUzerindeDegisiklik", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_Onaylandi {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_Onaylandi", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_SoruIptal {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_SoruIptal", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_SoruKullanildi {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_SoruKullanildi", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik", resourceCulture);
            }
        }

        internal static string SoruYasamDongusuDurumlari_YeniSoruKayit {
            get {
                return ResourceManager.GetString("SoruYasamDongusuDurumlari_YeniSoruKayit", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_Aciklama {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_Aciklama", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_AdiSoyadi {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_AdiSoyadi", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_Durum {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_Durum", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_SoruKullanimYeri {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_SoruKullanimYeri", resourceCulture);
            }
        }

        internal static string SoruYasamDongusu_Tarih {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_Tarih", resourceCulture);
            }
        }

        internal static string Soru_Giris_AnaKurumSoruOnay {
            get {
                return ResourceManager.GetString("Soru_Giris_AnaKurumSoruOnay", resourceCulture);
            }
        }

        internal static string Soru_Giris_SoruDelete {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruDelete", resourceCulture);
            }
        }

        internal static string Soru_Giris_SoruMetni {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruMetni", resourceCulture);
            }
        }

        internal static string Soru_Giris_SoruOnay {
            get {
                return ResourceManager.GetString("Soru_Giris_SoruOnay", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_BasariSiniri {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_BasariSiniri", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_DersAdi {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_DersAdi", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_KonuTaramasi {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_KonuTaramasi", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_KonuTaramasiAciklama {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_KonuTaramasiAciklama", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_StandardaUlasamayanlar {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_StandardaUlasamayanlar", resourceCulture);
            }
        }

        internal static string StandartaUlasamayanOgrenciler_StandardaUlasamayanlarAciklama {
            get {
                return ResourceManager.GetString("StandartaUlasamayanOgrenciler_StandardaUlasamayanlarAciklama", resourceCulture);
            }
        }

        internal static string STS_A4_EksikKazanimAnalizli {
            get {
                return ResourceManager.GetString("STS_A4_EksikKazanimAnalizli", resourceCulture);
            }
        }

        internal static string STS_A4_KazanimAnalizli {
            get {
                return ResourceManager.GetString("STS_A4_KazanimAnalizli", resourceCulture);
            }
        }

        internal static string STS_A4_KazanimAnalizli1Kolon {
            get {
                return ResourceManager.GetString("STS_A4_KazanimAnalizli1Kolon", resourceCulture);
            }
        }

        internal static string STS_A4_KonuAnalizli {
            get {
                return ResourceManager.GetString("STS_A4_KonuAnalizli", resourceCulture);
            }
        }

        internal static string STS_A5 {
            get {
                return ResourceManager.GetString("STS_A5", resourceCulture);
            }
        }

        internal static string STS_IO {
            get {
                return ResourceManager.GetString("STS_IO", resourceCulture);
            }
        }

        internal static string STS_LISE {
            get {
                return ResourceManager.GetString("STS_LISE", resourceCulture);
            }
        }

        internal static string SınavOkullariListesi_Rpt_SinavOgrencileriListesi {
            get {
                return ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavOgrencileriListesi", resourceCulture);
            }
        }

        internal static string SınavOkullariListesi_Rpt_SinavOkullariListesi {
            get {
                return ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavOkullariListesi", resourceCulture);
            }
        }

        internal static string SınavOkullariListesi_Rpt_SinavSorumlulariListesi {
            get {
                return ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavSorumlulariListesi", resourceCulture);
            }
        }

        internal static string TakvimComponent_Cumartesi_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Cumartesi_Harf", resourceCulture);
            }
        }

        internal static string TakvimComponent_Pazar_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Pazar_Harf", resourceCulture);
            }
        }

        internal static string TakvimComponent_Tatil_Harf {
            get {
                return ResourceManager.GetString("TakvimComponent_Tatil_Harf", resourceCulture);
            }
        }

        internal static string TEOGS {
            get {
                return ResourceManager.GetString("TEOGS", resourceCulture);
            }
        }

        internal static string TercihRobotu_Tumu {
            get {
                return ResourceManager.GetString("TercihRobotu_Tumu", resourceCulture);
            }
        }

        internal static string UpgradeFrm_UpdatesInProgressLabel {
            get {
                return ResourceManager.GetString("UpgradeFrm_UpdatesInProgressLabel", resourceCulture);
            }
        }

        internal static string Upgrade_Action_OK {
            get {
                return ResourceManager.GetString("Upgrade_Action_OK", resourceCulture);
            }
        }

        internal static string Upgrade_PageTitle {
            get {
                return ResourceManager.GetString("Upgrade_PageTitle", resourceCulture);
            }
        }

        internal static string VakifUniversitesi {
            get {
                return ResourceManager.GetString("VakifUniversitesi", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_AnneyeGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_AnneyeGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_BabayaGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_BabayaGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_HerhangiBirineGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_HerhangiBirineGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_OgrenciyeGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_OgrenciyeGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_OgretmeneGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_OgretmeneGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_TumuneGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_TumuneGonder", resourceCulture);
            }
        }

        internal static string VeliyeOzelMesajGonderme_mn_VeliyeGonder {
            get {
                return ResourceManager.GetString("VeliyeOzelMesajGonderme_mn_VeliyeGonder", resourceCulture);
            }
        }

        internal static string VersionAciklama {
            get {
                return ResourceManager.GetString("VersionAciklama", resourceCulture);
            }
        }

        internal static string VersionApp {
            get {
                return ResourceManager.GetString("VersionApp", resourceCulture);
            }
        }

        internal static string VersionDb {
            get {
                return ResourceManager.GetString("VersionDb", resourceCulture);
            }
        }

        internal static string VersionYeniVersiyonGetMsg {
            get {
                return ResourceManager.GetString("VersionYeniVersiyonGetMsg", resourceCulture);
            }
        }

        internal static string VersiyonGuncelMsg {
            get {
                return ResourceManager.GetString("VersiyonGuncelMsg", resourceCulture);
            }
        }

        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }

        internal static string YAZILI_A4 {
            get {
                return ResourceManager.GetString("YAZILI_A4", resourceCulture);
            }
        }

        internal static string YAZILI_A4_KAZANIM {
            get {
                return ResourceManager.GetString("YAZILI_A4_KAZANIM", resourceCulture);
            }
        }

        internal static string YAZILI_IO {
            get {
                return ResourceManager.GetString("YAZILI_IO", resourceCulture);
            }
        }

        internal static string YAZILI_LISE {
            get {
                return ResourceManager.GetString("YAZILI_LISE", resourceCulture);
            }
        }

        internal static string YeniSinav_BilgiKopyala {
            get {
                return ResourceManager.GetString("YeniSinav_BilgiKopyala", resourceCulture);
            }
        }

        internal static string YeniSinav_BitisTarihiHatali {
            get {
                return ResourceManager.GetString("YeniSinav_BitisTarihiHatali", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapA {
            get {
                return ResourceManager.GetString("YeniSinav_CevapA", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapAnahtari {
            get {
                return ResourceManager.GetString("YeniSinav_CevapAnahtari", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapAnahtari_Liste {
            get {
                return ResourceManager.GetString("YeniSinav_CevapAnahtari_Liste", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapAnahtari_ListeOzet {
            get {
                return ResourceManager.GetString("YeniSinav_CevapAnahtari_ListeOzet", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapB {
            get {
                return ResourceManager.GetString("YeniSinav_CevapB", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapC {
            get {
                return ResourceManager.GetString("YeniSinav_CevapC", resourceCulture);
            }
        }

        internal static string YeniSinav_CevapD {
            get {
                return ResourceManager.GetString("YeniSinav_CevapD", resourceCulture);
            }
        }

        internal static string YeniSinav_Delete {
            get {
                return ResourceManager.GetString("YeniSinav_Delete", resourceCulture);
            }
        }

        internal static string yeniSinav_DeleteERROR {
            get {
                return ResourceManager.GetString("yeniSinav_DeleteERROR", resourceCulture);
            }
        }

        internal static string yeniSinav_DeleteOK {
            get {
                return ResourceManager.GetString("yeniSinav_DeleteOK", resourceCulture);
            }
        }

        internal static string YeniSinav_DersAdi {
            get {
                return ResourceManager.GetString("YeniSinav_DersAdi", resourceCulture);
            }
        }

        internal static string YeniSinav_DigerOgretmenlerGorsun {
            get {
                return ResourceManager.GetString("YeniSinav_DigerOgretmenlerGorsun", resourceCulture);
            }
        }

        internal static string YeniSinav_DogruSilenYanlisSayisi {
            get {
                return ResourceManager.GetString("YeniSinav_DogruSilenYanlisSayisi", resourceCulture);
            }
        }

        internal static string YeniSinav_Hesapla {
            get {
                return ResourceManager.GetString("YeniSinav_Hesapla", resourceCulture);
            }
        }

        internal static string YeniSinav_HesaplamaHatasi {
            get {
                return ResourceManager.GetString("YeniSinav_HesaplamaHatasi", resourceCulture);
            }
        }

        internal static string YeniSinav_HesaplamaTamamlandi {
            get {
                return ResourceManager.GetString("YeniSinav_HesaplamaTamamlandi", resourceCulture);
            }
        }

        internal static string YeniSinav_Iptal {
            get {
                return ResourceManager.GetString("YeniSinav_Iptal", resourceCulture);
            }
        }

        internal static string YeniSinav_IptalMsg {
            get {
                return ResourceManager.GetString("YeniSinav_IptalMsg", resourceCulture);
            }
        }

        internal static string YeniSinav_IptalSuccessMsg {
            get {
                return ResourceManager.GetString("YeniSinav_IptalSuccessMsg", resourceCulture);
            }
        }

        internal static string YeniSinav_IsAlistirma {
            get {
                return ResourceManager.GetString("YeniSinav_IsAlistirma", resourceCulture);
            }
        }

        internal static string YeniSinav_isAltKurumHidden {
            get {
                return ResourceManager.GetString("YeniSinav_isAltKurumHidden", resourceCulture);
            }
        }

        internal static string YeniSinav_isAltKurumHidden_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_isAltKurumHidden_Aciklama", resourceCulture);
            }
        }

        internal static string YeniSinav_IsKayitliKonu {
            get {
                return ResourceManager.GetString("YeniSinav_IsKayitliKonu", resourceCulture);
            }
        }

        internal static string YeniSinav_IsKayitliKonu_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_IsKayitliKonu_Aciklama", resourceCulture);
            }
        }

        internal static string YeniSinav_IsKayitliSoru {
            get {
                return ResourceManager.GetString("YeniSinav_IsKayitliSoru", resourceCulture);
            }
        }

        internal static string YeniSinav_IsPuanaGoreSiralama {
            get {
                return ResourceManager.GetString("YeniSinav_IsPuanaGoreSiralama", resourceCulture);
            }
        }

        internal static string YeniSinav_IsPuanaGoreSiralama_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_IsPuanaGoreSiralama_Aciklama", resourceCulture);
            }
        }

        internal static string YeniSinav_IsSinavOgrencisiToOgrenciSave {
            get {
                return ResourceManager.GetString("YeniSinav_IsSinavOgrencisiToOgrenciSave", resourceCulture);
            }
        }

        internal static string YeniSinav_IsSinavOgrencisiToOgrenciSave_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_IsSinavOgrencisiToOgrenciSave_Aciklama", resourceCulture);
            }
        }

        internal static string YeniSinav_IsVeliSiralamaHidden {
            get {
                return ResourceManager.GetString("YeniSinav_IsVeliSiralamaHidden", resourceCulture);
            }
        }

        internal static string YeniSinav_IsVeliSiralamaHidden_Aciklama {
            get {
                return ResourceManager.GetString("YeniSinav_IsVeliSiralamaHidden_Aciklama", resourceCulture);
            }
        }
    }
}
