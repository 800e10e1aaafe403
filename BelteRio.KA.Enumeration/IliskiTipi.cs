namespace BelteRio.KA.Enumeration
{
    /// <summary>
    /// Kind of a relation between curriculum items as stored in IliskiTipiID; the values come
    /// from the IliskiTipi lookup table, so no member is named here.
    /// </summary>
    public enum IliskiTipi
    {
    }
}
