/*
 * Maps a course kind to a school group: SBS gives IO, YGS and LYS give Lise, and every other value
 * gives BelirlenmemisGrup, including a cast number outside the enum.
 */
using BelteRio.GNL.Enumeration;

namespace FENRARIO.WEBDershane.Enumaration
{
    public class KursTipleriClass
    {

        public static OkulGrup FindKurumGrupID(KursTipleri kursTipi)
        {
            switch (kursTipi)
            {
                case KursTipleri.SBS: return OkulGrup.IO;
                case KursTipleri.YGS: return OkulGrup.Lise;
                case KursTipleri.LYS: return OkulGrup.Lise;
                default: return OkulGrup.BelirlenmemisGrup;
            }
        }
    }
}
