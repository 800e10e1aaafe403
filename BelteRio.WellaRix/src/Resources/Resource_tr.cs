#pragma warning disable 1591

namespace Resources {
    
    
    internal partial class Resource_tr {
        
        /// <summary>
        /// Reads the entry whose name is exactly the string literal in the getter; the property
        /// name plays no part in the lookup. Renaming only the property keeps fetching the same
        /// text. Changing only the literal, without a matching resource entry, changes what every
        /// caller of this property receives.
        /// </summary>
        internal static string KazanimSecimi_Kaydet {
            get {
                // The key is passed as a literal rather than built from nameof, so a refactoring
                // tool that renames the property leaves this string as it was.
                return ResourceManager.GetString("KazanimSecimi_Kaydet", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its prefix with the properties around it but is a separate key, so its text can
        /// be translated or changed on its own without affecting the others in the group.
        /// </summary>
        internal static string KazanimSecimi_Kazanim {
            get {
                return ResourceManager.GetString("KazanimSecimi_Kazanim", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read runs a new GetString call, and nothing here caches the result. A caller that
        /// needs the text many times, such as once per grid row, can keep it in a local instead of
        /// querying again.
        /// </summary>
        internal static string KazanimSecimi_KazanimKodu {
            get {
                return ResourceManager.GetString("KazanimSecimi_KazanimKodu", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no null or empty check, so whatever GetString yields for this key reaches the
        /// caller directly. Code that formats or concatenates it must cope with that value itself.
        /// </summary>
        internal static string KazanimSecimi_LutfenKazanimSeciniz {
            get {
                return ResourceManager.GetString("KazanimSecimi_LutfenKazanimSeciniz", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture argument is the shared resourceCulture rather than a per-call value. The
        /// language of this text follows that member and changes together with every other property
        /// in the class.
        /// </summary>
        internal static string KazanimSecimi_Sure {
            get {
                return ResourceManager.GetString("KazanimSecimi_Sure", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the next form a pair of independent keys. Only the literal ties each
        /// property to its entry, so swapping the two literals would silently swap the texts shown.
        /// </summary>
        internal static string KisiAdres_EvAdresi {
            get {
                return ResourceManager.GetString("KisiAdres_EvAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads its own entry; nothing in the getter depends on the previous property having been
        /// read first.
        /// </summary>
        internal static string KisiAdres_IsAdresi {
            get {
                return ResourceManager.GetString("KisiAdres_IsAdresi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The search-criteria keys below differ only in their suffix. Copying one literal into
        /// another property would make two properties return identical text without any compile
        /// error.
        /// </summary>
        internal static string KisiAramaKriterleri_Adi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this key holds only a caption; the getter applies no numbering or
        /// formatting.
        /// </summary>
        internal static string KisiAramaKriterleri_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_OgrenciNumarasi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keeps the prefix and casing exactly as written, because the literal, not the property
        /// name, is what the lookup compares.
        /// </summary>
        internal static string KisiAramaKriterleri_Soyadi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix's letters, including its upper-case run, are part of the key exactly as
        /// typed.
        /// </summary>
        internal static string KisiAramaKriterleri_TCKimlikNo {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The statistics group begins here. Dogru and Yanlis appear again under other prefixes in
        /// this class, and each prefixed form is a separate entry.
        /// </summary>
        internal static string KisiselDersIstatistik_Dogru {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_Dogru", resourceCulture);
            }
        }
        
        /// <summary>
        /// The abbreviated suffix is the whole key ending; the getter does not expand or append to
        /// it.
        /// </summary>
        internal static string KisiselDersIstatistik_GenelOrt {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_GenelOrt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the rest, this property takes no arguments, so any value a caller wants shown
        /// beside this text has to be added by that caller.
        /// </summary>
        internal static string KisiselDersIstatistik_OrtYuzde {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_OrtYuzde", resourceCulture);
            }
        }
        
        /// <summary>
        /// An independent entry; changing it affects only callers of this property, not the
        /// per-item keys next to it.
        /// </summary>
        internal static string KisiselDersIstatistik_TumDersler {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_TumDersler", resourceCulture);
            }
        }
        
        /// <summary>
        /// Mirrors KisiselDersIstatistik_Dogru in shape, but the two literals point at different
        /// entries and can be edited separately.
        /// </summary>
        internal static string KisiselDersIstatistik_Yanlis {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key carries an extra Chart segment between the prefix and the final name. The whole
        /// underscore-separated text is still one name handed to GetString, not a path or a nested
        /// lookup.
        /// </summary>
        internal static string KisiselSinavDetay_Chart_PerformansKarsilastirmaGrafigi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Chart_PerformansKarsilastirmaGrafigi", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselSinavDetay_Dogru is distinct from KisiselDersIstatistik_Dogru. Editing the text
        /// for one prefix leaves the same-suffixed key under the other prefix untouched.
        /// </summary>
        internal static string KisiselSinavDetay_Dogru {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Dogru", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins a run of keys that differ only in the last segment. Each is fetched
        /// independently, so showing several of them together takes one GetString call apiece.
        /// </summary>
        internal static string KisiselSinavDetay_EgitimBolgesi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_EgitimBolgesi", resourceCulture);
            }
        }
        
        /// <summary>
        /// A plain caption key; the getter adds no data to it.
        /// </summary>
        internal static string KisiselSinavDetay_Genel {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Genel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Header-prefixed suffixes in this group are separate keys, and no code here links one
        /// header to another.
        /// </summary>
        internal static string KisiselSinavDetay_HeaderDegerlendirme {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderDegerlendirme", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored text as is. Any layout such as upper-casing or truncation for a
        /// header has to happen where the value is used.
        /// </summary>
        internal static string KisiselSinavDetay_HeaderPerformansTablosu {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderPerformansTablosu", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another independent header key, read afresh on every access.
        /// </summary>
        internal static string KisiselSinavDetay_HeaderSinavBilgi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderSinavBilgi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern: fixed key, shared culture, no caching.
        /// </summary>
        internal static string KisiselSinavDetay_HeaderSiralama {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderSiralama", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by a trailing "ce". Both literals must stay distinct,
        /// or the two properties would read one entry.
        /// </summary>
        internal static string KisiselSinavDetay_Il {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Il", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Ilce {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Ilce", resourceCulture);
            }
        }
        
        /// <summary>
        /// A longer text key read the same way as the short captions. The getter does not split,
        /// wrap or format it.
        /// </summary>
        internal static string KisiselSinavDetay_KatilimAciklama {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_KatilimAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        /// Net, Puan and SoruSayisi here are captions only; the getters hold no numeric values.
        /// </summary>
        internal static string KisiselSinavDetay_Net {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Net", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Okul {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Okul", resourceCulture);
            }
        }
        
        /// <summary>
        /// Independent of the Net key above, even though callers may show the two side by side.
        /// </summary>
        internal static string KisiselSinavDetay_Puan {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Puan", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Sinif {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Sinif", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys with the same suffix exist under other prefixes, for example
        /// KitapcikKonulariSecimi_SoruSayisi, and those read separate entries.
        /// </summary>
        internal static string KisiselSinavDetay_SoruSayisi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_SoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads a short caption key; there is no argument, so any text shown next to it is
        /// composed by the caller.
        /// </summary>
        internal static string KisiselSinavDetay_Test {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Test", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired in use with KisiselSinavDetay_Dogru, but the code keeps them as two unrelated
        /// lookups.
        /// </summary>
        internal static string KisiselSinavDetay_Yanlis {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KisiselSinav_ prefix differs from KisiselSinavDetay_, so these are separate keys
        /// even where suffixes match.
        /// </summary>
        internal static string KisiselSinav_BasariYuzde {
            get {
                return ResourceManager.GetString("KisiselSinav_BasariYuzde", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselSinav_Goster, KitapcikSorulariKayit_Goster and KonuSecimi_Goster read three
        /// different entries even though their suffix is the same.
        /// </summary>
        internal static string KisiselSinav_Goster {
            get {
                return ResourceManager.GetString("KisiselSinav_Goster", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fetches descriptive text by key exactly like a one-word caption. Length or content makes
        /// no difference to how it is retrieved.
        /// </summary>
        internal static string KisiselSinav_GridAciklama {
            get {
                return ResourceManager.GetString("KisiselSinav_GridAciklama", resourceCulture);
            }
        }
        
        internal static string KisiselSinav_SinavAciklamasi {
            get {
                return ResourceManager.GetString("KisiselSinav_SinavAciklamasi", resourceCulture);
            }
        }
        
        /// <summary>
        /// A caption key for a date column. The getter returns only this label text; no date is
        /// involved.
        /// </summary>
        internal static string KisiselSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("KisiselSinav_SinavTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        /// SinavTurAdi and SinavTuru are two separate keys, not one key with a variant.
        /// </summary>
        internal static string KisiselSinav_SinavTurAdi {
            get {
                return ResourceManager.GetString("KisiselSinav_SinavTurAdi", resourceCulture);
            }
        }
        
        internal static string KisiselSinav_SinavTuru {
            get {
                return ResourceManager.GetString("KisiselSinav_SinavTuru", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns its text as stored. Whether callers put it first in a list or use it as a
        /// sentinel is decided where it is consumed, not here.
        /// </summary>
        internal static string KisiselSinav_Tumu {
            get {
                return ResourceManager.GetString("KisiselSinav_Tumu", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffixes on this and the next four properties are part of the literal key
        /// names. No number is formatted into a key at run time, so supporting another value means
        /// adding both a resource entry and a new property of this shape.
        /// </summary>
        internal static string KitapcikKonulariSecimi_100 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_100", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like _100, this digit suffix belongs to a separate fixed key. Reading _20 never consults
        /// the _40 or _100 entries.
        /// </summary>
        internal static string KitapcikKonulariSecimi_20 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_20", resourceCulture);
            }
        }
        
        internal static string KitapcikKonulariSecimi_40 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_40", resourceCulture);
            }
        }
        
        internal static string KitapcikKonulariSecimi_60 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_60", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last of the numbered keys. Nothing in the class lets a caller choose among them by
        /// an integer; any mapping from a number to one of these properties has to be written by
        /// the caller.
        /// </summary>
        internal static string KitapcikKonulariSecimi_80 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_80", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a non-ASCII letter, so the literal and the resource entry name must use
        /// the very same character. An ASCII look-alike spells a different key that this property
        /// would not find.
        /// </summary>
        internal static string KitapcikKonulariSecimi_ActionBarKazanım {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKazanım", resourceCulture);
            }
        }
        
        /// <summary>
        /// The sibling key here is plain ASCII, so the two ActionBar keys differ in more than their
        /// final word, and each must match its own entry exactly.
        /// </summary>
        internal static string KitapcikKonulariSecimi_ActionBarKonu {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKonu", resourceCulture);
            }
        }
        
        /// <summary>
        /// DersAdi appears under several prefixes in this class, and each prefix keeps its own
        /// entry.
        /// </summary>
        internal static string KitapcikKonulariSecimi_DersAdi {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_DersAdi", resourceCulture);
            }
        }
        
        internal static string KitapcikKonulariSecimi_Konu {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_Konu", resourceCulture);
            }
        }
        
        /// <summary>
        /// Not tied to KitapcikSorulariSecimi_SorulariGoster; the two share a suffix but read
        /// different keys.
        /// </summary>
        internal static string KitapcikKonulariSecimi_SorulariGoster {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_SorulariGoster", resourceCulture);
            }
        }
        
        internal static string KitapcikKonulariSecimi_SoruSayisi {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_SoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Bolum1, Bolum2 and Bolum3 are separate entries chosen by property name, not by index.
        /// Code that picks one by number must map the number to a property itself.
        /// </summary>
        internal static string KitapcikSorulariKayit_Bolum1 {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Bolum1", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Bolum2 {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Bolum2", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Bolum3 {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Bolum3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the largest prefix group in the class. Each key in it is looked up separately,
        /// with no shared base text.
        /// </summary>
        internal static string KitapcikSorulariKayit_Cozum {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Cozum", resourceCulture);
            }
        }
        
        /// <summary>
        /// Degistir and Duzenle are two different keys and may carry different text. Substituting
        /// one property for the other changes what is displayed.
        /// </summary>
        internal static string KitapcikSorulariKayit_Degistir {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Degistir", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_DersAdi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_DersAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Holds only the caption for this item; any answer value displayed next to it comes from
        /// elsewhere.
        /// </summary>
        internal static string KitapcikSorulariKayit_DogruCevap {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_DogruCevap", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Duzenle {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Duzenle", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Goster {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Goster", resourceCulture);
            }
        }
        
        /// <summary>
        /// A label key only; this property performs no file operation when read.
        /// </summary>
        internal static string KitapcikSorulariKayit_Indir {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Indir", resourceCulture);
            }
        }
        
        /// <summary>
        /// Also exists under KazanimSecimi_Kaydet. The two keys are independent, so changing one
        /// label leaves the other as it was.
        /// </summary>
        internal static string KitapcikSorulariKayit_Kaydet {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Kaydet", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Kazanim {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Kazanim", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and KitapcikAdi differ only in their ending and are read independently.
        /// </summary>
        internal static string KitapcikSorulariKayit_KitapcikAciklamasi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_KitapcikAciklamasi", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_KitapcikAdi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_KitapcikAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// A message key read the same way as the plain captions. The getter does not validate
        /// anything; it only returns text.
        /// </summary>
        internal static string KitapcikSorulariKayit_KitapcikAdiBilgisiGerekli {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_KitapcikAdiBilgisiGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        /// KitapKaydet and Kaydet above are separate entries, so each can hold different text.
        /// </summary>
        internal static string KitapcikSorulariKayit_KitapKaydet {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_KitapKaydet", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Konu {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Konu", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mixed-case suffix is kept exactly in the literal, because the lookup compares
        /// against this text as written.
        /// </summary>
        internal static string KitapcikSorulariKayit_MSWordZip {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_MSWordZip", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_Sec {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Sec", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sil and SilMsg are separate keys. The code does not combine them, so callers that show
        /// both must read both properties.
        /// </summary>
        internal static string KitapcikSorulariKayit_Sil {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Sil", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_SilMsg {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SilMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// A caption key; the getter carries no sequence value, and any numbering shown with it
        /// comes from the caller.
        /// </summary>
        internal static string KitapcikSorulariKayit_SiraNo {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SiraNo", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_SoruBankasi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruBankasi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the SoruBaslangic stem with KitapcikSorulariSecimi_SoruBaslangicTarihi but reads
        /// a different entry.
        /// </summary>
        internal static string KitapcikSorulariKayit_SoruBaslangicNo {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruBaslangicNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two underscore segments follow the prefix, yet the full literal is still one key. This
        /// pair differs only in its last segment, so a slip in either literal would point both
        /// properties at the same entry.
        /// </summary>
        internal static string KitapcikSorulariKayit_SoruDegistir_DegistirmeHata {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruDegistir_DegistirmeHata", resourceCulture);
            }
        }
        
        /// <summary>
        /// The companion key to the one above. Keeping the two endings distinct lets each return
        /// its own text.
        /// </summary>
        internal static string KitapcikSorulariKayit_SoruDegistir_DegistirmeTamam {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruDegistir_DegistirmeTamam", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_SoruTuru {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruTuru", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next share the TasnifNo stem and differ only in the last word; each is
        /// fetched independently.
        /// </summary>
        internal static string KitapcikSorulariKayit_TasnifNoKirilma {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_TasnifNoKirilma", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_TasnifNoSirali {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_TasnifNoSirali", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns label text only; the getter neither loads nor checks any template.
        /// </summary>
        internal static string KitapcikSorulariKayit_WordSablon {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_WordSablon", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariKayit_YaprakTest {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_YaprakTest", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another caption key in the same group, read with the shared culture and not cached.
        /// </summary>
        internal static string KitapcikSorulariKayit_ZorlukDerecesi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_ZorlukDerecesi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the KitapcikSorulariSecimi_ group, a separate set of entries from the
        /// KitapcikSorulariKayit_ keys above.
        /// </summary>
        internal static string KitapcikSorulariSecimi_KitapcikSecimi {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_KitapcikSecimi", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariSecimi_SayfayiYenile {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SayfayiYenile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix is an English word, unlike most keys, but GetString treats it like any other
        /// key, so it must match the entry name character for character.
        /// </summary>
        internal static string KitapcikSorulariSecimi_SelectAll {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start and end date captions are two separate keys below, and neither getter handles any
        /// date.
        /// </summary>
        internal static string KitapcikSorulariSecimi_SoruBaslangicTarihi {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SoruBaslangicTarihi", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariSecimi_SoruBitisTarihi {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SoruBitisTarihi", resourceCulture);
            }
        }
        
        internal static string KitapcikSorulariSecimi_SorulariGoster {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SorulariGoster", resourceCulture);
            }
        }
        
        /// <summary>
        /// A message key fetched like any caption. The getter does not check whether questions
        /// exist; callers decide when to show it.
        /// </summary>
        internal static string KitapcikSorulariSecimi_UygunSoruBulunamadi {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_UygunSoruBulunamadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Has no screen prefix, unlike most keys in this class, so it is looked up by the bare
        /// word. Any other property using the same literal would read the same entry.
        /// </summary>
        internal static string Kiz {
            get {
                return ResourceManager.GetString("Kiz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Also unprefixed, with an upper-case run kept exactly as written in the literal.
        /// </summary>
        internal static string KKTCUniversite {
            get {
                return ResourceManager.GetString("KKTCUniversite", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Hdr and Msg keys are two independent entries. Nothing here links them, so code that
        /// shows a header with its message must read both properties.
        /// </summary>
        internal static string KomisyonDersEkleme_DersSecimiHdr {
            get {
                return ResourceManager.GetString("KomisyonDersEkleme_DersSecimiHdr", resourceCulture);
            }
        }
        
        internal static string KomisyonDersEkleme_DersSecimiMsg {
            get {
                return ResourceManager.GetString("KomisyonDersEkleme_DersSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// KomisyonEkleme_ and KomisyonDersEkleme_ are different prefixes, so their keys never
        /// collide even with similar suffixes.
        /// </summary>
        internal static string KomisyonEkleme_KomisyonAdi {
            get {
                return ResourceManager.GetString("KomisyonEkleme_KomisyonAdi", resourceCulture);
            }
        }
        
        internal static string KomisyonEkleme_KomisyonAdiMsg {
            get {
                return ResourceManager.GetString("KomisyonEkleme_KomisyonAdiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single-key group; like the others, it reads its entry on each access.
        /// </summary>
        internal static string KomisyonlaraGoreSoruSayilari_SoruDurumu {
            get {
                return ResourceManager.GetString("KomisyonlaraGoreSoruSayilari_SoruDurumu", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the Komisyonlar_ group. Several of its suffixes also occur under
        /// KomisyonUyeEkleme_ and KomisyonSoruIstatistik_, where they are separate entries.
        /// </summary>
        internal static string Komisyonlar_Bransi {
            get {
                return ResourceManager.GetString("Komisyonlar_Bransi", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_DersAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_DersAdi", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonDersleri {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonDersleri", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SecimiHdr and SecimiMsg pairs below follow the same split as the other Hdr/Msg keys:
        /// two lookups, no shared text.
        /// </summary>
        internal static string Komisyonlar_KomisyonDersleriSecimiHdr {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonDersleriSecimiHdr", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonDersleriSecimiMsg {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonDersleriSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix and suffix are the same word, but the key is the full joined literal, not the
        /// bare word.
        /// </summary>
        internal static string Komisyonlar_Komisyonlar {
            get {
                return ResourceManager.GetString("Komisyonlar_Komisyonlar", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonSecimiHdr {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonSecimiHdr", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonSecimiMsg {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonSecimiMsg", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonUyeleri {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonUyeleri", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonUyeleriSecimiHdr {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonUyeleriSecimiHdr", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KomisyonUyeleriSecimiMsg {
            get {
                return ResourceManager.GetString("Komisyonlar_KomisyonUyeleriSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled exactly as in the property name, and its spelling differs from
        /// KomisyonEkleme_KomisyonAdi and KomisyonSoruIstatistik_KomisyonAdi. Changing that
        /// spelling requires the resource entry to change in step, because the lookup matches the
        /// literal only.
        /// </summary>
        internal static string Komisyonlar_KomsiyonAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_KomsiyonAdi", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_KullaniciAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seviye also appears under KonuAnalizleriGenelIstatistikleri_, where it is a separate
        /// entry.
        /// </summary>
        internal static string Komisyonlar_Seviye {
            get {
                return ResourceManager.GetString("Komisyonlar_Seviye", resourceCulture);
            }
        }
        
        internal static string Komisyonlar_SoruBankasiAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_SoruBankasiAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the KomisyonSoruIstatistik_ group. Its count-related suffixes are captions only,
        /// and no counting is done here.
        /// </summary>
        internal static string KomisyonSoruIstatistik_Adi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_Adi", resourceCulture);
            }
        }
        
        internal static string KomisyonSoruIstatistik_BekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the two count captions around it are independent. Reordering columns at a
        /// call site needs no change here.
        /// </summary>
        internal static string KomisyonSoruIstatistik_IadeEttigiSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_IadeEttigiSoruSayisi", resourceCulture);
            }
        }
        
        internal static string KomisyonSoruIstatistik_KomisyonAdi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_KomisyonAdi", resourceCulture);
            }
        }
        
        internal static string KomisyonSoruIstatistik_KullaniciAdi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_KullaniciAdi", resourceCulture);
            }
        }
        
        internal static string KomisyonSoruIstatistik_OnayladigiSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_OnayladigiSoruSayisi", resourceCulture);
            }
        }
        
        internal static string KomisyonSoruIstatistik_Soyadi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label for a total only. Any sum shown with it is computed by the caller, not
        /// here.
        /// </summary>
        internal static string KomisyonSoruIstatistik_ToplamSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_ToplamSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the KomisyonUyeEkleme_ group. Adi, Soyadi and KullaniciAdi here read different
        /// entries from their counterparts under KomisyonSoruIstatistik_.
        /// </summary>
        internal static string KomisyonUyeEkleme_Adi {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_Adi", resourceCulture);
            }
        }
        
        internal static string KomisyonUyeEkleme_Bransi {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_Bransi", resourceCulture);
            }
        }
        
        internal static string KomisyonUyeEkleme_KullaniciAdi {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_KullaniciAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another Hdr/Msg pair of independent keys; showing both takes two property reads.
        /// </summary>
        internal static string KomisyonUyeEkleme_OgretmenSecimiHdr {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_OgretmenSecimiHdr", resourceCulture);
            }
        }
        
        internal static string KomisyonUyeEkleme_OgretmenSecimiMsg {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_OgretmenSecimiMsg", resourceCulture);
            }
        }
        
        internal static string KomisyonUyeEkleme_Soyadi {
            get {
                return ResourceManager.GetString("KomisyonUyeEkleme_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// This prefix is spelled differently from the one used at
        /// KonuAnalizleriGenelIstatistikleri_AcikGunSayisi and below, so this property and the next
        /// form their own key group. Merging the groups would require updating the literals and the
        /// entries together.
        /// </summary>
        internal static string KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikkleri_OgretimSuresi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_OgretimSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the group with the other prefix spelling; each key here is independent of the two
        /// entries just above.
        /// </summary>
        internal static string KonuAnalizleriGenelIstatistikleri_AcikGunSayisi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_AcikGunSayisi", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_DersAdi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_DersAdi", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_DersYili {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_DersYili", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_IStatistikTuruSeciniz {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_IStatistikTuruSeciniz", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_ListeTuru {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_ListeTuru", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_Seviye {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_Seviye", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, a caption key; the getter holds no day count.
        /// </summary>
        internal static string KonuAnalizleriGenelIstatistikleri_TatilGunSayisi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_TatilGunSayisi", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikleri_ToplamDersSaati {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_ToplamDersSaati", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Rpt segment is part of the single key name; the getter hands it to GetString whole.
        /// </summary>
        internal static string KonuAnalizleriGenel_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest compound key here. All of its underscore-separated parts form one name, and
        /// changing any part changes which entry is read.
        /// </summary>
        internal static string KonuAnalizleri_OgrenciKonu_YaziliRpt_Header {
            get {
                return ResourceManager.GetString("KonuAnalizleri_OgrenciKonu_YaziliRpt_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// KonuSecimi_Goster is independent of the other Goster keys in the class.
        /// </summary>
        internal static string KonuSecimi_Goster {
            get {
                return ResourceManager.GetString("KonuSecimi_Goster", resourceCulture);
            }
        }
        
        internal static string KonuSecimi_KonuSeciniz {
            get {
                return ResourceManager.GetString("KonuSecimi_KonuSeciniz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Konu_MaddeAnalizi_ keys contain inner underscores. The whole literal is the key, so each
        /// property maps to exactly one entry.
        /// </summary>
        internal static string Konu_MaddeAnalizi_GenelAnalizler {
            get {
                return ResourceManager.GetString("Konu_MaddeAnalizi_GenelAnalizler", resourceCulture);
            }
        }
        
        internal static string Konu_MaddeAnalizi_Okul_SinifAnalizleri {
            get {
                return ResourceManager.GetString("Konu_MaddeAnalizi_Okul_SinifAnalizleri", resourceCulture);
            }
        }
        
        /// <summary>
        /// KullaniciBilgisiViewer_ and KullaniciBilgisi_Viewer_ further down are two different
        /// prefixes, so keys with the same suffix under each one would be separate entries.
        /// </summary>
        internal static string KullaniciBilgisiViewer_Brans {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_Brans", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisiViewer_IP {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_IP", resourceCulture);
            }
        }
        
        /// <summary>
        /// SessionEnd and SessionStart are label keys only; reading them involves no session state.
        /// </summary>
        internal static string KullaniciBilgisiViewer_SessionEnd {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_SessionEnd", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisiViewer_SessionStart {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_SessionStart", resourceCulture);
            }
        }
        
        /// <summary>
        /// An extra underscore splits the suffix, and the literal must keep it to match its entry.
        /// </summary>
        internal static string KullaniciBilgisiViewer_Sinifi_Numarasi {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_Sinifi_Numarasi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the KullaniciBilgisi_ group, the largest set of unrelated captions and messages
        /// read through the same pattern.
        /// </summary>
        internal static string KullaniciBilgisi_Adi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Adi", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_AktifMi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_AktifMi", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_CepTelefonu {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_CepTelefonu", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_Cevap {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Cevap", resourceCulture);
            }
        }
        
        /// <summary>
        /// Messages ending in Gerekli are plain lookups like the captions. The getter does not
        /// enforce any field; callers decide when to show them.
        /// </summary>
        internal static string KullaniciBilgisi_CevapGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_CevapGerekli", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_Cinsiyet {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Cinsiyet", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_EMail {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_EMail", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_GenelBilgileri {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_GenelBilgileri", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_KayitTarihi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KayitTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate key from KullaniciBilgisi_KayitTarihi above; the two differ only in their
        /// ending.
        /// </summary>
        internal static string KullaniciBilgisi_KayitTarihiGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KayitTarihiGerekli", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_KullaniciAdiGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KullaniciAdiGerekli", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_KullaniciTuru {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_KullaniciTuru", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_SifreAlaniGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_SifreAlaniGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        /// Soru and SoruGerekli are independent keys, so editing one text does not alter the other.
        /// </summary>
        internal static string KullaniciBilgisi_Soru {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Soru", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_SoruGerekli {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_SoruGerekli", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_Soyadi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its suffix with KisiAramaKriterleri_TCKimlikNo, but each prefix reads its own
        /// entry.
        /// </summary>
        internal static string KullaniciBilgisi_TCKimlikNo {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the KullaniciBilgisi_Viewer_ prefix, distinct from KullaniciBilgisiViewer_ above.
        /// Moving a key between the two prefixes changes the name looked up.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_Adi {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_Adi", resourceCulture);
            }
        }
        
        internal static string KullaniciBilgisi_Viewer_EMail {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_EMail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property in the class, it makes a fresh lookup on each read with the shared
        /// culture and returns the result untouched.
        /// </summary>
        internal static string KullaniciBilgisi_Viewer_SonKullanimlar {
            get {
                return ResourceManager.GetString("KullaniciBilgisi_Viewer_SonKullanimlar", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
