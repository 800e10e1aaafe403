/*
 * Exposes localized text as read-only static properties of the partial Resource_tr class, one
 * property per resource key. Each getter passes a literal key, spelled the same as its own
 * property name, together with the class's resourceCulture to ResourceManager.GetString and
 * returns the result without storing it. Every read therefore repeats the lookup and reflects
 * whatever culture resourceCulture holds at that moment. The properties share no state beyond
 * ResourceManager and resourceCulture, and they need no call order. Key prefixes such as
 * SMSDevamsizlik_mn_ or SoruGiris_ are only part of each literal string, not a grouping the code
 * itself uses.
 */
namespace Resources {
    internal partial class Resource_tr {
        
        /// <summary>
        /// The key here holds the dotless ı in Sınıf, so the resource entry must be named with that
        /// same character. A spelling with an ASCII i is a different key, and this getter would not
        /// return its text.
        /// </summary>
        internal static string SMSDevamsizlik_mn_Sınıf {
            get {
                // The culture argument is the class-wide resourceCulture, so changing it changes
                // what this getter and all the others return on their next read. Nothing here
                // keeps the returned string between reads.
                return ResourceManager.GetString("SMSDevamsizlik_mn_Sınıf", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_TamGun {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_TamGun", resourceCulture);
            }
        }
        
        /// <summary>
        /// TamGunMesaj is looked up on its own, apart from TamGun above. The two keys share a
        /// beginning, but GetString matches the whole key, so editing one entry's text never
        /// changes the other.
        /// </summary>
        internal static string SMSDevamsizlik_mn_TamGunMesaj {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_TamGunMesaj", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Tarih {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Tarih", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarih and Tarihinde are distinct keys. A shared beginning does not make one fall back to
        /// the other when an entry is absent.
        /// </summary>
        internal static string SMSDevamsizlik_mn_Tarihinde {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Tarihinde", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_Toplam {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Toplam", resourceCulture);
            }
        }
        
        /// <summary>
        /// When neither the resource set for the chosen culture nor its fallback chain holds an
        /// entry with this key, GetString returns null rather than throwing. A caller that formats
        /// or concatenates the result receives that null as it is.
        /// </summary>
        internal static string SMSDevamsizlik_mn_Tumu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_Tumu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_VeliGSM {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_VeliGSM", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_YarimGun {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_YarimGun", resourceCulture);
            }
        }
        
