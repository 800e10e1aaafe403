namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resource_us {
        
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
        
        internal static string SnavOkullariListesi_Rpt_SinavOgrencileriListesi {
            get {
                return ResourceManager.GetString("SnavOkullariListesi_Rpt_SinavOgrencileriListesi", resourceCulture);
            }
        }
        
        internal static string SnavOkullariListesi_Rpt_SinavOkullariListesi {
            get {
                return ResourceManager.GetString("SnavOkullariListesi_Rpt_SinavOkullariListesi", resourceCulture);
            }
        }
        
        internal static string SnavOkullariListesi_Rpt_SinavSorumlulariListesi {
            get {
                return ResourceManager.GetString("SnavOkullariListesi_Rpt_SinavSorumlulariListesi", resourceCulture);
            }
        }
        
        internal static string SonYapilanSinav {
            get {
                return ResourceManager.GetString("SonYapilanSinav", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_DersAdi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_DersAdi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_DerslereGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_DerslereGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_KomisyonlaraGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_KomisyonlaraGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruDurumlarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruDurumlarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruDurumu {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruDurumu", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruGrubu {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruGrubu", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruGruplarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruGruplarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSayisi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSinifi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSinifi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSiniflarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSiniflarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruTurlerineGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruTurlerineGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruTuru {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruTuru", resourceCulture);
            }
        }
        
        internal static string SoruDenenmeDurumlari_DenenmemisSoru {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_DenenmemisSoru", resourceCulture);
            }
        }
        
        internal static string SoruDenenmeDurumlari_DenenmisSoru {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_DenenmisSoru", resourceCulture);
            }
        }
        
        internal static string SoruDenenmeDurumlari_TumSorular {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_TumSorular", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_ASikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_ASikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_BSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_BSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_CSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_CSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_Dogru {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_Dogru", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_DSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_DSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_ESikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_ESikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_KlasikSoru {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_KlasikSoru", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_Yanlis {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_Yanlis", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_AdaySoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_AdaySoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_HamSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_HamSoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_HazirSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_HazirSoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_OnayBekliyor {
            get {
                return ResourceManager.GetString("SoruDurumlari_OnayBekliyor", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_Onaylanmadi {
            get {
                return ResourceManager.GetString("SoruDurumlari_Onaylanmadi", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_PilotSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_PilotSoru", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_AktifKonuSeciniz {
            get {
                return ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_BilgisayarNoyaGoreSoruBulunamadi {
            get {
                return ResourceManager.GetString("SoruGirisi_BilgisayarNoyaGoreSoruBulunamadi", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_OncekiSoru {
            get {
                return ResourceManager.GetString("SoruGirisi_OncekiSoru", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_OnIzleme {
            get {
                return ResourceManager.GetString("SoruGirisi_OnIzleme", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_Ozellik {
            get {
                return ResourceManager.GetString("SoruGirisi_Ozellik", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_SonrakiSoru {
            get {
                return ResourceManager.GetString("SoruGirisi_SonrakiSoru", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_SoruDurumuLbl {
            get {
                return ResourceManager.GetString("SoruGirisi_SoruDurumuLbl", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_TasnifBirSorudanFazlaKullaniliyor {
            get {
                return ResourceManager.GetString("SoruGirisi_TasnifBirSorudanFazlaKullaniliyor", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_TasnifNoyaGoreSoruBulunamadi {
            get {
                return ResourceManager.GetString("SoruGirisi_TasnifNoyaGoreSoruBulunamadi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Aktarim {
            get {
                return ResourceManager.GetString("SoruGiris_Aktarim", resourceCulture);
            }
        }
        
        internal static string SoruGiris_AnahtarKelimeler {
            get {
                return ResourceManager.GetString("SoruGiris_AnahtarKelimeler", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Ara {
            get {
                return ResourceManager.GetString("SoruGiris_Ara", resourceCulture);
            }
        }
        
        internal static string SoruGiris_AyirtEtmeGuclugu {
            get {
                return ResourceManager.GetString("SoruGiris_AyirtEtmeGuclugu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BagliSoru {
            get {
                return ResourceManager.GetString("SoruGiris_BagliSoru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BilgisayarNo {
            get {
                return ResourceManager.GetString("SoruGiris_BilgisayarNo", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BilgisayarNoyaGoreSoruAra {
            get {
                return ResourceManager.GetString("SoruGiris_BilgisayarNoyaGoreSoruAra", resourceCulture);
            }
        }
        
        internal static string SoruGiris_CevapYerlesimSekli {
            get {
                return ResourceManager.GetString("SoruGiris_CevapYerlesimSekli", resourceCulture);
            }
        }
        
        internal static string SoruGiris_CokluOrtam {
            get {
                return ResourceManager.GetString("SoruGiris_CokluOrtam", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Diger {
            get {
                return ResourceManager.GetString("SoruGiris_Diger", resourceCulture);
            }
        }
        
        internal static string SoruGiris_GunlukSorular {
            get {
                return ResourceManager.GetString("SoruGiris_GunlukSorular", resourceCulture);
            }
        }
        
        internal static string SoruGiris_KonuSecimKriterleri {
            get {
                return ResourceManager.GetString("SoruGiris_KonuSecimKriterleri", resourceCulture);
            }
        }
        
        internal static string SoruGiris_LYS {
            get {
                return ResourceManager.GetString("SoruGiris_LYS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_OgretmenDersleri {
            get {
                return ResourceManager.GetString("SoruGiris_OgretmenDersleri", resourceCulture);
            }
        }
        
        internal static string SoruGiris_OnayaGonder {
            get {
                return ResourceManager.GetString("SoruGiris_OnayaGonder", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SBS {
            get {
                return ResourceManager.GetString("SoruGiris_SBS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SikHizalama {
            get {
                return ResourceManager.GetString("SoruGiris_SikHizalama", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruAktif {
            get {
                return ResourceManager.GetString("SoruGiris_SoruAktif", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruAramaIslemi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruAramaIslemi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruDegisikligi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruDegisikligi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruDogruCevabi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruDogruCevabi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruGrubu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruGrubu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruIptal {
            get {
                return ResourceManager.GetString("SoruGiris_SoruIptal", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruIptalIptal {
            get {
                return ResourceManager.GetString("SoruGiris_SoruIptalIptal", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruKodu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruKodu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Sorular {
            get {
                return ResourceManager.GetString("SoruGiris_Sorular", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruOzellikleri {
            get {
                return ResourceManager.GetString("SoruGiris_SoruOzellikleri", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruSinavTuru {
            get {
                return ResourceManager.GetString("SoruGiris_SoruSinavTuru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruSiniflari {
            get {
                return ResourceManager.GetString("SoruGiris_SoruSiniflari", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruTarihi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruTarihi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruTuru {
            get {
                return ResourceManager.GetString("SoruGiris_SoruTuru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruYasamDongusu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruYasamDongusu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruyuAitKaynaklar {
            get {
                return ResourceManager.GetString("SoruGiris_SoruyuAitKaynaklar", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruyuHazirlayan {
            get {
                return ResourceManager.GetString("SoruGiris_SoruyuHazirlayan", resourceCulture);
            }
        }
        
        internal static string SoruGiris_TasnifNo {
            get {
                return ResourceManager.GetString("SoruGiris_TasnifNo", resourceCulture);
            }
        }
        
        internal static string SoruGiris_TasnifNoyaGoreSoruArama {
            get {
                return ResourceManager.GetString("SoruGiris_TasnifNoyaGoreSoruArama", resourceCulture);
            }
        }
        
        internal static string SoruGiris_YeniSoruKayit {
            get {
                return ResourceManager.GetString("SoruGiris_YeniSoruKayit", resourceCulture);
            }
        }
        
        internal static string SoruGiris_YGS {
            get {
                return ResourceManager.GetString("SoruGiris_YGS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_ZorlukDerecesi {
            get {
                return ResourceManager.GetString("SoruGiris_ZorlukDerecesi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_ZorlukKazanimlari {
            get {
                return ResourceManager.GetString("SoruGiris_ZorlukKazanimlari", resourceCulture);
            }
        }
        
        internal static string SoruGoster_SoruCevabi {
            get {
                return ResourceManager.GetString("SoruGoster_SoruCevabi", resourceCulture);
            }
        }
        
        internal static string SoruGoster_SoruSiklari {
            get {
                return ResourceManager.GetString("SoruGoster_SoruSiklari", resourceCulture);
            }
        }
        
        internal static string SoruGruplari_Sayisal {
            get {
                return ResourceManager.GetString("SoruGruplari_Sayisal", resourceCulture);
            }
        }
        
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
        
        internal static string SoruNumaralandirmaBicimleri_SorulariNumaralandir {
            get {
                return ResourceManager.GetString("SoruNumaralandirmaBicimleri_SorulariNumaralandir", resourceCulture);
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
        
        internal static string SoruYasamDongusu_Durum {
            get {
                return ResourceManager.GetString("SoruYasamDongusu_Durum", resourceCulture);
            }
        }
    }
}
