<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_OgrenciTanimlari" %>
<%@ Register TagPrefix="k" TagName="Foto" Src="~/DesktopModules/Components/Kisi/Foto.ascx" %>
<%@ Register TagPrefix="o" Namespace="BelteRio.WellaRix.DesktopModules.Ogrenci" Assembly="BelteRio.WellaRix" %>
<%@ Register TagPrefix="uc" TagName="Sinavlarim" Src="~/DesktopModules/Sinavlarim.ascx" %>
<%@ Register TagPrefix="uc" TagName="OgrenciAdres" Src="~/DesktopModules/Component_Kisi_OgrenciAdres.ascx" %>
<script type="text/javascript">
    function RequiredFieldControl() { return typeof (Page_ClientValidate) != 'function' || Page_ClientValidate(); }
    function OgrenciYakiniSil() { return confirm('OgrenciTanimlari_OgrenciYakiniSil'); }
</script>
<div id="divOgrenciArama" runat="server">
<b:bDropDownList ID="ddlAramaKriteri" runat="server" />
<b:bTextBox ID="txtArananDeger" runat="server" />
<b:bButton ID="btnAra" runat="server" Text="OgrenciTanimlari_Ara" CausesValidation="false" OnClick="btnAra_Click" />
<b:bButton ID="bButton1" runat="server" Text="OgrenciTanimlari_bButton1" />
<table><tr><td id="tdSearchOgrenci" runat="server"></td></tr></table>
<b:bGrid ID="grdOgrenciler" runat="server" OnNeedDataSource="grdOgrenciler_NeedDataSource" />
<b:bButton ID="bButton_LoadOgrenciFromSearchGrid" runat="server" Text="OgrenciTanimlari_LoadOgrenciFromSearchGrid" CausesValidation="false" OnClick="bButton_LoadOgrenciFromSearchGrid_Click" />
<b:bLoadingPanel ID="loadingPanel" runat="server" />
<b:bWindow ID="BWindow1" runat="server" />
<b:bButton ID="bButton_Sinif" runat="server" Text="OgrenciTanimlari_Sinif" CausesValidation="false" OnClick="bButton_sinif_Click" />
<b:bButton ID="bButton_TCKimlikNo" runat="server" Text="OgrenciTanimlari_TCKimlikNo" />
<b:bButton ID="bButton_OgrenciNo" runat="server" Text="OgrenciTanimlari_OgrenciNo" />
<b:bButton ID="bButton_Adi" runat="server" Text="OgrenciTanimlari_Adi" />
<b:bButton ID="bButton_Soyadi" runat="server" Text="OgrenciTanimlari_Soyadi" />
<b:bLabel ID="blabelOgrenciSearch" runat="server" Text="OgrenciTanimlari_blabelOgrenciSearch" />
<b:bTabStript ID="RadTabStrip_Ogrenci" runat="server" AutoPostBack="true" OnTabClick="RadTabStrip_Ogrenci_Click"><Tabs><rad:Tab Text="OgrenciTanimlari_Tab1" Value="1" /><rad:Tab Text="OgrenciTanimlari_Tab2" Value="2" /><rad:Tab Text="OgrenciTanimlari_Tab3" Value="3" /><rad:Tab Text="OgrenciTanimlari_Tab4" Value="4" /><rad:Tab Text="OgrenciTanimlari_Tab5" Value="5" /><rad:Tab Text="OgrenciTanimlari_Tab6" Value="6" /></Tabs></b:bTabStript>
<asp:UpdatePanel ID="RadAjaxPanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</div>
<div id="divSinif" runat="server">
<b:bTreeView ID="bTreeView_OkulOgrencileri" runat="server" OnNodeClick="bTreeView_OkulOgrencileri_NodeClick" OnNodeExpand="bTreeView_OkulOgrencileri_NodeExpand" />
<b:bButton ID="bButton_close" runat="server" Text="OgrenciTanimlari_close" CausesValidation="false" OnClick="bButton_close_Click" />
</div>
<div id="divOgrenciBilgisi" runat="server">
<b:bPanel ID="bPanelOgrenciBilgisi" runat="server" />
<asp:Panel ID="pnlOgrFoto" runat="server" />
<k:Foto ID="OgrenciFotograf" runat="server" />
<b:bLabel ID="lblTCKimlikNo" runat="server" Text="OgrenciTanimlari_TCKimlikNo" />
<b:bTextBox ID="txtTCKimlikNo" runat="server" AutoPostBack="true" OnTextChanged="txtTCKimlikNo_TextChanged" />
<b:bRequiredFieldValidator ID="rfvTCKimlikNo" runat="server" ControlToValidate="txtTCKimlikNo" />
<div id="divOgrenciAktif" runat="server">
<b:bLegendLabel ID="bLegendLabel_UserAktif" runat="server" Text="OgrenciTanimlari_bLegendLabel_UserAktif" />
<b:bLabel ID="bLabel_UserAktif" runat="server" />
<asp:HiddenField ID="hiddenField_TcKimlikNo" runat="server" />
<asp:HiddenField ID="hiddenField_Adi" runat="server" />
<asp:HiddenField ID="hiddenField_Soyadi" runat="server" />
<b:bActionBar ID="bactionBar_UserAktif" runat="server" OnActionBarClick="bactionBar_UserAktif_ActionBarClick" />
</div>
<b:bButton ID="bButton_ChangeTCKimlikNo" runat="server" Text="OgrenciTanimlari_ChangeTCKimlikNo" CausesValidation="false" OnClick="bButton_ChangeTCKimlikNo_Click" />
<div id="divTCKimlikNo" runat="server">
<b:bLabel ID="BLabel37" runat="server" />
<b:bTextBox ID="BTextBox_TcKimlikNoYeni" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator8" runat="server" ControlToValidate="BTextBox_TcKimlikNoYeni" />
<b:bActionBar ID="bactionBar_TCKimlikNoYeni" runat="server" OnActionBarClick="bactionBar_TCKimlikNoYeni_ActionBarClick" />
</div>
<div id="divMesajlar" runat="server">
<rad:RadRotator ID="ROT" runat="server" OnItemDataBound="ROT_ItemDataBound">
<FrameTemplate>
<asp:HiddenField ID="hdnID" runat="server" Value='<%# Eval("SinavDuyuruID") %>' />
<b:bLinkButton ID="lnkBtn" runat="server" Text='<%# Eval("Baslik") %>' />
</FrameTemplate>
</rad:RadRotator>
</div>
<b:bLabel ID="lblAdi" runat="server" Text="OgrenciTanimlari_Adi" />
<b:bTextBox ID="txtAdi" runat="server" />
<b:bRequiredFieldValidator ID="rfvAdi" runat="server" ControlToValidate="txtAdi" />
<b:bLabel ID="lblSoyadi" runat="server" Text="OgrenciTanimlari_Soyadi" />
<b:bTextBox ID="txtSoyadi" runat="server" />
<b:bRequiredFieldValidator ID="rfvSoyadi" runat="server" ControlToValidate="txtSoyadi" />
<b:bLabel ID="lblCinsiyeti" runat="server" Text="OgrenciTanimlari_Cinsiyeti" />
<b:bDropDownList ID="ddlCinsiyeti" runat="server" />
<b:bLabel ID="lblOsymSifre" runat="server" Text="OgrenciTanimlari_OsymSifre" />
<b:bTextBox ID="txtOsymSifre" runat="server" />
<table id="tableOgrenciDershane" runat="server" visible="false"><tr><td>
<b:bLabel ID="BLabel3" runat="server" />
<b:bDropDownList ID="bDropDownList_DersProgrami" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_DersProgrami_SelectedIndexChanged" />
<b:bButton ID="BButton_DersProgrami" runat="server" />
<b:bButton ID="BButton_DersProgramiRefresh" runat="server" CausesValidation="false" OnClick="BButton_DersProgramiRefresh_Click" />
<b:bButton ID="bButton_OgrenciEvraklari" runat="server" Text="OgrenciTanimlari_OgrenciEvraklari" />
<b:bButton ID="BButton_Evraklar" runat="server" />
<b:bLabel ID="BLabel2" runat="server" />
<b:bDropDownList ID="bDropDownList_KursTipi" runat="server" />
<b:bLabel ID="BLabel4" runat="server" />
<b:bDropDownList ID="bDropDownList_RehberOgretmen" runat="server" />
<b:bLabel ID="BLabel5" runat="server" />
<b:bDropDownList ID="bDropDownList_Brans" runat="server" />
</td></tr></table>
<b:bDropDownList ID="bDropDownList_OgrenciSiralama" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<table><tr id="trSeviyeler" runat="server"><td>
<b:bLabel ID="lblSeviyesi" runat="server" Text="OgrenciTanimlari_Seviyesi" />
<b:bDropDownList ID="ddlSeviyeler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviyeler_SelectedIndexChanged" />
</td></tr></table>
<b:bLabel ID="lblSinifi" runat="server" Text="OgrenciTanimlari_Sinifi" />
<b:bDropDownList ID="ddlSiniflar" runat="server" />
<b:bLabel ID="lblEPostaNo" runat="server" Text="OgrenciTanimlari_EPostaNo" />
<b:bTextBox ID="txtEPosta" runat="server" />
<b:bLabel ID="lblCepTelefonu" runat="server" Text="OgrenciTanimlari_CepTelefonu" />
<b:bTextBox ID="txtCepTelefonu" runat="server" />
<b:bLabel ID="lblYasamiyor" runat="server" Text="OgrenciTanimlari_Yasamiyor" />
<b:bCheckBox ID="chkYasamiyor" runat="server" />
<b:bLabel ID="lblNumarasi" runat="server" Text="OgrenciTanimlari_Numarasi" />
<b:bTextBox ID="txtNumarasi" runat="server" />
<b:bRequiredFieldValidator ID="rfvNumarasi" runat="server" ControlToValidate="txtNumarasi" />
<b:bLabel ID="BLabel36" runat="server" />
<b:bDateTimePicker ID="BDateTimePickerDogumTarihi" runat="server" />
<b:bLabel ID="lblKullaniciAdi" runat="server" Text="OgrenciTanimlari_KullaniciAdi" />
<b:bTextBox ID="txtKullaniciAdi" runat="server" />
<b:bRequiredFieldValidator ID="rfvKullaniciAdi" runat="server" ControlToValidate="txtKullaniciAdi" />
<b:bLabel ID="lblSifre" runat="server" Text="OgrenciTanimlari_Sifre" />
<b:bTextBox ID="txtSifre" runat="server" />
<b:bRequiredFieldValidator ID="rfvSifre" runat="server" ControlToValidate="txtSifre" />
<b:bLabel ID="lblHatirlatmaSorusu" runat="server" Text="OgrenciTanimlari_HatirlatmaSorusu" />
<b:bTextBox ID="txtHatirlatmaSorusu" runat="server" />
<b:bLabel ID="lblHatirlatmaSorusuCevabi" runat="server" Text="OgrenciTanimlari_HatirlatmaSorusuCevabi" />
<b:bTextBox ID="txtHatirlatmaSorusuCevabi" runat="server" />
<b:bLabel ID="lblAktifMi" runat="server" Text="OgrenciTanimlari_AktifMi" />
<b:bCheckBox ID="chkAktifMi" runat="server" />
<b:bLabel ID="lblKayitTarihi" runat="server" Text="OgrenciTanimlari_KayitTarihi" />
<b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
<b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" />
<uc:OgrenciAdres ID="OgrenciAdresi" runat="server" />
<div id="divDershaneOgrenciBilgileri" runat="server" visible="false">
<b:bLabel ID="BLabel13" runat="server" />
<b:bCheckBox ID="bCheckboxKontenjan" runat="server" />
<b:bLabel ID="BLabel11" runat="server" />
<b:bCheckBox ID="bCheckbox_YonetimeUgra" runat="server" />
<b:bLabel ID="BLabel7" runat="server" />
<b:bCheckBox ID="bCheckbox_EskiDonemden" runat="server" />
<b:bLabel ID="BLabel8" runat="server" />
<b:bCheckBox ID="bCheckbox_KayitSilindi" runat="server" />
<b:bLabel ID="BLabel9" runat="server" />
<b:bDateTimePicker ID="BDateTimePicker_KayitSilinmeTarihi" runat="server" />
<b:bLabel ID="BLabel10" runat="server" />
<b:bTextBox ID="BTextBox_KayitSilinmeNedeni" runat="server" />
<b:bLabel ID="BLabel1" runat="server" />
<b:bDropDownList ID="bDropDownList_GeldigiOkul" runat="server" />
<b:bButton ID="BButtonGeldigiOkul" runat="server" />
<b:bButton ID="BButtonGeldigiOkulRefresh" runat="server" CausesValidation="false" OnClick="BButtonGeldigiOkulRefresh_Click" />
<b:bLabel ID="BLabel6" runat="server" />
<b:bDropDownList ID="bDropDownList_Referanslar" runat="server" />
<b:bLabel ID="BLabel12" runat="server" />
<b:bTextBox ID="BTextBox_Aciklamalar" runat="server" />
</div>
</div>
<div id="divSinavlar" runat="server">
<uc:Sinavlarim ID="OgrenciSinavlariMain" runat="server" />
<b:bLegendLabel ID="bLegendLabel_SinifAciklama" runat="server" Text="OgrenciTanimlari_bLegendLabel_SinifAciklama" />
<b:bLiteral ID="bLiteralMSG" runat="server" />
</div>
<div id="divOgrenciYakinlari" runat="server">
<b:bPanel ID="bPanelOgrenciYakinlari" runat="server" />
<b:bGrid ID="grdOgrenciYakinlari" runat="server" OnNeedDataSource="grdOgrenciYakinlari_NeedDataSource" />
<b:bButton ID="btnOgrenciYakinlariRefresh" runat="server" Text="OgrenciTanimlari_OgrenciYakinlariRefresh" CausesValidation="false" OnClick="btnOgrenciYakinlari_Click" />
<b:bActionBar ID="abOgrenciYakinlari" runat="server" OnActionBarClick="abOgrenciYakinlari_Click" />
</div>
<div id="divOgrenciSenetleri" runat="server">
<rad:RadAjaxPanel ID="RadAjaxPanel2" runat="server"  />
<b:bPanel ID="bPanelOgrenciSenetleri" runat="server" />
<b:bLabel ID="BLabel14" runat="server" />
<b:bCheckBox ID="bCheckbox_KontenjanSenet" runat="server" />
<b:bButton ID="BButtonSenetBilgileriRefresh" runat="server" CausesValidation="false" OnClick="BButtonSenetBilgileriRefresh_Click" />
<asp:Panel ID="bPanelSenetBilgileri" runat="server" />
<b:bLabel ID="bLabel15" runat="server" />
<b:bDropDownList ID="BDropDownListUcretTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownListUcretTuru_SelectedIndexChanged" />
<b:bButton ID="BButton_Ucret" runat="server" />
<b:bLabel ID="bLabelUcret" runat="server" />
<b:bTextBox ID="bTextBox_Ucret" runat="server" OnTextChanged="bTextBox_Ucret_TextChanged" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator1" runat="server" ControlToValidate="bTextBox_Ucret" />
<b:bLabel ID="bLabel23" runat="server" />
<b:bCheckBox ID="bCheckBox_IndirimAnaParadan" runat="server" />
<b:bLabel ID="bLabelIndirim" runat="server" />
<b:bTextBox ID="bTextBoxIndirim1" runat="server" OnTextChanged="bTextBox_Indirim_TextChanged" />
<b:bDropDownList ID="BDropDownList_Indirim1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownList_Indirim1_SelectedIndexChanged" />
<b:bButton ID="BButtonIndirim" runat="server" />
<b:bLabel ID="bLabel18" runat="server" />
<b:bTextBox ID="bTextBoxIndirim2" runat="server" OnTextChanged="bTextBox_Indirim_TextChanged" />
<b:bDropDownList ID="BDropDownList_Indirim2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownList_Indirim2_SelectedIndexChanged" />
<b:bButton ID="BButtonIndirim2" runat="server" />
<b:bLabel ID="bLabel19" runat="server" />
<b:bTextBox ID="bTextBoxIndirim3" runat="server" OnTextChanged="bTextBox_Indirim_TextChanged" />
<b:bDropDownList ID="BDropDownList_Indirim3" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownList_Indirim3_SelectedIndexChanged" />
<b:bButton ID="BButtonIndirim3" runat="server" />
<b:bLabel ID="bLabel22" runat="server" />
<b:bTextBox ID="bTextBox_ToplamOdenecek" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator2" runat="server" ControlToValidate="bTextBox_ToplamOdenecek" />
<b:bLabel ID="bLabel16" runat="server" />
<b:bTextBox ID="bTextBoxPesinat" runat="server" />
<b:bLabel ID="bLabel17" runat="server" />
<b:bDropDownList ID="BDropDownListPesinatOdemeTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownListPesinatOdemeTuru_SelectedIndexChanged" />
<b:bDropDownList ID="BDropDownListKrediKartiTuru" runat="server" />
<b:bButton ID="BButtonKrediKartiTuru" runat="server" />
<b:bLabel ID="BLabel20" runat="server" />
<b:bDateTimePicker ID="BDateTimePickerPesinatOdemeTarihi" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidatorPesinatOdemeTarihi" runat="server" ControlToValidate="BDateTimePickerPesinatOdemeTarihi" />
<b:bLabel ID="bLabel21" runat="server" />
<b:bTextBox ID="bTextBox_FaturaNo" runat="server" />
<b:bTextBox ID="bTextBox_MakbuzNo" runat="server" />
<b:bButton ID="bButton_PesinatMakbuzuYazdir" runat="server" Text="OgrenciTanimlari_PesinatMakbuzuYazdir" CausesValidation="false" OnClick="bButton_PesinatMakbuzuYazdir_Click" />
<b:bLabel ID="bLabel24" runat="server" />
<b:bTextBox ID="bTextBox_VadeYapilacakTutar" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator3" runat="server" ControlToValidate="bTextBox_VadeYapilacakTutar" />
<b:bLabel ID="BLabel35" runat="server" />
<b:bDateTimePicker ID="BDateTimePicker_TanzimTarihi" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator7" runat="server" ControlToValidate="BDateTimePicker_TanzimTarihi" />
<b:bLabel ID="BLabel25" runat="server" />
<b:bDateTimePicker ID="BDateTimePicker_IlkVadeTarihi" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator4" runat="server" ControlToValidate="BDateTimePicker_IlkVadeTarihi" />
<b:bLabel ID="BLabel26" runat="server" />
<b:bTextBox ID="bTextBox_VadeSayisi" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator5" runat="server" ControlToValidate="bTextBox_VadeSayisi" />
<b:bLabel ID="BLabel29" runat="server" />
<b:bTextBox ID="bTextBox_YuvarlamaTutari" runat="server" />
<b:bRequiredFieldValidator ID="BRequiredFieldValidator6" runat="server" ControlToValidate="bTextBox_YuvarlamaTutari" />
<b:bLabel ID="BLabel28" runat="server" />
<b:bDropDownList ID="BDropDownList_VadeBelgeTipi" runat="server" />
<b:bLabel ID="BLabel27" runat="server" />
<b:bDropDownList ID="BDropDownList_OdemeYeri" runat="server" />
<b:bButton ID="BButton_OdemeYeri" runat="server" />
<b:bButton ID="BButton_Vadelendir" runat="server" OnClick="BButton_Vadelendir_Click" />
<table><tr><td id="tdOgrenciSenetBilgileri" runat="server"></td></tr></table>
<div id="divSenetBasimi" runat="server">
<b:bLabel ID="BLabel30" runat="server" />
<b:bDropDownList ID="bDropDownList_SenetKiminAdina" runat="server" />
<b:bLabel ID="BLabel31" runat="server" />
<b:bTextBox ID="bTextBox_Kefil" runat="server" />
<b:bLabel ID="BLabel32" runat="server" />
<b:bCheckBox ID="bCheckbox_TekSenet" runat="server" AutoPostBack="true" OnCheckedChanged="bCheckbox_TekSenet_CheckedChanged" />
<b:bLabel ID="BLabel33" runat="server" />
<b:bDateTimePicker ID="BDateTimePicker_TekSenetVadeTarihi" runat="server" />
<b:bLabel ID="BLabel34" runat="server" />
<b:bDropDownList ID="bDropDownList_SenetKagitTuru" runat="server" />
<b:bActionBar ID="bactionBar_SenetYazdir" runat="server" OnActionBarClick="bactionBar_SenetYazdir_ActionBarClick" />
</div>
<b:bButton ID="bButton2" runat="server" Text="OgrenciTanimlari_bButton2" />
<rad:RadDatePicker ID="RadDatePicker1" runat="server"  />
<b:bActionBar ID="bActionBar_SenetBilgileri" runat="server" OnActionBarClick="bActionBar_SenetBilgileri_ActionBarClick" />
<b:bGrid ID="BGrid_OgrenciSenetleri" runat="server" OnNeedDataSource="BGrid_OgrenciSenetleri_NeedDataSource" />
</div>
<div id="divOgrenciOdemeleri" runat="server">
</div>
<div id="divOgrenciSinavlari" runat="server">
<b:bPanel ID="bPanelOgrenciSinavlari" runat="server" />
<o:OgrenciSinavlari ID="OgrenciSinavlari" runat="server" />
</div>
<div id="divOgrenciDersleri" runat="server">
<b:bPanel ID="bPanelOgrenciDersleri" runat="server" />
<o:OgrenciDersleri ID="OgrenciDersleri" runat="server" />
<asp:HiddenField ID="hiddenField_UserID" runat="server" />
</div>
