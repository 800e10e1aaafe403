namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Where the questions of a new booklet come from: the bank's questions by criteria (the
    /// wizard's BosSoru branch, with its ways Otomatik, Rastgele and by counts) or new ones by
    /// classification number.
    /// </summary>
    public enum SinavSorusuOlusturmaSekli
    {
        OnBelirlenmisKiriterlerleOlusturma = 2,
        BosSoru = OnBelirlenmisKiriterlerleOlusturma,
        TasnifeGöreOlusturma = 3
    }
}
