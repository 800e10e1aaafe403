namespace Resources {
    internal partial class Resource_tr {
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe Başarı Ortalamalarının Okul Başarı Ortalamaları ile Karşılaştırılması.
        /// </summary>
        internal static string OkulSinavDetay_Chart_Ilce {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Ilce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doğru Sayısı.
        /// </summary>
        internal static string OkulSinavDetay_Chart_Okul {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_Okul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul Sınav Detay -> Performans Karşılaştırma Grafiği.
        /// </summary>
        internal static string OkulSinavDetay_Chart_PerformansKarsilastirmaGrafigi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Chart_PerformansKarsilastirmaGrafigi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doğru.
        /// </summary>
        internal static string OkulSinavDetay_Dogru {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Dogru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eğitim Bölgesi.
        /// </summary>
        internal static string OkulSinavDetay_EgitimBolgesi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_EgitimBolgesi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genel.
        /// </summary>
        internal static string OkulSinavDetay_Genel {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Genel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Değerlendirme.
        /// </summary>
        internal static string OkulSinavDetay_HeaderDegerlendirme {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderDegerlendirme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performans Tablosu.
        /// </summary>
        internal static string OkulSinavDetay_HeaderPerformansTablosu {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderPerformansTablosu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Bilgileri.
        /// </summary>
        internal static string OkulSinavDetay_HeaderSinavBilgi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderSinavBilgi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sıralama.
        /// </summary>
        internal static string OkulSinavDetay_HeaderSiralama {
            get {
                return ResourceManager.GetString("OkulSinavDetay_HeaderSiralama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İL.
        /// </summary>
        internal static string OkulSinavDetay_Il {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Il", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe.
        /// </summary>
        internal static string OkulSinavDetay_Ilce {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Ilce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenci Sayısı.
        /// </summary>
        internal static string OkulSinavDetay_KatilimAciklama {
            get {
                return ResourceManager.GetString("OkulSinavDetay_KatilimAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net.
        /// </summary>
        internal static string OkulSinavDetay_Net {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Puan.
        /// </summary>
        internal static string OkulSinavDetay_Puan {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Puan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Sayısı.
        /// </summary>
        internal static string OkulSinavDetay_SoruSayisi {
            get {
                return ResourceManager.GetString("OkulSinavDetay_SoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        internal static string OkulSinavDetay_Test {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yanlış.
        /// </summary>
        internal static string OkulSinavDetay_Yanlis {
            get {
                return ResourceManager.GetString("OkulSinavDetay_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dağıtımı yapılmayanlar.
        /// </summary>
        internal static string OkulSinavOgrencileri_DagitimYapilmamis {
            get {
                return ResourceManager.GetString("OkulSinavOgrencileri_DagitimYapilmamis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul Adı.
        /// </summary>
        internal static string OkulSinavOgrencileri_OkulAdiGorunsun {
            get {
                return ResourceManager.GetString("OkulSinavOgrencileri_OkulAdiGorunsun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ort.
        /// </summary>
        internal static string OkulSinav_BasariYuzde {
            get {
                return ResourceManager.GetString("OkulSinav_BasariYuzde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Göster.
        /// </summary>
        internal static string OkulSinav_Goster {
            get {
                return ResourceManager.GetString("OkulSinav_Goster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to * Sınav listesinde kurumunuza ait sınav bulunmaktadır.
        /// </summary>
        internal static string OkulSinav_GridAciklama {
            get {
                return ResourceManager.GetString("OkulSinav_GridAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Açıklaması.
        /// </summary>
        internal static string OkulSinav_SinavAciklamasi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavAciklamasi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Tarihi.
        /// </summary>
        internal static string OkulSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Tipi.
        /// </summary>
        internal static string OkulSinav_SinavTurAdi {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTurAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Türü.
        /// </summary>
        internal static string OkulSinav_SinavTuru {
            get {
                return ResourceManager.GetString("OkulSinav_SinavTuru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tümü.
        /// </summary>
        internal static string OkulSinav_Tumu {
            get {
                return ResourceManager.GetString("OkulSinav_Tumu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul Sıralı.
        /// </summary>
        internal static string OkulSirali {
            get {
                return ResourceManager.GetString("OkulSirali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ölçme Değerlendirme Uzmanı.
        /// </summary>
        internal static string OlcmeDegerlendirmeUzmani {
            get {
                return ResourceManager.GetString("OlcmeDegerlendirmeUzmani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad Soyad.
        /// </summary>
        internal static string OnaylananSorular_Adi {
            get {
                return ResourceManager.GetString("OnaylananSorular_Adi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ders.
        /// </summary>
        internal static string OnaylananSorular_DersAdi {
            get {
                return ResourceManager.GetString("OnaylananSorular_DersAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detay.
        /// </summary>
        internal static string OnaylananSorular_Detay {
            get {
                return ResourceManager.GetString("OnaylananSorular_Detay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yayınlanma Tarihi.
        /// </summary>
        internal static string OnaylananSorular_GonderilmeTarihi {
            get {
                return ResourceManager.GetString("OnaylananSorular_GonderilmeTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Açıklama.
        /// </summary>
        internal static string OnaylananSorular_IslemAciklamasi {
            get {
                return ResourceManager.GetString("OnaylananSorular_IslemAciklamasi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Detayı.
        /// </summary>
        internal static string OnaylananSorular_SoruDetayi {
            get {
                return ResourceManager.GetString("OnaylananSorular_SoruDetayi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soyad.
        /// </summary>
        internal static string OnaylananSorular_Soyadi {
            get {
                return ResourceManager.GetString("OnaylananSorular_Soyadi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genel Bazda.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_GenelBazda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_GenelBazda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lütfen Genel Bazda Sınav Seçiniz.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_GenelBazdaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_GenelBazdaHdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listele.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_ListeAl {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_ListeAl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul Bazında.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_OkulBazinda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_OkulBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lütfen Okul Bazında Sınav Seçiniz.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_OkulBazindaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_OkulBazindaHdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınıf Bazında.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_SinifBazinda {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_SinifBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lütfen Sınıf Bazında Sınav Seçiniz.
        /// </summary>
        internal static string OnlineSinavSoruCevapSureleri_SinifBazindaHdr {
            get {
                return ResourceManager.GetString("OnlineSinavSoruCevapSureleri_SinifBazindaHdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Fark ettiğiniz hatalara dikkat ediniz.
        /// </summary>
        internal static string OnlineSinav_Aciklama1 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2. Sınavda kullanılan soruların numaraları ekranınızın sol tarafında listelenmiştir.
        /// </summary>
        internal static string OnlineSinav_Aciklama2 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3. Sınavı web adresinden kendileriniz de deneyebilirsiniz.
        /// </summary>
        internal static string OnlineSinav_Aciklama3 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4. Sınav sonucunuz hemen hesaplanmaktadır.
        /// </summary>
        internal static string OnlineSinav_Aciklama4 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5.Sınavda kullanılan soruların çözümlerini PDF dosyalarından görebilirsiniz.
        /// </summary>
        internal static string OnlineSinav_Aciklama5 {
            get {
                return ResourceManager.GetString("OnlineSinav_Aciklama5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınavda Hiç Cevap Vermediğiniz Sorular:.
        /// </summary>
        internal static string OnlineSinav_Bos {
            get {
                return ResourceManager.GetString("OnlineSinav_Bos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boş.
        /// </summary>
        internal static string OnlineSinav_BosBirakilan {
            get {
                return ResourceManager.GetString("OnlineSinav_BosBirakilan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cevap Anahtarı.
        /// </summary>
        internal static string OnlineSinav_CevapAnahtari {
            get {
                return ResourceManager.GetString("OnlineSinav_CevapAnahtari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Çıkış Saati.
        /// </summary>
        internal static string OnlineSinav_Cikis {
            get {
                return ResourceManager.GetString("OnlineSinav_Cikis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dakika.
        /// </summary>
        internal static string OnlineSinav_Dakika {
            get {
                return ResourceManager.GetString("OnlineSinav_Dakika", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Henüz Değerlendirilmedi.
        /// </summary>
        internal static string OnlineSinav_Degerlendirilmemis {
            get {
                return ResourceManager.GetString("OnlineSinav_Degerlendirilmemis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ders Adı.
        /// </summary>
        internal static string OnlineSinav_DersAdi {
            get {
                return ResourceManager.GetString("OnlineSinav_DersAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doğru.
        /// </summary>
        internal static string OnlineSinav_Dogru {
            get {
                return ResourceManager.GetString("OnlineSinav_Dogru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doğru Cevaplar.
        /// </summary>
        internal static string OnlineSinav_DogruCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_DogruCevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Durum.
        /// </summary>
        internal static string OnlineSinav_Durum {
            get {
                return ResourceManager.GetString("OnlineSinav_Durum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genel İstatistik.
        /// </summary>
        internal static string OnlineSinav_GenelIstatistik {
            get {
                return ResourceManager.GetString("OnlineSinav_GenelIstatistik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Görüntülemek için tıklayınız.
        /// </summary>
        internal static string OnlineSinav_Incele {
            get {
                return ResourceManager.GetString("OnlineSinav_Incele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kalan Süre :.
        /// </summary>
        internal static string OnlineSinav_KalanSure {
            get {
                return ResourceManager.GetString("OnlineSinav_KalanSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategori.
        /// </summary>
        internal static string OnlineSinav_KategoriAdi {
            get {
                return ResourceManager.GetString("OnlineSinav_KategoriAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullandığı Süre.
        /// </summary>
        internal static string OnlineSinav_KullandigiSure {
            get {
                return ResourceManager.GetString("OnlineSinav_KullandigiSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenci Cevapları.
        /// </summary>
        internal static string OnlineSinav_OgrenciCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_OgrenciCevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Önceki.
        /// </summary>
        internal static string OnlineSinav_Onceki {
            get {
                return ResourceManager.GetString("OnlineSinav_Onceki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sistemimiz sağ tık menüsünü desteklememektedir !!.
        /// </summary>
        internal static string OnlineSinav_SagTikCalismamaktadir {
            get {
                return ResourceManager.GetString("OnlineSinav_SagTikCalismamaktadir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saniye.
        /// </summary>
        internal static string OnlineSinav_Saniye {
            get {
                return ResourceManager.GetString("OnlineSinav_Saniye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınava Başla.
        /// </summary>
        internal static string OnlineSinav_SinavaBasla {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavaBasla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınava Katılanlar.
        /// </summary>
        internal static string OnlineSinav_SinavaKatilan {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavaKatilan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınavı Bitir.
        /// </summary>
        internal static string OnlineSinav_SinaviBitir {
            get {
                return ResourceManager.GetString("OnlineSinav_SinaviBitir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Süresi.
        /// </summary>
        internal static string OnlineSinav_SinavSuresi {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavSuresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Tarihi.
        /// </summary>
        internal static string OnlineSinav_SinavTarihi {
            get {
                return ResourceManager.GetString("OnlineSinav_SinavTarihi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sonraki.
        /// </summary>
        internal static string OnlineSinav_Sonraki {
            get {
                return ResourceManager.GetString("OnlineSinav_Sonraki", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru.
        /// </summary>
        internal static string OnlineSinav_Soru {
            get {
                return ResourceManager.GetString("OnlineSinav_Soru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru İstatistikleri.
        /// </summary>
        internal static string OnlineSinav_SoruIstatistikleri {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruIstatistikleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Kökeni.
        /// </summary>
        internal static string OnlineSinav_SoruKokeni {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruKokeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru No.
        /// </summary>
        internal static string OnlineSinav_SoruNo {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Sayısı.
        /// </summary>
        internal static string OnlineSinav_SoruSayisi {
            get {
                return ResourceManager.GetString("OnlineSinav_SoruSayisi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Süresi.
        /// </summary>
        internal static string OnlineSinav_Sure {
            get {
                return ResourceManager.GetString("OnlineSinav_Sure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Süresi.
        /// </summary>
        internal static string OnlineSinav_Suresi {
            get {
                return ResourceManager.GetString("OnlineSinav_Suresi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Talimatları.
        /// </summary>
        internal static string OnlineSinav_Talimatlar {
            get {
                return ResourceManager.GetString("OnlineSinav_Talimatlar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yanlış.
        /// </summary>
        internal static string OnlineSinav_Yanlis {
            get {
                return ResourceManager.GetString("OnlineSinav_Yanlis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yanlış Cevaplar.
        /// </summary>
        internal static string OnlineSinav_YanlisCevap {
            get {
                return ResourceManager.GetString("OnlineSinav_YanlisCevap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADI_SOYADI.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_ADISOYADI {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_ADISOYADI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CEP_TELEFONU.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_CEPTELEFONU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_CEPTELEFONU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CINSIYET.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_CINSIYET {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_CINSIYET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GIRMEDI.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_GIRMEDI {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_GIRMEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KITAPCIK.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_KITAPCIK {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_KITAPCIK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OGRENCINO.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_OGRENCINO {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_OGRENCINO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OKULKODU.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_OKULKODU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_OKULKODU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SINAVGRUBU.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_SINAVGRUBU {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SINAVGRUBU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SINIF.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_SINIF {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SINIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SUBE.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_SUBE {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_SUBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCKIMLIKNO.
        /// </summary>
        internal static string OptikFormAlanDBKarsiliklari_TCKIMLIKNO {
            get {
                return ResourceManager.GetString("OptikFormAlanDBKarsiliklari_TCKIMLIKNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Grubu Bazında.
        /// </summary>
        internal static string OptikFormBasimi_GrupBazinda {
            get {
                return ResourceManager.GetString("OptikFormBasimi_GrupBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sayfa Sol Kenar.
        /// </summary>
        internal static string OptikFormBasimi_LeftMargin {
            get {
                return ResourceManager.GetString("OptikFormBasimi_LeftMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listele.
        /// </summary>
        internal static string OptikFormBasimi_Liste {
            get {
                return ResourceManager.GetString("OptikFormBasimi_Liste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav Mekanı Bazında.
        /// </summary>
        internal static string OptikFormBasimi_MekanBazinda {
            get {
                return ResourceManager.GetString("OptikFormBasimi_MekanBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TYT-AYT Dönüşümlü Optik Formlar.
        /// </summary>
        internal static string OptikFormBasimi_ope119A_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_ope119A_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lütfen Formunu Doldurarak Sınavda Katılım Formu Alın (Webden Çözebilmek için Girmeyen Öğrenciler için).
        /// </summary>
        internal static string OptikFormBasimi_ope120_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_ope120_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kurumunuzun Kendi Formu (100 soru Geçilmemeli).
        /// </summary>
        internal static string OptikFormBasimi_OzelForm_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_OzelForm_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınıf Bazında.
        /// </summary>
        internal static string OptikFormBasimi_SinifBazinda {
            get {
                return ResourceManager.GetString("OptikFormBasimi_SinifBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Üst Kenardan Margin Değeri.
        /// </summary>
        internal static string OptikFormBasimi_TopMargin {
            get {
                return ResourceManager.GetString("OptikFormBasimi_TopMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TYT-AYT Optik Form - Moleküler Avantaja Çözebildiğiniz Form.
        /// </summary>
        internal static string OptikFormBasimi_ygsMAC_Aciklama {
            get {
                return ResourceManager.GetString("OptikFormBasimi_ygsMAC_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alan Adı.
        /// </summary>
        internal static string OptikFormTanimlari_AlanAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_AlanAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Başlangıç.
        /// </summary>
        internal static string OptikFormTanimlari_Baslangic {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Baslangic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Başlangıç değeri bitiş değerinden büyük olamaz.
        /// </summary>
        internal static string OptikFormTanimlari_BaslangicBuyukOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicBuyukOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Küme kategorilerinde başlangıç ve bitiş değerleri aynı olamaz.
        /// </summary>
        internal static string OptikFormTanimlari_BaslangicDegerleriEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicDegerleriEsitOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Başlangıç değeri 0 girilemez.
        /// </summary>
        internal static string OptikFormTanimlari_BaslangicSifirOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BaslangicSifirOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bu formun silme işlemine devam etmek istediğinizden emin misiniz?.
        /// </summary>
        internal static string OptikFormTanimlari_FenrarioFormSilinemezMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FenrarioFormSilinemezMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitiş.
        /// </summary>
        internal static string OptikFormTanimlari_Bitis {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Bitis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Başlangıç değeri bitiş değerinden büyük olamaz.
        /// </summary>
        internal static string OptikFormTanimlari_BitisDegerleriEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BitisDegerleriEsitOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitiş değeri 0 girilemez.
        /// </summary>
        internal static string OptikFormTanimlari_BitisSifirOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BitisSifirOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bölüm.
        /// </summary>
        internal static string OptikFormTanimlari_BolumAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BolumAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bölüm Kategorileri.
        /// </summary>
        internal static string OptikFormTanimlari_BolumKategoriAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_BolumKategoriAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Farklı kolonundaki alanların başlangıç ve bitiş değerleri çakışamaz.
        /// </summary>
        internal static string OptikFormTanimlari_FarkliKolonBaslangicBitisEsitOlamaz {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FarkliKolonBaslangicBitisEsitOlamaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanılabilir Optik Formlar.
        /// </summary>
        internal static string OptikFormTanimlari_FormSecilmediMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSecilmediMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opik Formu Silmek için Sınava Ait Bir Opik Formu Seçiniz..
        /// </summary>
        internal static string OptikFormTanimlari_FormSecilmediSilMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSecilmediSilMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kullanılabilir Optik Formlar.
        /// </summary>
        internal static string OptikFormTanimlari_FormSecimiMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSecimiMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınava ait bir optik formu silmek için tıklayınız..
        /// </summary>
        internal static string OptikFormTanimlari_FormSilmeMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSilmeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik Form Silme İşlemi.
        /// </summary>
        internal static string OptikFormTanimlari_FormSilmeTtl {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSilmeTtl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınavda kullanılmayan optik form silinemez.
        /// </summary>
        internal static string OptikFormTanimlari_FormSilMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_FormSilMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kayıt İşlemi Başarılı.
        /// </summary>
        internal static string OptikFormTanimlari_KayitBasariliMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_KayitBasariliMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopyala.
        /// </summary>
        internal static string OptikFormTanimlari_Kopyala {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Kopyala", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopyalanacak Optik Form Bilgileri.
        /// </summary>
        internal static string OptikFormTanimlari_KopyalanacakOptikFormBilgileri {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_KopyalanacakOptikFormBilgileri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik Form Adı.
        /// </summary>
        internal static string OptikFormTanimlari_OptikFormAdi {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_OptikFormAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik Form Tasarım Kodu.
        /// </summary>
        internal static string OptikFormTanimlari_OptikFormKodu {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_OptikFormKodu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik Form Şablonlarımız.
        /// </summary>
        internal static string OptikFormTanimlari_OptikFormlar {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_OptikFormlar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav optik formunda kullanılmayan ders optik form eklendiğinde mükerrerlik oluşturmaktadır.\n Lütfen optik formu kontrol edin.
        /// </summary>
        internal static string OptikFormTanimlari_SinavdaKullanilmayanDersMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavdaKullanilmayanDersMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınavda Kullanılan Optik Formlar.
        /// </summary>
        internal static string OptikFormTanimlari_SinavOptikFormlariEkle {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavOptikFormlariEkle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınava Ait Optik Formlar.
        /// </summary>
        internal static string OptikFormTanimlari_SinavOptikFormlariSil {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavOptikFormlariSil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik form işlemi yapılan sınav kuruma ait olmalıdır.
        /// </summary>
        internal static string OptikFormTanimlari_SinavTurAciklama {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SinavTurAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sıra.
        /// </summary>
        internal static string OptikFormTanimlari_Sira {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Sira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınava bağlı olarak ilgili sorular için belirlenmiş alan uzunluğu ile design ekranından belirlediğiniz alan uzunluğu eşit değil.
        /// </summary>
        internal static string OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğrenimini Terk Etmiş, Açıköğretim ve Yetişkin Eğitimi (örgün öğretimden) Öğrenci ve Uluslararası Öğrenciler İçin.
        /// </summary>
        internal static string OptikFormTanimlari_TcKimlikNoAciklama {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_TcKimlikNoAciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alan Uzunluğu.
        /// </summary>
        internal static string OptikFormTanimlari_Uzunluk {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Uzunluk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Varsayılan.
        /// </summary>
        internal static string OptikFormTanimlari_Varsayilan {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_Varsayilan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Varsayılan Form Hakkında Uyarı.
        /// </summary>
        internal static string OptikFormTanimlari_VarsayilanFormMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_VarsayilanFormMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optik form seçilmediğinde öğrencilerin cevapları son eklenen optik formun üzerindeki alanlardan değerlendiriliyor.
        ///Optik formları eklemeye devam edebilirsiniz..
        /// </summary>
        internal static string OptikFormTanimlari_VarsayilanFormSecilmediMsg {
            get {
                return ResourceManager.GetString("OptikFormTanimlari_VarsayilanFormSecilmediMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TC kimlik farklı kurumlarda kayıtlı.
        /// </summary>
        internal static string Optik_TCFarkliKurumlardaKayitli {
            get {
                return ResourceManager.GetString("Optik_TCFarkliKurumlardaKayitli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ortak Sınav Seçim.
        /// </summary>
        internal static string OrtakSinavSecimi_Aciklama {
            get {
                return ResourceManager.GetString("OrtakSinavSecimi_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sınav kaydedildi.
        /// </summary>
        internal static string OrtakSinavSecimi_SinavKayededildi {
            get {
                return ResourceManager.GetString("OrtakSinavSecimi_SinavKayededildi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Açıklama.
        /// </summary>
        internal static string OzelAciklamalar_Aciklama {
            get {
                return ResourceManager.GetString("OzelAciklamalar_Aciklama", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sıra No.
        /// </summary>
        internal static string OzelAciklamalar_No {
            get {
                return ResourceManager.GetString("OzelAciklamalar_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Özel Okul.
        /// </summary>
        internal static string OzelKurum {
            get {
                return ResourceManager.GetString("OzelKurum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lütfen Seçiniz.
        /// </summary>
        internal static string PleaseSelect {
            get {
                return ResourceManager.GetString("PleaseSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BelteRio.
        /// </summary>
        internal static string Program_K12GARTEDOR {
            get {
                return ResourceManager.GetString("Program_K12GARTEDOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorular.
        /// </summary>
        internal static string Program_Sorular {
            get {
                return ResourceManager.GetString("Program_Sorular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Türkiye Geneli.
        /// </summary>
        internal static string PuanSiralamaTipleri_GENEL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_GENEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İl İçi.
        /// </summary>
        internal static string PuanSiralamaTipleri_IL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_IL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe İçi.
        /// </summary>
        internal static string PuanSiralamaTipleri_ILCE {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_ILCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul İçi.
        /// </summary>
        internal static string PuanSiralamaTipleri_OKUL {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_OKUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Şube İçi.
        /// </summary>
        internal static string PuanSiralamaTipleri_SINIF {
            get {
                return ResourceManager.GetString("PuanSiralamaTipleri_SINIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ders.
        /// </summary>
        internal static string RaporKazanim_Ders {
            get {
                return ResourceManager.GetString("RaporKazanim_Ders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İptal.
        /// </summary>
        internal static string RaporKazanim_Iptal {
            get {
                return ResourceManager.GetString("RaporKazanim_Iptal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raporu Getir.
        /// </summary>
        internal static string RaporKazanim_RaporGetir {
            get {
                return ResourceManager.GetString("RaporKazanim_RaporGetir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seviye.
        /// </summary>
        internal static string RaporKazanim_Seviye {
            get {
                return ResourceManager.GetString("RaporKazanim_Seviye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soru Sayıları.
        /// </summary>
        internal static string RaporKazanim_SoruSayilari {
            get {
                return ResourceManager.GetString("RaporKazanim_SoruSayilari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seçili Haftalarda Dönembiriminde Eşlenen Kazanım Sayıları.
        /// </summary>
        internal static string RaporKazanim_SoruSayilariToolTip {
            get {
                return ResourceManager.GetString("RaporKazanim_SoruSayilariToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Planının Haftalara Göre Dağılımı.
        /// </summary>
        internal static string RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header {
            get {
                return ResourceManager.GetString("RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Öğretim Programı.
        /// </summary>
        internal static string RaporOgretimProgrami_Header {
            get {
                return ResourceManager.GetString("RaporOgretimProgrami_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seçilmemiş Rapor Tipi Bulunmaktadır.
        /// </summary>
        internal static string ReportWizard_BlankMSG {
            get {
                return ResourceManager.GetString("ReportWizard_BlankMSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçelere Listeler.
        /// </summary>
        internal static string ReportWizard_IlcelereListeler {
            get {
                return ResourceManager.GetString("ReportWizard_IlcelereListeler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçelere Listeler - Ders Bazında.
        /// </summary>
        internal static string ReportWizard_IlcelereListeler_DersBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_IlcelereListeler_DersBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçelere Listeler - Puan Bazında.
        /// </summary>
        internal static string ReportWizard_IlcelereListeler_PuanBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_IlcelereListeler_PuanBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçelere Listeler - Puan ve Ders Bazında.
        /// </summary>
        internal static string ReportWizard_IlcelereListeler_PuanDersBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_IlcelereListeler_PuanDersBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe Listeleri - Geçmiş Sınav Analizleri - Ders Bazında (Son 4 Sınav).
        /// </summary>
        internal static string ReportWizard_IlceListeleri_GecmisSinavlarDers {
            get {
                return ResourceManager.GetString("ReportWizard_IlceListeleri_GecmisSinavlarDers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to İlçe Adı :.
        /// </summary>
        internal static string ReportWizard_IlceListeleri_IlceAdi {
            get {
                return ResourceManager.GetString("ReportWizard_IlceListeleri_IlceAdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listeler.
        /// </summary>
        internal static string ReportWizard_IlceListeleri_Listeler {
            get {
                return ResourceManager.GetString("ReportWizard_IlceListeleri_Listeler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rapor Sihirbazı.
        /// </summary>
        internal static string ReportWizard_MainPanel_Header {
            get {
                return ResourceManager.GetString("ReportWizard_MainPanel_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul İçi Listeler.
        /// </summary>
        internal static string ReportWizard_OkulIciListeler {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul İçi Listeler - Kazanım Analizleri.
        /// </summary>
        internal static string ReportWizard_OkulIciListeler_KazanimAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KazanimAnalizleri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul İçi Listeler - Kazanım Analizleri - Öğrenci Bazında .
        /// </summary>
        internal static string ReportWizard_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okul İçi Listeler - Konu Analizleri.
        /// </summary>
        internal static string ReportWizard_OkulIciListeler_KonuAnalizleri {
            get {
                return ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri", resourceCulture);
            }
        }
    }
}
