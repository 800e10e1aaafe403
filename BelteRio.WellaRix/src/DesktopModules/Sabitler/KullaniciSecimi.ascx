<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_KullaniciSecimi" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the action buttons check BGrid's selected rows.
    var BGrid;
    function GridCreated() { BGrid = this; }
</script>
<b:bGrid ID="grdKullanicilar" runat="server" ClientSettings-ClientEvents-OnGridCreated="GridCreated" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
