namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Program of a licence as stored in ProgramID; the values come from the database, so no
    /// member is named here.
    /// </summary>
    public enum Programlar
    {
    }
}
