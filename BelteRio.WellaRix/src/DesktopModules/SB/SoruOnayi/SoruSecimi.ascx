<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruOnayi_SoruSecimi" %>
<script type="text/javascript">
    // The grid's OnGridCreated.
    var SorularGrid;
    function GridCreated() { SorularGrid = this; }
    // A member's "approve" link: the question's approval window (SoruOnayi) with the question and
    // the member's seat from the link's attributes; when it closes, the grid is listed again.
    function redirectOnay(link, soruAttr, komisyonUyeAttr) {
        var url = document.getElementById('<%= hdnSoruOnayURL.ClientID %>').value + '&sid=' + link.getAttribute(soruAttr) + '&kuid=' + link.getAttribute(komisyonUyeAttr);
        GetRadWindowManager().GetWindowByName('MasterWindow').ClientCallBackFunction = 'refreshGrid';
        RadShowWindow(url, 800, 600);
    }
    function refreshGrid() { window['<%= RAM.ClientID %>'].AjaxRequest(''); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="hdnSoruOnayURL" runat="server" />
<b:bLoadingPanel ID="loadingSorular" runat="server" />
<asp:Panel ID="pnlSorular" runat="server" />
