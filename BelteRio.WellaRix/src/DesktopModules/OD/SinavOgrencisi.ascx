<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_OD_SinavOgrencisi" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavOgrencileri" Src="~/DesktopModules/Sinav/SinavOgrencileri.ascx" %>
<%-- One student's answers entered or corrected by hand: the active exam's students (SinavOgrencileri),
     the chosen student's data and booklet, the scores and ranks, the courses' results (pnlSinavDersleri)
     and the chosen course's answers (pnlOgrenciCevaplari), saved from the action bar; a written exam's
     points may be loaded from a CSV file. --%>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bLoadingPanel ID="blpSinavOgrencisi" runat="server" />
<table width="100%">
    <tr><td id="tdSinavTabs" runat="server" visible="false"><uc:SinavTabs ID="sinavTab" runat="server" /></td></tr>
</table>
<div id="divOgrenciler" runat="server">
    <uc:SinavOgrencileri ID="SinavOgrencileri" runat="server" />
</div>
<asp:Panel ID="pnlMain" runat="server">
    <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="SinavOgrencisi_OgrenciBilgisi" />
    <table>
        <tr>
            <td><b:bLabel ID="lblTcKimlikNo" runat="server" Text="SinavOgrencisi_TcKimlikNo" /></td>
            <td><b:bTextBox ID="txtTcKimlikNo" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblNo" runat="server" Text="SinavOgrencisi_No" /></td>
            <td><b:bTextBox ID="txtNo" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSinif" runat="server" Text="SinavOgrencisi_Sinif" /></td>
            <td><b:bDropDownList ID="ddlSinif" runat="server" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblAdi" runat="server" Text="SinavOgrencisi_Adi" /></td>
            <td><b:bTextBox ID="txtAdi" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSoyadi" runat="server" Text="SinavOgrencisi_Soyadi" /></td>
            <td><b:bTextBox ID="txtSoyadi" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblCinsiyet" runat="server" Text="SinavOgrencisi_Cinsiyet" /></td>
            <td><b:bDropDownList ID="ddlCinsiyet" runat="server" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblKitapcik" runat="server" Text="SinavOgrencisi_Kitapcik" /></td>
            <td><b:bDropDownList ID="ddlKitapcik" runat="server" /></td>
            <td colspan="4"><b:bButton ID="btnKitapcikKaydet" runat="server" Text="SinavOgrencisi_KitapcikKaydet" OnClick="btnKitapcikKaydet_Click" /></td>
        </tr>
    </table>
    <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="SinavOgrencisi_PuanSira" />
    <b:bGrid ID="grdOgrenciPuanSira" runat="server" AutoGenerateColumns="true"
        OnNeedDataSource="grdOgrenciPuanSira_NeedDataSource" OnColumnCreated="grdOgrenciPuanSira_ColumnCreated" />
    <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="SinavOgrencisi_Dersler" />
    <asp:Panel ID="pnlSinavDersleri" runat="server" />
    <b:bLegendLabel ID="bLegendLabel4" runat="server" Text="SinavOgrencisi_Cevaplar" />
    <asp:Panel ID="pnlOgrenciCevaplari" runat="server" />
    <b:bTextBox ID="bTextBox_OgrenciCevapPuanToplam" runat="server" ReadOnly="true" style="display:none" />
    <b:bTextBox ID="bTextBox_cevapPuanToplam" runat="server" ReadOnly="true" style="display:none" />
    <table width="100%">
        <tr>
            <td id="tdSoru" runat="server"><b:bLegendLabel ID="bLegendLabel6" runat="server" Text="SinavOgrencisi_Soru" /><div id="soruDiv" runat="server"></div></td>
            <td id="tdCevap" runat="server"><b:bLegendLabel ID="bLegendLabel5" runat="server" Text="SinavOgrencisi_Yanit" /><div id="yanitDiv" runat="server"></div></td>
        </tr>
    </table>
    <b:bActionBar ID="actionBarOgrenciCevaplari" runat="server" OnActionBarClick="actionBarOgrenciCevaplari_ActionBarClick" />
    <table>
        <tr id="trCSV" runat="server" style="display:none">
            <td><b:bLegendLabel ID="bLinkButton_CsvOrnek" runat="server" Text="SinavOgrencisi_CsvOrnek" /></td>
            <td><b:bLabel ID="BLabel4" runat="server" Text="SinavOgrencisi_CsvDosya" /></td>
            <td><b:bUpload ID="BUploadOgrenciYanitlari" runat="server" /></td>
        </tr>
    </table>
</asp:Panel>
