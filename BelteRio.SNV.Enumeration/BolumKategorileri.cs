namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Section category of exam lesson constants (BolumKategoriID): 30 for primary school and
    /// 40 for high school, the numbers the lesson screens write.
    /// </summary>
    public enum BolumKategorileri
    {
        Ilkogretim = 30,
        Lise = 40
    }
}
