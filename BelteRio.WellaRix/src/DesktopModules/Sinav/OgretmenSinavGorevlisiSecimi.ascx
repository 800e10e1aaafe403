<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_OgretmenSinavGorevlisiSecimi" %>
<script type="text/javascript">
    // The client functions the code-behind names: the teachers grid (GridCreated, SelectedRowsCount)
    // and the window's closing, which reloads the exam staff page that opened it.
    var grdOgretmenler = null;
    function GridCreated() { grdOgretmenler = this; }
    function SelectedRowsCount() { return grdOgretmenler == null ? 0 : grdOgretmenler.MasterTableView.SelectedRows.length; }
    function radRefreshParentPage() { var w = window.frameElement && window.frameElement.radWindow; if (w && w.BrowserWindow) w.BrowserWindow.location.reload(); }
    function radCloseWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<asp:Panel ID="pnlOgretmenler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
