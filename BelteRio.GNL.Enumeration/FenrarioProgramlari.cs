/*
 * Numbers the programs a user can work in; FenrarioWEB and Dershaneler are second names for 2 and
 * 9, so a comparison by value treats them as WEB and Dershane.
 */
namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Program the user works in (AktifFenrarioProgramID).
    /// </summary>
    public enum FenrarioProgramlari
    {
        SinifIciDegerlendirme = 1,
        WEB = 2,
        FenrarioWEB = WEB,
        FENRARIO_KURUM = 3,
        MSD_SB = 4,
        MSD_SB_OKUL = 5,
        LGS = 6,
        YKS = 7,
        TaskCoach = 8,
        Dershane = 9,
        Dershaneler = Dershane,
        SDHB = 10,
        TemelSinav = 11,
        FenrarioSinavYonetimSistemi = 12,
        Bilsem = 13,
        Erken = 14
    }
}
