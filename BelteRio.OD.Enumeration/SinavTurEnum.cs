namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Exam types the reports compare SinavTurID with; the numbers are those of SinavTurleri.
    /// </summary>
    public enum SinavTurEnum
    {
        Lgs = (int)BelteRio.SNV.Enumeration.SinavTurleri.LGS,
        Lgs_IOkul = (int)BelteRio.SNV.Enumeration.SinavTurleri.SBS_IOKUL
    }
}
