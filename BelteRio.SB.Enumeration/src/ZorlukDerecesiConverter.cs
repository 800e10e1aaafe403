/*
 * Maps an integer score onto the five ZorlukDereceleri bands and returns each band's bounds. The
 * thresholds are the same as in AyirtEtmeGucluguConverter, but the input is an int. GetMaximum
 * matches each member's numeric value, and GetMinimum is the maximum of the band below plus
 * 0.0001.
 */
using BelteRio.SB.Enumeration;

namespace BelteRio.SB.Enumeration
{
    public class ZorlukDerecesiConverter
    {
        /// <summary>
        /// Upper bounds are checked from 20 upward, each inclusive: 20 gives CokZor, 21 gives Zor
        /// and 61 gives Kolay. Zero and negatives fall to CokZor, and anything over 80 falls to
        /// CokKolay.
        /// </summary>
        public static ZorlukDereceleri GetZorlukDerecesi(int zorlukDerecesi)
        {
            if (zorlukDerecesi <= 20)
                return ZorlukDereceleri.CokZor;
            else if (zorlukDerecesi <= 40)
                return ZorlukDereceleri.Zor;
            else if (zorlukDerecesi <= 60)
                return ZorlukDereceleri.Orta;
            else if (zorlukDerecesi <= 80)
                return ZorlukDereceleri.Kolay;
            else 
                return ZorlukDereceleri.CokKolay;
        }


        /// <summary>
        /// Undefined values hit default and return 0.00M, which keeps two decimal places when
        /// printed.
        /// </summary>
        public static decimal GetMaximum(ZorlukDereceleri zd)
        {
            decimal value = 0.00M;
            switch (zd)
            {
                case ZorlukDereceleri.CokKolay:
                    value = 100;
                    break;
                case ZorlukDereceleri.CokZor:
                    value = 20;
                    break;
                case ZorlukDereceleri.Kolay:
                    value = 80;
                    break;
                case ZorlukDereceleri.Zor:
                    value = 40;
                    break;
                case ZorlukDereceleri.Orta:
                    value = 60;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// For integer scores the 0.0001 offset only separates neighbouring bands. Kolay spans
        /// 60.0001 to 80, so the integers 61 to 80 fall inside it, matching GetZorlukDerecesi.
        /// CokZor starts at 0, and undefined values return 0.00M.
        /// </summary>
        public static decimal GetMinimum(ZorlukDereceleri zd)
        {
            decimal value = 0.00M;
            switch (zd)
            {
                case ZorlukDereceleri.CokKolay:
                    value = 80.0001M;
                    break;
                case ZorlukDereceleri.CokZor:
                    value = 0;
                    break;
                case ZorlukDereceleri.Kolay:
                    value = 60.0001M;
                    break;
                case ZorlukDereceleri.Zor:
                    value = 20.0001M;
                    break;
                case ZorlukDereceleri.Orta:
                    value = 40.0001M;
                    break;
                default:
                    break;
            }
            return value;
        }
    }
}
