<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinavOptikFormlari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The active exam's optical forms: a template of the exam's type added to the exam, the columns
     of each of its fields on this exam's reader files (the grids are built in code), saved or the
     form taken off the exam. --%>
<script type="text/javascript">
    // The forms' grid (OF_GridCreated) and the delete button's check (SelectedRowsCount).
    var grdOptikFormlar = null;
    function OF_GridCreated() { grdOptikFormlar = this; }
    function SelectedRowsCount() { return grdOptikFormlar == null ? 0 : grdOptikFormlar.MasterTableView.SelectedRows.length; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLoadingPanel ID="blpOptikFormTanimlari" runat="server" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OptikFormTanimlari_OptikFormlar" />
<b:bDropDownList ID="ddlOptikFormlar" runat="server" />
<b:bButton ID="btnEkle" runat="server" Text="OptikFormTanimlari_SinavOptikFormlariEkle" CausesValidation="false" OnClick="btnEkle_Click" />
<asp:Panel ID="pnlSinavOptikFormlari" runat="server" />
<asp:Panel ID="pnlSinavOptikFormDetaylari" runat="server" />
<b:bLabel ID="lblTcKimlikNoAciklama" runat="server" Text="OptikFormTanimlari_TcKimlikNoAciklama" />
<b:bActionBar ID="bActionBarOptikFormTanimlari" runat="server" OnActionBarClick="bActionBarOptikFormTanimlari_ActionBarClick" />
