namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Booklet letter as stored in KitapcikTurID; the names are the letters shown.
    /// </summary>
    public enum KitapcikTurleri
    {
        A = 1,
        B = 2,
        C = 3,
        D = 4
    }
}
