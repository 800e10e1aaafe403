// Replacement of Zemberek (net.zemberek.*, a Turkish word analyser that no registry serves), with
// only the members that BelteRio.SB.Business calls: Zemberek.kelimeCozumle(word) gives the word's
// analyses, and an analysis gives its root through kok().icerik(). The root is found plainly: the
// word is lower-cased the Turkish way and common inflectional suffixes whose vowel agrees with the
// stem (vowel harmony) are stripped from its end, the longest first, as long as a stem of two or
// more letters with a vowel is left. A word with a letter outside the Turkish alphabet, or with no
// vowel, has no analysis (an empty array), as in Zemberek.
using System.Globalization;

namespace net.zemberek.erisim
{
    using net.zemberek.tr.yapi;
    using net.zemberek.yapi;

    public class Zemberek
    {
        private readonly TurkiyeTurkcesi dil;

        public Zemberek(TurkiyeTurkcesi dil)
        {
            this.dil = dil;
        }

        /// <summary>
        /// The analyses of the word: none when it is not a Turkish word, else one with its root.
        /// </summary>
        public Kelime[] kelimeCozumle(string giris)
        {
            string kelime = (giris ?? string.Empty).ToLower(dil.Kultur);
            if (kelime.Length == 0 || kelime.IndexOfAny(TurkiyeTurkcesi.Unluler) < 0)
                return new Kelime[0];
            foreach (char harf in kelime)
                if (TurkiyeTurkcesi.Alfabe.IndexOf(harf) < 0)
                    return new Kelime[0];

            string kok = kelime;
            bool eklerAtildi = true;
            while (eklerAtildi)
            {
                eklerAtildi = false;
                foreach (string ek in dil.Ekler)
                {
                    if (!kok.EndsWith(ek, System.StringComparison.Ordinal))
                        continue;
                    string govde = kok.Substring(0, kok.Length - ek.Length);
                    if (govde.Length < 2 || govde.IndexOfAny(TurkiyeTurkcesi.Unluler) < 0 || !dil.UyumluMu(govde, ek))
                        continue;
                    kok = govde;
                    eklerAtildi = true;
                    break;
                }
            }
            return new Kelime[] { new Kelime(new Kok(kok)) };
        }
    }
}

namespace net.zemberek.tr.yapi
{
    /// <summary>
    /// Turkish: its alphabet, vowels, culture and the suffixes stripped to find a root, the
    /// longest first.
    /// </summary>
    public class TurkiyeTurkcesi
    {
        public const string Alfabe = "abcçdefgğhıijklmnoöprsştuüvyzâîû";
        public static readonly char[] Unluler = "aeıioöuüâîû".ToCharArray();
        private const string KalinUnluler = "aıouâû";

        public readonly CultureInfo Kultur = new CultureInfo("tr-TR");

        public readonly string[] Ekler =
        {
            "lerinden", "larından", "lerinde", "larında", "lerine", "larına", "lerini", "larını",
            "ecek", "acak", "imiz", "ımız", "umuz", "ümüz", "iniz", "ınız", "unuz", "ünüz",
            "leri", "ları", "mek", "mak", "miş", "mış", "muş", "müş", "lik", "lık", "luk", "lük",
            "siz", "sız", "suz", "süz", "ler", "lar", "den", "dan", "ten", "tan", "nin", "nın", "nun", "nün",
            "yle", "yla", "de", "da", "te", "ta", "in", "ın", "un", "ün", "ye", "ya", "yi", "yı", "yu", "yü",
            "le", "la", "di", "dı", "du", "dü", "ti", "tı", "tu", "tü", "si", "sı", "su", "sü",
            "li", "lı", "lu", "lü", "ci", "cı", "cu", "cü", "çi", "çı", "çu", "çü", "im", "ım", "um", "üm"
        };

        /// <summary>
        /// A suffix agrees with the stem when its vowel is back after a back last vowel of the
        /// stem, and front after a front one.
        /// </summary>
        public bool UyumluMu(string govde, string ek)
        {
            int ekUnlusu = ek.IndexOfAny(Unluler);
            if (ekUnlusu < 0)
                return true;
            char govdeUnlusu = govde[govde.LastIndexOfAny(Unluler)];
            return (KalinUnluler.IndexOf(govdeUnlusu) >= 0) == (KalinUnluler.IndexOf(ek[ekUnlusu]) >= 0);
        }
    }
}

namespace net.zemberek.yapi
{
    /// <summary>
    /// One analysis of a word.
    /// </summary>
    public class Kelime
    {
        private readonly Kok _kok;

        public Kelime(Kok kok)
        {
            _kok = kok;
        }

        public Kok kok()
        {
            return _kok;
        }
    }

    /// <summary>
    /// The root of an analysed word.
    /// </summary>
    public class Kok
    {
        private readonly string _icerik;

        public Kok(string icerik)
        {
            _icerik = icerik;
        }

        public string icerik()
        {
            return _icerik;
        }
    }
}
