<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruYasamDongusu" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<asp:Panel ID="pnlSoruYasamDongusu" runat="server" />
<b:bActionBar ID="actionBarSoruYasamDongusu" runat="server" />
