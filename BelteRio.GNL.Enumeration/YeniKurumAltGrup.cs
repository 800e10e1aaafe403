namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Sub-group given to institutions imported from a file; 0 (no member) is none.
    /// </summary>
    public enum YeniKurumAltGrup
    {
        MEMOkulMem = 1,
        OzelOkulMem = 2
    }
}
