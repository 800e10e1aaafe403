<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SinavOptikDosyalari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The optical reader's files of the exam: the exam's optical forms (SOF), and for the chosen form
     each school's stored file with its upload (SOD; .dat/.txt), or one zip whose entries are named
     by the schools' codes; then the files taken and those refused. --%>
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLoadingPanel ID="lpSinavOptikDosyalari" runat="server" />
<rad:RadProgressManager ID="radProgressManager" runat="server" />
<b:bLegendLabel ID="bLegendLabel4" runat="server" Text="SinavOptikDosyalari_SinavOptikFormlari" />
<asp:Panel ID="pnlSinavOptikFormlari" runat="server" />
<b:bLegendLabel ID="bLegendLabel5" runat="server" Text="SinavOptikDosyalari_ZipDosyasi" />
<b:bUpload ID="zipUploader" runat="server" AllowedFileExtensions=".zip" />
<b:bButton ID="btnZipUploader" runat="server" Text="SinavOptikDosyalari_ZipYukle" OnClick="btnZipUploader_Click" CausesValidation="false" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="SinavOptikDosyalari_SinavOptikDosyalari" />
<asp:Panel ID="pnlSinavOptikDosyalari" runat="server" />
<asp:Panel ID="Panel1" runat="server">
    <b:bRadProgressArea ID="radProgressArea" runat="server" />
    <div id="divAktarilanDosyalar" style="display:none">
        <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="SinavOptikDosyalari_AktarilanDosyalar" />
        <b:bListBox ID="lbAktarilanDosyalar" runat="server" />
    </div>
    <div id="divAktarilamayanDosyalar" style="display:none">
        <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="SinavOptikDosyalari_AktarilamayanDosyalar" />
        <b:bListBox ID="lbAktarilamayanDosyalar" runat="server" />
    </div>
</asp:Panel>
<b:bActionBar ID="actionBarSinavOptikDosyalari" runat="server" OnActionBarClick="actionBarSinavOptikDosyalari_ActionBarClick" />
