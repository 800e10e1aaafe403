<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Components_KomisyonUyeEkleme" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the Save button checks its selected row.
    var GridOgretmenler;
    function GridCreated() { GridOgretmenler = this; }
    // The Close button: closes the window this page is shown in.
    function radCloseWindow() { if (window.frameElement && window.frameElement.radWindow) window.frameElement.radWindow.Close(); }
</script>
<asp:Panel ID="pnlOgretmenler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
