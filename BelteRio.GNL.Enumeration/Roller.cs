/*
 * Maps each portal role name to its RoleID number. Several names share one number, so Enum.Parse
 * turns every listed spelling of a role, such as OGRETMEN, ogrenci or KURUMADMIN, into the same
 * value.
 */
namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Portal roles; the value is the RoleID of Portal_Roles and the name is the role name that
    /// is parsed back with Enum.Parse.
    /// </summary>
    public enum Roller
    {
        Admins = 1,
        Ogretmen = 2,
        /// <summary>
        /// An alias takes the number of the name it points to. Enum.Parse without ignoreCase
        /// matches names exactly, so each spelling needs its own member, and ToString on a shared
        /// number may return any of its names.
        /// </summary>
        OGRETMEN = Ogretmen,
        Ogrenci = 3,
        ogrenci = Ogrenci,
        OGRENCI = Ogrenci,
        Öğrenci = Ogrenci,
        Admins_2 = 4,
        SinavGorevlisi = 5,
        SoruAdmins = 6,
        IlceMEM = 7,
        MTS = 8,
        Memur = 9,
        OlcemedegerlendirmeUzmanı = 10,
        Kasa_Unlimited = 11,
        Taksit_Gorme = 12,
        Taksit_Degistirme = 13,
        Admin = 14,
        ADMIN = Admin,
        SistemYoneticisi = 15,
        KurumYoneticisi = 16,
        KURUM_YONETICISI = KurumYoneticisi,
        KURUMADMIN = KurumYoneticisi,
        OkulYoneticisi = 17,
        OKUL_IDARECISI = OkulYoneticisi,
        Okul_Admin = OkulYoneticisi,
        ILCEADMIN = 18,
        ilceAdmini = ILCEADMIN,
        MEM_AdministrationOfMEMSystem = 19,
        KD_ALRINIAAdmin = 20,
        FENRARIO = 21,
        Fenrario = FENRARIO,
        FENRARIOPersonel = 22,
        FenrarioAdmin = 23,
        FenrarioAdministrators = FenrarioAdmin,
        PortalAdministrators = 24,
        SuperAdmin = 25,
        OrtakAkil = 26,
        Teacher = 27,
        Veli = 28,
        Anne = 29,
        Baba = 30,
        Vasi = 31,
        ObrorenUser = 32
    }
}
