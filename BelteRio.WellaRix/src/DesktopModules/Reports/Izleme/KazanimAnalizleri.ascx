<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Izleme.KazanimAnalizleri" %>
<%@ Register TagPrefix="uc" TagName="KonuSecimi" Src="~/DesktopModules/SB/KonuSecimi.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The school's outcome lists (general, by class, by student) for the topics ticked in the tree. --%>
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="KazanimAnalizleri_KonuSecimi" />
<asp:Panel ID="pnlKonuSecimi" runat="server"><uc:KonuSecimi ID="konuSecimi" runat="server" /></asp:Panel>
<b:bLegendLabel ID="bLegendLabel2" runat="server" Text="KazanimAnalizleri_SinifSecimi" />
<uc:SinifSelector ID="SinifSelector" runat="server" />
<table>
    <tr><td><b:bButton ID="BButton_KazanimListesi" runat="server" Text="KazanimAnalizleri_RaporAl" OnClick="BButton_KazanimListesi_Click" /></td>
        <td><b:bLabel ID="blabel1" runat="server" Text="KazanimAnalizleri_KazanimListesi" /></td></tr>
    <tr><td><b:bButton ID="BButton1" runat="server" Text="KazanimAnalizleri_RaporAl" OnClick="BButton_KazanimListesiSinifBazinda_Click" /></td>
        <td><b:bLabel ID="blabel2" runat="server" Text="KazanimAnalizleri_KazanimListesiSinifBazinda" /></td></tr>
    <tr><td><b:bButton ID="BButton2" runat="server" Text="KazanimAnalizleri_RaporAl" OnClick="BButton_KazanimListesiOgrenciBazinda_Click" /></td>
        <td><b:bLabel ID="blabel3" runat="server" Text="KazanimAnalizleri_KazanimListesiOgrenciBazinda" /></td></tr>
</table>
