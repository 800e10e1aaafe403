namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Institution type offered for ALRINIA; Velilerimiz has the number of OkulTurleri.Velilerimiz.
    /// </summary>
    public enum ALRINIAKurumTurleri
    {
        Velilerimiz = 4
    }
}
