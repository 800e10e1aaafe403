<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.KA.Icerik" %>
<%@ Register TagPrefix="be" Namespace="BelteRio.Web.ToolboxControls.Component.Editor" Assembly="BelteRio.Web.ToolboxControls.Component" %>
<script type="text/javascript">
    // The editor's setup script (Page_Load) and the change hook of its key handler.
    function initializeEditor(editor) { }
    function OnChgFrm() { }
</script>
<b:bLabel ID="Baslik" runat="server" Text="Icerik_Baslik" />
<be:bViever ID="IcerikViever" runat="server" />
