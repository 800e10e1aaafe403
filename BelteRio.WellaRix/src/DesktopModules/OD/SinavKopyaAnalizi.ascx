<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.OD.SinavKopyaAnalizi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The pairs of students of the exam classes ticked whose wrong answers agree at least as much as
     the ratio chosen (optionally only those sitting side by side); the code builds the grid into
     the cell. --%>
<b:bPanel ID="bpanel" runat="server" Text="Menu_OD_SinavKopyaAnalizi">
    <b:bLegendLabel ID="bLegendLabelAciklama" runat="server" Text="SinavKopyaAnalizi_Aciklama" />
    <uc:SinifSelector ID="sinifselector" runat="server" />
    <table>
        <tr><td><b:bLabel ID="blabelYanlisOrani" runat="server" Text="SinavKopyaAnalizi_YanlisOrani" /></td>
            <td><b:bDropDownList ID="bDropDownList_YanlisOrani" runat="server">
                    <asp:ListItem Value="50">%50</asp:ListItem>
                    <asp:ListItem Value="60">%60</asp:ListItem>
                    <asp:ListItem Value="70">%70</asp:ListItem>
                    <asp:ListItem Value="80">%80</asp:ListItem>
                    <asp:ListItem Value="90">%90</asp:ListItem>
                    <asp:ListItem Value="100">%100</asp:ListItem>
                </b:bDropDownList></td></tr>
        <tr><td><b:bLabel ID="blabel1" runat="server" Text="SinavKopyaAnalizi_MekanSiraKontrolu" /></td>
            <td><b:bCheckBox ID="bcheckBox_MekanSiraKontrolu" runat="server" /></td></tr>
    </table>
    <b:bButton ID="bButton_liste" runat="server" Text="SinavKopyaAnalizi_Listele" OnClick="bButton_liste_Click" />
    <b:bButton ID="bButton_Print" runat="server" Text="SinavKopyaAnalizi_Yazdir" OnClick="bButton_Print_Click" />
    <table width="100%"><tr><td id="tdbgridCtrl" runat="server"></td></tr></table>
</b:bPanel>
