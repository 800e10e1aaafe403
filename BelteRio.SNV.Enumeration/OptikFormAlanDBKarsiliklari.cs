using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Database meaning of an optical form field, as stored in OptikFormAlanDBKarsilikID and
    /// named in AlanAdi. Category is the column name the read data has for the field.
    /// </summary>
    public enum OptikFormAlanDBKarsiliklari
    {
        [Category("DenemeSinavi"), Description("OptikFormAlanDBKarsiliklari_DenemeSinavi")]
        DenemeSinavi = 1,
        [Category("DilDegerlendirmeSinavi"), Description("OptikFormAlanDBKarsiliklari_DilDegerlendirmeSinavi")]
        DilDegerlendirmeSinavi = 2,
        [Category("DittoLog"), Description("OptikFormAlanDBKarsiliklari_DittoLog")]
        DittoLog = 3,
        [Category("DogaFenBilgisi"), Description("OptikFormAlanDBKarsiliklari_DogaFenBilgisi")]
        DogaFenBilgisi = 4,
        [Category("EksikDevamsizligiOlanDersSayisi"), Description("OptikFormAlanDBKarsiliklari_EksikDevamsizligiOlanDersSayisi")]
        EksikDevamsizligiOlanDersSayisi = 5,
        [Category("EksikDevamsizlikPuani"), Description("OptikFormAlanDBKarsiliklari_EksikDevamsizlikPuani")]
        EksikDevamsizlikPuani = 6,
        [Category("Matematik"), Description("OptikFormAlanDBKarsiliklari_Matematik")]
        Matematik = 7,
        [Category("SeviyeBelirlemeSinavi"), Description("OptikFormAlanDBKarsiliklari_SeviyeBelirlemeSinavi")]
        SeviyeBelirlemeSinavi = 8,
        [Category("SosyalBilgiler"), Description("OptikFormAlanDBKarsiliklari_SosyalBilgiler")]
        SosyalBilgiler = 9,
        [Category("Turkce"), Description("OptikFormAlanDBKarsiliklari_Turkce")]
        Turkce = 10,
        [Category("TurkcenNotu"), Description("OptikFormAlanDBKarsiliklari_TurkcenNotu")]
        TurkcenNotu = 11,
        [Category("Kburtx4OgrenOptikOgrencinotckm1"), Description("OptikFormAlanDBKarsiliklari_Kburtx4OgrenOptikOgrencinotckm1")]
        Kburtx4OgrenOptikOgrencinotckm1 = 12,
        [Category("KburomsSnvOptikOmxsinavogrencitc"), Description("OptikFormAlanDBKarsiliklari_KburomsSnvOptikOmxsinavogrencitc")]
        KburomsSnvOptikOmxsinavogrencitc = 13,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        CINSIYET = 14,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        CinsiyetKodu = CINSIYET,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        Cinsiyet = CINSIYET,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        Cinsiyeti = CINSIYET,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        Ogrenci_OgrenciCinsiyet = CINSIYET,
        [Category("TurNo"), Description("OptikFormAlanDBKarsiliklari_TurNo")]
        TurNo = 15,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KITAPCIKTURU = 16,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KitapcikTurKod = KITAPCIKTURU,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KitapcikTipi = KITAPCIKTURU,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KitapcikTuru = KITAPCIKTURU,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        BOLUM_KITAPCIK_TURU = KITAPCIKTURU,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KitapcikTur = KITAPCIKTURU,
        [Category("Kburtx5OgrenOptikogrenciokulno"), Description("OptikFormAlanDBKarsiliklari_Kburtx5OgrenOptikogrenciokulno")]
        Kburtx5OgrenOptikogrenciokulno = 17,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OKULKODU")]
        OKULKODU = 18,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OKULKODU")]
        OkulKodu = OKULKODU,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OKULKODU")]
        OKUL_KODU = OKULKODU,
        [Category("Kburtx0OgrenOptikogrenciokulad"), Description("OptikFormAlanDBKarsiliklari_Kburtx0OgrenOptikogrenciokulad")]
        Kburtx0OgrenOptikogrenciokulad = 19,
        [Category("YeniOkuluAlani"), Description("OptikFormAlanDBKarsiliklari_YeniOkuluAlani")]
        YeniOkuluAlani = 20,
        [Category("OkulKoduAlani"), Description("OptikFormAlanDBKarsiliklari_OkulKoduAlani")]
        OkulKoduAlani = 21,
        [Category("Alrinia_Kod_Ogrenci_No_Tc"), Description("OptikFormAlanDBKarsiliklari_Alrinia_Kod_Ogrenci_No_Tc")]
        Alrinia_Kod_Ogrenci_No_Tc = 22,
        [Category("OgrenciALRINIAKodu"), Description("OptikFormAlanDBKarsiliklari_OgrenciALRINIAKodu")]
        OgrenciALRINIAKodu = 23,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKIMLIKNO")]
        TCKIMLIKNO = 24,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKIMLIKNO")]
        TCKimlikNo = TCKIMLIKNO,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKIMLIKNO")]
        TC_KIMLIK_NO = TCKIMLIKNO,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKIMLIKNO")]
        Ogrenci_TCNo = TCKIMLIKNO,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        OGRENCINO = 25,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        OGRENCINUMARASI = OGRENCINO,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        OgrenciNo = OGRENCINO,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        OGRENCI_NO = OGRENCINO,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        Ogrenci_OgrenciNo = OGRENCINO,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINO")]
        OgrenciNumarasi = OGRENCINO,
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_ADISOYADI")]
        ADISOYADI = 26,
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_ADISOYADI")]
        ADSOYAD = ADISOYADI,
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_ADISOYADI")]
        OgrenciAdiSoyadi = ADISOYADI,
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_ADISOYADI")]
        AdiSoyadi = ADISOYADI,
        [Category("TELEFON"), Description("OptikFormAlanDBKarsiliklari_TELEFON")]
        TELEFON = 27,
        [Category("TELEFON"), Description("OptikFormAlanDBKarsiliklari_TELEFON")]
        CEPTELEFONU = TELEFON,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SINIF")]
        SINIF = 28,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SINIF")]
        SinifKodu = SINIF,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SINIF")]
        BOLUM_SINIF = SINIF,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SINIF")]
        Sinif = SINIF,
        [Category("SUBE"), Description("OptikFormAlanDBKarsiliklari_SUBE")]
        SUBE = 29,
        [Category("SUBE"), Description("OptikFormAlanDBKarsiliklari_SUBE")]
        BOLUM_SUBE = SUBE,
        [Category("SORUSAYISI"), Description("OptikFormAlanDBKarsiliklari_SORUSAYISI")]
        SORUSAYISI = 30,
        [Category("EGITIMYILI"), Description("OptikFormAlanDBKarsiliklari_EGITIMYILI")]
        EGITIMYILI = 31,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCIADI")]
        OGRENCIADI = 32,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCIADI")]
        Adi = OGRENCIADI,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCIADI")]
        OGRENCI_ADI = OGRENCIADI,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCIADI")]
        Ogrenci_OgrenciAdi = OGRENCIADI,
        [Category("SINAVSINIFI"), Description("OptikFormAlanDBKarsiliklari_SINAVSINIFI")]
        SINAVSINIFI = 33,
        [Category("OGRENCISINIFI"), Description("OptikFormAlanDBKarsiliklari_OGRENCISINIFI")]
        OGRENCISINIFI = 34,
        [Category("AKTIF"), Description("OptikFormAlanDBKarsiliklari_AKTIF")]
        AKTIF = 35,
        [Category("SINIFID"), Description("OptikFormAlanDBKarsiliklari_SINIFID")]
        SINIFID = 36,
        [Category("OGRETIMSEKLI"), Description("OptikFormAlanDBKarsiliklari_OGRETIMSEKLI")]
        OGRETIMSEKLI = 37,
        [Category("OGRENIMDURUMKODU"), Description("OptikFormAlanDBKarsiliklari_OGRENIMDURUMKODU")]
        OGRENIMDURUMKODU = 38,
        [Category("PUAN"), Description("OptikFormAlanDBKarsiliklari_PUAN")]
        PUAN = 39,
        [Category("SURE"), Description("OptikFormAlanDBKarsiliklari_SURE")]
        SURE = 40,
        [Category("OdaKatilimciNo"), Description("OptikFormAlanDBKarsiliklari_OdaKatilimciNo")]
        OdaKatilimciNo = 41,
        [Category("KITAPCIK_SIRA_NO"), Description("OptikFormAlanDBKarsiliklari_KITAPCIK_SIRA_NO")]
        KITAPCIK_SIRA_NO = 42,
        [Category("BOLUM_USER"), Description("OptikFormAlanDBKarsiliklari_BOLUM_USER")]
        BOLUM_USER = 43,
        [Category("OGRENCI_SOYADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCI_SOYADI")]
        OGRENCI_SOYADI = 44,
        [Category("OGRENCI_SOYADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCI_SOYADI")]
        Ogrenci_OgrenciSoyadi = OGRENCI_SOYADI,
        [Category("Ogrenci_BabaAdi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_BabaAdi")]
        Ogrenci_BabaAdi = 45,
        [Category("Ogrenci_AnaAdi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_AnaAdi")]
        Ogrenci_AnaAdi = 46,
        [Category("Ogrenci_YigindakiSiraNo"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_YigindakiSiraNo")]
        Ogrenci_YigindakiSiraNo = 47,
        [Category("Ogrenci_YigindakiSiraNoUzunCevap"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_YigindakiSiraNoUzunCevap")]
        Ogrenci_YigindakiSiraNoUzunCevap = 48,
        [Category("Ogrenci_DogumTarihi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_DogumTarihi")]
        Ogrenci_DogumTarihi = 49,
        [Category("Ogrenci_SinavYYYYAD"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_SinavYYYYAD")]
        Ogrenci_SinavYYYYAD = 50,
        [Category("KitapcikId"), Description("OptikFormAlanDBKarsiliklari_KitapcikId")]
        KitapcikId = 51,
        [Category("KitapcikAdi"), Description("OptikFormAlanDBKarsiliklari_KitapcikAdi")]
        KitapcikAdi = 52,
        [Category("SinifKoduRumuzu"), Description("OptikFormAlanDBKarsiliklari_SinifKoduRumuzu")]
        SinifKoduRumuzu = 53
    }
}
