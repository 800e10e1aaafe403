namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Order of the students in a report card list; no member is named by the code.
    /// </summary>
    public enum OgrenciKarnesi_OgrenciSirasi
    {
    }
}
