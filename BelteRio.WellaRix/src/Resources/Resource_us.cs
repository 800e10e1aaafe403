/*
 * Exposes localized text as static read-only string properties, each of which fetches one entry by
 * a fixed key from ResourceManager, using resourceCulture. Every getter passes a key literal
 * identical to its own property name, so the name and the key have to change together. Nothing is
 * cached here: each read does a fresh lookup, so the next read picks up any change to
 * resourceCulture. The properties do not depend on each other, and none of them needs to be read
 * in a particular order. All any of them need is for ResourceManager to be usable at the moment
 * they are read.
 */
namespace Resources {
    internal partial class Resource_us {
        
        /// <summary>
        /// The getter's key literal is the property name itself, so renaming the property without
        /// editing the literal keeps the lookup on the old key.
        /// </summary>
        internal static string KazanimAnalizleri_GrafikEkrani {
            get {
                // GetString looks for the entry in the requested culture first, then falls back
                // through the parent cultures to the neutral resources. If resourceCulture is
                // null, the thread's current UI culture is used instead. When no resource set
                // holds the key, the call returns null, and that null reaches the caller
                // unchanged.
                return ResourceManager.GetString("KazanimAnalizleri_GrafikEkrani", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_OgrenciSBSSinavBasarilari {
            get {
                // If no resource set can be located at all, rather than just this key being
                // absent, GetString throws instead of returning null, and the exception passes
                // through this getter untouched.
                return ResourceManager.GetString("KazanimAnalizleri_OgrenciSBSSinavBasarilari", resourceCulture);
            }
        }
        
        /// <summary>
        /// KazanimAnalizleri_OgrenciSinavBasarilari and KazanimAnalizleri_OgrenciSBSSinavBasarilari
        /// differ only by the SBS segment. They are separate keys, and if one is absent the lookup
        /// does not fall back to the other.
        /// </summary>
        internal static string KazanimAnalizleri_OgrenciSinavBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_OgrenciSinavBasarilari", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every getter sharing the KazanimAnalizleri_ prefix resolves on its own. The prefix is
        /// only part of the key text, and the lookup treats it as no group or namespace.
        /// </summary>
        internal static string KazanimAnalizleri_SeviyeBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SeviyeBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_SinifBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SinifBasarilari", resourceCulture);
            }
        }
        
        internal static string KazanimAnalizleri_SinifDersBasarilari {
            get {
                return ResourceManager.GetString("KazanimAnalizleri_SinifDersBasarilari", resourceCulture);
            }
        }
        
        /// <summary>
        /// KazanimBilgisi_Beceri and KazanimSecimi_Beceri share a suffix but are different keys.
        /// Editing the entry for one leaves the text returned by the other as it was.
        /// </summary>
        internal static string KazanimBilgisi_Beceri {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Beceri", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_Gerekli {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Gerekli", resourceCulture);
            }
        }
        
        /// <summary>
        /// KazanimBilgisi_Kazanim, KazanimSecimi_Kazanim and KitapcikSorulariKayit_Kazanim are
        /// three distinct lookups. A caller that needs the same wording on several screens depends
        /// on all three entries being kept in step.
        /// </summary>
        internal static string KazanimBilgisi_Kazanim {
            get {
                return ResourceManager.GetString("KazanimBilgisi_Kazanim", resourceCulture);
            }
        }
        
