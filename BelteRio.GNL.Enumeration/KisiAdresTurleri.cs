namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Kind of a person's address as stored in KisiAdresTuru.
    /// </summary>
    public enum KisiAdresTurleri
    {
        NufusAdresi = 1,
        EvAdresi = 2,
        Ev = EvAdresi,
        IsAdresi = 3
    }
}
