<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules_Sabitler_EgitimYiliBilgisi" %>
<script type="text/javascript">
    // The pool grid's OnGridCreated: the edit and delete buttons check BGrid's selected rows.
    var BGrid;
    function GridCreated() { BGrid = this; }
    // The pool window; when it closes the grid is bound again (RAM_AjaxRequest).
    function ShowWindow(url) {
        GetRadWindowManager().GetWindowByName('MasterWindow').ClientCallBackFunction = 'DersHavuzuPenceresiKapandi';
        return RadShowWindow(url, 600, 400);
    }
    function DersHavuzuPenceresiKapandi() { window['<%= RAM.ClientID %>'].AjaxRequest(''); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<b:bLegendLabel ID="BLabel2" runat="server" Text="EgitimYiliBilgisi_EgitimYili" />
<table>
    <tr><td><b:bLabel ID="lblEgitimYili" runat="server" Text="EgitimYiliBilgisi_EgitimYili" AssociatedControlID="ddlEgitimYili" /></td>
        <td><b:bDropDownList ID="ddlEgitimYili" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEgitimYili_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblAktifDonem" runat="server" Text="EgitimYiliBilgisi_AktifDonem" AssociatedControlID="ddlCalisilanAktifDonem" /></td>
        <td><b:bDropDownList ID="ddlCalisilanAktifDonem" runat="server" /></td></tr>
</table>
<b:bLegendLabel ID="lblBaslangicTarihi" runat="server" Text="EgitimYiliBilgisi_BaslangicTarihi" />
<table>
    <tr><td><b:bLabel ID="lblBirinciDonem" runat="server" Text="EgitimYiliBilgisi_BirinciDonem" /></td>
        <td><b:bDateTimePicker ID="dtpBirinciDonemBaslangic" runat="server" />
            <b:bRequiredFieldValidator ID="rfvBirinciDonemBaslangic" runat="server" ControlToValidate="dtpBirinciDonemBaslangic" /></td></tr>
    <tr id="trikinciDonemBaslangic" runat="server"><td><b:bLabel ID="lblIkinciDonem" runat="server" Text="EgitimYiliBilgisi_IkinciDonem" /></td>
        <td><b:bDateTimePicker ID="dtpIkinciDonemBaslangic" runat="server" />
            <b:bRequiredFieldValidator ID="rfvIkinciDonemBaslangic" runat="server" ControlToValidate="dtpIkinciDonemBaslangic" /></td></tr>
</table>
<b:bLegendLabel ID="BLabel1" runat="server" Text="EgitimYiliBilgisi_BitisTarihi" />
<table>
    <tr><td><b:bDateTimePicker ID="dtpBirinciDonemBitis" runat="server" />
            <b:bRequiredFieldValidator ID="rfvBirinciDonemBitis" runat="server" ControlToValidate="dtpBirinciDonemBitis" /></td></tr>
    <tr id="trikinciDonemBitis" runat="server"><td><b:bDateTimePicker ID="dtpIkinciDonemBitis" runat="server" />
            <b:bRequiredFieldValidator ID="rfvIkinciDonemBitis" runat="server" ControlToValidate="dtpIkinciDonemBitis" /></td></tr>
</table>
<b:bLegendLabel ID="lblHaftaSayisi" runat="server" Text="EgitimYiliBilgisi_HaftaSayisi" />
<table>
    <tr><td><b:bTextBox ID="txtBirinciDonemHaftaSayisi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvBirinciDonemHaftaSayisi" runat="server" ControlToValidate="txtBirinciDonemHaftaSayisi" /></td></tr>
    <tr id="trikinciDonemHaftaSayisi" runat="server"><td><b:bTextBox ID="txtIkinciDonemHaftaSayisi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvIkinciDonemHaftaSayisi" runat="server" ControlToValidate="txtIkinciDonemHaftaSayisi" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<b:bTabStript ID="dhTabs" runat="server" OnTabClick="dhTabs_TabClick" />
<b:bLoadingPanel ID="loadingPanel" runat="server" />
<asp:Panel ID="grdPanel" runat="server" />
<b:bActionBar ID="actionBarDersHavuzlari" runat="server" OnActionBarClick="actionBarDersHavuzlari_Click" />
