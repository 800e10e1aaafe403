<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_OD_Ogrenci" %>
<%@ Register TagPrefix="uc" TagName="SinavOgrencileri" Src="~/DesktopModules/Sinav/SinavOgrencileri.ascx" %>
<%-- The active exam's students (SinavOgrencileri) beside the chosen student's data. --%>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="bLoadingPanel" runat="server" />
<div id="divOgrenciler" runat="server">
    <uc:SinavOgrencileri ID="SinavOgrencileri" runat="server" />
</div>
<asp:Panel ID="pnlMain" runat="server">
    <b:bTabStript ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1">
        <Tabs>
            <rad:Tab Text="SinavOgrencisi_OgrenciBilgisi" />
            <rad:Tab Text="SinavOgrencisi_Cevaplar" />
        </Tabs>
    </b:bTabStript>
    <rad:RadMultiPage ID="RadMultiPage1" runat="server">
        <rad:PageView ID="pvOgrenciBilgisi" runat="server">
            <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="SinavOgrencisi_OgrenciBilgisi" />
            <table>
                <tr>
                    <td><b:bLabel ID="lblTcKimlikNo" runat="server" Text="SinavOgrencisi_TcKimlikNo" AssociatedControlID="txtTcKimlikNo" /></td>
                    <td><b:bTextBox ID="txtTcKimlikNo" runat="server" ReadOnly="true" /></td>
                    <td><b:bLabel ID="lblNo" runat="server" Text="SinavOgrencisi_No" AssociatedControlID="txtNo" /></td>
                    <td><b:bTextBox ID="txtNo" runat="server" ReadOnly="true" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="lblAdi" runat="server" Text="SinavOgrencisi_Adi" AssociatedControlID="txtAdi" /></td>
                    <td><b:bTextBox ID="txtAdi" runat="server" ReadOnly="true" /></td>
                    <td><b:bLabel ID="lblKitapcik" runat="server" Text="SinavOgrencisi_Kitapcik" AssociatedControlID="ddlKitapcik" /></td>
                    <td><b:bDropDownList ID="ddlKitapcik" runat="server" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="lblSoyadi" runat="server" Text="SinavOgrencisi_Soyadi" AssociatedControlID="txtSoyadi" /></td>
                    <td><b:bTextBox ID="txtSoyadi" runat="server" ReadOnly="true" /></td>
                    <td><b:bLabel ID="lblSinif" runat="server" Text="SinavOgrencisi_Sinif" AssociatedControlID="ddlSinif" /></td>
                    <td><b:bDropDownList ID="ddlSinif" runat="server" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="lblCinsiyet" runat="server" Text="SinavOgrencisi_Cinsiyet" AssociatedControlID="ddlCinsiyet" /></td>
                    <td><b:bDropDownList ID="ddlCinsiyet" runat="server" /></td>
                </tr>
            </table>
            <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="SinavOgrencisi_PuanVeSiralamalari" />
            <b:bGrid ID="grdOgrenciPuanSira" runat="server" />
        </rad:PageView>
        <rad:PageView ID="pvOgrenciCevaplari" runat="server" />
    </rad:RadMultiPage>
</asp:Panel>
