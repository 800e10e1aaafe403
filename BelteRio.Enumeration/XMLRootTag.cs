namespace BelteRio.Enumeration
{
    /// <summary>
    /// Root element names of the XML parameters; ToString gives the tag.
    /// </summary>
    public enum XMLRootTag
    {
        IDLIST = 1
    }
}
