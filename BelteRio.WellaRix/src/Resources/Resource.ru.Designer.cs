namespace Resources 
{ 
	using System; 
	 
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")] 
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()] 
	internal class Resource_ru 
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resource_ru()
		{
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((object.ReferenceEquals(resourceMan, null)))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Resource_ru", global::System.Reflection.Assembly.Load("App_GlobalResources"));
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static string ABCD_Kitabi {
			get {
				return ResourceManager.GetString("ABCD_Kitabi", resourceCulture);
			}
		}

		internal static string ABC_Kitabi {
			get {
				return ResourceManager.GetString("ABC_Kitabi", resourceCulture);
			}
		}
		
		internal static string AB_Kitabi {
			get {
				return ResourceManager.GetString("AB_Kitabi", resourceCulture);
			}
		}
		
		internal static string ActionBar_Cancel {
			get {
				return ResourceManager.GetString("ActionBar_Cancel", resourceCulture);
			}
		}
		
		internal static string ActionBar_Cancel_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_Cancel_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Delete {
			get {
				return ResourceManager.GetString("ActionBar_Delete", resourceCulture);
			}
		}
		
		internal static string ActionBar_Delete_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_Delete_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Edit {
			get {
				return ResourceManager.GetString("ActionBar_Edit", resourceCulture);
			}
		}
		
		internal static string ActionBar_Edit_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_Edit_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Exit {
			get {
				return ResourceManager.GetString("ActionBar_Exit", resourceCulture);
			}
		}
		
		internal static string ActionBar_New {
			get {
				return ResourceManager.GetString("ActionBar_New", resourceCulture);
			}
		}
		
		internal static string ActionBar_New_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_New_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Ok {
			get {
				return ResourceManager.GetString("ActionBar_Ok", resourceCulture);
			}
		}
		
		internal static string ActionBar_Print {
			get {
				return ResourceManager.GetString("ActionBar_Print", resourceCulture);
			}
		}
		
		internal static string ActionBar_Print_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_Print_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Save {
			get {
				return ResourceManager.GetString("ActionBar_Save", resourceCulture);
			}
		}
		
		internal static string ActionBar_Save_Tooltip {
			get {
				return ResourceManager.GetString("ActionBar_Save_Tooltip", resourceCulture);
			}
		}
		
		internal static string ActionBar_Yetki {
			get {
				return ResourceManager.GetString("ActionBar_Yetki", resourceCulture);
			}
		}
		
		internal static string A_Kitabi {
			get {
				return ResourceManager.GetString("A_Kitabi", resourceCulture);
			}
		}
		
		internal static string BackButtonText {
			get {
				return ResourceManager.GetString("BackButtonText", resourceCulture);
			}
		}
		
		internal static string bactionbar_Exit {
			get {
				return ResourceManager.GetString("bactionbar_Exit", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_BagliKurumlar {
			get {
				return ResourceManager.GetString("BagliOkullar_BagliKurumlar", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_CalisilanKurum {
			get {
				return ResourceManager.GetString("BagliOkullar_CalisilanKurum", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_HizmeteGirisTarihi {
			get {
				return ResourceManager.GetString("BagliOkullar_HizmeteGirisTarihi", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_IlAdi {
			get {
				return ResourceManager.GetString("BagliOkullar_IlAdi", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_IlceAdi {
			get {
				return ResourceManager.GetString("BagliOkullar_IlceAdi", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_KurumAdi {
			get {
				return ResourceManager.GetString("BagliOkullar_KurumAdi", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_KurumSecimi {
			get {
				return ResourceManager.GetString("BagliOkullar_KurumSecimi", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_KurumTuru {
			get {
				return ResourceManager.GetString("BagliOkullar_KurumTuru", resourceCulture);
			}
		}
		
		internal static string BagliOkullar_ALRINIAKodu {
			get {
				return ResourceManager.GetString("BagliOkullar_ALRINIAKodu", resourceCulture);
			}
		}
		
		internal static string bGrid_NextPageText {
			get {
				return ResourceManager.GetString("bGrid_NextPageText", resourceCulture);
			}
		}
		
		internal static string bGrid_NoMasterRecordsText {
			get {
				return ResourceManager.GetString("bGrid_NoMasterRecordsText", resourceCulture);
			}
		}
		
		internal static string bGrid_PrevPageText {
			get {
				return ResourceManager.GetString("bGrid_PrevPageText", resourceCulture);
			}
		}
		
		internal static string bLegendLabel_LoginUyari {
			get {
				return ResourceManager.GetString("bLegendLabel_LoginUyari", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_CancelButton {
			get {
				return ResourceManager.GetString("bRadProgressArea_CancelButton", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_CurrentFileName {
			get {
				return ResourceManager.GetString("bRadProgressArea_CurrentFileName", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_TimeElapsed {
			get {
				return ResourceManager.GetString("bRadProgressArea_TimeElapsed", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_TimeEstimated {
			get {
				return ResourceManager.GetString("bRadProgressArea_TimeEstimated", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_Total {
			get {
				return ResourceManager.GetString("bRadProgressArea_Total", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_TotalFiles {
			get {
				return ResourceManager.GetString("bRadProgressArea_TotalFiles", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_TransferSpeed {
			get {
				return ResourceManager.GetString("bRadProgressArea_TransferSpeed", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_Uploaded {
			get {
				return ResourceManager.GetString("bRadProgressArea_Uploaded", resourceCulture);
			}
		}
		
		internal static string bRadProgressArea_UploadedFiles {
			get {
				return ResourceManager.GetString("bRadProgressArea_UploadedFiles", resourceCulture);
			}
		}
		
		internal static string bUpload_Ekle {
			get {
				return ResourceManager.GetString("bUpload_Ekle", resourceCulture);
			}
		}
		
		internal static string bUpload_Kaldir {
			get {
				return ResourceManager.GetString("bUpload_Kaldir", resourceCulture);
			}
		}
		
		internal static string bUpload_Sec {
			get {
				return ResourceManager.GetString("bUpload_Sec", resourceCulture);
			}
		}
		
		internal static string bUpload_Sil {
			get {
				return ResourceManager.GetString("bUpload_Sil", resourceCulture);
			}
		}
		
		internal static string bUpload_Temizle {
			get {
				return ResourceManager.GetString("bUpload_Temizle", resourceCulture);
			}
		}
		
		internal static string CevapYerlesimSekilleri_AyriSatirlarda {
			get {
				return ResourceManager.GetString("CevapYerlesimSekilleri_AyriSatirlarda", resourceCulture);
			}
		}
		
		internal static string CevapYerlesimSekilleri_IkiliGruplama {
			get {
				return ResourceManager.GetString("CevapYerlesimSekilleri_IkiliGruplama", resourceCulture);
			}
		}
		
		internal static string CevapYerlesimSekilleri_TekSatirda {
			get {
				return ResourceManager.GetString("CevapYerlesimSekilleri_TekSatirda", resourceCulture);
			}
		}
		
		internal static string Chart_BosVeri {
			get {
				return ResourceManager.GetString("Chart_BosVeri", resourceCulture);
			}
		}
		
		internal static string CokluOrtamIcerikUploader_DosyaSecimiMsg {
			get {
				return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaSecimiMsg", resourceCulture);
			}
		}
		
		internal static string CokluOrtamIcerikUploader_DosyaSecimiTtl {
			get {
				return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaSecimiTtl", resourceCulture);
			}
		}
		
		internal static string CokluOrtamIcerikUploader_DosyaTurleriNot {
			get {
				return ResourceManager.GetString("CokluOrtamIcerikUploader_DosyaTurleriNot", resourceCulture);
			}
		}
		
		internal static string CokluOrtamIcerikUploader_Yukle {
			get {
				return ResourceManager.GetString("CokluOrtamIcerikUploader_Yukle", resourceCulture);
			}
		}
		
		internal static string CokluOrtamIcerik_OnIzleme {
			get {
				return ResourceManager.GetString("CokluOrtamIcerik_OnIzleme", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_AdetSonucBulunmustur {
			get {
				return ResourceManager.GetString("CokluOrtamlar_AdetSonucBulunmustur", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_AnahtarKelimeler {
			get {
				return ResourceManager.GetString("CokluOrtamlar_AnahtarKelimeler", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_AnahtarKelimelerErrMsg {
			get {
				return ResourceManager.GetString("CokluOrtamlar_AnahtarKelimelerErrMsg", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Ara {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Ara", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_AramasiSonucu {
			get {
				return ResourceManager.GetString("CokluOrtamlar_AramasiSonucu", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_ArasiSonuclar {
			get {
				return ResourceManager.GetString("CokluOrtamlar_ArasiSonuclar", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Ekleyen {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Ekleyen", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Geri {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Geri", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Ileri {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Ileri", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Izlenme {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Izlenme", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_OySayisi {
			get {
				return ResourceManager.GetString("CokluOrtamlar_OySayisi", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_OyVer {
			get {
				return ResourceManager.GetString("CokluOrtamlar_OyVer", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Sure {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Sure", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Tarih {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Tarih", resourceCulture);
			}
		}

		internal static string CokluOrtamlar_Yorum {
			get {
				return ResourceManager.GetString("CokluOrtamlar_Yorum", resourceCulture);
			}
		}
		
		internal static string CokluOrtamTipleri_Resim {
			get {
				return ResourceManager.GetString("CokluOrtamTipleri_Resim", resourceCulture);
			}
		}
		
		internal static string CokluOrtamTipleri_Video {
			get {
				return ResourceManager.GetString("CokluOrtamTipleri_Video", resourceCulture);
			}
		}
		
		internal static string CokluOrtamViewer_Berbat {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_Berbat", resourceCulture);
			}
		}

		internal static string CokluOrtamViewer_CokIyi {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_CokIyi", resourceCulture);
			}
		}

		internal static string CokluOrtamViewer_Iyi {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_Iyi", resourceCulture);
			}
		}

		internal static string CokluOrtamViewer_Kotu {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_Kotu", resourceCulture);
			}
		}

		internal static string CokluOrtamViewer_Orta {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_Orta", resourceCulture);
			}
		}
		
		internal static string CokluOrtamViewer_YorumGönder {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_YorumGönder", resourceCulture);
			}
		}

		internal static string CokluOrtamViewer_YorumYaz {
			get {
				return ResourceManager.GetString("CokluOrtamViewer_YorumYaz", resourceCulture);
			}
		}
		
		internal static string Component_Takvim_TakvimLgnTitle {
			get {
				return ResourceManager.GetString("Component_Takvim_TakvimLgnTitle", resourceCulture);
			}
		}
		
		internal static string Component_Takvim_TakvimTitle {
			get {
				return ResourceManager.GetString("Component_Takvim_TakvimTitle", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_AciklamaDegisti {
			get {
				return ResourceManager.GetString("DegisimTurleri_AciklamaDegisti", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_Birlesme {
			get {
				return ResourceManager.GetString("DegisimTurleri_Birlesme", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_Bolunme {
			get {
				return ResourceManager.GetString("DegisimTurleri_Bolunme", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_DegisiklikYok {
			get {
				return ResourceManager.GetString("DegisimTurleri_DegisiklikYok", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_DegisimYok {
			get {
				return ResourceManager.GetString("DegisimTurleri_DegisimYok", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_DugumSirasiDegisti {
			get {
				return ResourceManager.GetString("DegisimTurleri_DugumSirasiDegisti", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_DugumSuresiDegisti {
			get {
				return ResourceManager.GetString("DegisimTurleri_DugumSuresiDegisti", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_EgitimBaslangicTarihiDegisti {
			get {
				return ResourceManager.GetString("DegisimTurleri_EgitimBaslangicTarihiDegisti", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_KazanimDegisti {
			get {
				return ResourceManager.GetString("DegisimTurleri_KazanimDegisti", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_Silinme {
			get {
				return ResourceManager.GetString("DegisimTurleri_Silinme", resourceCulture);
			}
		}
		
		internal static string DegisimTurleri_Yeni {
			get {
				return ResourceManager.GetString("DegisimTurleri_Yeni", resourceCulture);
			}
		}
		
		internal static string DersBilgisi_Aciklamasi {
			get {
				return ResourceManager.GetString("DersBilgisi_Aciklamasi", resourceCulture);
			}
		}
		
		internal static string DersBilgisi_BosAlanMsg {
			get {
				return ResourceManager.GetString("DersBilgisi_BosAlanMsg", resourceCulture);
			}
		}
		
		internal static string DersBilgisi_DersAciklamasi {
			get {
				return ResourceManager.GetString("DersBilgisi_DersAciklamasi", resourceCulture);
			}
		}
		
		internal static string DersBilgisi_DersAdi {
			get {
				return ResourceManager.GetString("DersBilgisi_DersAdi", resourceCulture);
			}
		}

		internal static string DersBilgisi_DersAdiBilgisiGerekli {
			get {
				return ResourceManager.GetString("DersBilgisi_DersAdiBilgisiGerekli", resourceCulture);
			}
		}

		internal static string DersBilgisi_Dersler {
			get {
				return ResourceManager.GetString("DersBilgisi_Dersler", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_DersAdi {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_DersAdi", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_DersHavuzuSecimiMsg {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_DersHavuzuSecimiMsg", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_DersHavuzuSecimiTtl {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_DersHavuzuSecimiTtl", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_DevamHdr {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_DevamHdr", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_DevamMsg {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_DevamMsg", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_HDS {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_HDS", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_HDSMSG {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_HDSMSG", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_OkulSeviyeMsg {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_OkulSeviyeMsg", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_OkulSeviyeTtl {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_OkulSeviyeTtl", resourceCulture);
			}
		}
		
		internal static string DersHavuzuBilgisi_Seviye {
			get {
				return ResourceManager.GetString("DersHavuzuBilgisi_Seviye", resourceCulture);
			}
		}
		
		internal static string DersHavuzuSecimi_DersAdi {
			get {
				return ResourceManager.GetString("DersHavuzuSecimi_DersAdi", resourceCulture);
			}
		}
		
		internal static string DersHavuzuSecimi_Sec {
			get {
				return ResourceManager.GetString("DersHavuzuSecimi_Sec", resourceCulture);
			}
		}
		
		internal static string DersHavuzuSecimi_Seviye {
			get {
				return ResourceManager.GetString("DersHavuzuSecimi_Seviye", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_BekleyenSoruSayisi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_DersAdi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_DersAdi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_HamSoruSayisi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_HamSoruSayisi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_IadeEdilenSoruSayisi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_IadeEdilenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_OnaylananSoruSayisi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_OnaylananSoruSayisi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_Seviyesi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_Seviyesi", resourceCulture);
			}
		}
		
		internal static string DersSoruIstatistik_ToplamSoruSayisi {
			get {
				return ResourceManager.GetString("DersSoruIstatistik_ToplamSoruSayisi", resourceCulture);
			}
		}
		
		internal static string DersYiliSecimi {
			get {
				return ResourceManager.GetString("DersYiliSecimi", resourceCulture);
			}
		}
		
		internal static string DersYili_mn_Hata_TakvimKayitYapilamadi {
			get {
				return ResourceManager.GetString("DersYili_mn_Hata_TakvimKayitYapilamadi", resourceCulture);
			}
		}
		
		internal static string Diger {
			get {
				return ResourceManager.GetString("Diger", resourceCulture);
			}
		}
		
		internal static string Duyurular_YeniDuyuruEkleme {
			get {
				return ResourceManager.GetString("Duyurular_YeniDuyuruEkleme", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_BirinciDonemBaslangicGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_BirinciDonemBaslangicGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_BirinciDonemBitisGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_BirinciDonemBitisGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_BirinciDonemHaftaSayisiGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_BirinciDonemHaftaSayisiGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_IkinciDonemBaslangicGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_IkinciDonemBaslangicGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_IkinciDonemBitisGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_IkinciDonemBitisGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimBilgisi_IkinciDonemHaftaSayisiGerekli {
			get {
				return ResourceManager.GetString("EgitimBilgisi_IkinciDonemHaftaSayisiGerekli", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgileri_EgitimYili {
			get {
				return ResourceManager.GetString("EgitimYiliBilgileri_EgitimYili", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_BaslangicBitisTarihleri {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_BaslangicBitisTarihleri", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_BaslangicTarihi {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_BaslangicTarihi", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_BirinciDonem {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_BirinciDonem", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_BitisTarihi {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_BitisTarihi", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_CalisilanAktifDonem {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_CalisilanAktifDonem", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_DersHavuzları {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_DersHavuzları", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_Donemler {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_Donemler", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_DonemSecimi {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_DonemSecimi", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_EgitimYiliBilgileri {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_EgitimYiliBilgileri", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_HaftaSayisi {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_HaftaSayisi", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_IkinciDonem {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_IkinciDonem", resourceCulture);
			}
		}
		
		internal static string EgitimYiliBilgisi_VarsayilanDersler {
			get {
				return ResourceManager.GetString("EgitimYiliBilgisi_VarsayilanDersler", resourceCulture);
			}
		}
		
		internal static string ExportButtonText {
			get {
				return ResourceManager.GetString("ExportButtonText", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Adi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Adi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_AdiGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_AdiGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_AktifMi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_AktifMi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Cinsiyeti {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Cinsiyeti", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_EPosta {
			get {
				return ResourceManager.GetString("GorevliTanimlari_EPosta", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_EPostaGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_EPostaGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_GorevliSecimiMsg {
			get {
				return ResourceManager.GetString("GorevliTanimlari_GorevliSecimiMsg", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_GorevliSilinemediMsg {
			get {
				return ResourceManager.GetString("GorevliTanimlari_GorevliSilinemediMsg", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_HatirlatmaSorusu {
			get {
				return ResourceManager.GetString("GorevliTanimlari_HatirlatmaSorusu", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_HatirlatmaSorusuCevabi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_HatirlatmaSorusuCevabi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KayitTarihi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KayitTarihi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KayitTarihiGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KayitTarihiGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KisiselBilgiler {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KisiselBilgiler", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KullaniciAdi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KullaniciAdiGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KullaniciAdiGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_KullaniciBilgileri {
			get {
				return ResourceManager.GetString("GorevliTanimlari_KullaniciBilgileri", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_SaveFailed {
			get {
				return ResourceManager.GetString("GorevliTanimlari_SaveFailed", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Sifre {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Sifre", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_SifreGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_SifreGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Soyadi {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Soyadi", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_SoyadiGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_SoyadiGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_TCKimlikNo {
			get {
				return ResourceManager.GetString("GorevliTanimlari_TCKimlikNo", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_TCKimlikNoGerekli {
			get {
				return ResourceManager.GetString("GorevliTanimlari_TCKimlikNoGerekli", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Yasamiyor {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Yasamiyor", resourceCulture);
			}
		}
		
		internal static string GorevliTanimlari_Öğretmenler {
			get {
				return ResourceManager.GetString("GorevliTanimlari_Öğretmenler", resourceCulture);
			}
		}

		internal static string gretimProgramiDegisimleri_SuAnkiHali {
			get {
				return ResourceManager.GetString("gretimProgramiDegisimleri_SuAnkiHali", resourceCulture);
			}
		}

		internal static string Header_AnaSayfa {
			get {
				return ResourceManager.GetString("Header_AnaSayfa", resourceCulture);
			}
		}

		internal static string Header_Cikis {
			get {
				return ResourceManager.GetString("Header_Cikis", resourceCulture);
			}
		}

		internal static string Header_DersYiliSecimi {
			get {
				return ResourceManager.GetString("Header_DersYiliSecimi", resourceCulture);
			}
		}

		internal static string Header_AlriniaKodu {
			get {
				return ResourceManager.GetString("Header_AlriniaKodu", resourceCulture);
			}
		}

		internal static string Header_OkulAdi {
			get {
				return ResourceManager.GetString("Header_OkulAdi", resourceCulture);
			}
		}

		internal static string Header_SoruBankasiSecimi {
			get {
				return ResourceManager.GetString("Header_SoruBankasiSecimi", resourceCulture);
			}
		}

		internal static string IlkOgretim_1 {
			get {
				return ResourceManager.GetString("IlkOgretim_1", resourceCulture);
			}
		}

		internal static string IlkOgretim_2 {
			get {
				return ResourceManager.GetString("IlkOgretim_2", resourceCulture);
			}
		}

		internal static string IlkOgretim_3 {
			get {
				return ResourceManager.GetString("IlkOgretim_3", resourceCulture);
			}
		}

		internal static string IlkOgretim_4 {
			get {
				return ResourceManager.GetString("IlkOgretim_4", resourceCulture);
			}
		}

		internal static string IlkOgretim_5 {
			get {
				return ResourceManager.GetString("IlkOgretim_5", resourceCulture);
			}
		}

		internal static string IlkOgretim_6 {
			get {
				return ResourceManager.GetString("IlkOgretim_6", resourceCulture);
			}
		}

		internal static string IlkOgretim_7 {
			get {
				return ResourceManager.GetString("IlkOgretim_7", resourceCulture);
			}
		}

		internal static string IlkOgretim_8 {
			get {
				return ResourceManager.GetString("IlkOgretim_8", resourceCulture);
			}
		}
		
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
		
		internal static string KazanimBilgisi_Kazanim {
			get {
				return ResourceManager.GetString("KazanimBilgisi_Kazanim", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_0 {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_0", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_100 {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_100", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_25 {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_25", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_50 {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_50", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_75 {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_75", resourceCulture);
			}
		}
		
		internal static string KitapcikKonulariSecimi_ActionBarKazanım {
			get {
				return ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKazanım", resourceCulture);
			}
		}
		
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
		
		internal static string KitapcikSorulariKayit_Kaydet {
			get {
				return ResourceManager.GetString("KitapcikSorulariKayit_Kaydet", resourceCulture);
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
		
		internal static string KitapcikSorulariKayit_Sec {
			get {
				return ResourceManager.GetString("KitapcikSorulariKayit_Sec", resourceCulture);
			}
		}
		
		internal static string KitapcikSorulariKayit_SiraNo {
			get {
				return ResourceManager.GetString("KitapcikSorulariKayit_SiraNo", resourceCulture);
			}
		}
		
		internal static string KitapcikSorulariKayit_SoruTuru {
			get {
				return ResourceManager.GetString("KitapcikSorulariKayit_SoruTuru", resourceCulture);
			}
		}
		
		internal static string KitapcikSorulariKayit_ZorlukDerecesi {
			get {
				return ResourceManager.GetString("KitapcikSorulariKayit_ZorlukDerecesi", resourceCulture);
			}
		}
		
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
		
		internal static string KomisyonSoruIstatistik_ToplamSoruSayisi {
			get {
				return ResourceManager.GetString("KomisyonSoruIstatistik_ToplamSoruSayisi", resourceCulture);
			}
		}
		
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
		
		internal static string KonuSecimi_KonuSeciniz {
			get {
				return ResourceManager.GetString("KonuSecimi_KonuSeciniz", resourceCulture);
			}
		}
		
		internal static string KullaniciAdi {
			get {
				return ResourceManager.GetString("KullaniciAdi", resourceCulture);
			}
		}
		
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
		
		internal static string KullaniciBilgisi_Cevap {
			get {
				return ResourceManager.GetString("KullaniciBilgisi_Cevap", resourceCulture);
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
		
		internal static string KullaniciBİlgisi_CevapGerekli {
			get {
				return ResourceManager.GetString("KullaniciBİlgisi_CevapGerekli", resourceCulture);
			}
		}
		
		internal static string KullaniciSecimi_Aktif {
			get {
				return ResourceManager.GetString("KullaniciSecimi_Aktif", resourceCulture);
			}
		}
		
		internal static string KullaniciSecimi_KullaniciAdi {
			get {
				return ResourceManager.GetString("KullaniciSecimi_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string KullaniciSecimi_YetkSeviyesi {
			get {
				return ResourceManager.GetString("KullaniciSecimi_YetkSeviyesi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_HazirlananKitapcikSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_HazirlananKitapcikSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_Header {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_Header", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_IadeEdilenSoruSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_IadeEdilenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_KayitliKomisyonUyeSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_KullaniciIstatistikleri {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciIstatistikleri", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_KullaniciSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_KullaniciSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_OnaylananSoruSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_OnaylananSoruSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruBankasininKullaniminiDurduranKullaniciSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_SoruIstatistikleri {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruIstatistikleri", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_SoruKitapcigiOlusturmaYetkisineSahipKisiSayisi", resourceCulture);
			}
		}
		
		internal static string KullanimIstatistikleriRpt_ToplamKullaniciSayisi {
			get {
				return ResourceManager.GetString("KullanimIstatistikleriRpt_ToplamKullaniciSayisi", resourceCulture);
			}
		}
		
		internal static string KullaniniBilgisi_Sifre {
			get {
				return ResourceManager.GetString("KullaniniBilgisi_Sifre", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_Acik {
			get {
				return ResourceManager.GetString("KurumBilgisi_Acik", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_Adres {
			get {
				return ResourceManager.GetString("KurumBilgisi_Adres", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_AdresIletisimBilgileri {
			get {
				return ResourceManager.GetString("KurumBilgisi_AdresIletisimBilgileri", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_BeldeAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_BeldeAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_EPosta {
			get {
				return ResourceManager.GetString("KurumBilgisi_EPosta", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_HizmeteGirisTarihi {
			get {
				return ResourceManager.GetString("KurumBilgisi_HizmeteGirisTarihi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_IlAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_IlAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_IlceAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_IlceAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_KoyAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_KoyAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_KullaniciAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_KurumAdi {
			get {
				return ResourceManager.GetString("KurumBilgisi_KurumAdi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_KurumBilgileri {
			get {
				return ResourceManager.GetString("KurumBilgisi_KurumBilgileri", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_KurumTuru {
			get {
				return ResourceManager.GetString("KurumBilgisi_KurumTuru", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_ALRINIAKodu {
			get {
				return ResourceManager.GetString("KurumBilgisi_ALRINIAKodu", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_ALRINIAKurumTuru {
			get {
				return ResourceManager.GetString("KurumBilgisi_ALRINIAKurumTuru", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_PostaKodu {
			get {
				return ResourceManager.GetString("KurumBilgisi_PostaKodu", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_Semt {
			get {
				return ResourceManager.GetString("KurumBilgisi_Semt", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_SMSBilgileri {
			get {
				return ResourceManager.GetString("KurumBilgisi_SMSBilgileri", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_WebAdresi {
			get {
				return ResourceManager.GetString("KurumBilgisi_WebAdresi", resourceCulture);
			}
		}
		
		internal static string KurumBilgisi_YerlesimYeri {
			get {
				return ResourceManager.GetString("KurumBilgisi_YerlesimYeri", resourceCulture);
			}
		}
		
		internal static string KurumBİlgisi_Sifre {
			get {
				return ResourceManager.GetString("KurumBİlgisi_Sifre", resourceCulture);
			}
		}

		internal static string Laboratuvar {
			get {
				return ResourceManager.GetString("Laboratuvar", resourceCulture);
			}
		}

		internal static string Lise_1 {
			get {
				return ResourceManager.GetString("Lise_1", resourceCulture);
			}
		}

		internal static string Lise_2 {
			get {
				return ResourceManager.GetString("Lise_2", resourceCulture);
			}
		}

		internal static string Lise_3 {
			get {
				return ResourceManager.GetString("Lise_3", resourceCulture);
			}
		}

		internal static string Lise_4 {
			get {
				return ResourceManager.GetString("Lise_4", resourceCulture);
			}
		}
		
		internal static string AlriniaKodu {
			get {
				return ResourceManager.GetString("AlriniaKodu", resourceCulture);
			}
		}
		
		internal static string MekanSecimi_MekanSecimiMsg {
			get {
				return ResourceManager.GetString("MekanSecimi_MekanSecimiMsg", resourceCulture);
			}
		}
		
		internal static string MekanSecimi_Sec {
			get {
				return ResourceManager.GetString("MekanSecimi_Sec", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_Aciklama {
			get {
				return ResourceManager.GetString("MekanTanimlari_Aciklama", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_Delete {
			get {
				return ResourceManager.GetString("MekanTanimlari_Delete", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_MekanKapasitesi {
			get {
				return ResourceManager.GetString("MekanTanimlari_MekanKapasitesi", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_MekanKodu {
			get {
				return ResourceManager.GetString("MekanTanimlari_MekanKodu", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_MekanTuru {
			get {
				return ResourceManager.GetString("MekanTanimlari_MekanTuru", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_MekanTuru1 {
			get {
				return ResourceManager.GetString("MekanTanimlari_MekanTuru1", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_MekanUyari {
			get {
				return ResourceManager.GetString("MekanTanimlari_MekanUyari", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_SinifTuru {
			get {
				return ResourceManager.GetString("MekanTanimlari_SinifTuru", resourceCulture);
			}
		}
		
		internal static string MekanTanimlari_Sorumlusu {
			get {
				return ResourceManager.GetString("MekanTanimlari_Sorumlusu", resourceCulture);
			}
		}
		
		internal static string Menu_KullaniciBilgisiEdit {
			get {
				return ResourceManager.GetString("Menu_KullaniciBilgisiEdit", resourceCulture);
			}
		}
		
		internal static string Menu_SB_AktifKonuSecimi {
			get {
				return ResourceManager.GetString("Menu_SB_AktifKonuSecimi", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_Dikkat {
			get {
				return ResourceManager.GetString("ModelEkleme_Dikkat", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_Ekle {
			get {
				return ResourceManager.GetString("ModelEkleme_Ekle", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_Iptal {
			get {
				return ResourceManager.GetString("ModelEkleme_Iptal", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_ModelDuzeyleri {
			get {
				return ResourceManager.GetString("ModelEkleme_ModelDuzeyleri", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_ModelOgretimProgramindaTanimli {
			get {
				return ResourceManager.GetString("ModelEkleme_ModelOgretimProgramindaTanimli", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_ModelTanimli {
			get {
				return ResourceManager.GetString("ModelEkleme_ModelTanimli", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_OlusturulacakModel {
			get {
				return ResourceManager.GetString("ModelEkleme_OlusturulacakModel", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_SonDuzeyKazanim {
			get {
				return ResourceManager.GetString("ModelEkleme_SonDuzeyKazanim", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_Tamam {
			get {
				return ResourceManager.GetString("ModelEkleme_Tamam", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_TanimliModeller {
			get {
				return ResourceManager.GetString("ModelEkleme_TanimliModeller", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_YeniDuzeyEkle {
			get {
				return ResourceManager.GetString("ModelEkleme_YeniDuzeyEkle", resourceCulture);
			}
		}
		
		internal static string ModelEkleme_YeniModelEkle {
			get {
				return ResourceManager.GetString("ModelEkleme_YeniModelEkle", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Adi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Adi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_AdiGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_AdiGerekli", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_AktifMi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_AktifMi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Cinsiyeti {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Cinsiyeti", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_EPosta {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_EPosta", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_EPostaGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_EPostaGerekli", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_HatirlatmaSorusu {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_HatirlatmaSorusu", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_HatirlatmaSorusuCevabi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_HatirlatmaSorusuCevabi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KayitTarihi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KayitTarihi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KayitTarihiGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KayitTarihiGerekli", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KisiselBilgiler {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KisiselBilgiler", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KullaniciAdi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KullaniciAdiGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KullaniciAdiGerekli", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_KullaniciBilgileri {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_KullaniciBilgileri", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Numarasi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Numarasi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_OgrenciBilgileri {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_OgrenciBilgileri", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_SaveFailed {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_SaveFailed", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Seviyesi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Seviyesi", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Sifre {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Sifre", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_SifreGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_SifreGerekli", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlari_Sinifi {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Sinifi", resourceCulture);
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
		
		internal static string OgrenciTanimlari_Yasamiyor {
			get {
				return ResourceManager.GetString("OgrenciTanimlari_Yasamiyor", resourceCulture);
			}
		}
		
		internal static string OgrenciTanimlar_NumarasiGerekli {
			get {
				return ResourceManager.GetString("OgrenciTanimlar_NumarasiGerekli", resourceCulture);
			}
		}
		
		internal static string OGRENCIWEBLISE {
			get {
				return ResourceManager.GetString("OGRENCIWEBLISE", resourceCulture);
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
		
		internal static string OgretimProgramiParametreSecme_DersSaatiMsg {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSaatiMsg", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_DersSablonuSecimiMsg {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSablonuSecimiMsg", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_DersSeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_DersSeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_DuzeySecimiMsg {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySecimiMsg", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_DuzeySeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_DuzeySeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_KurumTuru {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_KurumTuru", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_Model {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_Model", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_ModelEkle {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelEkle", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_ModelSecimiMsg {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSecimiMsg", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_ModelSeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_ModelSeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_OgretimProgramiParametreleri {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_OgretimProgramiParametreleri", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_PlanGoster {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_PlanGoster", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_SablonDers {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_SablonDers", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_SablonSeviye {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_SablonSeviye", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_SeviyeSecimiMsg {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSecimiMsg", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_SeviyeSeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_SeviyeSeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_SureGirilecekDuzey {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_SureGirilecekDuzey", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_Tamam {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_Tamam", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_ToplamIslenmeSaati {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_ToplamIslenmeSaati", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiParametreSecme_Vazgec {
			get {
				return ResourceManager.GetString("OgretimProgramiParametreSecme_Vazgec", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_CalisilanYilaAitSablon {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_CalisilanYilaAitSablon", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_DersSeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_ModelSeciniz {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_ModelSeciniz", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_OncekiYilaAitSablon {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_OncekiYilaAitSablon", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_SablonKullan {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_SablonKullan", resourceCulture);
			}
		}
		
		internal static string OgretimProgramiSecme_SablonKullanma {
			get {
				return ResourceManager.GetString("OgretimProgramiSecme_SablonKullanma", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_Adi {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Adi", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_Ekle {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Ekle", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_EPosta {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_EPosta", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_KullaniciAdi {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_Soyadi {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_Soyadi", resourceCulture);
			}
		}
		
		internal static string OgretmenSinavGorevlisiSecimi_TCKimlikNo {
			get {
				return ResourceManager.GetString("OgretmenSinavGorevlisiSecimi_TCKimlikNo", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_Adi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_Adi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_BekleyenSoruSayisi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_BekleyenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_HamSoruSayisi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_HamSoruSayisi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_IadeEdilenSoruSayisi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_IadeEdilenSoruSayisi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_KullaniciAdi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_OnaylananSoruSayisi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_OnaylananSoruSayisi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_Soyadi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_Soyadi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruIstatistik_ToplamSoruSayisi {
			get {
				return ResourceManager.GetString("OgretmenSoruIstatistik_ToplamSoruSayisi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruKitapciklari_Indir {
			get {
				return ResourceManager.GetString("OgretmenSoruKitapciklari_Indir", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruKitapciklari_KitapcikAciklama {
			get {
				return ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAciklama", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruKitapciklari_KitapcikAdi {
			get {
				return ResourceManager.GetString("OgretmenSoruKitapciklari_KitapcikAdi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruKitapciklari_OlusturulmaTarihi {
			get {
				return ResourceManager.GetString("OgretmenSoruKitapciklari_OlusturulmaTarihi", resourceCulture);
			}
		}
		
		internal static string OgretmenSoruKitapciklari_SiraNo {
			get {
				return ResourceManager.GetString("OgretmenSoruKitapciklari_SiraNo", resourceCulture);
			}
		}
		
		internal static string Ogretmen_AdGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_AdGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Adi {
			get {
				return ResourceManager.GetString("Ogretmen_Adi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Aktif {
			get {
				return ResourceManager.GetString("Ogretmen_Aktif", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Brans {
			get {
				return ResourceManager.GetString("Ogretmen_Brans", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Cevap {
			get {
				return ResourceManager.GetString("Ogretmen_Cevap", resourceCulture);
			}
		}
		
		internal static string Ogretmen_CevapGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_CevapGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Cinsiyet {
			get {
				return ResourceManager.GetString("Ogretmen_Cinsiyet", resourceCulture);
			}
		}
		
		internal static string Ogretmen_DersYetkiDersAdi {
			get {
				return ResourceManager.GetString("Ogretmen_DersYetkiDersAdi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_DersYetkiSoruSayisi {
			get {
				return ResourceManager.GetString("Ogretmen_DersYetkiSoruSayisi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_DersYetkiYetkili {
			get {
				return ResourceManager.GetString("Ogretmen_DersYetkiYetkili", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Duzenle {
			get {
				return ResourceManager.GetString("Ogretmen_Duzenle", resourceCulture);
			}
		}
		
		internal static string Ogretmen_EPosta {
			get {
				return ResourceManager.GetString("Ogretmen_EPosta", resourceCulture);
			}
		}
		
		internal static string Ogretmen_EPostaGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_EPostaGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KayitTarihi {
			get {
				return ResourceManager.GetString("Ogretmen_KayitTarihi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KayitTarihiGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_KayitTarihiGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KimlikNo {
			get {
				return ResourceManager.GetString("Ogretmen_KimlikNo", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KomisyonUyesi {
			get {
				return ResourceManager.GetString("Ogretmen_KomisyonUyesi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KullaniciAdi {
			get {
				return ResourceManager.GetString("Ogretmen_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KullaniciAdiGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_KullaniciAdiGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KullaniciAdiTekrari {
			get {
				return ResourceManager.GetString("Ogretmen_KullaniciAdiTekrari", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KullaniciSifre {
			get {
				return ResourceManager.GetString("Ogretmen_KullaniciSifre", resourceCulture);
			}
		}
		
		internal static string Ogretmen_KullaniciSifreGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_KullaniciSifreGerekli", resourceCulture);
			}
		}
		
		internal static string Ogretmen_OgretmenSilmeMsg {
			get {
				return ResourceManager.GetString("Ogretmen_OgretmenSilmeMsg", resourceCulture);
			}
		}
		
		internal static string Ogretmen_OgretmenSilmeTtl {
			get {
				return ResourceManager.GetString("Ogretmen_OgretmenSilmeTtl", resourceCulture);
			}
		}
		
		internal static string Ogretmen_OgretmenTuru {
			get {
				return ResourceManager.GetString("Ogretmen_OgretmenTuru", resourceCulture);
			}
		}
		
		internal static string Ogretmen_RolesAdmins {
			get {
				return ResourceManager.GetString("Ogretmen_RolesAdmins", resourceCulture);
			}
		}
		
		internal static string Ogretmen_SinavGorevlisi {
			get {
				return ResourceManager.GetString("Ogretmen_SinavGorevlisi", resourceCulture);
			}
		}
		
		internal static string Ogretmen_Soru {
			get {
				return ResourceManager.GetString("Ogretmen_Soru", resourceCulture);
			}
		}
		
		internal static string Ogretmen_SoruGerekli {
			get {
				return ResourceManager.GetString("Ogretmen_SoruGerekli", resourceCulture);
			}
		}
		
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
		
		internal static string Ogretmen_Yasamiyor {
			get {
				return ResourceManager.GetString("Ogretmen_Yasamiyor", resourceCulture);
			}
		}
		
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
		
		internal static string OkulBilgisi_Duzenle {
			get {
				return ResourceManager.GetString("OkulBilgisi_Duzenle", resourceCulture);
			}
		}
		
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
		
		internal static string OkulBilgisi_Sil {
			get {
				return ResourceManager.GetString("OkulBilgisi_Sil", resourceCulture);
			}
		}
		
		internal static string OkulBilgisi_Telefon {
			get {
				return ResourceManager.GetString("OkulBilgisi_Telefon", resourceCulture);
			}
		}
		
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
		
		internal static string OkulDersleri_DersSilinemedi {
			get {
				return ResourceManager.GetString("OkulDersleri_DersSilinemedi", resourceCulture);
			}
		}
		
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
		
		internal static string OptikForm {
			get {
				return ResourceManager.GetString("OptikForm", resourceCulture);
			}
		}
		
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
		
		internal static string OptikFormTanimlari_Bitis {
			get {
				return ResourceManager.GetString("OptikFormTanimlari_Bitis", resourceCulture);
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
		
		internal static string OptikFormTanimlari_FormSecimiMsg {
			get {
				return ResourceManager.GetString("OptikFormTanimlari_FormSecimiMsg", resourceCulture);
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
		
		internal static string OptikFormTanimlari_Uzunluk {
			get {
				return ResourceManager.GetString("OptikFormTanimlari_Uzunluk", resourceCulture);
			}
		}
		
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
		
		internal static string SablonluProgramGirme_DeleteTtl {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_DeleteTtl", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_EditMsg {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_EditMsg", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_Guncelle {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_Guncelle", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_OgretimProgrami {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_OgretimProgrami", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_TarihMsg {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_TarihMsg", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_TaslagiAynenUygula {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_TaslagiAynenUygula", resourceCulture);
			}
		}
		
		internal static string SablonluProgramGirme_Taslak {
			get {
				return ResourceManager.GetString("SablonluProgramGirme_Taslak", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirmeYeni_DugumSilMsg {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirmeYeni_DugumSilMsg", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_AciklamaEkleme {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_AciklamaEkleme", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_AciklamaTasima {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_AciklamaTasima", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_Duzenleme {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_Duzenleme", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_Ekle {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_Ekle", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_Kaydet {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_Kaydet", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_KaydetConfirm {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_KaydetConfirm", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_OgretimPorgrami {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_OgretimPorgrami", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_OgretimPorgramiModeli {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_OgretimPorgramiModeli", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_SureDersSaatiGiriniz {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_SureDersSaatiGiriniz", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_Tarih {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_Tarih", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_TaslakKaydet {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_TaslakKaydet", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_TaslakKaydetConfirm {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_TaslakKaydetConfirm", resourceCulture);
			}
		}
		
		internal static string SablonsuzProgramGirme_ToplamSure {
			get {
				return ResourceManager.GetString("SablonsuzProgramGirme_ToplamSure", resourceCulture);
			}
		}
		
		internal static string SESSION_LOST {
			get {
				return ResourceManager.GetString("SESSION_LOST", resourceCulture);
			}
		}
		
		internal static string ShowReport_AcrobatDownload {
			get {
				return ResourceManager.GetString("ShowReport_AcrobatDownload", resourceCulture);
			}
		}
		
		internal static string Sifre {
			get {
				return ResourceManager.GetString("Sifre", resourceCulture);
			}
		}
		
		internal static string Silme_Hdr {
			get {
				return ResourceManager.GetString("Silme_Hdr", resourceCulture);
			}
		}
		
		internal static string Silme_Msg {
			get {
				return ResourceManager.GetString("Silme_Msg", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_DuzenleyenKurum {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_DuzenleyenKurum", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_OgrenciBilgiGirisTuru {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_OgrenciBilgiGirisTuru", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_OgrenciBilgiGirisTuruSecimi {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_OgrenciBilgiGirisTuruSecimi", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_SinavAciklamasi {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_SinavAciklamasi", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_SinavKodu {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_SinavKodu", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_SinavTarihi {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_SinavTarihi", resourceCulture);
			}
		}
		
		internal static string SinavBilgiToplama_SinavTuru {
			get {
				return ResourceManager.GetString("SinavBilgiToplama_SinavTuru", resourceCulture);
			}
		}
		
		internal static string SinavDahaOnceSinavaGirmisOgrenciler_SinavaGirecegiOkul {
			get {
				return ResourceManager.GetString("SinavDahaOnceSinavaGirmisOgrenciler_SinavaGirecegiOkul", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruDetayGoster_Baslik {
			get {
				return ResourceManager.GetString("SinavDuyuruDetayGoster_Baslik", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruDetayGoster_DuyuruTarihi {
			get {
				return ResourceManager.GetString("SinavDuyuruDetayGoster_DuyuruTarihi", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruDetayGoster_Kimden {
			get {
				return ResourceManager.GetString("SinavDuyuruDetayGoster_Kimden", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruDetayGoster_Mesaj {
			get {
				return ResourceManager.GetString("SinavDuyuruDetayGoster_Mesaj", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruDetayGoster_OgrenciBilgiGirisi {
			get {
				return ResourceManager.GetString("SinavDuyuruDetayGoster_OgrenciBilgiGirisi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Adi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Adi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_AktifSinavYok {
			get {
				return ResourceManager.GetString("SinavDuyurulari_AktifSinavYok", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Baslik {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Baslik", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DevamMsg {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DevamMsg", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DevamTtl {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DevamTtl", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Duyur {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Duyur", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DuyuruSahibi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DuyuruSahibi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DuyuruSirasindaHataOlustu {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DuyuruSirasindaHataOlustu", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DuyuruTarihi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DuyuruTarihi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DuyuruTuru {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DuyuruTuru", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_DuyuruYapildi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_DuyuruYapildi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_GorevliMesaj {
			get {
				return ResourceManager.GetString("SinavDuyurulari_GorevliMesaj", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_GorevYeri {
			get {
				return ResourceManager.GetString("SinavDuyurulari_GorevYeri", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_KurumAdi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_KurumAdi", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_KurumMesaj {
			get {
				return ResourceManager.GetString("SinavDuyurulari_KurumMesaj", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_KurumTuru {
			get {
				return ResourceManager.GetString("SinavDuyurulari_KurumTuru", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_ALRINIAKodu {
			get {
				return ResourceManager.GetString("SinavDuyurulari_ALRINIAKodu", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Mesaj {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Mesaj", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_OgrenciMesaj {
			get {
				return ResourceManager.GetString("SinavDuyurulari_OgrenciMesaj", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_OgrenciMesajBaslik {
			get {
				return ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_OgrenciNo {
			get {
				return ResourceManager.GetString("SinavDuyurulari_OgrenciNo", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_SecimMsg {
			get {
				return ResourceManager.GetString("SinavDuyurulari_SecimMsg", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Seciniz {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Seciniz", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_SinifKodu {
			get {
				return ResourceManager.GetString("SinavDuyurulari_SinifKodu", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_SorumluTuru {
			get {
				return ResourceManager.GetString("SinavDuyurulari_SorumluTuru", resourceCulture);
			}
		}
		
		internal static string SinavDuyurulari_Soyadi {
			get {
				return ResourceManager.GetString("SinavDuyurulari_Soyadi", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruTurleri_BagliKurumaDuyuru {
			get {
				return ResourceManager.GetString("SinavDuyuruTurleri_BagliKurumaDuyuru", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruTurleri_OgrenciyeDuyuru {
			get {
				return ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeDuyuru", resourceCulture);
			}
		}
		
		internal static string SinavDuyuruTurleri_SinavGorevlisineDuyuru {
			get {
				return ResourceManager.GetString("SinavDuyuruTurleri_SinavGorevlisineDuyuru", resourceCulture);
			}
		}
		
		internal static string SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemi {
			get {
				return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemi", resourceCulture);
			}
		}
		
		internal static string SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemiDataOnceSinavaGirmis {
			get {
				return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemiDataOnceSinavaGirmis", resourceCulture);
			}
		}
		
		internal static string SinavOgrenciBilgileriGirisTurleri_OptikFormUzerinden {
			get {
				return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_OptikFormUzerinden", resourceCulture);
			}
		}
		
		internal static string SinavOgrenciBilgileriGirisTurleri_SistemdekiOgrenciBilgilerinden {
			get {
				return ResourceManager.GetString("SinavOgrenciBilgileriGirisTurleri_SistemdekiOgrenciBilgilerinden", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_AktarilamayanDosyalar {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_AktarilamayanDosyalar", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_AktarilanDosyalar {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_AktarilanDosyalar", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_Dosya {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_Dosya", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_DosyaAdi {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_DosyaAdi", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_IlAdi {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_IlAdi", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_IlceAdi {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_IlceAdi", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_KurumAdi {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_KurumAdi", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_OkulAdi {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_OkulAdi", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_OptikDosyalar {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_OptikDosyalar", resourceCulture);
			}
		}
		
		internal static string SinavOptikDosyalari_SinavOptikFormlari {
			get {
				return ResourceManager.GetString("SinavOptikDosyalari_SinavOptikFormlari", resourceCulture);
			}
		}
		
		internal static string SinavSorumluTurleri_BinaSorumlusu {
			get {
				return ResourceManager.GetString("SinavSorumluTurleri_BinaSorumlusu", resourceCulture);
			}
		}
		
		internal static string SinavSorumluTurleri_KatSorumlusu {
			get {
				return ResourceManager.GetString("SinavSorumluTurleri_KatSorumlusu", resourceCulture);
			}
		}
		
		internal static string SinavSorumluTurleri_MekanSorumlusu {
			get {
				return ResourceManager.GetString("SinavSorumluTurleri_MekanSorumlusu", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_DersAdi {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersAdi", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_DersSoruSayisi {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersSoruSayisi", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_Geri {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Geri", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_Ileri {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_SinavDersSecimi {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SinavDersSecimi", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_SınavDersSecimMsg {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_SınavDersSecimMsg", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_Test {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_Test", resourceCulture);
			}
		}
		
		internal static string SinavYeniKitapcikOlusturma_TestAdi {
			get {
				return ResourceManager.GetString("SinavYeniKitapcikOlusturma_TestAdi", resourceCulture);
			}
		}
		
		internal static string SinavYerleriTanimlama_Adi {
			get {
				return ResourceManager.GetString("SinavYerleriTanimlama_Adi", resourceCulture);
			}
		}
		
		internal static string SinavYerleriTanimlama_GorevliSecimi {
			get {
				return ResourceManager.GetString("SinavYerleriTanimlama_GorevliSecimi", resourceCulture);
			}
		}
		
		internal static string SinavYerleriTanimlama_KullaniciAdi {
			get {
				return ResourceManager.GetString("SinavYerleriTanimlama_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string SinavYerleriTanimlama_SinavMekaniSecilmemis {
			get {
				return ResourceManager.GetString("SinavYerleriTanimlama_SinavMekaniSecilmemis", resourceCulture);
			}
		}
		
		internal static string SinavYerleriTanimlama_Soyadi {
			get {
				return ResourceManager.GetString("SinavYerleriTanimlama_Soyadi", resourceCulture);
			}
		}
		
		internal static string Sinif {
			get {
				return ResourceManager.GetString("Sinif", resourceCulture);
			}
		}
		
		internal static string SinifOgrencileri_Adi {
			get {
				return ResourceManager.GetString("SinifOgrencileri_Adi", resourceCulture);
			}
		}
		
		internal static string SinifOgrencileri_OgrenciNo {
			get {
				return ResourceManager.GetString("SinifOgrencileri_OgrenciNo", resourceCulture);
			}
		}
		
		internal static string SinifOgrencileri_OgrenciSilinemediMsg {
			get {
				return ResourceManager.GetString("SinifOgrencileri_OgrenciSilinemediMsg", resourceCulture);
			}
		}
		
		internal static string SinifOgrencileri_SinifKodu {
			get {
				return ResourceManager.GetString("SinifOgrencileri_SinifKodu", resourceCulture);
			}
		}
		
		internal static string SinifOgrencileri_Soyadi {
			get {
				return ResourceManager.GetString("SinifOgrencileri_Soyadi", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_MekanBilgisi {
			get {
				return ResourceManager.GetString("SinifTanimlari_MekanBilgisi", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_Ogrenciler {
			get {
				return ResourceManager.GetString("SinifTanimlari_Ogrenciler", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_Seviye {
			get {
				return ResourceManager.GetString("SinifTanimlari_Seviye", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SeviyeSecimi {
			get {
				return ResourceManager.GetString("SinifTanimlari_SeviyeSecimi", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifBilgisi {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifBilgisi", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifKodu {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifKodu", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifKoduGerekli {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifKoduGerekli", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifSecimiMsg {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifSecimiMsg", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifSilinemediMsg {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifSilinemediMsg", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifSilmeMsg {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifSilmeMsg", resourceCulture);
			}
		}
		
		internal static string SinifTanimlari_SinifSilmeTtl {
			get {
				return ResourceManager.GetString("SinifTanimlari_SinifSilmeTtl", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Adi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Adi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_AktifSinavYok {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_AktifSinavYok", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_EPosta {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_EPosta", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_KullaniciAdi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_KullaniciAdi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Numarasi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Numarasi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_OgrenciAktarma {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_OgrenciAktarma", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Seviye {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Seviye", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_SinavBilgisi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_SinavBilgisi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Sinif {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Sinif", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Sinifi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Sinifi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_Soyadi {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_Soyadi", resourceCulture);
			}
		}
		
		internal static string SistemdekiOgrencilerdenAktarma_TCKimlikNo {
			get {
				return ResourceManager.GetString("SistemdekiOgrencilerdenAktarma_TCKimlikNo", resourceCulture);
			}
		}
		
		internal static string Slider_Onceki {
			get {
				return ResourceManager.GetString("Slider_Onceki", resourceCulture);
			}
		}
		
		internal static string Slider_Sonraki {
			get {
				return ResourceManager.GetString("Slider_Sonraki", resourceCulture);
			}
		}
		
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
		
		internal static string SoruGirisi_AktifKonuSeciniz {
			get {
				return ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz", resourceCulture);
			}
		}
		
		internal static string SoruGirisi_OncekiSoru {
			get {
				return ResourceManager.GetString("SoruGirisi_OncekiSoru", resourceCulture);
			}
		}
		
		internal static string SoruGirisi_SonrakiSoru {
			get {
				return ResourceManager.GetString("SoruGirisi_SonrakiSoru", resourceCulture);
			}
		}
		
		internal static string SoruGiris_AnahtarKelimeler {
			get {
				return ResourceManager.GetString("SoruGiris_AnahtarKelimeler", resourceCulture);
			}
		}
		
		internal static string SoruGiris_AyirtEtmeGuclugu {
			get {
				return ResourceManager.GetString("SoruGiris_AyirtEtmeGuclugu", resourceCulture);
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
		
		internal static string SoruGiris_SoruAktif {
			get {
				return ResourceManager.GetString("SoruGiris_SoruAktif", resourceCulture);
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
		
		internal static string SoruGiris_SoruOzellikleri {
			get {
				return ResourceManager.GetString("SoruGiris_SoruOzellikleri", resourceCulture);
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
		
		internal static string SoruGiris_SoruyuHazirlayan {
			get {
				return ResourceManager.GetString("SoruGiris_SoruyuHazirlayan", resourceCulture);
			}
		}
		
		internal static string SoruGiris_YeniSoruKayit {
			get {
				return ResourceManager.GetString("SoruGiris_YeniSoruKayit", resourceCulture);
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
		
		internal static string SoruGruplari_Sayisal {
			get {
				return ResourceManager.GetString("SoruGruplari_Sayisal", resourceCulture);
			}
		}
		
		internal static string SoruGruplari_Sozel {
			get {
				return ResourceManager.GetString("SoruGruplari_Sozel", resourceCulture);
			}
		}
		
		internal static string SoruGruplari_YabanciDil {
			get {
				return ResourceManager.GetString("SoruGruplari_YabanciDil", resourceCulture);
			}
		}
		
		internal static string SoruKaynakcalari_KaynakcaAdi {
			get {
				return ResourceManager.GetString("SoruKaynakcalari_KaynakcaAdi", resourceCulture);
			}
		}

		internal static string SoruKaynakca_Aciklama {
			get {
				return ResourceManager.GetString("SoruKaynakca_Aciklama", resourceCulture);
			}
		}
		
		internal static string SoruKazanimlariniSecme_Kaynaklar {
			get {
				return ResourceManager.GetString("SoruKazanimlariniSecme_Kaynaklar", resourceCulture);
			}
		}
		
		internal static string SoruKazanimlariniSecme_Kazanimlar {
			get {
				return ResourceManager.GetString("SoruKazanimlariniSecme_Kazanimlar", resourceCulture);
			}
		}
		
		internal static string SoruKazanim_Aciklama {
			get {
				return ResourceManager.GetString("SoruKazanim_Aciklama", resourceCulture);
			}
		}
		
		internal static string SoruOnayaGonderildi_Aciklama {
			get {
				return ResourceManager.GetString("SoruOnayaGonderildi_Aciklama", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_AdetSoru {
			get {
				return ResourceManager.GetString("SoruOnayi_AdetSoru", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_BenzerSorular {
			get {
				return ResourceManager.GetString("SoruOnayi_BenzerSorular", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_IadeEt {
			get {
				return ResourceManager.GetString("SoruOnayi_IadeEt", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_IadeMsg {
			get {
				return ResourceManager.GetString("SoruOnayi_IadeMsg", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_IadeTtl {
			get {
				return ResourceManager.GetString("SoruOnayi_IadeTtl", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_Onayla {
			get {
				return ResourceManager.GetString("SoruOnayi_Onayla", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_OnaylamakMsg {
			get {
				return ResourceManager.GetString("SoruOnayi_OnaylamakMsg", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_OnaylamakTtl {
			get {
				return ResourceManager.GetString("SoruOnayi_OnaylamakTtl", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_Adi {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_Adi", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_DersAdi {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_DersAdi", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_GonderilmeTarihi {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_GonderilmeTarihi", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_KomisyonUyeleri {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_KomisyonUyeleri", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_Onay {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_Onay", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_Onayla {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_Onayla", resourceCulture);
			}
		}
		
		internal static string SoruOnayi_SoruSecimi_Soyadi {
			get {
				return ResourceManager.GetString("SoruOnayi_SoruSecimi_Soyadi", resourceCulture);
			}
		}
		
		internal static string SoruSiniflari_Bilgi {
			get {
				return ResourceManager.GetString("SoruSiniflari_Bilgi", resourceCulture);
			}
		}
		
		internal static string SoruSiniflari_Kavrama {
			get {
				return ResourceManager.GetString("SoruSiniflari_Kavrama", resourceCulture);
			}
		}
		
		internal static string SoruSiniflari_Uygulama {
			get {
				return ResourceManager.GetString("SoruSiniflari_Uygulama", resourceCulture);
			}
		}
		
		internal static string SoruTurleri_CoktanSecmeli {
			get {
				return ResourceManager.GetString("SoruTurleri_CoktanSecmeli", resourceCulture);
			}
		}
		
		internal static string SoruTurleri_DogruYanlis {
			get {
				return ResourceManager.GetString("SoruTurleri_DogruYanlis", resourceCulture);
			}
		}
		
		internal static string SoruTurleri_Klasik {
			get {
				return ResourceManager.GetString("SoruTurleri_Klasik", resourceCulture);
			}
		}
		
		internal static string SoruViewer_CokluOrtamGoser {
			get {
				return ResourceManager.GetString("SoruViewer_CokluOrtamGoser", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_CozumUzerindeDegisiklik {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_CozumUzerindeDegisiklik", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_Onaylandi {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_Onaylandi", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_SoruIptal {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_SoruIptal", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusuDurumlari_YeniSoruKayit {
			get {
				return ResourceManager.GetString("SoruYasamDongusuDurumlari_YeniSoruKayit", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusu_Aciklama {
			get {
				return ResourceManager.GetString("SoruYasamDongusu_Aciklama", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusu_Durum {
			get {
				return ResourceManager.GetString("SoruYasamDongusu_Durum", resourceCulture);
			}
		}
		
		internal static string SoruYasamDongusu_Tarih {
			get {
				return ResourceManager.GetString("SoruYasamDongusu_Tarih", resourceCulture);
			}
		}
		
		internal static string Soru_Giris_SoruDelete {
			get {
				return ResourceManager.GetString("Soru_Giris_SoruDelete", resourceCulture);
			}
		}
		
		internal static string Soru_Giris_SoruMetni {
			get {
				return ResourceManager.GetString("Soru_Giris_SoruMetni", resourceCulture);
			}
		}
		
		internal static string Soru_Giris_SoruOnay {
			get {
				return ResourceManager.GetString("Soru_Giris_SoruOnay", resourceCulture);
			}
		}
		
		internal static string String {
			get {
				return ResourceManager.GetString("String", resourceCulture);
			}
		}
		
		internal static string STS_IO {
			get {
				return ResourceManager.GetString("STS_IO", resourceCulture);
			}
		}
		
		internal static string STS_LISE {
			get {
				return ResourceManager.GetString("STS_LISE", resourceCulture);
			}
		}
		
		internal static string TakvimComponent_Cumartesi_Harf {
			get {
				return ResourceManager.GetString("TakvimComponent_Cumartesi_Harf", resourceCulture);
			}
		}
		
		internal static string TakvimComponent_Pazar_Harf {
			get {
				return ResourceManager.GetString("TakvimComponent_Pazar_Harf", resourceCulture);
			}
		}
		
		internal static string TakvimComponent_Tatil_Harf {
			get {
				return ResourceManager.GetString("TakvimComponent_Tatil_Harf", resourceCulture);
			}
		}
		
		internal static string Web {
			get {
				return ResourceManager.GetString("Web", resourceCulture);
			}
		}
		
		internal static string YeniSinav_CevapAnahtari {
			get {
				return ResourceManager.GetString("YeniSinav_CevapAnahtari", resourceCulture);
			}
		}
		
		internal static string YeniSinav_DogruSilenYanlisSayisi {
			get {
				return ResourceManager.GetString("YeniSinav_DogruSilenYanlisSayisi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_KitapcikSayisi {
			get {
				return ResourceManager.GetString("YeniSinav_KitapcikSayisi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_OgrenciBilgileri {
			get {
				return ResourceManager.GetString("YeniSinav_OgrenciBilgileri", resourceCulture);
			}
		}
		
		internal static string YeniSinav_OptikForm {
			get {
				return ResourceManager.GetString("YeniSinav_OptikForm", resourceCulture);
			}
		}
		
		internal static string YeniSinav_OrtalamaHesaplansin {
			get {
				return ResourceManager.GetString("YeniSinav_OrtalamaHesaplansin", resourceCulture);
			}
		}
		
		internal static string YeniSinav_PuanlarYuvarlansin {
			get {
				return ResourceManager.GetString("YeniSinav_PuanlarYuvarlansin", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavAciklamasi {
			get {
				return ResourceManager.GetString("YeniSinav_SinavAciklamasi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavBilgileri {
			get {
				return ResourceManager.GetString("YeniSinav_SinavBilgileri", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavKitapcigi {
			get {
				return ResourceManager.GetString("YeniSinav_SinavKitapcigi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavKodu {
			get {
				return ResourceManager.GetString("YeniSinav_SinavKodu", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavKurumlari {
			get {
				return ResourceManager.GetString("YeniSinav_SinavKurumlari", resourceCulture);
			}
		}
		
		internal static string YeniSinav_Sinavlar {
			get {
				return ResourceManager.GetString("YeniSinav_Sinavlar", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavSaati {
			get {
				return ResourceManager.GetString("YeniSinav_SinavSaati", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavSeviyesi {
			get {
				return ResourceManager.GetString("YeniSinav_SinavSeviyesi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavSuresi {
			get {
				return ResourceManager.GetString("YeniSinav_SinavSuresi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavTarihi {
			get {
				return ResourceManager.GetString("YeniSinav_SinavTarihi", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SinavTuru {
			get {
				return ResourceManager.GetString("YeniSinav_SinavTuru", resourceCulture);
			}
		}
		
		internal static string YeniSinav_SiralamadaYasKontrolu {
			get {
				return ResourceManager.GetString("YeniSinav_SiralamadaYasKontrolu", resourceCulture);
			}
		}
		
		internal static string YeniSinav_UygulamaSekli {
			get {
				return ResourceManager.GetString("YeniSinav_UygulamaSekli", resourceCulture);
			}
		}
		
		internal static string YeniSinav_YeniSinav {
			get {
				return ResourceManager.GetString("YeniSinav_YeniSinav", resourceCulture);
			}
		}
		
		internal static string YillikPlan_EgitimBaslangicTarihi {
			get {
				return ResourceManager.GetString("YillikPlan_EgitimBaslangicTarihi", resourceCulture);
			}
		}
		
		internal static string YillikPlan_OtomatikDagit {
			get {
				return ResourceManager.GetString("YillikPlan_OtomatikDagit", resourceCulture);
			}
		}
		
		internal static string ZorlukDereceleri_CokKolay {
			get {
				return ResourceManager.GetString("ZorlukDereceleri_CokKolay", resourceCulture);
			}
		}
		
		internal static string ZorlukDereceleri_CokZor {
			get {
				return ResourceManager.GetString("ZorlukDereceleri_CokZor", resourceCulture);
			}
		}
		
		internal static string ZorlukDereceleri_Kolay {
			get {
				return ResourceManager.GetString("ZorlukDereceleri_Kolay", resourceCulture);
			}
		}
		
		internal static string ZorlukDereceleri_Orta {
			get {
				return ResourceManager.GetString("ZorlukDereceleri_Orta", resourceCulture);
			}
		}
		
		internal static string ZorlukDereceleri_Zor {
			get {
				return ResourceManager.GetString("ZorlukDereceleri_Zor", resourceCulture);
			}
		}
		
		internal static string _BasariliKayit {
			get {
				return ResourceManager.GetString("_BasariliKayit", resourceCulture);
			}
		}

		internal static string __GENEL_Ay1 {
			get {
				return ResourceManager.GetString("__GENEL_Ay1", resourceCulture);
			}
		}

		internal static string __GENEL_Ay10 {
			get {
				return ResourceManager.GetString("__GENEL_Ay10", resourceCulture);
			}
		}

		internal static string __GENEL_Ay11 {
			get {
				return ResourceManager.GetString("__GENEL_Ay11", resourceCulture);
			}
		}

		internal static string __GENEL_Ay12 {
			get {
				return ResourceManager.GetString("__GENEL_Ay12", resourceCulture);
			}
		}

		internal static string __GENEL_Ay2 {
			get {
				return ResourceManager.GetString("__GENEL_Ay2", resourceCulture);
			}
		}

		internal static string __GENEL_Ay3 {
			get {
				return ResourceManager.GetString("__GENEL_Ay3", resourceCulture);
			}
		}

		internal static string __GENEL_Ay4 {
			get {
				return ResourceManager.GetString("__GENEL_Ay4", resourceCulture);
			}
		}

		internal static string __GENEL_Ay5 {
			get {
				return ResourceManager.GetString("__GENEL_Ay5", resourceCulture);
			}
		}

		internal static string __GENEL_Ay6 {
			get {
				return ResourceManager.GetString("__GENEL_Ay6", resourceCulture);
			}
		}

		internal static string __GENEL_Ay7 {
			get {
				return ResourceManager.GetString("__GENEL_Ay7", resourceCulture);
			}
		}

		internal static string __GENEL_Ay8 {
			get {
				return ResourceManager.GetString("__GENEL_Ay8", resourceCulture);
			}
		}

		internal static string __GENEL_Ay9 {
			get {
				return ResourceManager.GetString("__GENEL_Ay9", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Carsamba {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Carsamba", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Cuma {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Cuma", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Cumartesi {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Cumartesi", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Pazar {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Pazar", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Pazartesi {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Pazartesi", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Persembe {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Persembe", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Sali {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Sali", resourceCulture);
			}
		}

		internal static string __GENEL_Gun_Tatil {
			get {
				return ResourceManager.GetString("__GENEL_Gun_Tatil", resourceCulture);
			}
		}

		internal static string Öğrenci {
			get {
				return ResourceManager.GetString("Öğrenci", resourceCulture);
			}
		}
	}
}
