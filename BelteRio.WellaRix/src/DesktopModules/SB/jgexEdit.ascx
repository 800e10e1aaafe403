<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_jgexEdit" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
</script>
<b:bActionBar ID="bActionBar" runat="server" />
