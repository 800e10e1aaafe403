<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruYasamDongusuAsamalari" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<table>
    <tr><td><b:bLabel ID="YasamDongusu_1" runat="server" /></td><td><b:bLabel ID="Aciklama_1" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="YasamDongusu_2" runat="server" /></td><td><b:bLabel ID="Aciklama_2" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="YasamDongusu_3" runat="server" /></td><td><b:bLabel ID="Aciklama_3" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="YasamDongusu_4" runat="server" /></td><td><b:bLabel ID="Aciklama_4" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="YasamDongusu_5" runat="server" /></td><td><b:bLabel ID="Aciklama_5" runat="server" /></td></tr>
</table>
<b:bActionBar ID="BActionBar" runat="server" />
