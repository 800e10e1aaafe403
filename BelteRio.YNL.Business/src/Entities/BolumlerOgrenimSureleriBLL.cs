/*
 * Builds fixed lookup tables that pair Turkish higher-education programme names with the length of
 * their study, in years. Each static factory returns a brand-new list filled from string literals:
 * one for a six-year duration, one for five, one for four and one for two. The entries are plain
 * data objects that the constructor fills with a name and a duration string. There is no shared or
 * cached state, so the lists can be requested in any order and as often as needed. Every call
 * allocates all its entries again. Callers that want a single view must concatenate the lists
 * themselves, and some names occur in more than one of them.
 */
using System.Collections.Generic;
using BelteRio.OD.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.YNL.Enumaration;
using BelteRio.GNL.Business;
namespace BelteRio.YNL.Business.Entities
{
   /// <summary>
   /// Plain data holder with two settable string properties and four static list builders. There is
   /// no equality override, so two entries with the same name and duration are still different
   /// objects under default reference equality, and a Distinct or Contains over merged lists will
   /// not collapse them unless a comparer is supplied.
   /// </summary>
   public class BolumlerOgrenimSureleriBLL
   {
       /// <summary>
       /// Programme name exactly as written in the literals, with Turkish letters, spaces, hyphens
       /// and sometimes commas. Any matching against user input must use the same spelling. For
       /// example, "Dilbilim" and "Dilbilimi" are both present as separate entries, and only an
       /// exact comparison tells them apart.
       /// </summary>
       public string BolumAdi { get; set; }
       /// <summary>
       /// Duration kept as text rather than a number, with the values "6", "5", "4" and "2" across
       /// the builders. Arithmetic needs a parse first; for example, int.Parse("4") gives 4 years,
       /// which is 8 semesters if doubled. Ordering these strings with an ordinal comparison gives
       /// "2" &lt; "4" &lt; "5" &lt; "6", which matches numeric order only because every value is a
       /// single digit.
       /// </summary>
       public string OgrenimSuresi { get; set; }



       /// <summary>
       /// Stores both arguments as given, with no trimming, validation or null check. A null or
       /// empty name would be kept as is. Every call in the builders passes non-empty literals, so
       /// entries created here always have both values set.
       /// </summary>
       public BolumlerOgrenimSureleriBLL(string bolumAdi, string ogrenimSuresi)
       {
           // The setters are public, so a caller can later change either value on an entry it
           // received. Because each builder creates fresh instances, such a change never leaks
           // into the result of a later call.
           this.BolumAdi = bolumAdi;
           this.OgrenimSuresi = ogrenimSuresi;

       }