        internal static string KazanimBilgisi_KazanimKodu {
            get {
                return ResourceManager.GetString("KazanimBilgisi_KazanimKodu", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in uppercase MSG, while KitapcikSorulariKayit_SilMsg ends in Msg. With the
        /// default case-sensitive lookup, each literal must match its resource entry letter for
        /// letter.
        /// </summary>
        internal static string KazanimIliskilendirme_DeleteMSG {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_DeleteMSG", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this returns text only; no data from the items it labels passes
        /// through this class.
        /// </summary>
        internal static string KazanimIliskilendirme_OgretimProgrami {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_OgretimProgrami", resourceCulture);
            }
        }
        
        internal static string KazanimIliskilendirme_Soru {
            get {
                return ResourceManager.GetString("KazanimIliskilendirme_Soru", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four KazanimIstatistikleri_ keys are each fetched independently. A culture that
        /// lacks one of them returns the fallback text for that key only, without affecting the
        /// others.
        /// </summary>
        internal static string KazanimIstatistikleri_GenelKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_GenelKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_Konular {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_Konular", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_OgrenciKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_OgrenciKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_SinifKazanimAnalizi {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_SinifKazanimAnalizi", resourceCulture);
            }
        }
        
        internal static string KazanimIstatistikleri_Siniflar {
            get {
                return ResourceManager.GetString("KazanimIstatistikleri_Siniflar", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Kazanimlar_ keys form their own prefix, separate from KazanimAnalizleri_ and
        /// KazanimSecimi_, even though all of them begin with the same letters.
        /// </summary>
        internal static string Kazanimlar_DersBazinda {
            get {
                return ResourceManager.GetString("Kazanimlar_DersBazinda", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_DersGrafikleri {
            get {
                return ResourceManager.GetString("Kazanimlar_DersGrafikleri", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_SinavBazinda {
            get {
                return ResourceManager.GetString("Kazanimlar_SinavBazinda", resourceCulture);
            }
        }
        
        internal static string Kazanimlar_SinifGrafikleri {
            get {
                return ResourceManager.GetString("Kazanimlar_SinifGrafikleri", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KazanimSecimi_ getters run the same lookup as the rest. Their number and order have
        /// no effect on one another, so one can be added or removed without touching its
        /// neighbours.
        /// </summary>
        internal static string KazanimSecimi_Ara {
            get {
                return ResourceManager.GetString("KazanimSecimi_Ara", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Beceri {
            get {
                return ResourceManager.GetString("KazanimSecimi_Beceri", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Ekle {
            get {
                return ResourceManager.GetString("KazanimSecimi_Ekle", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Kaydet {
            get {
                return ResourceManager.GetString("KazanimSecimi_Kaydet", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Kazanim {
            get {
                return ResourceManager.GetString("KazanimSecimi_Kazanim", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_KazanimKodu {
            get {
                return ResourceManager.GetString("KazanimSecimi_KazanimKodu", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key such as KazanimSecimi_LutfenKazanimSeciniz yields whatever full text the entry
        /// holds. Any punctuation or formatting belongs to the resource value, not to this getter.
        /// </summary>
        internal static string KazanimSecimi_LutfenKazanimSeciniz {
            get {
                return ResourceManager.GetString("KazanimSecimi_LutfenKazanimSeciniz", resourceCulture);
            }
        }
        
        internal static string KazanimSecimi_Sure {
            get {
                return ResourceManager.GetString("KazanimSecimi_Sure", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KisiAramaKriterleri_ keys supply label text only; this class performs no checking of
        /// the values entered next to those labels.
        /// </summary>
        internal static string KisiAramaKriterleri_Adi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_Adi", resourceCulture);
            }
        }
        
        internal static string KisiAramaKriterleri_OgrenciNumarasi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_OgrenciNumarasi", resourceCulture);
            }
        }
        
        internal static string KisiAramaKriterleri_Soyadi {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_Soyadi", resourceCulture);
            }
        }
        
        internal static string KisiAramaKriterleri_TCKimlikNo {
            get {
                return ResourceManager.GetString("KisiAramaKriterleri_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselDersIstatistik_Dogru and KisiselSinavDetay_Dogru are separate keys under
        /// different prefixes, and each can carry its own translation.
        /// </summary>
        internal static string KisiselDersIstatistik_Dogru {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_Dogru", resourceCulture);
            }
        }
        
        internal static string KisiselDersIstatistik_GenelOrt {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_GenelOrt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the text as stored. Any number shown next to this label is formatted
        /// elsewhere, not combined here.
        /// </summary>
        internal static string KisiselDersIstatistik_OrtYuzde {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_OrtYuzde", resourceCulture);
            }
        }
        
        internal static string KisiselDersIstatistik_TumDersler {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_TumDersler", resourceCulture);
            }
        }
        
        internal static string KisiselDersIstatistik_Yanlis {
            get {
                return ResourceManager.GetString("KisiselDersIstatistik_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// Underscores give the lookup no structure.
        /// KisiselSinavDetay_Chart_PerformansKarsilastirmaGrafigi, with both of its underscores, is
        /// a single flat key.
        /// </summary>
        internal static string KisiselSinavDetay_Chart_PerformansKarsilastirmaGrafigi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Chart_PerformansKarsilastirmaGrafigi", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Dogru {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Dogru", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_EgitimBolgesi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_EgitimBolgesi", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Genel {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Genel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four KisiselSinavDetay_Header keys are plain entries like the rest. Their shared
        /// Header segment is part of each key's text, not a separate lookup step.
        /// </summary>
        internal static string KisiselSinavDetay_HeaderDegerlendirme {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderDegerlendirme", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_HeaderPerformansTablosu {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderPerformansTablosu", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_HeaderSinavBilgi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderSinavBilgi", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_HeaderSiralama {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_HeaderSiralama", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselSinavDetay_Il and KisiselSinavDetay_Ilce are distinct keys even though one name
        /// is a prefix of the other. The lookup matches whole keys, never leading parts.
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
        
        internal static string KisiselSinavDetay_KatilimAciklama {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_KatilimAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each KisiselSinavDetay_ getter is independent. A culture missing, for example,
        /// KisiselSinavDetay_Net still resolves the neighbouring keys normally.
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
        
        internal static string KisiselSinavDetay_SoruSayisi {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Test {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Test", resourceCulture);
            }
        }
        
        internal static string KisiselSinavDetay_Yanlis {
            get {
                return ResourceManager.GetString("KisiselSinavDetay_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselSinav_ is a different prefix from KisiselSinavDetay_. A key such as
        /// KisiselSinav_Goster is never resolved through a KisiselSinavDetay_ entry.
        /// </summary>
        internal static string KisiselSinav_BasariYuzde {
            get {
                return ResourceManager.GetString("KisiselSinav_BasariYuzde", resourceCulture);
            }
        }
        
        internal static string KisiselSinav_Goster {
            get {
                return ResourceManager.GetString("KisiselSinav_Goster", resourceCulture);
            }
        }
        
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
        
        internal static string KisiselSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("KisiselSinav_SinavTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        /// KisiselSinav_SinavTurAdi and KisiselSinav_SinavTuru differ only near the end. Because
        /// the literals are passed exactly as written, swapping their getters would silently swap
        /// the texts on screen.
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
        
        internal static string KisiselSinav_Tumu {
            get {
                return ResourceManager.GetString("KisiselSinav_Tumu", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits at the end of the KitapcikKonulariSecimi_ keys are characters of the key, not
        /// numbers the code reads. KitapcikKonulariSecimi_20 and KitapcikKonulariSecimi_100 are
        /// unrelated entries, and nothing here derives one from the other.
        /// </summary>
        internal static string KitapcikKonulariSecimi_100 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_100", resourceCulture);
            }
        }
        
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
        
        internal static string KitapcikKonulariSecimi_80 {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_80", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched exactly as written, so the resource entry must be named
        /// KitapcikKonulariSecimi_ActionBarKazanm for this getter to find it.
        /// </summary>
        internal static string KitapcikKonulariSecimi_ActionBarKazanm {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKazanm", resourceCulture);
            }
        }
        
        /// <summary>
        /// KitapcikKonulariSecimi_ActionBarKonu and KitapcikKonulariSecimi_ActionBarKazanm are two
        /// independent keys, despite their shared ActionBar segment.
        /// </summary>
        internal static string KitapcikKonulariSecimi_ActionBarKonu {
            get {
                return ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKonu", resourceCulture);
            }
        }
        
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
        /// KitapcikKonulariSecimi_SorulariGoster and KitapcikSorulariSecimi_SorulariGoster differ
        /// only in their prefix, so each needs its own resource entry.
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
        /// Bolum1, Bolum2 and Bolum3 are three literal keys. Supporting another one means adding
        /// both a new entry and a new getter, because no key is built from a counter.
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
        /// Like the other KitapcikSorulariKayit_ getters, this performs a single lookup with no
        /// side effects, so reading it repeatedly is harmless.
        /// </summary>
        internal static string KitapcikSorulariKayit_Cozum {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Cozum", resourceCulture);
            }
        }
        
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
        
        internal static string KitapcikSorulariKayit_DogruCevap {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_DogruCevap", resourceCulture);
            }
        }
        
        /// <summary>
        /// KitapcikSorulariKayit_Duzenle and KitapcikSorulariKayit_Degistir are separate keys.
        /// Their texts come from different entries, even if a translation happens to make them
        /// equal.
        /// </summary>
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
        
        internal static string KitapcikSorulariKayit_Indir {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Indir", resourceCulture);
            }
        }
        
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
        /// The whole sentence for this key lives in the resource entry. The getter adds no field
        /// name or formatting.
        /// </summary>
        internal static string KitapcikSorulariKayit_KitapcikAdiBilgisiGerekli {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_KitapcikAdiBilgisiGerekli", resourceCulture);
            }
        }
        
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
        /// KitapcikSorulariKayit_MSWordZip and KitapcikSorulariKayit_WordSablon only fetch text;
        /// this class does no file handling.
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
        
        internal static string KitapcikSorulariKayit_Sil {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_Sil", resourceCulture);
            }
        }
        
        /// <summary>
        /// KitapcikSorulariKayit_SilMsg pairs with KitapcikSorulariKayit_Sil only through naming.
        /// The two lookups are unrelated in code, so changing one entry does not update the other.
        /// </summary>
        internal static string KitapcikSorulariKayit_SilMsg {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SilMsg", resourceCulture);
            }
        }
        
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
        
        internal static string KitapcikSorulariKayit_SoruBaslangicNo {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruBaslangicNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two keys share the stem KitapcikSorulariKayit_SoruDegistir_ and differ only in their
        /// last segment. Each resolves independently, so one can be present while the other falls
        /// back.
        /// </summary>
        internal static string KitapcikSorulariKayit_SoruDegistir_DegistirmeHata {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_SoruDegistir_DegistirmeHata", resourceCulture);
            }
        }
        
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
        /// KitapcikSorulariKayit_TasnifNoKirilma and KitapcikSorulariKayit_TasnifNoSirali are
        /// distinct keys, and the getter for each passes its own literal.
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
        
        internal static string KitapcikSorulariKayit_ZorlukDerecesi {
            get {
                return ResourceManager.GetString("KitapcikSorulariKayit_ZorlukDerecesi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KitapcikSorulariSecimi_ prefix is separate from KitapcikSorulariKayit_, even where
        /// their suffixes overlap.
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
        
        internal static string KitapcikSorulariSecimi_SelectAll {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        /// KitapcikSorulariSecimi_SoruBaslangicTarihi and KitapcikSorulariSecimi_SoruBitisTarihi
        /// return label text only. Any date values come from outside this class.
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
        /// The text for this key is returned as stored. Whether and when it is shown is decided by
        /// the caller.
        /// </summary>
        internal static string KitapcikSorulariSecimi_UygunSoruBulunamadi {
            get {
                return ResourceManager.GetString("KitapcikSorulariSecimi_UygunSoruBulunamadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Kiz and KKTCUniversite carry no prefix segment, so the whole key is the bare name.
        /// Sharing the screen-prefix pattern would mean renaming both the key and the property.
        /// </summary>
        internal static string Kiz {
            get {
                return ResourceManager.GetString("Kiz", resourceCulture);
            }
        }
        
        internal static string KKTCUniversite {
            get {
                return ResourceManager.GetString("KKTCUniversite", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this file, every key ending in Hdr has a matching Msg key with the same stem. The two
        /// are separate lookups, though, so a culture holding only one half returns fallback text
        /// for the other.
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
        
        internal static string KomisyonEkleme_KomisyonAdi {
            get {
                return ResourceManager.GetString("KomisyonEkleme_KomisyonAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// KomisyonEkleme_KomisyonAdi and KomisyonEkleme_KomisyonAdiMsg are whole distinct keys.
        /// The lookup never treats the shorter one as a prefix of the longer.
        /// </summary>
        internal static string KomisyonEkleme_KomisyonAdiMsg {
            get {
                return ResourceManager.GetString("KomisyonEkleme_KomisyonAdiMsg", resourceCulture);
            }
        }
        
        internal static string KomisyonlaraGoreSoruSayilari_SoruDurumu {
            get {
                return ResourceManager.GetString("KomisyonlaraGoreSoruSayilari_SoruDurumu", resourceCulture);
            }
        }
        
        /// <summary>
        /// Komisyonlar_Bransi and KomisyonUyeEkleme_Bransi are separate entries under different
        /// prefixes.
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
        /// Komisyonlar_Komisyonlar repeats its prefix as its suffix. The doubled text is simply the
        /// key, and no nesting is implied.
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
        /// The key is passed exactly as spelled, Komisyonlar_KomsiyonAdi, and lookup is case- and
        /// spelling-exact. Only an entry with that very name matches, and
        /// KomisyonEkleme_KomisyonAdi is a different key.
        /// </summary>
        internal static string Komisyonlar_KomsiyonAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_KomsiyonAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Komisyonlar_KullaniciAdi, KomisyonSoruIstatistik_KullaniciAdi and
        /// KomisyonUyeEkleme_KullaniciAdi are three independent lookups that share a suffix.
        /// </summary>
        internal static string Komisyonlar_KullaniciAdi {
            get {
                return ResourceManager.GetString("Komisyonlar_KullaniciAdi", resourceCulture);
            }
        }
        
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
        
        internal static string KomisyonSoruIstatistik_Adi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KomisyonSoruIstatistik_ keys return header text. The counts they label are not
        /// computed or stored here.
        /// </summary>
        internal static string KomisyonSoruIstatistik_BekleyenSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
            }
        }
        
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
        /// Each KomisyonSoruIstatistik_ getter stands alone. Removing one entry affects only the
        /// property that reads it.
        /// </summary>
        internal static string KomisyonSoruIstatistik_ToplamSoruSayisi {
            get {
                return ResourceManager.GetString("KomisyonSoruIstatistik_ToplamSoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// KomisyonUyeEkleme_Adi, KomisyonUyeEkleme_Soyadi and KomisyonSoruIstatistik_Soyadi each
        /// resolve under their own prefix.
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
        /// Two prefixes appear here, KonuAnalizleriGenelIstatistikkleri_ and
        /// KonuAnalizleriGenelIstatistikleri_. Each getter passes its own prefix, so an entry
        /// stored under one is not found through the other.
        /// </summary>
        internal static string KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari {
            get {
                // The literal KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari is matched
                // character for character, and the resource entry must use this exact spelling.
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari", resourceCulture);
            }
        }
        
        internal static string KonuAnalizleriGenelIstatistikkleri_OgretimSuresi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_OgretimSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        /// KonuAnalizleriGenelIstatistikleri_AcikGunSayisi and
        /// KonuAnalizleriGenelIstatistikleri_TatilGunSayisi are single keys, separate from the
        /// combined AcikTatikGunSayilari key under the other prefix.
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
        
        /// <summary>
        /// The capital S in IStatistikTuruSeciniz is part of the key. With the default
        /// case-sensitive lookup, an entry spelled with a lowercase s would not match.
        /// </summary>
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
        
        internal static string KonuAnalizleriGenelIstatistikleri_TatilGunSayisi {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_TatilGunSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours, this getter returns label text only; no hours are calculated here.
        /// </summary>
        internal static string KonuAnalizleriGenelIstatistikleri_ToplamDersSaati {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_ToplamDersSaati", resourceCulture);
            }
        }
        
        /// <summary>
        /// KonuAnalizleriGenel_Rpt_ReportHeader is yet another prefix, distinct from both
        /// KonuAnalizleriGenelIstatistikleri_ variants. Its inner _Rpt_ is plain key text.
        /// </summary>
        internal static string KonuAnalizleriGenel_Rpt_ReportHeader {
            get {
                return ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader", resourceCulture);
            }
        }
        
        internal static string KonuSecimi_Goster {
            get {
                return ResourceManager.GetString("KonuSecimi_Goster", resourceCulture);
            }
        }
        
        /// <summary>
        /// KonuSecimi_Goster and KisiselSinav_Goster share a suffix but read separate entries.
        /// </summary>
        internal static string KonuSecimi_KonuSeciniz {
            get {
                return ResourceManager.GetString("KonuSecimi_KonuSeciniz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Konu_MaddeAnalizi_GenelAnalizler and Konu_MaddeAnalizi_Okul_SinifAnalizleri are flat
        /// keys containing several underscores, and the lookup does not split them into parts.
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
        /// The KullaniciBilgisiViewer_ keys supply labels only. This class reads no session or
        /// network data.
        /// </summary>
        internal static string KullaniciBilgisiViewer_Brans {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_Brans", resourceCulture);
            }
        }
        
        /// <summary>
        /// KullaniciBilgisiViewer_IP is matched with its uppercase IP exactly as written, because
        /// the lookup is case-sensitive by default.
        /// </summary>
        internal static string KullaniciBilgisiViewer_IP {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_IP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other getter in the class, this one performs a fresh lookup with
        /// resourceCulture on each read. A culture change takes effect at the next read without any
        /// reset.
        /// </summary>
        internal static string KullaniciBilgisiViewer_SessionEnd {
            get {
                return ResourceManager.GetString("KullaniciBilgisiViewer_SessionEnd", resourceCulture);
            }
        }
    }
}
