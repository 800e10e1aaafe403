<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.VitaminRedirect" %>
<script type="text/javascript">
    // The window closes once the study site's window is open.
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); }
</script>
