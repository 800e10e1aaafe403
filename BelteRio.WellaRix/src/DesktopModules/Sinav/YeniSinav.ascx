<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_YeniSinav" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLegendLabel ID="bLegendLabel_AktifSinav" runat="server" />
<b:bLegendLabel ID="blegendLabelDisable" runat="server" Text="YeniSinav_SinavDisable" Visible="false" />
<table>
    <tr>
        <td><b:bLabel ID="Label1" runat="server" Text="YeniSinav_SinavTuru" /></td>
        <td><b:bDropDownList ID="bDropDownList_SinavTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_SinavTuru_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="br1" runat="server" ControlToValidate="bDropDownList_SinavTuru" /></td>
    </tr>
    <tr id="trYGS" runat="server" visible="false">
        <td><b:bLabel ID="BLabelYGS" runat="server" Text="YeniSinav_YGS" /></td>
        <td><b:bTextBox ID="bTextBoxYGS" runat="server" ReadOnly="true" />
            <b:bButton ID="bButtonYGS" runat="server" Text="YeniSinav_SinavSec" CausesValidation="false" OnClick="bButtonYGS_Click" />
            <b:bDropDownList ID="bDropDownListYGS" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="bDropDownListYGS_SelectedIndexChanged" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel1" runat="server" Text="YeniSinav_SinavSeviyesi" /></td>
        <td><b:bDropDownList ID="bDropDownList_SinavSeviyesi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator1" runat="server" ControlToValidate="bDropDownList_SinavSeviyesi" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel2" runat="server" Text="YeniSinav_UygulamaSekli" /></td>
        <td><b:bDropDownList ID="bDropDownList_SinavUygulamaSekli" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_SinavUygulamaSekli_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator2" runat="server" ControlToValidate="bDropDownList_SinavUygulamaSekli" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel4" runat="server" Text="YeniSinav_KitapcikSayisi" /></td>
        <td><b:bDropDownList ID="bDropDownListKitapcikSayisi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator3" runat="server" ControlToValidate="bDropDownListKitapcikSayisi" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel5" runat="server" Text="YeniSinav_SinavKodu" /></td>
        <td><b:bTextBox ID="bTextBox_SinavKodu" runat="server" MaxLength="50" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator4" runat="server" ControlToValidate="bTextBox_SinavKodu" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel6" runat="server" Text="YeniSinav_SinavAciklamasi" /></td>
        <td><b:bTextBox ID="bTextBox_SinavAciklamasi" runat="server" MaxLength="250" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator5" runat="server" ControlToValidate="bTextBox_SinavAciklamasi" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel7" runat="server" Text="YeniSinav_SinavTarihi" /></td>
        <td><b:bDateTimePicker ID="bDateTimePicker_SinavTarihi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator6" runat="server" ControlToValidate="bDateTimePicker_SinavTarihi" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel3" runat="server" Text="YeniSinav_SinavSaati" /></td>
        <td><rad:RadTimePicker ID="radTimePicker_SinavSaati" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator8" runat="server" ControlToValidate="radTimePicker_SinavSaati" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel13" runat="server" Text="YeniSinav_SinavBitisTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpSinavBitisTarihi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator9" runat="server" ControlToValidate="dtpSinavBitisTarihi" />
            <b:bCustomValidator ID="bCustomValidator_BitisTarihi" runat="server" Text="YeniSinav_BitisTarihiHatali" OnServerValidate="bCustomValidator_BitisTarihi_ServerValidate" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel14" runat="server" Text="YeniSinav_SinavBitisSaati" /></td>
        <td><rad:RadTimePicker ID="tpSinavBitisSaati" runat="server" AutoPostBack="true" OnSelectedDateChanged="tpSinavBitisSaati_SelectedDateChanged" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator10" runat="server" ControlToValidate="tpSinavBitisSaati" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel26" runat="server" Text="YeniSinav_SonBasimOnayTarihi" /></td>
        <td><b:bDateTimePicker ID="BDateTimePicker_SonBasimOnayTarihi" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel8" runat="server" Text="YeniSinav_SinavSuresi" /></td>
        <td><b:bTextBox ID="bTextBox_SinavSuresi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator7" runat="server" ControlToValidate="bTextBox_SinavSuresi" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel9" runat="server" Text="YeniSinav_DogruSilenYanlisSayisi" /></td>
        <td><b:bTextBox ID="bTextBox_DogruSilenYanlisSayisi" runat="server" />
            <b:bLegendLabel ID="lblTeogsAciklamasi" runat="server" Text="YeniSinav_TeogsAciklamasi" Visible="false" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel10" runat="server" Text="YeniSinav_PuanlarYuvarlansin" /></td>
        <td><b:bCheckBox ID="bCheckBox_PuanlarYuvarlansin" runat="server" /></td>
    </tr>
    <tr id="trDigerOgretmenlerGorsun" runat="server">
        <td><b:bLabel ID="BLabel16" runat="server" Text="YeniSinav_DigerOgretmenlerGorsun" /></td>
        <td><b:bCheckBox ID="bCheckBox_DigerOgretmenlerGorsun" runat="server" />
            <b:bButton ID="btnSinaviGorebilecekOgretmenler" runat="server" Text="Menu_SinavYonetimi_SinaviGorebilecekOgretmenler" CausesValidation="false" /></td>
    </tr>
    <tr id="trOgrenciVeliSinavVisible" runat="server">
        <td><b:bLabel ID="BLabel20" runat="server" Text="YeniSinav_OgrenciVeliSinavVisible" /></td>
        <td><b:bCheckBox ID="chkOgrenciVeliSinavVisible" runat="server" /></td>
    </tr>
    <tr id="trOrtalamaHesaplansin" runat="server">
        <td><b:bLabel ID="BLabel11" runat="server" Text="YeniSinav_OrtalamaHesaplansin" /></td>
        <td><b:bCheckBox ID="bCheckBox_OrtalamaHesaplansin" runat="server" /></td>
    </tr>
    <tr id="trSiralamadaYasKontrolu" runat="server">
        <td><b:bLabel ID="BLabel12" runat="server" Text="YeniSinav_SiralamadaYasKontrolu" /></td>
        <td><b:bCheckBox ID="bCheckBox_SiralamadaYasKontrolu" runat="server" /></td>
    </tr>
    <tr id="trIsAlistirma" runat="server">
        <td><b:bLabel ID="BLabel15" runat="server" Text="YeniSinav_IsAlistirma" /></td>
        <td><b:bCheckBox ID="chkIsAlistirma" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="lblOgrSoruIncele" runat="server" Text="YeniSinav_OgrenciSoruIncele" /></td>
        <td><b:bCheckBox ID="chkOgrenciSinavSoruVisible" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel17" runat="server" Text="YeniSinav_IsKayitliSoru" /></td>
        <td><b:bCheckBox ID="BCheckBox_IsKayitliSoru" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel18" runat="server" Text="YeniSinav_IsKayitliKonu" /></td>
        <td><b:bCheckBox ID="BCheckBox_IsKayitliKonu" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel19" runat="server" Text="YeniSinav_SoruNumaralandirmaBicimi" /></td>
        <td><b:bDropDownList ID="bDropDownList_SoruNumaralandirmaBicimi" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel21" runat="server" Text="YeniSinav_IsSinavOgrencisiToOgrenciSave" /></td>
        <td><b:bCheckBox ID="chkIsSinavOgrencisiToOgrenciSave" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel22" runat="server" Text="YeniSinav_IsVeliSiralamaHidden" /></td>
        <td><b:bCheckBox ID="BCheckBox_IsVeliSiralamaHidden" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel23" runat="server" Text="YeniSinav_IsPuanaGoreSiralama" /></td>
        <td><b:bCheckBox ID="BCheckBox_IsPuanaGoreSiralama" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel24" runat="server" Text="YeniSinav_SinavSoruSecimTuru" /></td>
        <td><b:bDropDownList ID="bDropDownList_SinavSoruSecimTuru" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="BLabel25" runat="server" Text="YeniSinav_isAltKurumHidden" /></td>
        <td><b:bCheckBox ID="BCheckBox_isAltKurumHidden" runat="server" /></td>
    </tr>
</table>
<b:bLinkButton ID="btnSinavBilgileriKopyala" runat="server" Text="YeniSinav_BilgiKopyala" CausesValidation="false" OnClick="btnSinavBilgileriKopyala_Click" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick">
    <b:bActionButton ID="btnNew" Type="New" CausesValidation="false" />
    <b:bActionButton ID="btnDelete" Type="Delete" CausesValidation="false" />
    <b:bActionButton ID="btnSave" Type="Save" />
    <b:bActionButton ID="btnExit" Type="Exit" />
</b:bActionBar>
<b:bButton ID="bButton_Sil2" runat="server" CausesValidation="false" style="display:none" OnClick="bButton_Sil2_Click" />
<b:bWindow ID="BWindow" runat="server" />
