namespace BelteRio.YNL.Enumaration
{
    /// <summary>
    /// How a student's SBS targets are followed; no member is named by the code.
    /// </summary>
    public enum SBSHedefIzlemeYontemleri
    {
    }
}
