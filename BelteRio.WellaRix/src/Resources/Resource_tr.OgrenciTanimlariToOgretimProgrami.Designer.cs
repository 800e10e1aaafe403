namespace Resources {
    internal partial class Resource_tr {
        
        internal static string OgrenciTanimlari_SifreGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SifreGerekli", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_SinavSinifi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SinavSinifi", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_sinifAciklama {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_sinifAciklama", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_SinifGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SinifGerekli", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Sinifi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Sinifi", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_SinifKodu {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SinifKodu", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Siniflar {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Siniflar", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Sonraki {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Sonraki", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_SoyadaGore {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SoyadaGore", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Soyadi {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Soyadi", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_SoyadiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_SoyadiGerekli", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNo {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNo", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoGerekli", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoKayitli {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKayitli", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoKullanilabilir {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanilabilir", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoKullanimda {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoKullanimdaMsg {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimdaMsg", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoTanimsiz {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoTanimsiz", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoYeni {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoYeni", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoYeni_Aciklama {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoYeni_Aciklama", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_TCKimlikNoYeni_ZatenKayitliMSG {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoYeni_ZatenKayitliMSG", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_UserAktif_KullaniciUyari {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_UserAktif_KullaniciUyari", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Yasamiyor {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Yasamiyor", resourceCulture);
            }
        }

        internal static string OgrenciTanimlari_Yukle {
            get {
                return ResourceManager.GetString("OgrenciTanimlari_Yukle", resourceCulture);
            }
        }

        internal static string OgrenciTanimlar_NumarasiGerekli {
            get {
                return ResourceManager.GetString("OgrenciTanimlar_NumarasiGerekli", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_012BasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_012BasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_015BasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_015BasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_AddSelectedBolum {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_AddSelectedBolum", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BolumAdi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BolumAdi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BolumAra {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BolumAra", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BolumKodu {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BolumKodu", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BolumSecilmediMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BolumSecilmediMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_BolumSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_BolumSecimi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_DepartmentSearch {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_DepartmentSearch", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_DigerBolumOzellikleri {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_DigerBolumOzellikleri", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_EkPuanliBasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_EkPuanliBasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_EkPuanliPuani {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_EkPuanliPuani", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_EnKucukPuan {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_EnKucukPuan", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_ExcelExport {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_ExcelExport", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_GenelBasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_GenelBasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_GenelKontenjan {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_GenelKontenjan", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_HamBasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_HamBasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_HamPuani {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_HamPuani", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_IlSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_IlSecimi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_IslemGeriAl {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_IslemGeriAl", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_KontenjaniDolmayan {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_KontenjaniDolmayan", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_AlriniaBursu {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_AlriniaBursu", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_MeslekAdi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_MeslekAdi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_MeslekSecilmediMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_MeslekSecilmediMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_MeslekSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_MeslekSecimi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OgrenciSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OgrenciSecimi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OgrenciSonuclariKaydet {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OgrenciSonuclariKaydet", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OgrenciSonuclariSave {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OgrenciSonuclariSave", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OgrenciSonuclariSorgula {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OgrenciSonuclariSorgula", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OgretimSuresi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OgretimSuresi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OkulBirincisiKontenjani {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OkulBirincisiKontenjani", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OkulSecilmediMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OkulSecilmediMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OkulSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OkulSecimi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_OzelKosullar {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_OzelKosullar", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_PuanSiraAraliklari {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_PuanSiraAraliklari", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_PuanTuru {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_PuanTuru", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SeciliBolumleriKaldir {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SeciliBolumleriKaldir", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SeciliOkullariKaldir {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SeciliOkullariKaldir", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SilinenleriGetir {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SilinenleriGetir", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_Sira {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_Sira", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SonucSorgulama {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SonucSorgulama", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SorguKriterleri {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SorguKriterleri", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_SorguSonuclari {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_SorguSonuclari", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_TercihSecilmediMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_TercihSecilmediMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_YeniAcilan {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_YeniAcilan", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_YerlestirmeBasariSirasi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_YerlestirmeBasariSirasi", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_YerlestirmePuani {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_YerlestirmePuani", resourceCulture);
            }
        }

        internal static string OgrenciTercihRobotu_YilSecimi {
            get {
                return ResourceManager.GetString("OgrenciTercihRobotu_YilSecimi", resourceCulture);
            }
        }

        internal static string OGRENCIWEBIO {
            get {
                return ResourceManager.GetString("OGRENCIWEBIO", resourceCulture);
            }
        }

        internal static string OGRENCIWEBLISE {
            get {
                return ResourceManager.GetString("OGRENCIWEBLISE", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_Adi {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_Adi", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_CepTelefonu {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_CepTelefonu", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_EPosta {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_EPosta", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_RoleName {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_RoleName", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_Soyadi {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_Soyadi", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_Veli {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_Veli", resourceCulture);
            }
        }

        internal static string OgrenciYakinlari_YakinlikDerecesi {
            get {
                return ResourceManager.GetString("OgrenciYakinlari_YakinlikDerecesi", resourceCulture);
            }
        }

        internal static string Ogrenci_PuanVeSiralamalari {
            get {
                return ResourceManager.GetString("Ogrenci_PuanVeSiralamalari", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_AktarimMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_AktarimMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_AktarimTtl {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_AktarimTtl", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_DersHavuzuAciklama {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuAciklama", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_DersHavuzuBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuBasarili", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_DersSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DersSecimi", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_DeselectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_DeselectAll", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_EgitimYiliBilgileriEksikMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_EgitimYiliBilgileriEksikMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_Geri {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_Geri", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_Ileri {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_Ileri", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_IslemBasarisiz {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemBasarisiz", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_IslemSonuclari {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemSonuclari", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_IslemSonucu {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_IslemSonucu", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_KurumSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_KurumSecimi", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_OgretimProgramiTanimli {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimli", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_OgretimProgramiTanimsiz {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimsiz", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_SadeceDersHavuzuAktarildi {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SadeceDersHavuzuAktarildi", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_SadeceDersHavuzuAktarilsin {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SadeceDersHavuzuAktarilsin", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_SecilenDersler {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SecilenDersler", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_SelectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SelectAll", resourceCulture);
            }
        }

        internal static string OgretimProgramiAktarim_SorulariAktar {
            get {
                return ResourceManager.GetString("OgretimProgramiAktarim_SorulariAktar", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Bolunme {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Bolunme", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_DegisiklikYok {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_DegisiklikYok", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_DegisimGoruntulenecekEgitimProgrami {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_DegisimGoruntulenecekEgitimProgrami", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Degisimler {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Degisimler", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Ders {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Ders", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_EgitimYili {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_EgitimYili", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_EskiHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_EskiHali", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Goster {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Goster", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_IsimDegisikligi {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_IsimDegisikligi", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_KurumTuru {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_KurumTuru", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_Seviye {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_Seviye", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimGoruntuleme_YeniHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimGoruntuleme_YeniHali", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisiklikBulunamadiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_DegisiklikBulunamadiMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_Degisimden {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_Degisimden", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimdenOncekiHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimdenOncekiHali", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimdenSonrakiiHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimdenSonrakiiHali", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimTarihi {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimTarihi", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_DegisimTarihiSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_DegisimTarihiSecimi", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_OgretimProgrami {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_OgretimProgrami", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_OgretimProgramiSecimi {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_OgretimProgramiSecimi", resourceCulture);
            }
        }

        internal static string OgretimProgramiDegisimleri_SuAnkiHali {
            get {
                return ResourceManager.GetString("OgretimProgramiDegisimleri_SuAnkiHali", resourceCulture);
            }
        }

        internal static string OgretimProgramiGirme_DersSaati {
            get {
                return ResourceManager.GetString("OgretimProgramiGirme_DersSaati", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_DeselectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_DeselectAll", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_ErrorMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_ErrorMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Geri {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Geri", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Guncel {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Guncel", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Guncelle {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Guncelle", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBasarili {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarili", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBasarisiz {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarisiz", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_GuncellemeBilgisi {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBilgisi", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Ileri {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Ileri", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_IslemSonucu {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_IslemSonucu", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_IslemTamamlandiMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_IslemTamamlandiMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_OgretimProgramiSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_OgretimProgramiSecilmedi", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_SelectAll {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_SelectAll", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Sorgula {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Sorgula", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_SorgulamaBilgisi {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_SorgulamaBilgisi", resourceCulture);
            }
        }

        internal static string OgretimProgramiGuncelleme_Yeni {
            get {
                return ResourceManager.GetString("OgretimProgramiGuncelleme_Yeni", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Alan {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Alan", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanAdi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanAdi", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanAdiBos {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanAdiBos", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanOzellikBilgileri {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanOzellikBilgileri", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanOzellikTanimlama {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanOzellikTanimlama", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_AlanSecilmedi {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_AlanSecilmedi", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Ay {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Ay", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_DosyaSeciniz {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_DosyaSeciniz", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Hafta {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Hafta", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Icerik {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Icerik", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_IcerikBosMsg {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_IcerikBosMsg", resourceCulture);
            }
        }

        internal static string OgretimProgramiIliskilendirme_Iliskilendir {
            get {
                return ResourceManager.GetString("OgretimProgramiIliskilendirme_Iliskilendir", resourceCulture);
            }
        }
    }
}