        /// <summary>
        /// YSGec, YSOzurlu and YSOzursuz are three separate keys under one prefix, and each getter
        /// returns only its own entry. Code that shows all three performs three lookups.
        /// </summary>
        internal static string SMSDevamsizlik_mn_YSGec {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_YSGec", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_YSOzurlu {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_YSOzurlu", resourceCulture);
            }
        }
        
        internal static string SMSDevamsizlik_mn_YSOzursuz {
            get {
                return ResourceManager.GetString("SMSDevamsizlik_mn_YSOzursuz", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SMSDogumGunu_mn_ keys. Moving or reordering these properties has no effect on
        /// lookup, because only the literal string passed to GetString decides which entry is read.
        /// </summary>
        internal static string SMSDogumGunu_mn_Adi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Adi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_AnneGSM {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_AnneGSM", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Ay {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Ay", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_BabaGSM {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_BabaGSM", resourceCulture);
            }
        }
        
        /// <summary>
        /// DogumTarihi and DTarihi below are separate keys with separate entries. Changing the text
        /// of one leaves the other as it was.
        /// </summary>
        internal static string SMSDogumGunu_mn_DogumTarihi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_DogumTarihi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_DTarihi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_DTarihi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Ek {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Ek", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Gun {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Gun", resourceCulture);
            }
        }
        
        /// <summary>
        /// MesajTebrik and MsjTebrik below each read their own entry. A caller picks one by naming
        /// that property, and nothing here links or falls back between them.
        /// </summary>
        internal static string SMSDogumGunu_mn_MesajTebrik {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_MesajTebrik", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_MsjTebrik {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_MsjTebrik", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Numarasi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Numarasi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Leaf names such as OgrenciGSM, VeliGSM, AnneGSM and BabaGSM recur under several
        /// prefixes. The full keys differ by prefix, so the same leaf name can resolve to different
        /// text under SMSDogumGunu_mn_ than under SMSGrubaKisaMesajGonderme_mn_.
        /// </summary>
        internal static string SMSDogumGunu_mn_OgrenciGSM {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_OgrenciGSM", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_OgrenciListesi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_OgrenciListesi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Ogrencimiz {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Ogrencimiz", resourceCulture);
            }
        }
        
        /// <summary>
        /// PageDescription and PageTitle pairs recur under several prefixes. Each pair reads its
        /// own two keys, so one page's title text is independent of another's.
        /// </summary>
        internal static string SMSDogumGunu_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_PageTitle", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Sinifi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Sinifi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_Soyadi {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_Soyadi", resourceCulture);
            }
        }
        
        internal static string SMSDogumGunu_mn_VeliGSM {
            get {
                return ResourceManager.GetString("SMSDogumGunu_mn_VeliGSM", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SMSGrubaKisaMesajGonderme_mn_ keys. Their entries are separate from the
        /// shorter SMSGrubaKisaMesaj_mn_ prefix used for PageDescription and PageTitle further
        /// down, even though both prefixes begin alike.
        /// </summary>
        internal static string SMSGrubaKisaMesajGonderme_mn_Adi {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_Adi", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_AnneGSM {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_AnneGSM", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_BabaGSM {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_BabaGSM", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_Goster {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_Goster", resourceCulture);
            }
        }
        
        /// <summary>
        /// GrupSecimiHeader and the GruypSecimiMsg key below are spelled differently. Each getter
        /// passes its own literal verbatim, so the resource entries must carry exactly these
        /// spellings to be found.
        /// </summary>
        internal static string SMSGrubaKisaMesajGonderme_mn_GrupSecimiHeader {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_GrupSecimiHeader", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_GruypSecimiMsg {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_GruypSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is passed with the lowercase lb at the start of its leaf name, as the property
        /// is named. The resource entry is expected under that same spelling.
        /// </summary>
        internal static string SMSGrubaKisaMesajGonderme_mn_lbGrupText {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_lbGrupText", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_MesajGondermeSecenekleri {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_MesajGondermeSecenekleri", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_MesajSecenekleri {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_MesajSecenekleri", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_Numarasi {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_Numarasi", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_OgrenciGSM {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_OgrenciGSM", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_Sinifi {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_Sinifi", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_SMSGrubuAdi {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_SMSGrubuAdi", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_Soyadi {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_Soyadi", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesajGonderme_mn_VeliGSM {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesajGonderme_mn_VeliGSM", resourceCulture);
            }
        }
        
        /// <summary>
        /// SMSGrubaKisaMesaj_mn_ is a prefix distinct from SMSGrubaKisaMesajGonderme_mn_. Renaming
        /// one group's entries does not affect the other's lookups.
        /// </summary>
        internal static string SMSGrubaKisaMesaj_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesaj_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSGrubaKisaMesaj_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSGrubaKisaMesaj_mn_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SMSGrupOlusturma_mn_ keys, each read straight from the resource set under
        /// resourceCulture with no default text supplied here.
        /// </summary>
        internal static string SMSGrupOlusturma_mn_Degistir {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Degistir", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_Duzenle {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Duzenle", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_Ekle {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Ekle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ekle1 is a key of its own, next to Ekle above. The two are independent entries, and
        /// neither getter reads the other's key.
        /// </summary>
        internal static string SMSGrupOlusturma_mn_Ekle1 {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Ekle1", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_Goster {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Goster", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_GrupAdi {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_GrupAdi", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_GrupIslemleri {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_GrupIslemleri", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_GrupOgrencileri {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_GrupOgrencileri", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_GruptakiOgrenciler {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_GruptakiOgrenciler", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_PageTitle", resourceCulture);
            }
        }
        
        internal static string SMSGrupOlusturma_mn_Sil {
            get {
                return ResourceManager.GetString("SMSGrupOlusturma_mn_Sil", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SMSManager_ keys mix all-capital leaf names such as HATALIKULLANICI and KREDI with
        /// mixed-case ones such as Ogrenci and Tarih. Each getter passes its own name as written,
        /// so the entries must use the same spelling.
        /// </summary>
        internal static string SMSManager_HATALIKULLANICI {
            get {
                return ResourceManager.GetString("SMSManager_HATALIKULLANICI", resourceCulture);
            }
        }
        
        internal static string SMSManager_KREDI {
            get {
                return ResourceManager.GetString("SMSManager_KREDI", resourceCulture);
            }
        }
        
        internal static string SMSManager_KULLANICI {
            get {
                return ResourceManager.GetString("SMSManager_KULLANICI", resourceCulture);
            }
        }
        
        internal static string SMSManager_KULLANICIADIYOK {
            get {
                return ResourceManager.GetString("SMSManager_KULLANICIADIYOK", resourceCulture);
            }
        }
        
        internal static string SMSManager_NOMESSAGE {
            get {
                return ResourceManager.GetString("SMSManager_NOMESSAGE", resourceCulture);
            }
        }
        
        internal static string SMSManager_Ogrenci {
            get {
                return ResourceManager.GetString("SMSManager_Ogrenci", resourceCulture);
            }
        }
        
        internal static string SMSManager_SinavSonuclari {
            get {
                return ResourceManager.GetString("SMSManager_SinavSonuclari", resourceCulture);
            }
        }
        
        /// <summary>
        /// SUCCESS is looked up like any other entry. The returned text is only what the resource
        /// set holds for this key under the current resourceCulture.
        /// </summary>
        internal static string SMSManager_SUCCESS {
            get {
                return ResourceManager.GetString("SMSManager_SUCCESS", resourceCulture);
            }
        }
        
        internal static string SMSManager_SUNUCU {
            get {
                return ResourceManager.GetString("SMSManager_SUNUCU", resourceCulture);
            }
        }
        
        internal static string SMSManager_Tarih {
            get {
                return ResourceManager.GetString("SMSManager_Tarih", resourceCulture);
            }
        }
        
        /// <summary>
        /// SMSMesajListesi_ keys carry no _mn_ segment, unlike most SMS groups here. Any code that
        /// builds key names from a prefix plus _mn_ would not reach these two entries.
        /// </summary>
        internal static string SMSMesajListesi_PageDescription {
            get {
                return ResourceManager.GetString("SMSMesajListesi_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSMesajListesi_PageTitle {
            get {
                return ResourceManager.GetString("SMSMesajListesi_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SMSOgretmeneOzel_mn_ keys. Each returns the stored text for its own key and
        /// does no formatting or substitution of its own.
        /// </summary>
        internal static string SMSOgretmeneOzel_mn_Adi {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_Adi", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_Brans {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_Brans", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_Gorevi {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_Gorevi", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_OgretmenGSM {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_OgretmenGSM", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_PageDescription {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_PageDescription", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_PageTitle {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_PageTitle", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_Soyadi {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_Soyadi", resourceCulture);
            }
        }
        
        internal static string SMSOgretmeneOzel_mn_TCKimlikNo {
            get {
                return ResourceManager.GetString("SMSOgretmeneOzel_mn_TCKimlikNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// SMS_Devamsizlik_mn_ has an underscore after SMS, so these keys stand apart from the
        /// SMSDevamsizlik_mn_ group at the top. A lookup under one prefix never reaches an entry
        /// under the other.
        /// </summary>
        internal static string SMS_Devamsizlik_mn_EksikTarihHeader {
            get {
                return ResourceManager.GetString("SMS_Devamsizlik_mn_EksikTarihHeader", resourceCulture);
            }
        }
        
        internal static string SMS_Devamsizlik_mn_EksikTarihMessage {
            get {
                return ResourceManager.GetString("SMS_Devamsizlik_mn_EksikTarihMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// SonYapilanSinav is a bare key without a group prefix. It is resolved the same way as the
        /// prefixed ones, through GetString with resourceCulture.
        /// </summary>
        internal static string SonYapilanSinav {
            get {
                return ResourceManager.GetString("SonYapilanSinav", resourceCulture);
            }
        }
        
        internal static string SoruAnaKurumaOnayaGonderildi_Aciklama {
            get {
                return ResourceManager.GetString("SoruAnaKurumaOnayaGonderildi_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SoruBankasiGenelIstatistikleri_ keys. Leaf names such as SoruGrubu and
        /// SoruTuru recur under SoruGiris_ below, but the full keys differ, so each prefix reads
        /// its own entry.
        /// </summary>
        internal static string SoruBankasiGenelIstatistikleri_DersAdi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_DersAdi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_DerslereGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_DerslereGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_KomisyonlaraGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_KomisyonlaraGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruDurumlarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruDurumlarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruDurumu {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruDurumu", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruGrubu {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruGrubu", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruGruplarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruGruplarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSayisi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSayisi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSinifi {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSinifi", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruSiniflarinaGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruSiniflarinaGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruTurlerineGoreSoruSayilari {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruTurlerineGoreSoruSayilari", resourceCulture);
            }
        }
        
        internal static string SoruBankasiGenelIstatistikleri_SoruTuru {
            get {
                return ResourceManager.GetString("SoruBankasiGenelIstatistikleri_SoruTuru", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SoruDenenmeDurumlari_ keys. These are three independent lookups, and none
        /// derives its text from another.
        /// </summary>
        internal static string SoruDenenmeDurumlari_DenenmemisSoru {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_DenenmemisSoru", resourceCulture);
            }
        }
        
        internal static string SoruDenenmeDurumlari_DenenmisSoru {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_DenenmisSoru", resourceCulture);
            }
        }
        
        internal static string SoruDenenmeDurumlari_TumSorular {
            get {
                return ResourceManager.GetString("SoruDenenmeDurumlari_TumSorular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SoruDogruCevaplari_ keys ASikki through ESikki, plus Dogru, Yanlis and KlasikSoru,
        /// are read one entry each. Code that shows a full set of choices makes one lookup per
        /// property it touches.
        /// </summary>
        internal static string SoruDogruCevaplari_ASikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_ASikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_BSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_BSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_CSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_CSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_Dogru {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_Dogru", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_DSikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_DSikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_ESikki {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_ESikki", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_KlasikSoru {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_KlasikSoru", resourceCulture);
            }
        }
        
        internal static string SoruDogruCevaplari_Yanlis {
            get {
                return ResourceManager.GetString("SoruDogruCevaplari_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SoruDurumlari_ keys. Each getter returns only the text stored for its key and
        /// does no mapping from any other value.
        /// </summary>
        internal static string SoruDurumlari_AdaySoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_AdaySoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_HamSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_HamSoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_HazirSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_HazirSoru", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_OnayBekliyor {
            get {
                return ResourceManager.GetString("SoruDurumlari_OnayBekliyor", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_Onaylanmadi {
            get {
                return ResourceManager.GetString("SoruDurumlari_Onaylanmadi", resourceCulture);
            }
        }
        
        internal static string SoruDurumlari_PilotSoru {
            get {
                return ResourceManager.GetString("SoruDurumlari_PilotSoru", resourceCulture);
            }
        }
        
        /// <summary>
        /// SoruGirisi_ here and SoruGiris_ below differ by one letter and form separate key groups.
        /// An entry added under one prefix is not found by a getter that uses the other.
        /// </summary>
        internal static string SoruGirisi_AktifKonuSeciniz {
            get {
                return ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_BilgisayarNoyaGoreSoruBulunamadi {
            get {
                return ResourceManager.GetString("SoruGirisi_BilgisayarNoyaGoreSoruBulunamadi", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_OncekiSoru {
            get {
                return ResourceManager.GetString("SoruGirisi_OncekiSoru", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_OnIzleme {
            get {
                return ResourceManager.GetString("SoruGirisi_OnIzleme", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_Ozellik {
            get {
                return ResourceManager.GetString("SoruGirisi_Ozellik", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_SonrakiSoru {
            get {
                return ResourceManager.GetString("SoruGirisi_SonrakiSoru", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_SoruDurumuLbl {
            get {
                return ResourceManager.GetString("SoruGirisi_SoruDurumuLbl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key TasnifBirSorudanFazlaKullaniliyor is read as stored. Any placeholders in its
        /// text are left for the caller, since this getter returns the raw string.
        /// </summary>
        internal static string SoruGirisi_TasnifBirSorudanFazlaKullaniliyor {
            get {
                return ResourceManager.GetString("SoruGirisi_TasnifBirSorudanFazlaKullaniliyor", resourceCulture);
            }
        }
        
        internal static string SoruGirisi_TasnifNoyaGoreSoruBulunamadi {
            get {
                return ResourceManager.GetString("SoruGirisi_TasnifNoyaGoreSoruBulunamadi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SoruGiris_ keys, the largest group in this part of the class. Each getter
        /// still passes only its own literal name to GetString.
        /// </summary>
        internal static string SoruGiris_Aktarim {
            get {
                return ResourceManager.GetString("SoruGiris_Aktarim", resourceCulture);
            }
        }
        
        internal static string SoruGiris_AnahtarKelimeler {
            get {
                return ResourceManager.GetString("SoruGiris_AnahtarKelimeler", resourceCulture);
            }
        }
        
        internal static string SoruGiris_AnaKurumOnayaGonder {
            get {
                return ResourceManager.GetString("SoruGiris_AnaKurumOnayaGonder", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Ara {
            get {
                return ResourceManager.GetString("SoruGiris_Ara", resourceCulture);
            }
        }
        
        internal static string SoruGiris_AyirtEtmeGuclugu {
            get {
                return ResourceManager.GetString("SoruGiris_AyirtEtmeGuclugu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BagliSoru {
            get {
                return ResourceManager.GetString("SoruGiris_BagliSoru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BilgisayarNo {
            get {
                return ResourceManager.GetString("SoruGiris_BilgisayarNo", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BilgisayarNoyaGoreArama {
            get {
                return ResourceManager.GetString("SoruGiris_BilgisayarNoyaGoreArama", resourceCulture);
            }
        }
        
        internal static string SoruGiris_BilgisayarNoyaGoreSoruAra {
            get {
                return ResourceManager.GetString("SoruGiris_BilgisayarNoyaGoreSoruAra", resourceCulture);
            }
        }
        
        internal static string SoruGiris_CevapYerlesimSekli {
            get {
                return ResourceManager.GetString("SoruGiris_CevapYerlesimSekli", resourceCulture);
            }
        }
        
        internal static string SoruGiris_CokluOrtam {
            get {
                return ResourceManager.GetString("SoruGiris_CokluOrtam", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Diger {
            get {
                return ResourceManager.GetString("SoruGiris_Diger", resourceCulture);
            }
        }
        
        internal static string SoruGiris_GunlukSorular {
            get {
                return ResourceManager.GetString("SoruGiris_GunlukSorular", resourceCulture);
            }
        }
        
        internal static string SoruGiris_KonuSecimKriterleri {
            get {
                return ResourceManager.GetString("SoruGiris_KonuSecimKriterleri", resourceCulture);
            }
        }
        
        /// <summary>
        /// LYS, SBS and YGS are separate two- or three-letter leaf keys under SoruGiris_. Each
        /// resolves only to its own entry.
        /// </summary>
        internal static string SoruGiris_LYS {
            get {
                return ResourceManager.GetString("SoruGiris_LYS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_OgretmenDersleri {
            get {
                return ResourceManager.GetString("SoruGiris_OgretmenDersleri", resourceCulture);
            }
        }
        
        internal static string SoruGiris_OnayaGonder {
            get {
                return ResourceManager.GetString("SoruGiris_OnayaGonder", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SBS {
            get {
                return ResourceManager.GetString("SoruGiris_SBS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SikHizalama {
            get {
                return ResourceManager.GetString("SoruGiris_SikHizalama", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruAktif {
            get {
                return ResourceManager.GetString("SoruGiris_SoruAktif", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruAramaIslemi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruAramaIslemi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruDegisikligi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruDegisikligi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruDogruCevabi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruDogruCevabi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruGrubu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruGrubu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruIcerikSoruArama {
            get {
                return ResourceManager.GetString("SoruGiris_SoruIcerikSoruArama", resourceCulture);
            }
        }
        
        /// <summary>
        /// SoruIptal and SoruIptalIptal are distinct keys. GetString compares the whole key, so the
        /// longer one never returns the shorter one's text or the other way round.
        /// </summary>
        internal static string SoruGiris_SoruIptal {
            get {
                return ResourceManager.GetString("SoruGiris_SoruIptal", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruIptalIptal {
            get {
                return ResourceManager.GetString("SoruGiris_SoruIptalIptal", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruKodu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruKodu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_Sorular {
            get {
                return ResourceManager.GetString("SoruGiris_Sorular", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruOzellikleri {
            get {
                return ResourceManager.GetString("SoruGiris_SoruOzellikleri", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruSinavTuru {
            get {
                return ResourceManager.GetString("SoruGiris_SoruSinavTuru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruSiniflari {
            get {
                return ResourceManager.GetString("SoruGiris_SoruSiniflari", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruTarihi {
            get {
                return ResourceManager.GetString("SoruGiris_SoruTarihi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruTuru {
            get {
                return ResourceManager.GetString("SoruGiris_SoruTuru", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruYasamDongusu {
            get {
                return ResourceManager.GetString("SoruGiris_SoruYasamDongusu", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruyuAitKaynaklar {
            get {
                return ResourceManager.GetString("SoruGiris_SoruyuAitKaynaklar", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruyuGiren {
            get {
                return ResourceManager.GetString("SoruGiris_SoruyuGiren", resourceCulture);
            }
        }
        
        internal static string SoruGiris_SoruyuHazirlayan {
            get {
                return ResourceManager.GetString("SoruGiris_SoruyuHazirlayan", resourceCulture);
            }
        }
        
        internal static string SoruGiris_TasnifNo {
            get {
                return ResourceManager.GetString("SoruGiris_TasnifNo", resourceCulture);
            }
        }
        
        internal static string SoruGiris_TasnifNoyaGoreSoruArama {
            get {
                return ResourceManager.GetString("SoruGiris_TasnifNoyaGoreSoruArama", resourceCulture);
            }
        }
        
        internal static string SoruGiris_YeniSoruKayit {
            get {
                return ResourceManager.GetString("SoruGiris_YeniSoruKayit", resourceCulture);
            }
        }
        
        internal static string SoruGiris_YGS {
            get {
                return ResourceManager.GetString("SoruGiris_YGS", resourceCulture);
            }
        }
        
        internal static string SoruGiris_ZorlukDerecesi {
            get {
                return ResourceManager.GetString("SoruGiris_ZorlukDerecesi", resourceCulture);
            }
        }
        
        internal static string SoruGiris_ZorlukKazanimlari {
            get {
                return ResourceManager.GetString("SoruGiris_ZorlukKazanimlari", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the SoruGoster_ keys. Like every getter here, they fetch their text afresh on
        /// each read, so a change to resourceCulture shows at once.
        /// </summary>
        internal static string SoruGoster_SoruCevabi {
            get {
                return ResourceManager.GetString("SoruGoster_SoruCevabi", resourceCulture);
            }
        }
        
        internal static string SoruGoster_SoruSiklari {
            get {
                return ResourceManager.GetString("SoruGoster_SoruSiklari", resourceCulture);
            }
        }
        
        /// <summary>
        /// SoruGruplari_Sayisal is the last key in this part of the class. It follows the same rule
        /// as the rest: its property name is passed unchanged as the lookup key under
        /// resourceCulture.
        /// </summary>
        internal static string SoruGruplari_Sayisal {
            get {
                return ResourceManager.GetString("SoruGruplari_Sayisal", resourceCulture);
            }
        }
    }
}
