<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinifOgrencileri" %>
<script type="text/javascript">
    // The client functions the code-behind names: the student grid (GridCreated, SelectedRowsCount).
    var grdOgrenciler = null;
    function GridCreated() { grdOgrenciler = this; }
    function SelectedRowsCount() { return grdOgrenciler == null ? 0 : grdOgrenciler.MasterTableView.SelectedRows.length; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<table>
    <tr id="trSearch" runat="server">
        <td><b:bLabel ID="lblAramaKriteri" runat="server" Text="SinifOgrencileri_AramaKriteri" AssociatedControlID="ddlAramaKriteri" />
            <b:bDropDownList ID="ddlAramaKriteri" runat="server" />
            <b:bLabel ID="lblArananDeger" runat="server" Text="SinifOgrencileri_ArananDeger" AssociatedControlID="txtArananDeger" />
            <b:bTextBox ID="txtArananDeger" runat="server" />
            <b:bButton ID="btnAra" runat="server" Text="SinifOgrencileri_Ara" OnClick="btnAra_Click" />
            <b:bLabel ID="BLabel1" runat="server" Text="SinifOgrencileri_SadeceAktifOgrenciler" AssociatedControlID="bCheckBox_SadeceAktifOgrenciler" />
            <b:bCheckBox ID="bCheckBox_SadeceAktifOgrenciler" runat="server" />
            <b:bLabel ID="BLabel3" runat="server" Text="SinifOgrencileri_AltKurumlar" AssociatedControlID="bCheckBox_AltKurumlar" />
            <b:bCheckBox ID="bCheckBox_AltKurumlar" runat="server" /></td>
    </tr>
    <tr id="trSinif" runat="server" style="display:none">
        <td><b:bLabel ID="BLabel2" runat="server" Text="SinifOgrencileri_SadeceAktifOgrenciler" AssociatedControlID="bCheckBox_SinifSadeceActifOgrenciler" />
            <b:bCheckBox ID="bCheckBox_SinifSadeceActifOgrenciler" runat="server" AutoPostBack="true" OnCheckedChanged="bCheckBox_SinifSadeceActifOgrenciler_CheckedChanged" /></td>
    </tr>
</table>
<asp:Panel ID="pnlOgrenciler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
