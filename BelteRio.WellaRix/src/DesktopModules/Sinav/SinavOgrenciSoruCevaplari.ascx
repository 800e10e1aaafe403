<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavOgrenciSoruCevaplari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The students in the exam's optical reader files: the form, its stored files (SOD, each with its
     evaluation), the section and category; the students read from the chosen file, checked against
     the school's or the exam's students and corrected (one by hand: select it, edit, accept or
     delete), then one file or all evaluated. --%>
<script type="text/javascript">
    function ActionBarEditItemFieldsDivVisible() { var d = document.getElementById('<%= actionBarEditItemFieldsDiv.ClientID %>'); if (d) d.style.display = 'block'; }
    function ActionBarEditItemFieldsDivHide() { var d = document.getElementById('<%= actionBarEditItemFieldsDiv.ClientID %>'); if (d) d.style.display = 'none'; }
</script>
<rad:RadAjaxManager ID="ram" runat="server" />
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLoadingPanel ID="lpSinavOptikDosyalari" runat="server" />
<b:bLoadingPanel ID="BLoadingPanel1" runat="server" />
<b:bLoadingPanel ID="BLoadingPanel2" runat="server" />
<b:bLabel ID="lblSinavOptikFormlari" runat="server" Text="SinavOgrenciSoruCevaplari_OptikForm" />
<b:bDropDownList ID="cmbSinavOptikFormlari" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbSinavOptikFormlari_SelectedIndexChanged" />
<b:bLabel ID="lblSinavBolumleri" runat="server" Text="SinavOgrenciSoruCevaplari_Bolum" />
<b:bDropDownList ID="cmbSinavBolumleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbSinavBolumleri_SelectedIndexChanged" />
<b:bLabel ID="lblSinavBolumKategorileri" runat="server" Text="SinavOgrenciSoruCevaplari_BolumKategori" />
<b:bDropDownList ID="cmbSinavBolumKategorileri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbSinavBolumKategorileri_SelectedIndexChanged" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="SinavOgrenciSoruCevaplari_OptikDosyalar" />
<asp:Panel ID="pnlSinavOptikDosyalari" runat="server" />
<b:bHelpLabel ID="bhelpLabel1" runat="server" Text="SinavOgrenciSoruCevaplari_TopluDegerlendirmeYardim" />
<b:bLinkButton ID="bLinkButton_TopluDegerlendirme" runat="server" Text="SinavOgrenciSoruCevaplari_TopluDegerlendirme" OnClick="bLinkButton_TopluDegerlendirme_Click" />
<b:bLabel ID="bLabel_TopluDegerlendirme" runat="server" />
<rad:RadAjaxTimer ID="RadAjaxTimer1" runat="server" AutoStart="false" OnTick="RadAjaxTimer1_Tick" />
<b:bCheckBox ID="bcheckbox_TopluKontrol" runat="server" Text="SinavOgrenciSoruCevaplari_TopluKontrol" />
<b:bLabel ID="bLabelTopluKontrol" runat="server" />
<rad:RadAjaxTimer ID="RadAjaxTimer2" runat="server" AutoStart="false" OnTick="RadAjaxTimer2_Tick" />
<b:bLinkButton ID="btnOgrencilerTcKimlikNoControl" runat="server" Text="SinavOgrenciSoruCevaplari_TcKimlikNoKontrol" OnClick="BtnOgrencilerTcKimlikNoControlOnClick" />
<b:bLinkButton ID="btnOgrencilerOgrenciNoControl" runat="server" Text="SinavOgrenciSoruCevaplari_OgrenciNoKontrol" OnClick="BtnOgrencilerOgrenciNoControlOnClick" />
<b:bLinkButton ID="btnOgrencilerTcKimlikNoControlForSinavOgrencisi" runat="server" Text="SinavOgrenciSoruCevaplari_SinavOgrencisiTcKimlikNoKontrol" OnClick="btnOgrencilerTcKimlikNoControlForSinavOgrencisiOnClick" />
<b:bLinkButton ID="btnOgrencilerOgrenciNoControlForSinavOgrencisi" runat="server" Text="SinavOgrenciSoruCevaplari_SinavOgrencisiOgrenciNoKontrol" OnClick="btnOgrencilerOgrenciNoControlForSinavOgrencisiOnClick" />
<b:bLinkButton ID="btnOgrencilerOkulKoduAtama" runat="server" Text="SinavOgrenciSoruCevaplari_OkulKoduAtama" OnClick="BtnOgrencilerOkulKoduAtamaOnClick" />
<b:bLinkButton ID="btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama" runat="server" Text="SinavOgrenciSoruCevaplari_TcKimlikNoAtama" OnClick="btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtamaOnClick" />
<b:bLinkButton ID="btnOgrencilerUygunKitapcikAtama" runat="server" Text="SinavOgrenciSoruCevaplari_UygunKitapcikAtama" OnClick="BtnOgrencilerUygunKitapcikAtamaOnClick" />
<b:bLinkButton ID="btnOgrencilerKitapcikAtama" runat="server" Text="SinavOgrenciSoruCevaplari_KitapcikAtama" />
<asp:Panel ID="pnlKitapcikAtama" runat="server">
    <b:bLabel ID="lblSinavKitapciklari" runat="server" Text="SinavOgrenciSoruCevaplari_Kitapcik" />
    <b:bDropDownList ID="ddlSinavKitapciklari" runat="server" />
    <b:bButton ID="btnKitapcikAta" runat="server" Text="SinavOgrenciSoruCevaplari_Ata" OnClick="BtnKitapcikAtaOnClick" CausesValidation="false" />
    <b:bButton ID="btnIptal" runat="server" Text="SinavOgrenciSoruCevaplari_Iptal" CausesValidation="false" />
</asp:Panel>
<b:bLinkButton ID="btnOgrencilerCinsiyetAtama" runat="server" Text="SinavOgrenciSoruCevaplari_CinsiyetAtama" />
<asp:Panel ID="pnlCinsiyetAtama" runat="server">
    <b:bLabel ID="lblOgrenciCinsiyet" runat="server" Text="SinavOgrenciSoruCevaplari_Cinsiyet" />
    <b:bDropDownList ID="ddlCinsiyet" runat="server" />
    <b:bButton ID="btnCinsiyetAta" runat="server" Text="SinavOgrenciSoruCevaplari_Ata" OnClick="BtnCinsiyetAtaOnClick" CausesValidation="false" />
    <b:bButton ID="btnCinsiyetIptal" runat="server" Text="SinavOgrenciSoruCevaplari_Iptal" CausesValidation="false" />
</asp:Panel>
<b:bGrid ID="grdOgrenciOptikDosya" runat="server" AutoGenerateColumns="true" AllowPaging="true" PageSize="100"
    OnNeedDataSource="grdOgrenciOptikDosya_NeedDataSource" OnItemDataBound="grdOgrenciOptikDosya_ItemDataBound"
    OnSelectedIndexChanged="grdOgrenciOptikDosya_SelectedIndexChanged" OnColumnCreated="grdOgrenciOptikDosya_ColumnCreated" />
<div id="actionBarEditItemFieldsDiv" runat="server">
    <asp:Panel ID="pnlEditItemFields" runat="server" Visible="false" />
    <b:bActionBar ID="actionBarEditItemFields" runat="server" OnActionBarClick="actionBarEditItemFields_ActionBarClick" />
</div>
<b:bActionBar ID="actionBarSinavOgrenciSoruCevaplari" runat="server" OnActionBarClick="actionBarSinavOgrenciSoruCevaplari_ActionBarClick" />