       /// <summary>
       /// Returns a one-element list; the only programme tagged with duration "6" is "Tıp". A new
       /// list and a new entry are created on every call, so callers may add to it, remove from it
       /// or edit it freely without affecting anyone else.
       /// </summary>
       public static List<BolumlerOgrenimSureleriBLL> GetSixYears()
       {
           // Created without an initial capacity; for one element this has no practical effect.
           List<BolumlerOgrenimSureleriBLL> bolumler = new List<BolumlerOgrenimSureleriBLL>();
           // The duration literal is passed as text, so a caller testing for six years must
           // compare against "6" or parse the value first.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıp", "6"));

           // The caller receives the list itself, not a read-only wrapper, so it is free to add
           // more entries to this returned copy.
           return bolumler;
       }
       /// <summary>
       /// Builds the five-year table with eleven entries, most of them teacher-training programmes
       /// plus a few health programmes. Like the other builders, it allocates a new list on each
       /// call and sets the same duration literal on every entry.
       /// </summary>
       public static List<BolumlerOgrenimSureleriBLL> GetFiveYears()
       {
           // A fresh list per call keeps the five-year result independent from any list a caller
           // already holds.
           List<BolumlerOgrenimSureleriBLL> bolumler = new List<BolumlerOgrenimSureleriBLL>();
           // "Biyoloji Öğretmenliği" here is a different string from the plain "Biyoloji" in the
           // four-year table. A lookup by exact name therefore finds only one of them, while a
           // Contains or StartsWith search on "Biyoloji" would match entries from both tables with
           // different durations.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyoloji Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Coğrafya Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Diş Hekimliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Eczacılık", "5"));
           // "Felsefe Grubu Öğretmenliği" is five years here, while "Felsefe" alone is in the
           // four-year table. Substring matching on "Felsefe" would mix the two durations.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Felsefe Grubu Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fizik Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya Öğretmenliği", "5"));
           // "Matematik Öğretmenliği" here is separate from "İlköğretim Matematik Öğretmenliği",
           // which is listed as four years. A search on the word "Matematik Öğretmenliği" would
           // hit both, with different durations.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Matematik Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarih Öğretmenliği", "5"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Türk Dili ve Edebiyatı Öğretmenliği", "5"));
           // Last five-year entry. Entries are appended in source order, so the returned list
           // keeps this order and Tıp-like lookups by index depend on it staying unchanged.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Veteriner", "5"));
           // Returns eleven entries, all with duration "5".
           return bolumler;
       }
       /// <summary>
       /// Builds the largest table, in which every entry is tagged "4". The order of the Add calls
       /// is the order callers see, and it largely follows the Turkish alphabet. That differs from
       /// what an ordinal sort of the same strings would produce, so re-sorting the result changes
       /// where names such as those starting with Ç, İ, Ö, Ş or Ü end up.
       /// </summary>
       public static List<BolumlerOgrenimSureleriBLL> GetFourYears()
       {
           // No capacity is given, so the list grows by reallocating its backing array repeatedly
           // while the four-year entries are appended. The result is the same either way, because
           // only the final contents are returned.
           List<BolumlerOgrenimSureleriBLL> bolumler = new List<BolumlerOgrenimSureleriBLL>();
           // "Acil Yardım ve Afet Yönetimi" is distinct from "Acil Durum ve Afet Yönetimi" in the
           // two-year table. They share the words "Afet Yönetimi", so a loose search would return
           // both, each with its own duration.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Acil Yardım ve Afet Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ağaç İşleri Endüstri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Aile ve Tüketici Bilimleri", "4"));
           // "Aktüerya" and the next entry "Aktüerya Bilimleri" are separate rows. Prefix matching
           // on "Aktüerya" returns both, and both carry "4", so the duration is the same whichever
           // one is picked.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Aktüerya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Aktüerya Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Alman Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Almanca Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Amerikan Kültürü ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Antropoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arap Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arapça Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arkeoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arkeoloji ve Sanat Tarihi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arnavutça", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Astronomi ve Uzay Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Avrupa Birliği İlişkileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Azerbaycan Türkçesi ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bahçe Bitkileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bahçe Bitkileri Üretimi ve Pazarlaması", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Balıkçılık Teknolojisi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Balıkçılık Teknolojisi Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bankacılık", "4"));
           // "Bankacılık ve Finans" and the next entry "Bankacılık ve Finansman" differ only by a
           // suffix. A StartsWith test on the shorter name matches both rows.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bankacılık ve Finans", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bankacılık ve Finansman", "4"));
           // This exact name also appears in the two-year table with "2". Merging the tables and
           // looking up by name therefore yields two entries with different durations, and code
           // taking the first match gets whichever table was appended first.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bankacılık ve Sigortacılık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Basın ve Yayın", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Beslenme ve Diyetetik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgi ve Belge Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Teknolojisi ve Bilişim Sistemleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar ve Enformasyon Sistemleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar ve Öğretim Teknolojileri Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar-Enformatik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilim Tarihi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilişim Sistemleri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilişim Sistemleri ve Teknolojileri", "4"));
           // "Bitki Koruma" also exists in the two-year table. A name-only key in a dictionary
           // built from merged tables would throw on the second Add, or keep one duration if an
           // indexer assignment is used instead.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bitki Koruma", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bitkisel Üretim ve Teknolojileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyokimya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyomedikal Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyomühendislik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyosistem Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyoteknoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Boşnakça", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bulgar Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Cevher Hazırlama Mühendisliği", "4"));
           // "Coğrafya" is here with "4", while "Coğrafya Öğretmenliği" is in the five-year table,
           // so substring matching on "Coğrafya" mixes durations.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Coğrafya", "4"));
           // Entries starting with Ç follow the C entries, which is Turkish alphabetical order. An
           // ordinal string sort would move them after Z, because Ç has a higher code point than
           // any ASCII letter.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çağdaş Türk Lehçeleri ve Edebiyatları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çağdaş Yunan Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çalışma Ekonomisi ve Endüstri İlişkileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çeviribilim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çevre Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çin Dili ve Edebiyatı", "4"));
           // "Çocuk Gelişimi" is also in the two-year table with "2". The same duplicated-name
           // concern applies when the tables are combined.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çocuk Gelişimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deniz İşletmeciliği ve Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deniz Ulaştırma İşletme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Denizcilik İşletmeleri Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deri Mühendisliği", "4"));
           // "Dilbilimi" and the following "Dilbilim" are kept as two separate entries. An
           // exact-name search distinguishes them, while a StartsWith("Dilbilim") search matches
           // both.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Dilbilimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Dilbilim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Dünya Dinleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ebelik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ekonometri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ekonomi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ekonomi ve Finans", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("El Sanatları Tasarımı ve Üretimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektrik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektrik-Elektronik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektronik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektronik ve Haberleşme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstri Sistemleri Mühendisliği", "4"));
           // "Endüstri Ürünleri Tasarımı" also appears in the two-year table, so the name alone
           // does not determine a single duration across tables.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstri Ürünleri Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstriyel Tasarım", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Enerji Sistemleri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Enformasyon Teknolojileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ergoterapi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ermeni Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Eski Yunan Dili ve Edebiyatı", "4"));
           // Group-style names such as this one, and others ending in "Programları", are stored
           // like any department. Nothing in the entry marks them as different, so consumers see
           // them as ordinary selectable programmes.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Eşit Ağırlıklı Programlar", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fars Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Felsefe", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fen Bilgisi Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Film Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Finans Matematiği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fizik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fizik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fizyoterapi ve Rehabilitasyon", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fransız Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fransızca Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gastronomi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gastronomi ve Mutfak Sanatları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gayrimenkul ve Varlık Değerleme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gazetecilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi İnşaatı ve Gemi Makineleri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi Makineleri İşletme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi ve Deniz Teknolojisi Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi ve Yat Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Genetik ve Biyoinformatik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Genetik ve Biyomühendislik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Geomatik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gerontoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gıda Mühendisliği", "4"));
           // "Gıda Teknolojisi" is repeated in the two-year table, and "Görsel İletişim", "Grafik
           // Tasarımı" and "Halkla İlişkiler ve Tanıtım" just below are repeated there as well.
           // Each such name maps to both "4" and "2" once the tables are merged.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gıda Teknolojisi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Girişimcilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Görme Engelliler Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Görsel İletişim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Görsel İletişim Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Grafik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Grafik Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gümrük İşletme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gürcü Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Güverte", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halkbilim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halkla İlişkiler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halkla İlişkiler ve Reklamcılık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halkla İlişkiler ve Tanıtım", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Harita Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Havacılık Elektrik ve Elektroniği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Havacılık ve Uzay Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hemşirelik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hemşirelik ve Sağlık Hizmetleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hidrojeoloji Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hindoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hititoloji", "4"));
           // "Hukuk" carries "4" like the rest of this table. Any change to a single duration
           // means moving the Add call to another builder or changing its literal.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hukuk", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hungaroloji", "4"));
           // İ-initial entries follow the H entries in Turkish order. Case-insensitive matching of
           // names with İ or ı depends on culture: under Turkish culture rules "i" upper-cases to
           // "İ", while invariant rules give "I". A comparison that ignores case can therefore
           // succeed or fail depending on the culture used.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İbrani Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İç Mimarlık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İç Mimarlık ve Çevre Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İktisat", "4"));
           // "İlahiyat" is also in the two-year table, and "İnsan Kaynakları Yönetimi" further
           // down is too. A merged lookup returns both durations for each.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İlahiyat", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim Sanatları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim Tasarımı ve Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İletişim ve Tasarım", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İlköğretim Din Kültürü ve Ahlak Bilgisi Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İlköğretim Matematik Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İmalat Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İngiliz Dil Bilimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İngiliz Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İngiliz Dili ve Karşılaştırmalı Edebiyat", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İngilizce Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnsan Kaynakları Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnsan ve Toplum Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnşaat Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İslam ve Din Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İslami İlimler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İspanyol Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İstatistik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İstatistik ve Bilgisayar Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşitme Engelliler Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme Bilgi Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme Enformatiği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme-Ekonomi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İtalyan Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Japon Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Japonca Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Jeodezi ve Fotogrametri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Jeofizik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Jeoloji Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kamu Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Karşılaştırmalı Edebiyat", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kentsel Tasarım ve Peyzaj Mimarisi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya Mühendisliği ve Uygulamalı Kimya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya ve Süreç Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya-Biyoloji Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Klasik Arkeoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Konaklama İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Konaklama ve Turizm İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kontrol Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kontrol ve Otomasyon Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kore Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Küresel ve Uluslararası İlişkiler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kürt Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Latin Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Leh Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Lojistik Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Maden Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Makine Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Makine ve İmalat Mühendisliği", "4"));
           // "Maliye" also appears with "2", as do "Pazarlama" and "Moda Tasarımı" in this table,
           // so these names are ambiguous across tables.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Maliye", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Malzeme Bilimi ve Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Malzeme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Matematik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Matematik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Matematik ve Bilgisayar Bilimleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Matematik-Bilgisayar", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Medya ve Görsel Sanatlar", "4"));
           // "Medya ve İletişim" is repeated in the two-year table. The next entry, "Medya ve
           // İletişim Sistemleri", extends it, so a prefix search returns three rows with two
           // different durations.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Medya ve İletişim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Medya ve İletişim Sistemleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mekatronik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Metalurji ve Malzeme Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Meteoroloji Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mimarlık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Moda Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Moda ve Tekstil Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Moleküler Biyoloji ve Genetik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Muhasebe", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Muhasebe Bilgi Sistemleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Muhasebe ve Finans Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Muhasebe ve Finansal Yönetim", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mücevherat Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mühendislik ve Doğa Bilimleri Programları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mütercim-Tercümanlık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Nükleer Enerji Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Odyoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Okul Öncesi Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Orman Endüstrisi Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Orman Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Otel Yöneticiliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Otomotiv Mühendisliği", "4"));
           // Ö-initial entries come after the O entries, again following Turkish order rather than
           // code-point order.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Özel Eğitim Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Pazarlama", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Petrol ve Doğalgaz Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Peyzaj Mimarlığı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Pilotaj", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Polimer Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Prehistorya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Protohistorya ve Ön Asya Arkeolojisi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Psikoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Radyo ve Televizyon", "4"));
           // This name contains a comma. Joining names into comma-separated text and splitting
           // them back would cut it into two pieces, so any such serialization needs quoting or
           // another separator.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Radyo, Televizyon ve Sinema", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Rehberlik ve Psikolojik Danışmanlık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Reklam Tasarımı ve İletişimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Reklamcılık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Reklamcılık ve Halkla İlişkiler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Rekreasyon", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Rekreasyon Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Rus Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sağlık İdaresi", "4"));
           // "Sağlık Kurumları İşletmeciliği" is also in the two-year table, as are "Sivil Hava
           // Ulaştırma İşletmeciliği" and "Spor Yönetimi" below.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sağlık Kurumları İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sağlık Kurumları Yöneticiliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sağlık Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sanat Tarihi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sanat Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sanat ve Sosyal Bilimler Programları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sanat ve Tasarım Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seramik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seramik Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sermaye Piyasası", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sermaye Piyasası Denetim ve Derecelendirme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seyahat İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seyahat İşletmeciliği ve Turizm Rehberliği", "4"));
           // "Sınıf" comes before "Sigortacılık" because Turkish order puts dotless ı before
           // dotted i. An ordinal or invariant sort would place "Sigortacılık" first.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sınıf Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sigortacılık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sigortacılık ve Risk Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sinema ve Televizyon", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sinoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sistem Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sivil Hava Ulaştırma İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Siyaset Bilimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Siyaset Bilimi ve Kamu Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Siyaset Bilimi ve Uluslararası İlişkiler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyal Bilgiler Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyal Hizmet", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Spor Yöneticiliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Spor Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Su Ürünleri Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sümeroloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Süt Teknolojisi", "4"));
           // Ş-initial entries follow the S entries, matching Turkish alphabetical order.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Şehir ve Bölge Planlama", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Takı Tasarımı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarım Ekonomisi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarım İşletmeciliği", "4"));
           // "Tarım Makineleri" and "Tarla Bitkileri" just below both also appear with "2".
           // Merging the tables yields two durations for each.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarım Makineleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarımsal Biyoteknoloji", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarımsal Yapılar ve Sulama", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarih", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarla Bitkileri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Teknoloji ve Bilgi Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tekstil Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tekstil Tasarım", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tekstil Tasarımı ve Üretimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Televizyon Haberciliği ve Programcılığı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Toprak Bilimi ve Bitki Besleme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm İşletmeciliği ve Otelcilik", "4"));
           // "Turizm Rehberliği" and the following "Turizm ve Otel İşletmeciliği" are repeated in
           // the two-year table, so both map to "4" and "2".
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm Rehberliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm ve Otel İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm ve Otelcilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Türk Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Türk Halkbilimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Türkçe Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tütün Eksperliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uçak Elektrik-Elektronik", "4"));
           // This name uses a hyphen with spaces around it, while "Uçak Elektrik-Elektronik" uses
           // one without. Normalising input by removing spaces would stop this entry from matching
           // unless the stored names are normalised the same way.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uçak Gövde - Motor", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uçak Gövde - Motor Bakım", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uçak Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ulaştırma ve Lojistik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Finans", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Girişimcilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İlişkiler", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İlişkiler ve Avrupa Birliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İşletme", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İşletme Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İşletmecilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası İşletmecilik ve Ticaret", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Lojistik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Lojistik ve Taşımacılık", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Lojistik Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve Finans", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve Finansman", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve İşletmecilik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve Lojistik", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve Lojistik Yönetimi", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uluslararası Ticaret ve Pazarlama", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Urdu Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uzay Mühendisliği", "4"));
           // Ü-initial entries come after the U entries, in Turkish order.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Üstün Zekalılar Öğretmenliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yaygın Din Öğretimi ve Uygulamaları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yazılım Mühendisliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yeni Medya", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yiyecek İçecek İşletmeciliği", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yönetim Bilimleri Programları", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yönetim Bilişim Sistemleri", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yunan Dili ve Edebiyatı", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yunanca", "4"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Zihin Engelliler Öğretmenliği", "4"));
           // Last four-year entry; the list ends here with 330 rows.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Zootekni", "4"));
           // Returns 330 entries, all with duration "4".
           return bolumler;
       }
       /// <summary>
       /// Builds the two-year table with every entry tagged "2", in an order that largely follows
       /// the Turkish alphabet. Many names here also occur in the four-year table with "4". The
       /// name alone is therefore not a unique key once callers combine the results of these
       /// builders.
       /// </summary>
       public static List<BolumlerOgrenimSureleriBLL> GetAllTwoYears()
       {
           // A new list per call, so entries returned earlier are never shared with this result.
           List<BolumlerOgrenimSureleriBLL> bolumler = new List<BolumlerOgrenimSureleriBLL>();
           // "Acil Durum ve Afet Yönetimi" differs from the four-year "Acil Yardım ve Afet
           // Yönetimi" by one word, so an exact match keeps them apart.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Acil Durum ve Afet Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Adalet", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ağız ve Diş Sağlığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Alternatif Enerji Kaynakları Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ameliyathane Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Anestezi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Arıcılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Aşçılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Atçılık ve Antrenörlüğü", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Avcılık ve Yaban Hayatı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ayakkabı Tasarım ve Üretimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bağcılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bahçe Tarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Balon Pilotluğu", "2"));
           // Same name as a four-year entry. With both tables merged into a name-keyed dictionary,
           // whichever table is added last wins under indexer assignment, while Add throws a
           // duplicate-key error.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bankacılık ve Sigortacılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Basım ve Yayın Teknolojileri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Basın ve Yayıncılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Beton Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgi Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Destekli Tasarım ve Animasyon", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Operatörlüğü", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Programcılığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bilgisayar Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Bitki Koruma", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Biyomedikal Cihaz Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Boya Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Büro Yönetimi ve Yönetici Asistanlığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Büyük ve Küçük Baş Hayvan Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Coğrafi Bilgi Sistemleri", "2"));
           // Ç-initial two-year entries follow the C entries, just as in the four-year table.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çağrı Merkezi Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çay Eksperliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çevre Koruma ve Kontrol", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çevre Sağlığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çevre Temizliği ve Denetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çocuk Gelişimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Çorap ve Moda Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deniz Ulaştırma ve İşletme", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deniz ve Liman İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Deri Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Dış Ticaret", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Diş Protez Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Diyaliz", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Doğalgaz ve Tesisatı Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Doğal Yapı Taşları Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Döküm", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Eczane Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektrik", "2"));
           // This name contains commas, as do "Makine, Resim ve Konstrüksiyon" and "Seramik, Cam
           // ve Çinicilik" further down. Splitting text on commas would break these entries apart.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektrik Enerjisi Üretim, İletim ve Dağıtımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektrikli Cihaz Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektromekanik Taşıyıcılar", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektronik Haberleşme Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektronik Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Elektronörofizyoloji", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Emlak ve Emlak Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstri Ürünleri Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstriyel Bitkiler Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstriyel Cam ve Seramik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Endüstriyel Kalıpçılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Enerji Tesisleri İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Eser Koruma", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Et ve Ürünleri Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ev İdaresi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Evde Hasta Bakımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fındık Eksperliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fidan Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fizyoterapi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Fotoğrafçılık ve Kameramanlık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gaz ve Tesisatı Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Geleneksel El Sanatları", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi İnşaatı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gemi Makineleri İşletme", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Geoteknik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gıda Kalite Kontrolü ve Analizi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Gıda Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Giyim Üretim Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Görsel İletişim", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Grafik Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halıcılık ve Kilimcilik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Halkla İlişkiler ve Tanıtım", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Harita ve Kadastro", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Hava Lojistiği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Havacılıkta Yer Hizmetleri Yönetimi", "2"));
           // İ-initial entries follow the H entries. The same culture-dependent case handling of İ
           // and ı applies to comparisons against these names.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İç Mekan Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İklimlendirme ve Soğutma Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İkram Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İlahiyat", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İlk ve Acil Yardım", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnsan Kaynakları Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnşaat Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İnternet ve Ağ Teknolojileri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İpek Böcekçiliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İş Makineleri Operatörlüğü", "2"));
           // "İş ve Uğraşı Terapisi" comes before "İş Sağlığı ve Güvenliği", so this part is not
           // strictly alphabetical. A consumer needing sorted output should sort with a
           // Turkish-culture comparer rather than rely on insertion order.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İş ve Uğraşı Terapisi", "2"));
           // "İş Sağlığı ve Güvenliği" and the next entry, "İşçi Sağlığı ve İş Güvenliği", are
           // distinct strings, so a search on "Sağlığı ve" returns both rows.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İş Sağlığı ve Güvenliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşçi Sağlığı ve İş Güvenliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("İşletme Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kağıt Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kaynak Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kimya Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kontrol ve Otomasyon Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kooperatifçilik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kozmetik Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kuruyemiş Üretimi ve Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kuyumculuk ve Takı Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kültürel Miras ve Turizm", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Kümes Hayvanları Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Laborant ve Veteriner Sağlık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Laboratuvar Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Lastik ve Plastik Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Lojistik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Maden Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Makine", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Makine, Resim ve Konstrüksiyon", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Maliye", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mantarcılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Marina İşletme", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Marka İletişimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Medya ve İletişim", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mekatronik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Menkul Kıymetler ve Sermaye Piyasası", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Metalurji", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Meyve ve Sebze İşleme Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mimari Dekoratif Sanatlar", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mimari Restorasyon", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Mobilya ve Dekorasyon", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Moda Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Muhasebe ve Vergi Uygulamaları", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Odyometri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Optisyenlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Organik Tarım", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ormancılık ve Orman Ürünleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ortopedik Protez ve Ortez", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Oto Boya ve Karoseri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Otobüs Kaptanlığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Otomotiv Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Otopsi Yardımcılığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Özel Güvenlik ve Koruma", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Patoloji Laboratuvar Teknikleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Pazarlama", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Perakende Satış ve Mağaza Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Perfüzyon Teknikleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Peyzaj ve Süs Bitkileri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Posta Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Radyo ve Televizyon Programcılığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Radyo ve Televizyon Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Radyoterapi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Rafineri ve Petro-Kimya Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler Elektrik ve Elektronik Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler Makine Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler Makinistlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Raylı Sistemler Yol Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Saç Bakımı ve Güzellik Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sağlık Kurumları İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sahne ve Dekor Tasarımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sahne ve Gösteri Sanatları Teknolojisi", "2"));
           // "Seracılık" and "Seramik, Cam ve Çinicilik" share the prefix "Sera", so a prefix
           // search on it returns both rows.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seracılık", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Seramik, Cam ve Çinicilik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sivil Hava Ulaştırma İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sivil Havacılık Kabin Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sivil Savunma ve İtfaiyecilik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sondaj Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyal Bilimler", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyal Güvenlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sosyal Hizmetler", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Spor Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Su Altı Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Su Ürünleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Su Ürünleri İşleme Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Subtropikal Bitki Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Sulama Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Süs Bitkileri Yetiştiriciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Süt ve Ürünleri Teknolojisi", "2"));
           // Ş-initial two-year entries follow the S entries, in Turkish order.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Şarap Üretim Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Şeker Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tahribatsız Muayene", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tapu ve Kadastro", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarım", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarım Makineleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarımsal İşletmecilik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarımsal Ürünler Muhafaza ve Depolama Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tarla Bitkileri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tekstil Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıbbi Dokümantasyon ve Sekreterlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıbbi Görüntüleme Teknikleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıbbi Laboratuvar Teknikleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıbbi Tanıtım ve Pazarlama", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tıbbi ve Aromatik Bitkiler", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Tohumculuk", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm Animasyonu", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm Rehberliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm ve Otel İşletmeciliği", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm ve Seyahat Hizmetleri", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Turizm Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uçak Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Ulaştırma ve Trafik Hizmetleri", "2"));
           // The three "Uygulamalı ... ve Çevirmenlik" entries share a pattern but are separate
           // rows, each matched only by its full name.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uygulamalı İngilizce ve Çevirmenlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uygulamalı İspanyolca ve Çevirmenlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Uygulamalı Rusça ve Çevirmenlik", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Üretimde Kalite Kontrol", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yağ Endüstrisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yapı Denetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yapı Ressamlığı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yapı Tesisat Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yapı Yalıtım Teknolojisi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yaşlı Bakımı", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yat İşletme ve Yönetimi", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yem Teknolojisi ve Hayvan Besleme", "2"));
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Yerel Yönetimler", "2"));
           // Last two-year entry; 211 entries are appended in total.
           bolumler.Add(new BolumlerOgrenimSureleriBLL("Zeytincilik ve Zeytin İşleme Teknolojisi", "2"));

           // Returns 211 entries, all with duration "2". The caller owns this list outright,
           // because no reference to it is kept anywhere else.
           return bolumler;
       }


   }
}
