<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_OgretimProgramiParametreSecme" %>
<script type="text/javascript">
    // The total-hours box's key handlers (Page_Load): digits and one decimal point only.
    function numericKontrol() { var k = window.event.keyCode; if ((k < 48 || k > 57) && k != 46 && k != 44) window.event.returnValue = false; }
    function isNumericChar(v) { return v.replace(/[^0-9.,]/g, ''); }
</script>
<rad:RadAjaxManager ID="rAjaxMng" runat="server" OnAjaxRequest="rAjaxMng_AjaxRequest" />
<b:bWindow ID="bWndModelEkle" runat="server" />
<rad:RadWindow ID="MasterWindow" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<table>
    <tr><td><b:bLabel ID="bLblKurumTurSec" runat="server" Text="OgretimProgramiSecme_KurumTuru" /></td>
        <td><b:bDropDownList ID="ddlKurumTuruSec" runat="server" /></td></tr>
    <tr><td><b:bRadioButton ID="rbtnSablonsuz" runat="server" Text="OgretimProgramiSecme_Sablonsuz" Checked="true" AutoPostBack="true" OnCheckedChanged="RbtnSablonsuzCheckedChanged" /></td><td></td></tr>
    <tr><td><b:bLabel ID="lblSeviyeSec" runat="server" Text="OgretimProgramiSecme_Seviye" /></td>
        <td><b:bDropDownList ID="ddlSeviyeSec" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlSeviyeSec_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="bRfvSablonSeviye" runat="server" ControlToValidate="ddlSeviyeSec" InitialValue="-1" Text="*" ErrorMessage="OgretimProgramiSecme_SeviyeSeciniz" /></td></tr>
    <tr><td><b:bLabel ID="lblDersSec" runat="server" Text="OgretimProgramiSecme_Ders" /></td>
        <td><b:bDropDownList ID="ddlDersSec" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlDersSec_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="bRfvSablonDers" runat="server" ControlToValidate="ddlDersSec" InitialValue="OgretimProgramiSecme_DersSeciniz" Text="*" ErrorMessage="OgretimProgramiSecme_DersSeciniz" /></td></tr>
    <tr><td><b:bLabel ID="lblToplamDersSaati" runat="server" Text="OgretimProgramiSecme_ToplamDersSaati" /></td>
        <td><b:bTextBox ID="txtToplamDersSaati" runat="server" OnTextChanged="txtToplamDersSaati_TextChanged" />
            <b:bRequiredFieldValidator ID="bRfvToplamSure" runat="server" ControlToValidate="txtToplamDersSaati" Text="*" ErrorMessage="OgretimProgramiSecme_ToplamDersSaati" /></td></tr>
    <tr><td><b:bLabel ID="lblModelSec" runat="server" Text="OgretimProgramiSecme_Model" /></td>
        <td><b:bDropDownList ID="ddlModelSec" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlModelSec_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="bRfvModel" runat="server" ControlToValidate="ddlModelSec" Text="*" ErrorMessage="OgretimProgramiSecme_Model" /></td></tr>
    <tr><td><b:bLabel ID="lblDuzeySureGir" runat="server" Text="OgretimProgramiSecme_SureGirilecekDuzey" /></td>
        <td><b:bDropDownList ID="ddlDuzey" runat="server" />
            <b:bRequiredFieldValidator ID="bRfvDuzey" runat="server" ControlToValidate="ddlDuzey" Text="*" ErrorMessage="OgretimProgramiSecme_SureGirilecekDuzey" /></td></tr>
</table>
<b:bCustomValidator ID="cValParametreSec" runat="server" />
<asp:HiddenField ID="hdnSureModelDuzey" runat="server" />
<asp:HiddenField ID="hdnModelDuzeySayisi" runat="server" />
<b:bButton ID="btnSeviyeDersModelSec" runat="server" Text="OgretimProgramiSecme_Devam" OnClick="btnSeviyeDersModelSec_Click" />
<b:bButton ID="btnVazgec2" runat="server" Text="Iptal" CausesValidation="false" OnClick="btnVazgec_Click" />
<br />
<b:bLabel ID="lblKazanimKodGuncelleOp" runat="server" Text="OgretimProgramiSecme_KazanimKodGuncelleOp" />
<b:bButton ID="btnKazanimKodEkleOp" runat="server" Text="OgretimProgramiSecme_KazanimKodGuncelle" OnClick="btnKazanimKodEkleOp_Click" />
<b:bLabel ID="lblKazanimKodGuncelle" runat="server" Text="OgretimProgramiSecme_KazanimKodGuncelleTumu" />
<b:bButton ID="btnKazanimKodEkle" runat="server" Text="OgretimProgramiSecme_KazanimKodGuncelle" CausesValidation="false" OnClick="btnKazanimKodEkle_Click" />
</asp:Panel>
<asp:Literal ID="Literal1" runat="server" />
