namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Kind of a room as stored in MekanTurID; the values come from the database, so no member
    /// is named here.
    /// </summary>
    public enum MekanTurleri
    {
    }
}
