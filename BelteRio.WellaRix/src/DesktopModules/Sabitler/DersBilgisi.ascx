<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_DersBilgisi" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the edit/delete links check BGrid's selected rows.
    var BGrid;
    function GridCreated() { BGrid = this; }
    // The form's Back button.
    function setDersHidden() { return true; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="loadingPanelDersler" runat="server" />
<b:bLegendLabel ID="blegendLabel_DersUyari" runat="server" Text="DersBilgisi_Dersler" />
<b:bLinkButton ID="lnkBtnEkle" runat="server" Text="Ekle" CausesValidation="false" OnClick="lnkBtnEkle_Click" />
<b:bLinkButton ID="lnkBtnDuzenle" runat="server" Text="Düzenle" CausesValidation="false" OnClick="lnkBtnDuzenle_Click" />
<b:bLinkButton ID="lnkBtnSil" runat="server" Text="Sil" CausesValidation="false" OnClick="lnkBtnSil_Click" />
<asp:Panel ID="pnlDersler" runat="server" />
<b:bLoadingPanel ID="loadingPanelYeniDers" runat="server" />
<asp:Panel ID="pnlYeniDers" runat="server">
    <table>
        <tr><td><b:bLabel ID="lblDersAdi" runat="server" Text="DersBilgisi_DersAdi" AssociatedControlID="txtDersAdi" /></td>
            <td><b:bTextBox ID="txtDersAdi" runat="server" />
                <b:bRequiredFieldValidator ID="rfvDersAdi" runat="server" ControlToValidate="txtDersAdi" ErrorMessage="DersBilgisi_DersAdiBilgisiGerekli" /></td></tr>
        <tr><td><b:bLabel ID="lblDersAciklamasi" runat="server" Text="DersBilgisi_DersAciklamasi" AssociatedControlID="txtDersAciklamasi" /></td>
            <td><b:bTextBox ID="txtDersAciklamasi" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblDersKodu" runat="server" Text="DersBilgisi_DersKodu" AssociatedControlID="txtDersKodu" /></td>
            <td><b:bTextBox ID="txtDersKodu" runat="server" /></td></tr>
    </table>
    <b:bActionBar ID="actionBarDers" runat="server" OnActionBarClick="actionBarDers_Click" />
</asp:Panel>
<b:bActionBar ID="bactionBar" runat="server" OnActionBarClick="bactionBar_Click" />
