namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Data type of an optical form field as stored in OptikFormAlanTurID.
    /// </summary>
    public enum OptikFormAlanTurleri
    {
        Karakterdizisi = 1,
        Tamsayi = 2
    }
}
