namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Kind of an SMS message.
    /// </summary>
    public enum SMSMesajTipleri
    {
        YeniSinavSonuclari = 1
    }
}
