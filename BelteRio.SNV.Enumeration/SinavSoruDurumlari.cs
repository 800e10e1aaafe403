namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// State of an exam question as stored in SinavSoruDurumID; Kaydedilmedi (0) is a question
    /// not saved yet.
    /// </summary>
    public enum SinavSoruDurumlari
    {
        Kaydedilmedi = 0,
        Sinavda = 1,
        Iptal = 2,
        IptalEdildi = Iptal,
        HerkeseDogru = 3,
        TüküzYanliş = 4
    }
}
