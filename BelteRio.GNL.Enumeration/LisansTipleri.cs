namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Licence type as stored in LisansTipID and in the licence detail. Bilinmiyor (0) checks
    /// every licence but Diger; 1 to 5 are the types the installer writes for program codes 20 to 24.
    /// </summary>
    public enum LisansTipleri
    {
        Bilinmiyor = 0,
        Dershane = 1,
        DERSHANE = Dershane,
        EtutMerkezi = 2,
        DersHavuzu = 3,
        HazirlikKit = 4,
        DENEME = 5,
        Diger = 6,
        OfisUcretsiz = 7,
        GS_Kurum = 8,
        LARGE = 9,
        Eski = 10,
        FENRARIO = 11,
        GelSek = 12,
        GARTEDOR_WEB_YaziliSinav = 13,
        STS = 14,
        Veli = 15,
        KursTecrube = 16,
        Ogrenci = 17
    }
}
