namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Answer option of a question as stored in CevapSiklariSirasi: A is 1 to E is 5.
    /// </summary>
    public enum CevapSiklariSirasi
    {
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5
    }
}
