<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_OkulDersleri" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_Click" />
<b:bLegendLabel ID="lblDersBilgileri" runat="server" Text="OkulDersleri_DersBilgileri" />
<table>
    <tr>
        <td>
            <b:bLoadingPanel ID="loadingPanelDersler" runat="server" />
            <asp:Panel ID="pnlDersler" runat="server"><b:bListBox ID="lbDersler" runat="server" Rows="15" /></asp:Panel>
        </td>
        <td>
            <b:bButton ID="BButton1" runat="server" Text="OkulDersleri_Ekle" CausesValidation="false" OnClick="btnEkle_Click" /><br />
            <b:bButton ID="btnCikar" runat="server" Text="OkulDersleri_Cikar" CausesValidation="false" OnClick="btnCikar_Click" />
        </td>
        <td>
            <b:bLabel ID="lblOkulBilgileri" runat="server" Text="OkulDersleri_OkulBilgileri" />
            <b:bLoadingPanel ID="loadingPanelOkulDersleri" runat="server" />
            <asp:Panel ID="pnlOkulDersleri" runat="server"><b:bListBox ID="lbOkulDersleri" runat="server" Rows="15" /></asp:Panel>
            <b:bLinkButton ID="lnkBtnStsSinavinaEkle" runat="server" Text="OkulDersleri_StsSinavinaEkle" CausesValidation="false" OnClick="lnkBtnStsSinavinaEkleOnClick" />
        </td>
    </tr>
</table>
