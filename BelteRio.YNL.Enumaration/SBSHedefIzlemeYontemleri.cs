using System.ComponentModel;

namespace BelteRio.YNL.Enumaration
{
    /// <summary>
    /// How a student's SBS targets are followed (HedefIzlemeYontemID): against the score of the
    /// student's last exam, or against the average of the student's exams.
    /// </summary>
    public enum SBSHedefIzlemeYontemleri
    {
        [Description("SBSHedefIzlemeYontemleri_SonSinav")]
        SonSinav = 1,
        [Description("SBSHedefIzlemeYontemleri_Ortalama")]
        Ortalama = 2
    }
}
