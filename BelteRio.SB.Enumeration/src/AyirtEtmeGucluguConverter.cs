/*
 * Maps a decimal score to one of the five AyirtEtmeGuclugu bands and maps a band back to its
 * numeric limits. GetAyirtEtmeGuclugu picks a band by inclusive upper bound. GetMaximum and
 * GetMinimum return the two ends of that band, so a score and its band can be checked against each
 * other.
 */
using BelteRio.SB.Enumeration;

namespace BelteRio.SB.Enumeration
{
    public class AyirtEtmeGucluguConverter
    {
        /// <summary>
        /// Upper bounds are tested from the lowest up, so each bound is inclusive: 20 gives
        /// CokKotu, 20.5 gives Kotu and 80 gives Iyi. Negatives give CokKotu, and anything above
        /// 80, including values over 100, gives CokIyi.
        /// </summary>
        public static AyirtEtmeGuclugu GetAyirtEtmeGuclugu(decimal ayirtEtmeGuclugu)
        {
            if (ayirtEtmeGuclugu <= 20)
                return AyirtEtmeGuclugu.CokKotu;
            else if (ayirtEtmeGuclugu <= 40)
                return AyirtEtmeGuclugu.Kotu;
            else if (ayirtEtmeGuclugu <= 60)
                return AyirtEtmeGuclugu.Orta;
            else if (ayirtEtmeGuclugu <= 80)
                return AyirtEtmeGuclugu.Iyi;
            else
                return AyirtEtmeGuclugu.CokIyi;
        }
        

        /// <summary>
        /// The result equals the member's numeric value; an undefined value such as
        /// (AyirtEtmeGuclugu)50 falls to default and returns 0.
        /// </summary>
        public static decimal GetMaximum(AyirtEtmeGuclugu aeg)
        {
            decimal value = 0M;
            switch (aeg)
            {
                case AyirtEtmeGuclugu.CokIyi:
                    value = 100;
                    break;
                case AyirtEtmeGuclugu.CokKotu:
                    value = 20;
                    break;
                case AyirtEtmeGuclugu.Iyi:
                    value = 80;
                    break;
                case AyirtEtmeGuclugu.Kotu:
                    value = 40;
                    break;
                case AyirtEtmeGuclugu.Orta:
                    value = 60;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// The lower bound is the next band down's maximum plus 0.0001. For example, Orta gives
        /// 40.0001 because 40 itself belongs to Kotu. CokKotu starts at 0, and undefined values
        /// also return 0.
        /// </summary>
        public static decimal GetMinimum(AyirtEtmeGuclugu aeg)
        {
            decimal value = 0M;
            switch (aeg)
            {
                case AyirtEtmeGuclugu.CokIyi:
                    value = 80.0001M;
                    break;
                case AyirtEtmeGuclugu.CokKotu:
                    value = 0;
                    break;
                case AyirtEtmeGuclugu.Iyi:
                    value = 60.0001M;
                    break;
                case AyirtEtmeGuclugu.Kotu:
                    value = 20.0001M;
                    break;
                case AyirtEtmeGuclugu.Orta:
                    value = 40.0001M;
                    break;
                default:
                    break;
            }
            return value;
        }
    }
}
