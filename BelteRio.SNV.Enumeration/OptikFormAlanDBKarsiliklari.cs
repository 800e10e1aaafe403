/*
 * Gives each optical form field a stored number, a column name in Category and a resource key in
 * Description. Many spellings of one field are aliases: a member set to another member, such as
 * CinsiyetKodu = Cinsiyeti, takes that member's number (50 here) and, in every case below, the
 * same Category, so storing or comparing values treats them as one field. Members with their own
 * number can still share a Category, as ADSOYAD (29), OgrenciAdiSoyadi (74) and AdiSoyadi (81) do.
 * bDropDownList lists enums field by field, so each alias becomes its own entry, with its own
 * Description text and its target's value.
 */
using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Database meaning of an optical form field, as stored in OptikFormAlanDBKarsilikID and
    /// named in AlanAdi; Category is the column the read data has for the field. The students'
    /// answers page names one field in several ways (a button, its bulk run and the worker they
    /// share; an editor, its filling and its saving): those names are one number and one column
    /// (the T.C. number, the student number, the booklet, the gender, the school code).
    /// </summary>
    public enum OptikFormAlanDBKarsiliklari
    {
        /// <summary>
        /// Numbers 1 to 13 are plain members, and each has a Category that no other member uses.
        /// </summary>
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
        /// <summary>
        /// C# lets an enum member use a member declared later, so CinsiyetKodu is 50, not 14, and
        /// no member has the number 14.
        /// </summary>
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CinsiyetKodu")]
        CinsiyetKodu = Cinsiyeti,
        /// <summary>
        /// Every plain member states its number, so an alias never shifts the numbers after it:
        /// TurNo is 15 whatever CinsiyetKodu is, and 16 and 17 belong to no member.
        /// </summary>
        [Category("TurNo"), Description("OptikFormAlanDBKarsiliklari_TurNo")]
        TurNo = 15,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KitapcikTurKod")]
        KitapcikTurKod = KitapcikTuru,
        /// <summary>
        /// Six names carry 52: OgrenciNo, this one, OGRENCINUMARASI, OGRENCI_NO, Ogrenci_OgrenciNo
        /// and OgrenciNumarasi, all with the OGRENCINO column.
        /// </summary>
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_Kburtx5OgrenOptikogrenciokulno")]
        Kburtx5OgrenOptikogrenciokulno = OgrenciNo,
        /// <summary>
        /// OkulKodu is the target of OgrenciALRINIAKodu, OKULKODU and OKUL_KODU, so all four are 18
        /// and carry the OKULKODU column; OkulKoduAlani (21) is a separate member with its own
        /// column.
        /// </summary>
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OkulKodu")]
        OkulKodu = 18,
        [Category("Kburtx0OgrenOptikogrenciokulad"), Description("OptikFormAlanDBKarsiliklari_Kburtx0OgrenOptikogrenciokulad")]
        Kburtx0OgrenOptikogrenciokulad = 19,
        [Category("YeniOkuluAlani"), Description("OptikFormAlanDBKarsiliklari_YeniOkuluAlani")]
        YeniOkuluAlani = 20,
        [Category("OkulKoduAlani"), Description("OptikFormAlanDBKarsiliklari_OkulKoduAlani")]
        OkulKoduAlani = 21,
        /// <summary>
        /// This alias and the three after it stand between OkulKoduAlani (21) and TCKimlikNo (26)
        /// but take their targets' numbers, so no member has a number from 22 to 25.
        /// </summary>
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_Alrinia_Kod_Ogrenci_No_Tc")]
        Alrinia_Kod_Ogrenci_No_Tc = TCKimlikNo,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KitapcikTipi")]
        KitapcikTipi = KitapcikTuru,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OgrenciALRINIAKodu")]
        OgrenciALRINIAKodu = OkulKodu,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_Cinsiyet")]
        Cinsiyet = Cinsiyeti,
        /// <summary>
        /// TCKimlikNo is the target of Alrinia_Kod_Ogrenci_No_Tc, TCKIMLIKNO, TC_KIMLIK_NO and
        /// Ogrenci_TCNo, so all five are 26.
        /// </summary>
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKimlikNo")]
        TCKimlikNo = 26,
        /// <summary>
        /// C# names are case-sensitive, so TCKIMLIKNO and TCKimlikNo are two members that hold the
        /// same value, 26.
        /// </summary>
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TCKIMLIKNO")]
        TCKIMLIKNO = TCKimlikNo,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCINUMARASI")]
        OGRENCINUMARASI = OgrenciNo,
        /// <summary>
        /// Selecting members by Category, ADISOYADI gives three numbers (29, 74, 81); only a number
        /// or a name picks out one member.
        /// </summary>
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_ADSOYAD")]
        ADSOYAD = 29,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OKULKODU")]
        OKULKODU = OkulKodu,
        [Category("TELEFON"), Description("OptikFormAlanDBKarsiliklari_TELEFON")]
        TELEFON = 31,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_CINSIYET")]
        CINSIYET = Cinsiyeti,
        /// <summary>
        /// The SINIF column is shared by four numbers: 33, 51, 54 and 77.
        /// </summary>
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SINIF")]
        SINIF = 33,
        /// <summary>
        /// The SUBE column is shared by 34 and 53.
        /// </summary>
        [Category("SUBE"), Description("OptikFormAlanDBKarsiliklari_SUBE")]
        SUBE = 34,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KITAPCIKTURU")]
        KITAPCIKTURU = KitapcikTuru,
        [Category("SORUSAYISI"), Description("OptikFormAlanDBKarsiliklari_SORUSAYISI")]
        SORUSAYISI = 36,
        [Category("EGITIMYILI"), Description("OptikFormAlanDBKarsiliklari_EGITIMYILI")]
        EGITIMYILI = 37,
        /// <summary>
        /// The OGRENCIADI column is shared by 38, 47, 59 and 64.
        /// </summary>
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCIADI")]
        OGRENCIADI = 38,
        [Category("SINAVSINIFI"), Description("OptikFormAlanDBKarsiliklari_SINAVSINIFI")]
        SINAVSINIFI = 39,
        [Category("OGRENCISINIFI"), Description("OptikFormAlanDBKarsiliklari_OGRENCISINIFI")]
        OGRENCISINIFI = 40,
        [Category("AKTIF"), Description("OptikFormAlanDBKarsiliklari_AKTIF")]
        AKTIF = 41,
        [Category("SINIFID"), Description("OptikFormAlanDBKarsiliklari_SINIFID")]
        SINIFID = 42,
        [Category("OGRETIMSEKLI"), Description("OptikFormAlanDBKarsiliklari_OGRETIMSEKLI")]
        OGRETIMSEKLI = 43,
        [Category("OGRENIMDURUMKODU"), Description("OptikFormAlanDBKarsiliklari_OGRENIMDURUMKODU")]
        OGRENIMDURUMKODU = 44,
        [Category("PUAN"), Description("OptikFormAlanDBKarsiliklari_PUAN")]
        PUAN = 45,
        [Category("SURE"), Description("OptikFormAlanDBKarsiliklari_SURE")]
        SURE = 46,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_Adi")]
        Adi = 47,
        [Category("OdaKatilimciNo"), Description("OptikFormAlanDBKarsiliklari_OdaKatilimciNo")]
        OdaKatilimciNo = 48,
        /// <summary>
        /// Seven names carry 49: this one, KitapcikTurKod, KitapcikTipi, KITAPCIKTURU,
        /// BOLUM_KITAPCIK_TURU, Ogrenci_YigindakiSiraNo and KitapcikTur. A C# switch can hold only
        /// one of them as a case label, and ToString of 49 gives one of the seven names, not
        /// necessarily this one.
        /// </summary>
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KitapcikTuru")]
        KitapcikTuru = 49,
        /// <summary>
        /// Cinsiyeti is the target of CinsiyetKodu, Cinsiyet, CINSIYET and Ogrenci_OgrenciCinsiyet,
        /// so all five are 50 and compare equal.
        /// </summary>
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_Cinsiyeti")]
        Cinsiyeti = 50,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_SinifKodu")]
        SinifKodu = 51,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OgrenciNo")]
        OgrenciNo = 52,
        [Category("SUBE"), Description("OptikFormAlanDBKarsiliklari_BOLUM_SUBE")]
        BOLUM_SUBE = 53,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_BOLUM_SINIF")]
        BOLUM_SINIF = 54,
        /// <summary>
        /// KITAPCIK_SIRA_NO has its own number and column and is not one of the KITAPCIKTURU names.
        /// </summary>
        [Category("KITAPCIK_SIRA_NO"), Description("OptikFormAlanDBKarsiliklari_KITAPCIK_SIRA_NO")]
        KITAPCIK_SIRA_NO = 55,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_TC_KIMLIK_NO")]
        TC_KIMLIK_NO = TCKimlikNo,
        [Category("BOLUM_USER"), Description("OptikFormAlanDBKarsiliklari_BOLUM_USER")]
        BOLUM_USER = 57,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_BOLUM_KITAPCIK_TURU")]
        BOLUM_KITAPCIK_TURU = KitapcikTuru,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCI_ADI")]
        OGRENCI_ADI = 59,
        [Category("OKULKODU"), Description("OptikFormAlanDBKarsiliklari_OKUL_KODU")]
        OKUL_KODU = OkulKodu,
        /// <summary>
        /// The OGRENCI_SOYADI column is shared by 61 and 65.
        /// </summary>
        [Category("OGRENCI_SOYADI"), Description("OptikFormAlanDBKarsiliklari_OGRENCI_SOYADI")]
        OGRENCI_SOYADI = 61,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OGRENCI_NO")]
        OGRENCI_NO = OgrenciNo,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_OgrenciNo")]
        Ogrenci_OgrenciNo = OgrenciNo,
        [Category("OGRENCIADI"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_OgrenciAdi")]
        Ogrenci_OgrenciAdi = 64,
        [Category("OGRENCI_SOYADI"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_OgrenciSoyadi")]
        Ogrenci_OgrenciSoyadi = 65,
        [Category("TCKIMLIKNO"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_TCNo")]
        Ogrenci_TCNo = TCKimlikNo,
        [Category("Ogrenci_BabaAdi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_BabaAdi")]
        Ogrenci_BabaAdi = 67,
        [Category("Ogrenci_AnaAdi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_AnaAdi")]
        Ogrenci_AnaAdi = 68,
        [Category("CINSIYET"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_OgrenciCinsiyet")]
        Ogrenci_OgrenciCinsiyet = Cinsiyeti,
        /// <summary>
        /// This alias takes KitapcikTuru's number (49) and the KITAPCIKTURU column, unlike
        /// Ogrenci_YigindakiSiraNoUzunCevap below, which has its own number and column.
        /// </summary>
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_YigindakiSiraNo")]
        Ogrenci_YigindakiSiraNo = KitapcikTuru,
        [Category("Ogrenci_YigindakiSiraNoUzunCevap"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_YigindakiSiraNoUzunCevap")]
        Ogrenci_YigindakiSiraNoUzunCevap = 71,
        [Category("Ogrenci_DogumTarihi"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_DogumTarihi")]
        Ogrenci_DogumTarihi = 72,
        [Category("Ogrenci_SinavYYYYAD"), Description("OptikFormAlanDBKarsiliklari_Ogrenci_SinavYYYYAD")]
        Ogrenci_SinavYYYYAD = 73,
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_OgrenciAdiSoyadi")]
        OgrenciAdiSoyadi = 74,
        /// <summary>
        /// KitapcikId (75) and KitapcikAdi (76) each have a column of their own, separate from
        /// KITAPCIKTURU.
        /// </summary>
        [Category("KitapcikId"), Description("OptikFormAlanDBKarsiliklari_KitapcikId")]
        KitapcikId = 75,
        [Category("KitapcikAdi"), Description("OptikFormAlanDBKarsiliklari_KitapcikAdi")]
        KitapcikAdi = 76,
        [Category("SINIF"), Description("OptikFormAlanDBKarsiliklari_Sinif")]
        Sinif = 77,
        [Category("KITAPCIKTURU"), Description("OptikFormAlanDBKarsiliklari_KitapcikTur")]
        KitapcikTur = KitapcikTuru,
        [Category("OGRENCINO"), Description("OptikFormAlanDBKarsiliklari_OgrenciNumarasi")]
        OgrenciNumarasi = OgrenciNo,
        [Category("SinifKoduRumuzu"), Description("OptikFormAlanDBKarsiliklari_SinifKoduRumuzu")]
        SinifKoduRumuzu = 80,
        /// <summary>
        /// 78 and 79 belong to no member, because KitapcikTur and OgrenciNumarasi are aliases. A
        /// new member given a number that is already used behaves as an alias of that member.
        /// </summary>
        [Category("ADISOYADI"), Description("OptikFormAlanDBKarsiliklari_AdiSoyadi")]
        AdiSoyadi = 81
    }
}
