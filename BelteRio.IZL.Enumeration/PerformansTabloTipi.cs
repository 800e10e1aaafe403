namespace BelteRio.IZL.Enumeration
{
    /// <summary>
    /// Kind of a performance table.
    /// </summary>
    public enum PerformansTabloTipi
    {
        SBS_Kisi = 1
    }
}
