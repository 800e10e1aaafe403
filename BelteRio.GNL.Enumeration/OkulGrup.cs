namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// School group of an institution (KurumGrupID). IO and Lise are the two installable groups;
    /// the other spellings are further names of the same numbers.
    /// </summary>
    public enum OkulGrup
    {
        BelirlenmemisGrup = 0,
        IO = 1,
        IlkOgretim = IO,
        Ilkogretim = IO,
        ILKOGRETIM = IO,
        İlköğretim = IO,
        İlkogretim = IO,
        Ilkokul = IO,
        ilkokul = IO,
        IlkokulOrtaokul = IO,
        Orta = IO,
        ORTAOKUL = IO,
        Lise = 2,
        Ortaogretim = Lise,
        ORTAOGRETIM = Lise,
        LiseOkulu = Lise,
        BASLER = Lise,
        ALRINIA2 = Lise,
        combinedTurkey = Lise,
        Onlisans = 3,
        Anaokulu = 4,
        AnaOkulu = Anaokulu,
        Dershane = 5,
        Dershaneler = Dershane,
        SınavMerkezi = 6,
        LisedenSonrasi = 7,
        MEM = 8,
        Ozel = 9,
        Özel = Ozel,
        Genel = 10,
        GARTEDORPortalAdmin = 11,
        KurumsalOkulKurumu = 12,
        ProjeOkulu = 13,
        // EgitimYiliBilgisi gives this group the grades 1 to 8 and every other group the high-school
        // grades: it is the primary-school group.
        YaygınÖğretimKurumları = IO
    }
}
