namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Settlement of an institution as stored in YerlesimYerID; the values come from the
    /// YerlesimYeri lookup table, so no member is named here.
    /// </summary>
    public enum YerlesimYeri
    {
    }
}
