namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// State of a multimedia item as stored in CokluOrtamDurumID; the values come from the
    /// database, so no member is named here.
    /// </summary>
    public enum CokluOrtamDurumu
    {
    }
}
