<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_ModelEkleme" %>
<script type="text/javascript">
    // bBtnTamam writes these: inside its popup (bWndModelEkle) the window closes, handing back the saved model.
    function geriyeDon(modelID) { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(modelID); }
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="BLegendLabel1" runat="server" Text="ModelEkleme_Modeller" />
<b:bDropDownList ID="ddlModelSec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlModelSec_SelectedIndexChanged" />
<b:bButton ID="btnYeniModel" runat="server" Text="ModelEkleme_YeniModel" CausesValidation="false" OnClick="btnYeniModel_Click" />
<b:bLoadingPanel ID="loadingPanelDuzeyler" runat="server" />
<table>
    <tr><td><b:bLegendLabel ID="BLegendLabel2" runat="server" Text="ModelEkleme_Duzeyler" />
            <b:bListBox ID="ltbDuzeyler" runat="server" Rows="8" /></td>
        <td><asp:ImageButton ID="ibtnModeleEkle" runat="server" AlternateText="&gt;" CausesValidation="false" OnClick="ibtnModeleEkle_Click" /><br />
            <asp:ImageButton ID="ibtnModeldenCikar" runat="server" AlternateText="&lt;" CausesValidation="false" OnClick="ibtnModeldenCikar_Click" /></td>
        <td><b:bLegendLabel ID="BLegendLabel3" runat="server" Text="ModelEkleme_ModelDuzeyleri" />
            <rad:RadTreeView ID="rTreeViewYeniModelDuzeyleri" runat="server" /></td>
        <td><asp:ImageButton ID="ibtnYukari" runat="server" AlternateText="^" CausesValidation="false" OnClick="ibtnYukari_Click" /><br />
            <asp:ImageButton ID="ibtnAsagi" runat="server" AlternateText="v" CausesValidation="false" OnClick="ibtnAsagi_Click" /></td></tr>
</table>
<b:bLegendLabel ID="BLegendLabel4" runat="server" Text="ModelEkleme_YeniDuzey" />
<b:bTextBox ID="txtDuzeyEkle" runat="server" />
<b:bButton ID="btnYeniDuzeyEkle" runat="server" Text="ModelEkleme_DuzeyEkle" CausesValidation="false" OnClick="btnYeniDuzeyEkle_Click" />
<br />
<b:bButton ID="bBtnTamam" runat="server" Text="Tamam" CausesValidation="false" OnClick="bBtnTamam_Click" />
<b:bButton ID="bBtnIptal" runat="server" Text="Iptal" CausesValidation="false" OnClick="bBtnIptal_Click" />
<b:bLiteral ID="BLiteral1" runat="server" />
