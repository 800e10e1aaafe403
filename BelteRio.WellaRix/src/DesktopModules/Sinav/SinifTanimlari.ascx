<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinifTanimlari" %>
<script type="text/javascript">
    // The client functions the code-behind names: the class grid (GridCreated, SelectedRowsCount),
    // the class panel (setVisibleSinif, hideSinifDiv), the room picker window (ShowWindow) and the
    // room it sends back (MekanSec), which goes to RAM_AjaxRequest.
    var grdSiniflar = null;
    function GridCreated() { grdSiniflar = this; }
    function SelectedRowsCount() { return grdSiniflar == null ? 0 : grdSiniflar.MasterTableView.SelectedRows.length; }
    function setVisibleSinif(visible) { document.getElementById('<%= divSinif.ClientID %>').style.display = visible ? '' : 'none'; }
    function hideSinifDiv() { setVisibleSinif(false); }
    function ShowWindow(url, width, height) { return RadShowWindow(url, width, height); }
    function MekanSec(mekanID) {
        GetRadWindowManager().GetWindowByName('MasterWindow').Close();
        window['<%= RAM.ClientID %>'].AjaxRequest(mekanID);
    }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindowCO" runat="server" />
<b:bLegendLabel ID="lLblSeviyeSecimi" runat="server" Text="SinifTanimlari_SeviyeSecimi" />
<b:bLabel ID="lblSeviye" runat="server" Text="SinifTanimlari_Seviye" AssociatedControlID="ddlSeviyeler" />
<b:bDropDownList ID="ddlSeviyeler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviyeler_SelectedIndexChanged" />
<asp:Panel ID="pnlSiniflar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<div id="divSinif" runat="server" style="display:none">
    <b:bLegendLabel ID="lLblSinifBilgisi" runat="server" Text="SinifTanimlari_SinifBilgisi" />
    <table>
        <tr>
            <td><b:bLabel ID="lblSinifSeviye" runat="server" Text="SinifTanimlari_Seviye" AssociatedControlID="txtSinifSeviye" /></td>
            <td><b:bTextBox ID="txtSinifSeviye" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblSinifSinifKodu" runat="server" Text="SinifTanimlari_SinifKodu" AssociatedControlID="txtSinifSinifKodu" /></td>
            <td><b:bTextBox ID="txtSinifSinifKodu" runat="server" MaxLength="20" />
                <b:bRequiredFieldValidator ID="rfvSinifSinifKodu" runat="server" ControlToValidate="txtSinifSinifKodu" Text="*" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="BLabel1" runat="server" Text="SinifTanimlari_SinifKapasitesi" AssociatedControlID="BTextBox_SinifKapasitesi" /></td>
            <td><b:bTextBox ID="BTextBox_SinifKapasitesi" runat="server" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblSinifMekanBilgisi" runat="server" Text="SinifTanimlari_MekanBilgisi" AssociatedControlID="txtSinifMekanBilgisi" /></td>
            <td><b:bTextBox ID="txtSinifMekanBilgisi" runat="server" ReadOnly="true" />
                <b:bButton ID="btnSinifMekanBilgisi" runat="server" Text="..." CausesValidation="false" /></td>
        </tr>
    </table>
    <b:bActionBar ID="actionBarSinif" runat="server" OnActionBarClick="actionBarSinif_Click" />
</div>
