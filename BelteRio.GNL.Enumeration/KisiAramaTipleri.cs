namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Which people a person search looks among.
    /// </summary>
    public enum KisiAramaTipleri
    {
        TCKimlikNo = 1,
        OgrenciTcAra = TCKimlikNo,
        OgrenciArama = 2,
        Ogrenci = OgrenciArama
    }
}
