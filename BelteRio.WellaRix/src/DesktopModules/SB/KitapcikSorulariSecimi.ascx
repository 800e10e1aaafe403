<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KitapcikSorulariSecimi" %>
<%-- The booklet builder's second step: how many questions of each chosen topic and difficulty
     (the grid the code builds in pnlKitapcikSorulariSecimi), from which authors and with which
     classification number; Confirm draws them into a new booklet (KitapcikSorulariKayit). --%>
<script type="text/javascript">
    // The total of the counts chosen in the grid's lists (attribute C) shows in bLabel15.
    function countAll() {
        var s = 0, l = document.getElementsByTagName('select');
        for (var i = 0; i < l.length; i++) if (l[i].getAttribute('C') == '1') s += parseInt(l[i].value || '0', 10);
        document.getElementById('<%= bLabel15.ClientID %>').innerHTML = s;
    }
    function selectAll() {
        var l = document.getElementsByTagName('select');
        for (var i = 0; i < l.length; i++) if (l[i].getAttribute('C') == '1') l[i].selectedIndex = l[i].options.length - 1;
        countAll(); return false;
    }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="lpKitapcikSorulariSecimi" runat="server" />
<table>
    <tr><td><b:bTreeView ID="bTreeview_Users" runat="server" /></td>
        <td><b:bDropDownList ID="kullanimYeriDdl1" runat="server" /><b:bDropDownList ID="uniteDdl1" runat="server" /><b:bDropDownList ID="testDdl1" runat="server" /><b:bDropDownList ID="soruNoDdl1" runat="server" /><br />
            <b:bCheckBox ID="bCheckBox_KullanilanSorularGelmesin" runat="server" Text="KitapcikSorulariSecimi_KullanilanSorularGelmesin" /><br />
            <b:bCheckBox ID="bCheckBox_SinavdaKullanilanSorularGelmesin" runat="server" Text="KitapcikSorulariSecimi_SinavdaKullanilanSorularGelmesin" /><br />
            <b:bButton ID="btnSayfayiYenile" runat="server" Text="KitapcikSorulariSecimi_SayfayiYenile" OnClick="btnSayfayiYenile_Click" />
            <b:bButton ID="BButton_SelectAll" runat="server" Text="KitapcikSorulariSecimi_TumunuSec" OnClientClick="return selectAll();" /></td></tr>
</table>
<asp:Panel ID="pnlKitapcikSorulariSecimi" runat="server" />
<b:bLabel ID="bLabel15" runat="server" Text="0" />
<b:bActionBar ID="actionBarKitapcikSorulariSecimi" runat="server" OnActionBarClick="actionBarKitapcikSorulariSecimi_ActionBarClick" />
