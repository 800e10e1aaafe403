namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Where the questions of a new booklet come from.
    /// </summary>
    public enum SinavSorusuOlusturmaSekli
    {
        BosSoru = 1,
        OnBelirlenmisKiriterlerleOlusturma = 2,
        TasnifeGöreOlusturma = 3
    }
}
