<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavDuyurulari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<uc:SinavTabs ID="sinavTab" runat="server" />
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bLoadingPanel ID="lpSinavDuyurulari" runat="server" />
<asp:HiddenField ID="hdnSinavID" runat="server" />
<script type="text/javascript">
    // The Duyur button's client checks (an exam is active, some row is selected) and the grids'
    // row click, which asks the page (RAM_AjaxRequest) for the clicked row's message.
    function hasSinav() { return document.getElementById('<%= hdnSinavID.ClientID %>').value != ''; }
    function GetSelectedItemCount() {
        var n = 0, f = document.getElementsByTagName('input');
        for (var i = 0; i < f.length; i++) if (/_sel$/.test(f[i].id) && f[i].value != '') n += f[i].value.split(',').length;
        return n;
    }
    function setMessage(index) { window['<%= RAM.ClientID %>'].AjaxRequest(index); }
    function OgrGridCreated() { }
    function KrmGridCreated() { }
    function GrvGridCreated() { }
</script>
<table>
    <tr>
        <td><b:bLabel ID="lblDuyuruTuru" runat="server" Text="SinavDuyurulari_DuyuruTuru" /></td>
        <td><b:bDropDownList ID="ddlDuyuruTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDuyuruTuru_SelectedIndexChanged" /></td>
    </tr>
</table>
<div id="divMesaj" runat="server">
    <b:bLabel ID="lblMesajBaslik" runat="server" Text="SinavDuyurulari_MesajBaslik" />
    <b:bTextBox ID="txtMesajBaslik" runat="server" ReadOnly="true" />
    <b:bLabel ID="lblMesaj" runat="server" Text="SinavDuyurulari_Mesaj" />
    <b:bTextBox ID="txtMesaj" runat="server" TextMode="MultiLine" ReadOnly="true" />
</div>
<div id="divX" runat="server">
    <asp:MultiView ID="mView" runat="server">
        <asp:View ID="viewOgrenci" runat="server">
            <b:bLegendLabel ID="lLblOgrenciyeDuyuru" runat="server" />
            <asp:Panel ID="pnlOgrenciler" runat="server" />
            <b:bCheckBox ID="chkOgrenciEMail" runat="server" Text="SinavDuyurulari_OgrenciEMail" />
            <b:bCheckBox ID="chkVeliEmail" runat="server" Text="SinavDuyurulari_VeliEMail" />
        </asp:View>
        <asp:View ID="viewKurum" runat="server">
            <b:bLegendLabel ID="lLblKurumaDuyuru" runat="server" Text="SinavDuyurulari_KurumaDuyuru" />
            <asp:Panel ID="pnlKurumlar" runat="server" />
        </asp:View>
        <asp:View ID="viewGorevli" runat="server">
            <b:bLegendLabel ID="lLblGorevliyeDuyuru" runat="server" Text="SinavDuyurulari_GorevliyeDuyuru" />
            <asp:Panel ID="pnlSinavSorumlulari" runat="server" />
        </asp:View>
    </asp:MultiView>
</div>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
