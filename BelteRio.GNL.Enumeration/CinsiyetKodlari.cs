namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Gender codes written into CinsiyetID; the same numbers as Cinsiyet.
    /// </summary>
    public enum CinsiyetKodlari
    {
        Erkek = 1,
        Kiz = 2
    }
}
