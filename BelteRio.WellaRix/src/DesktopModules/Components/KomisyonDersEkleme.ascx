<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Components_KomisyonDersEkleme" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the Save button checks its selected row.
    var GridDersler;
    function GridCreated() { GridDersler = this; }
    // The Cancel button: closes the window this page is shown in.
    function radCloseWindow() { if (window.frameElement && window.frameElement.radWindow) window.frameElement.radWindow.Close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLabel ID="lblSeviye" runat="server" Text="DersHavuzuSecimi_Seviye" AssociatedControlID="ddlSeviye" />
<b:bDropDownList ID="ddlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviye_SelectedIndexChanged" />
<b:bLoadingPanel ID="loadingDersHavuzlari" runat="server" />
<asp:Panel ID="pnlDersHavuzlari" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
