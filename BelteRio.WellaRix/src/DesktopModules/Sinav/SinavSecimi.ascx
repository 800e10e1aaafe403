<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavSecimi" %>
<script type="text/javascript">
    // The window's closing functions the code names: after a choice (radCloseWindow: the opener is
    // reloaded on the new active exam) and without one (radCloseNoReloadWindow).
    function radCloseWindow() {
        var w = window.radWindow || (window.frameElement && window.frameElement.radWindow);
        if (w) { w.Close(); if (w.BrowserWindow) w.BrowserWindow.location.reload(); } else if (window.opener) { window.opener.location.reload(); window.close(); }
    }
    function radCloseNoReloadWindow() {
        var w = window.radWindow || (window.frameElement && window.frameElement.radWindow);
        if (w) w.Close(); else window.close();
    }
</script>
<asp:PlaceHolder ID="placeHolder" runat="server" />
<asp:Panel ID="pnlSinavKopyalama" runat="server">
    <b:bCheckBox ID="chkKurumlarOgrenciler" runat="server" Text="SinavSecimi_KurumlarOgrenciler" />
    <b:bCheckBox ID="chkKitapcikCevapAnahtari" runat="server" Text="SinavSecimi_KitapcikCevapAnahtari" />
    <b:bCheckBox ID="chkOptikFormParametreleri" runat="server" Text="SinavSecimi_OptikFormParametreleri" />
</asp:Panel>
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
