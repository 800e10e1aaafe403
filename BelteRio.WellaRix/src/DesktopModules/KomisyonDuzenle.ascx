<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KomisyonDuzenle" %>
<script type="text/javascript">
    // The grids' OnGridCreated: the action bars' scripts check their selected rows.
    var KomisyonlarGrid, KomisyonUyeleriGrid, KomisyonDersleriGrid;
    function GridCreated() { KomisyonlarGrid = this; }
    function KU_GridCreated() { KomisyonUyeleriGrid = this; }
    function KD_GridCreated() { KomisyonDersleriGrid = this; }
    // A commission picked in its grid: its members and courses are listed.
    function refreshDersUye() { window['<%= RAM.ClientID %>'].AjaxRequest('DersUye'); }
    // The commission, member and course windows; when one closes, the grids are listed again.
    function showWindow(url) { openWindow(url, 450, 200); }
    function showWindowForOgretmen(url) { openWindow(url, 720, 480); }
    function openWindow(url, width, height) {
        GetRadWindowManager().GetWindowByName('MasterWindow').ClientCallBackFunction = 'refreshGrids';
        RadShowWindow(url, width, height);
    }
    function refreshGrids() { window['<%= RAM.ClientID %>'].AjaxRequest(''); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<b:bLegendLabel ID="lblKomisyonlar" runat="server" Text="Komisyonlar_Komisyonlar" />
<b:bLoadingPanel ID="loadingKomisyonlar" runat="server" />
<asp:Panel ID="pnlKomisyonlar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<b:bLegendLabel ID="lblKomisyonUyeleri" runat="server" Text="Komisyonlar_KomisyonUyeleri" />
<b:bLoadingPanel ID="loadingKomisyonUyeleri" runat="server" />
<asp:Panel ID="pnlKomisyonUyeleri" runat="server" />
<b:bActionBar ID="actionBarUyeler" runat="server" OnActionBarClick="actionBarUyeler_Click" />
<b:bLegendLabel ID="lblKomisyonDersleri" runat="server" Text="Komisyonlar_KomisyonDersleri" />
<b:bLoadingPanel ID="loadingKomisyonDersleri" runat="server" />
<asp:Panel ID="pnlKomisyonDersleri" runat="server" />
<b:bActionBar ID="actionBarDersler" runat="server" OnActionBarClick="actionBarDersler_Click" />
