/*
 * Gives read-only access to a set of text entries, one static string property per entry, and each
 * property fetches its value by name from ResourceManager for the culture held in resourceCulture.
 * Every getter passes a string literal that matches its own property name as the lookup key, so
 * the property name and the key text have to stay in step. Nothing is stored in this class: each
 * read does a new lookup, so a change to resourceCulture or to the entries behind ResourceManager
 * shows up on the next read. The properties do not depend on one another and can be read in any
 * order.
 */
namespace Resources {
    internal partial class Resource_us {
        
        /// <summary>
        /// The getter has no setter and no backing field, so each read of Ogretmen_SoruGerekli
        /// calls GetString again with whatever resourceCulture holds at that moment. Code that
        /// needs one stable value for a whole operation should read the property once and keep the
        /// result.
        /// </summary>
        internal static string Ogretmen_SoruGerekli {
            get {
                // The compiler does not derive the key literal from the property name. Renaming
                // the property leaves this key as it is, and changing the key without changing the
                // entry name makes the lookup miss.
                return ResourceManager.GetString("Ogretmen_SoruGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ogretmen_SoyAdGerekli and Ogretmen_SoyAdi below share the start Ogretmen_SoyAd but are
        /// whole, separate keys. Editing the text of one entry does not change what the other
        /// returns.
        /// </summary>
        internal static string Ogretmen_SoyAdGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_SoyAdGerekli", resourceCulture);
            }
        }
        
        internal static string Ogretmen_SoyAdi {
            get {
                return ResourceManager.GetString("Ogretmen_SoyAdi", resourceCulture);
            }
        }
        
        internal static string Ogretmen_TcKimlikNoGerekli {
            get {
                return ResourceManager.GetString("Ogretmen_TcKimlikNoGerekli", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ogretmen_Yasamiyor is fetched like the other Ogretmen_ keys. The getter only returns
        /// text and adds no logic, so deciding when this text applies is up to the caller.
        /// </summary>
        internal static string Ogretmen_Yasamiyor {
            get {
                return ResourceManager.GetString("Ogretmen_Yasamiyor", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OkulBilgisi_ keys run from here through OkulBilgisi_UlkeKodu. The shared prefix is
        /// just part of each literal, and each property still makes its own independent lookup.
        /// </summary>
        internal static string OkulBilgisi_AlanKodu {
            get {
                return ResourceManager.GetString("OkulBilgisi_AlanKodu", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersEkle {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersEkle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Dersler {
            get {
                return ResourceManager.GetString("OkulBilgisi_Dersler", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys ending in Msg, such as this one and OkulBilgisi_DersStsKayitliMsg, are fetched the
        /// same way as the rest. The getter does no formatting or placeholder substitution, so any
        /// filling-in of values happens after the text is returned.
        /// </summary>
        internal static string OkulBilgisi_DersSecimiMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersSecimiMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersSil {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersSil", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_DersStsKayitliMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_DersStsKayitliMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Duzenle {
            get {
                return ResourceManager.GetString("OkulBilgisi_Duzenle", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_Ekle, OkulBilgisi_Duzenle above and OkulBilgisi_Sil further down are three
        /// separate entries. Reading all three for one screen means three lookups, each against the
        /// resourceCulture value at the time of that read.
        /// </summary>
        internal static string OkulBilgisi_Ekle {
            get {
                return ResourceManager.GetString("OkulBilgisi_Ekle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Irtibat {
            get {
                return ResourceManager.GetString("OkulBilgisi_Irtibat", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OgretimSuresi {
            get {
                return ResourceManager.GetString("OkulBilgisi_OgretimSuresi", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulAdi {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulAdi", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulBilgileri {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_OkulDersiEklemeMsg and OkulBilgisi_OkulDersiSecilmediMsg differ only after
        /// OkulBilgisi_OkulDersi. The whole string is the key, so neither lookup can return the
        /// other's entry.
        /// </summary>
        internal static string OkulBilgisi_OkulDersiEklemeMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulDersiEklemeMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_OkulDersiSecilmediMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_OkulDersiSecilmediMsg", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Sil {
            get {
                return ResourceManager.GetString("OkulBilgisi_Sil", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_StsEkleBasariliMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_StsEkleBasariliMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_StsSinavinaEkle and OkulBilgisi_StsEkleBasariliMsg above are separate keys
        /// even though both contain Sts. Each one has to exist under its full name for its getter
        /// to find text.
        /// </summary>
        internal static string OkulBilgisi_StsSinavinaEkle {
            get {
                return ResourceManager.GetString("OkulBilgisi_StsSinavinaEkle", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_Telefon {
            get {
                return ResourceManager.GetString("OkulBilgisi_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_Telefon, OkulBilgisi_TelefonBilgileri and OkulBilgisi_TelefonBilgisi are
        /// three distinct keys that differ only in their endings. A read of the shorter key never
        /// falls through to a longer one.
        /// </summary>
        internal static string OkulBilgisi_TelefonBilgileri {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonBilgileri", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonBilgisi {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonBilgisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_TelefonHeader has its own entry and is not built from OkulBilgisi_Telefon.
        /// The same holds for OkulBilgisi_TelefonTuruHeader and OkulBilgisi_TelefonTuru further
        /// down.
        /// </summary>
        internal static string OkulBilgisi_TelefonHeader {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonHeader", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonSecimiMsg {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_TelefonSecimiTtl goes with OkulBilgisi_TelefonSecimiMsg above, but the two
        /// are fetched separately. If resourceCulture changes between the two reads, they can come
        /// from different cultures.
        /// </summary>
        internal static string OkulBilgisi_TelefonSecimiTtl {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonSecimiTtl", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonTuru {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonTuru", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_TelefonTuruHeader {
            get {
                return ResourceManager.GetString("OkulBilgisi_TelefonTuruHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulBilgisi_TercihliAlanSecmeOkulTuru is a single long key passed through whole. None of
        /// its segments is looked up on its own.
        /// </summary>
        internal static string OkulBilgisi_TercihliAlanSecmeOkulTuru {
            get {
                return ResourceManager.GetString("OkulBilgisi_TercihliAlanSecmeOkulTuru", resourceCulture);
            }
        }
        
        internal static string OkulBilgisi_UlkeKodu {
            get {
                return ResourceManager.GetString("OkulBilgisi_UlkeKodu", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulDersleri_DersSilinemedi uses its own prefix, not OkulBilgisi_. Moving or renaming
        /// entries in the OkulBilgisi_ group therefore does not affect this lookup.
        /// </summary>
        internal static string OkulDersleri_DersSilinemedi {
            get {
                return ResourceManager.GetString("OkulDersleri_DersSilinemedi", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulSecimi_BagliKurumlar and OkulSecimi_OkulMekanlari are the only two OkulSecimi_
        /// properties here, and each returns its own entry.
        /// </summary>
        internal static string OkulSecimi_BagliKurumlar {
            get {
                return ResourceManager.GetString("OkulSecimi_BagliKurumlar", resourceCulture);
            }
        }
        
        internal static string OkulSecimi_OkulMekanlari {
            get {
                return ResourceManager.GetString("OkulSecimi_OkulMekanlari", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four OkulSinavDetay_Chart_ keys are separate from the OkulSinavDetay_ keys with
        /// similar endings below. For example, OkulSinavDetay_Chart_Ilce and OkulSinavDetay_Ilce
        /// are two entries, and both must exist for both reads to find text.
        /// </summary>
        internal static string OkulSinavDetay_Chart_Genel {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Genel", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Chart_Ilce {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Ilce", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Chart_Okul {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Okul", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulSinavDetay_Chart_PerformansKarsilastirmaGrafigi is the longest Chart_ key. Like the
        /// others, it is matched as one complete string.
        /// </summary>
        internal static string OkulSinavDetay_Chart_PerformansKarsilastirmaGrafigi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_PerformansKarsilastirmaGrafigi", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the OkulSinavDetay_ keys lack the Chart_ segment. OkulSinavDetay_Genel,
        /// OkulSinavDetay_Il and OkulSinavDetay_Ilce each stand apart from their Chart_
        /// counterparts.
        /// </summary>
        internal static string OkulSinavDetay_Dogru {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Dogru", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_EgitimBolgesi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_EgitimBolgesi", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Genel {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Genel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four OkulSinavDetay_Header keys, Degerlendirme, PerformansTablosu, SinavBilgi and
        /// Siralama, follow one naming pattern. The pattern has no effect on lookup, and each key
        /// is fetched by its own literal.
        /// </summary>
        internal static string OkulSinavDetay_HeaderDegerlendirme {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderDegerlendirme", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_HeaderPerformansTablosu {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderPerformansTablosu", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_HeaderSinavBilgi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderSinavBilgi", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_HeaderSiralama {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderSiralama", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Il {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Il", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Ilce {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Ilce", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulSinavDetay_KatilimAciklama is returned exactly as the entry holds it. The getter
        /// neither trims nor splits it.
        /// </summary>
        internal static string OkulSinavDetay_KatilimAciklama {
            get {
                return ResourceManager.GetString("OkulSinavDetay_KatilimAciklama", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Net {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Net", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Puan {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Puan", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_SoruSayisi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Test {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Test", resourceCulture);
            }
        }
        
        internal static string OkulSinavDetay_Yanlis {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OkulSinav_ keys begin like the OkulSinavDetay_ ones but are matched as whole
        /// strings. So OkulSinav_SinavTarihi and OnlineSinav_SinavTarihi further down are
        /// independent entries.
        /// </summary>
        internal static string OkulSinav_BasariYuzde {
            get {
                return ResourceManager.GetString("OkulSinav_BasariYuzde", resourceCulture);
            }
        }
        
        internal static string OkulSinav_Goster {
            get {
                return ResourceManager.GetString("OkulSinav_Goster", resourceCulture);
            }
        }
        
        internal static string OkulSinav_GridAciklama {
            get {
                return ResourceManager.GetString("OkulSinav_GridAciklama", resourceCulture);
            }
        }
        
        internal static string OkulSinav_SinavAciklamasi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavAciklamasi", resourceCulture);
            }
        }
        
        internal static string OkulSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTarihi", resourceCulture);
            }
        }
        
        internal static string OkulSinav_SinavTurAdi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTurAdi", resourceCulture);
            }
        }
        
        internal static string OkulSinav_SinavTuru {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTuru", resourceCulture);
            }
        }
        
        /// <summary>
        /// OkulSinav_Tumu is one more fixed key. Any list that uses it as an extra choice has to
        /// add it in the calling code, because this property only returns its text.
        /// </summary>
        internal static string OkulSinav_Tumu {
            get {
                return ResourceManager.GetString("OkulSinav_Tumu", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike most keys in this class, OkulSirali and OlcmeDegerlendirmeUzmani below have no
        /// prefix before an underscore. The getter still passes the whole literal, just as it does
        /// for prefixed keys.
        /// </summary>
        internal static string OkulSirali {
            get {
                return ResourceManager.GetString("OkulSirali", resourceCulture);
            }
        }
        
        internal static string OlcmeDegerlendirmeUzmani {
            get {
                return ResourceManager.GetString("OlcmeDegerlendirmeUzmani", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six OnaylananSorular_ properties each look up one entry. OnaylananSorular_Detay and
        /// OnaylananSorular_SoruDetayi below are different keys, not one entry under two names.
        /// </summary>
        internal static string OnaylananSorular_Adi {
            get {
                return ResourceManager.GetString("OnaylananSorular_Adi", resourceCulture);
            }
        }
        
        internal static string OnaylananSorular_DersAdi {
            get {
                return ResourceManager.GetString("OnaylananSorular_DersAdi", resourceCulture);
            }
        }
        
        internal static string OnaylananSorular_Detay {
            get {
                return ResourceManager.GetString("OnaylananSorular_Detay", resourceCulture);
            }
        }
        
        internal static string OnaylananSorular_GonderilmeTarihi {
            get {
                return ResourceManager.GetString("OnaylananSorular_GonderilmeTarihi", resourceCulture);
            }
        }
        
        internal static string OnaylananSorular_SoruDetayi {
            get {
                return ResourceManager.GetString("OnaylananSorular_SoruDetayi", resourceCulture);
            }
        }
        
        internal static string OnaylananSorular_Soyadi {
            get {
                return ResourceManager.GetString("OnaylananSorular_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OnlineSinavSoruCevapSureleri_ group has seven keys: GenelBazda, OkulBazinda and
        /// SinifBazinda, each with a matching Hdr form, plus ListeAl. Each of the seven is a
        /// separate lookup.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_GenelBazda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_GenelBazda", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Hdr form has its own entry and is not derived from
        /// OnlineSinavSoruCevapSureleri_GenelBazda. Both entries need text for both reads to return
        /// it.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_GenelBazdaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_GenelBazdaHdr", resourceCulture);
            }
        }
        
        internal static string OnlineSinavSoruCevapSureleri_ListeAl {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_ListeAl", resourceCulture);
            }
        }
        
        internal static string OnlineSinavSoruCevapSureleri_OkulBazinda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_OkulBazinda", resourceCulture);
            }
        }
        
        internal static string OnlineSinavSoruCevapSureleri_OkulBazindaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_OkulBazindaHdr", resourceCulture);
            }
        }
        
        internal static string OnlineSinavSoruCevapSureleri_SinifBazinda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_SinifBazinda", resourceCulture);
            }
        }
        
        internal static string OnlineSinavSoruCevapSureleri_SinifBazindaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_SinifBazindaHdr", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_Aciklama1 to OnlineSinav_Aciklama5 are five fixed properties with numbered
        /// keys, and there is no indexed accessor. Code that shows them in order reads each one by
        /// name, and a sixth text would need its own property with key OnlineSinav_Aciklama6.
        /// </summary>
        internal static string OnlineSinav_Aciklama1 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama1", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Aciklama2 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama2", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Aciklama3 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama3", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Aciklama4 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama4", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Aciklama5 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama5", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_Bos and OnlineSinav_BosBirakilan are two entries. A lookup of the shorter
        /// key matches only that exact key and never the longer one.
        /// </summary>
        internal static string OnlineSinav_Bos {
            get {
                return ResourceManager.GetString("OnlineSinav_Bos", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_BosBirakilan {
            get {
                return ResourceManager.GetString("OnlineSinav_BosBirakilan", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_CevapAnahtari {
            get {
                return ResourceManager.GetString("OnlineSinav_CevapAnahtari", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Cikis {
            get {
                return ResourceManager.GetString("OnlineSinav_Cikis", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Dakika {
            get {
                return ResourceManager.GetString("OnlineSinav_Dakika", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_DersAdi {
            get {
                return ResourceManager.GetString("OnlineSinav_DersAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_Dogru and OnlineSinav_DogruCevap are separate, as are OnlineSinav_Yanlis and
        /// OnlineSinav_YanlisCevap further down. Each pair needs two entries.
        /// </summary>
        internal static string OnlineSinav_Dogru {
            get {
                return ResourceManager.GetString("OnlineSinav_Dogru", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_DogruCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_DogruCevap", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Durum {
            get {
                return ResourceManager.GetString("OnlineSinav_Durum", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_GenelIstatistik {
            get {
                return ResourceManager.GetString("OnlineSinav_GenelIstatistik", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Incele {
            get {
                return ResourceManager.GetString("OnlineSinav_Incele", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_KalanSure and OnlineSinav_KullandigiSure below return only label text. This
        /// class does no time arithmetic; it just supplies the strings.
        /// </summary>
        internal static string OnlineSinav_KalanSure {
            get {
                return ResourceManager.GetString("OnlineSinav_KalanSure", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_KategoriAdi {
            get {
                return ResourceManager.GetString("OnlineSinav_KategoriAdi", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_KullandigiSure {
            get {
                return ResourceManager.GetString("OnlineSinav_KullandigiSure", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_OgrenciCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_OgrenciCevap", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Onceki {
            get {
                return ResourceManager.GetString("OnlineSinav_Onceki", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_SagTikCalismamaktadir is fetched the same way as every other key. Any
        /// behaviour tied to this text lives where the text is used.
        /// </summary>
        internal static string OnlineSinav_SagTikCalismamaktadir {
            get {
                return ResourceManager.GetString("OnlineSinav_SagTikCalismamaktadir", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Saniye {
            get {
                return ResourceManager.GetString("OnlineSinav_Saniye", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_SinavaBasla, OnlineSinav_SinavaKatilan and OnlineSinav_SinaviBitir differ
        /// only in their endings. Each is still matched as one complete string.
        /// </summary>
        internal static string OnlineSinav_SinavaBasla {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavaBasla", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SinavaKatilan {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavaKatilan", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SinaviBitir {
            get {
                return ResourceManager.GetString("OnlineSinav_SinaviBitir", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SinavSuresi {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavSuresi", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavTarihi", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Sonraki {
            get {
                return ResourceManager.GetString("OnlineSinav_Sonraki", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_Soru, OnlineSinav_SoruIstatistikleri, OnlineSinav_SoruKokeni,
        /// OnlineSinav_SoruNo and OnlineSinav_SoruSayisi are five distinct keys. Reading
        /// OnlineSinav_Soru returns only its own entry.
        /// </summary>
        internal static string OnlineSinav_Soru {
            get {
                return ResourceManager.GetString("OnlineSinav_Soru", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SoruIstatistikleri {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruIstatistikleri", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SoruKokeni {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruKokeni", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SoruNo {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruNo", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_SoruSayisi {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        /// OnlineSinav_Sure, OnlineSinav_Suresi and OnlineSinav_SinavSuresi above are three
        /// distinct keys. Because matching uses the full string, OnlineSinav_Sure does not find the
        /// Suresi entry by prefix.
        /// </summary>
        internal static string OnlineSinav_Sure {
            get {
                return ResourceManager.GetString("OnlineSinav_Sure", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Suresi {
            get {
                return ResourceManager.GetString("OnlineSinav_Suresi", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Talimatlar {
            get {
                return ResourceManager.GetString("OnlineSinav_Talimatlar", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_Yanlis {
            get {
                return ResourceManager.GetString("OnlineSinav_Yanlis", resourceCulture);
            }
        }
        
        internal static string OnlineSinav_YanlisCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_YanlisCevap", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OptikFormAlanDBKarsiliklari_ keys end in upper-case segments such as ADISOYADI. The
        /// literal is passed as written, with no change of case, so the spelling here is part of
        /// the key.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_ADISOYADI {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_ADISOYADI", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_CEPTELEFONU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_CEPTELEFONU", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_CINSIYET {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_CINSIYET", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormAlanDBKarsiliklari_GIRMEDI sits among the other OptikFormAlanDBKarsiliklari_
        /// keys and is looked up the same way. It returns text only, with no flag or code value.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_GIRMEDI {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_GIRMEDI", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_KITAPCIK {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_KITAPCIK", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_OGRENCINO {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_OGRENCINO", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_OKULKODU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_OKULKODU", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_SINAVGRUBU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SINAVGRUBU", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_SINIF {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SINIF", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_SUBE {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SUBE", resourceCulture);
            }
        }
        
        internal static string OptikFormAlanDBKarsiliklari_TCKIMLIKNO {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_TCKIMLIKNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormBasimi_LeftMargin and OptikFormBasimi_TopMargin come back as strings, like
        /// every other entry. No number parsing happens here, so converting their text, and
        /// handling text that is not numeric, is left to the caller.
        /// </summary>
        internal static string OptikFormBasimi_LeftMargin {
            get {
                return ResourceManager.GetString("OptikFormBasimi_LeftMargin", resourceCulture);
            }
        }
        
        internal static string OptikFormBasimi_Liste {
            get {
                return ResourceManager.GetString("OptikFormBasimi_Liste", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormBasimi_ope120_Aciklama and OptikFormBasimi_ygsMAC_Aciklama keep mixed-case
        /// segments in their keys. Both literals are passed exactly as written.
        /// </summary>
        internal static string OptikFormBasimi_ope120_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_ope120_Aciklama", resourceCulture);
            }
        }
        
        internal static string OptikFormBasimi_TopMargin {
            get {
                return ResourceManager.GetString("OptikFormBasimi_TopMargin", resourceCulture);
            }
        }
        
        internal static string OptikFormBasimi_ygsMAC_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_ygsMAC_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OptikFormTanimlari_ group runs from here through OptikFormTanimlari_Uzunluk. Each
        /// property fetches one entry, and none of them checks the values that the texts may
        /// describe.
        /// </summary>
        internal static string OptikFormTanimlari_AlanAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_AlanAdi", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_Baslangic {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Baslangic", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Baslangic and Bitis texts are not symmetric. Baslangic has BuyukOlamaz,
        /// DegerleriEsitOlamaz and SifirOlamaz, while Bitis has only DegerleriEsitOlamaz and
        /// SifirOlamaz, so there is no Bitis counterpart to read for this key.
        /// </summary>
        internal static string OptikFormTanimlari_BaslangicBuyukOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicBuyukOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BaslangicDegerleriEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicDegerleriEsitOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BaslangicSifirOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicSifirOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_Bitis {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Bitis", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BitisDegerleriEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BitisDegerleriEsitOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BitisSifirOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BitisSifirOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BolumAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BolumAdi", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_BolumKategoriAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BolumKategoriAdi", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormTanimlari_FarkliKolonBaslangicBitisEsitOlamaz is a separate entry from the
        /// Baslangic and Bitis ones above. Reading it never combines their texts.
        /// </summary>
        internal static string OptikFormTanimlari_FarkliKolonBaslangicBitisEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FarkliKolonBaslangicBitisEsitOlamaz", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_FormSecimiMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormTanimlari_FormSilmeMsg and OptikFormTanimlari_FormSilmeTtl are fetched
        /// independently. A dialog that uses both makes two lookups.
        /// </summary>
        internal static string OptikFormTanimlari_FormSilmeMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSilmeMsg", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_FormSilmeTtl {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSilmeTtl", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_KayitBasariliMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_KayitBasariliMsg", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_OptikFormKodu {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_OptikFormKodu", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_OptikFormlar {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_OptikFormlar", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_SinavdaKullanilmayanDersMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavdaKullanilmayanDersMsg", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_SinavOptikFormlariEkle {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavOptikFormlariEkle", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_SinavOptikFormlariSil {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavOptikFormlariSil", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_Sira {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Sira", resourceCulture);
            }
        }
        
        /// <summary>
        /// OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg only returns the text. Comparing a
        /// question count with a field length happens wherever this text is shown.
        /// </summary>
        internal static string OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_TcKimlikNoAciklama {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_TcKimlikNoAciklama", resourceCulture);
            }
        }
        
        internal static string OptikFormTanimlari_Uzunluk {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Uzunluk", resourceCulture);
            }
        }
        
        /// <summary>
        /// Program_K12GARTEDOR is fetched with that exact literal, digits and upper case included.
        /// Program_Sorular below is a separate Program_ key.
        /// </summary>
        internal static string Program_K12GARTEDOR {
            get {
                return ResourceManager.GetString("Program_K12GARTEDOR", resourceCulture);
            }
        }
        
        internal static string Program_Sorular {
            get {
                return ResourceManager.GetString("Program_Sorular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five PuanSiralamaTipleri_ properties each expose one key: GENEL, IL, ILCE, OKUL or
        /// SINIF. Nothing here maps another value to these keys, so a caller that picks one from a
        /// computed suffix has to branch over the five properties.
        /// </summary>
        internal static string PuanSiralamaTipleri_GENEL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_GENEL", resourceCulture);
            }
        }
        
        internal static string PuanSiralamaTipleri_IL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_IL", resourceCulture);
            }
        }
        
        internal static string PuanSiralamaTipleri_ILCE {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_ILCE", resourceCulture);
            }
        }
        
        internal static string PuanSiralamaTipleri_OKUL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_OKUL", resourceCulture);
            }
        }
        
        internal static string PuanSiralamaTipleri_SINIF {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_SINIF", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RaporKazanim_ properties, Ders, Iptal, RaporGetir and Seviye, each make their
        /// own lookup. The shared prefix has no effect on how an entry is found.
        /// </summary>
        internal static string RaporKazanim_Ders {
            get {
                return ResourceManager.GetString("RaporKazanim_Ders", resourceCulture);
            }
        }
        
        internal static string RaporKazanim_Iptal {
            get {
                return ResourceManager.GetString("RaporKazanim_Iptal", resourceCulture);
            }
        }
        
        internal static string RaporKazanim_RaporGetir {
            get {
                return ResourceManager.GetString("RaporKazanim_RaporGetir", resourceCulture);
            }
        }
        
        internal static string RaporKazanim_Seviye {
            get {
                return ResourceManager.GetString("RaporKazanim_Seviye", resourceCulture);
            }
        }
        
        /// <summary>
        /// RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header and RaporOgretimProgrami_Header
        /// below both end in _Header but are unrelated keys. Each needs its own entry.
        /// </summary>
        internal static string RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header {
            get {
                return ResourceManager.GetString("RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header", resourceCulture);
            }
        }
        
        internal static string RaporOgretimProgrami_Header {
            get {
                return ResourceManager.GetString("RaporOgretimProgrami_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Sabitler_ keys pair a _Mesage entry with a _Title entry for both KullaniciSecimi and
        /// OkulSecimi. The key is spelled exactly like the property name, so the entry must use
        /// that same spelling for the lookup to find it.
        /// </summary>
        internal static string Sabitler_KullaniciSecimi_InfMess_Mesage {
            get {
                return ResourceManager.GetString("Sabitler_KullaniciSecimi_InfMess_Mesage", resourceCulture);
            }
        }
        
        internal static string Sabitler_KullaniciSecimi_InfMess_Title {
            get {
                return ResourceManager.GetString("Sabitler_KullaniciSecimi_InfMess_Title", resourceCulture);
            }
        }
        
        internal static string Sabitler_OkulSecimi_InfMess_Mesage {
            get {
                return ResourceManager.GetString("Sabitler_OkulSecimi_InfMess_Mesage", resourceCulture);
            }
        }
        
        internal static string Sabitler_OkulSecimi_InfMess_Title {
            get {
                return ResourceManager.GetString("Sabitler_OkulSecimi_InfMess_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SablonluProgramGirme_ has two Msg and Ttl pairs, one for DeleteConfirm and one for
        /// Delete. All four keys are separate, so a confirm dialog and the message that follows it
        /// use different entries.
        /// </summary>
        internal static string SablonluProgramGirme_DeleteConfirmMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteConfirmMsg", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteConfirmTtl {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteConfirmTtl", resourceCulture);
            }
        }
        
        internal static string SablonluProgramGirme_DeleteMsg {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// SablonluProgramGirme_DeleteTtl is the last property here. Like every other property in
        /// this class, it returns whatever GetString gives for its key and resourceCulture, with no
        /// added logic.
        /// </summary>
        internal static string SablonluProgramGirme_DeleteTtl {
            get {
                return ResourceManager.GetString("SablonluProgramGirme_DeleteTtl", resourceCulture);
            }
        }
    }
}
