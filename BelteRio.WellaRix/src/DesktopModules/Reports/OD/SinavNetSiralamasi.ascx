<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.OD.SinavNetSiralamasi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="KategoriSelector" Src="~/DesktopModules/Reports/OD/Selectors/KategoriSelector.ascx" %>
<%-- The net lists of the active exam for the classes ticked: by total net, by one exam course, by
     student; each button opens its report. --%>
<div id="Div1" runat="server">
    <b:bRadioButton ID="bRadioButton_siniflar" runat="server" Checked="true" Text="SinavNetSiralamasi_Siniflar" />
    <div id="divSinifSelector" runat="server"><uc:SinifSelector ID="SinifSelector" runat="server" /></div>
    <uc:KategoriSelector ID="KategoriSelector" runat="server" />
</div>
<table>
    <tr><td><b:bLegendLabel ID="blegendLabel1" runat="server" Text="SinavNetSiralamasi_ToplamNetBazinda" />
        <b:bButton ID="bButton_ToplamNetBazinda" runat="server" Text="SinavNetSiralamasi_RaporAl" OnClick="bButton_ToplamNetBazinda_Click" />
        <b:bLegendLabel ID="blegendLabel2" runat="server" Text="SinavNetSiralamasi_ToplamNetBazindaNot" /></td></tr>
    <tr><td><b:bLegendLabel ID="blegendLabel3" runat="server" Text="SinavNetSiralamasi_DersBazinda" />
        <b:bDropDownList ID="bDropDownList_Ders" runat="server" />
        <b:bButton ID="bButton1" runat="server" Text="SinavNetSiralamasi_RaporAl" OnClick="bButton_DersBazinda_Click" />
        <b:bLegendLabel ID="blegendLabel4" runat="server" Text="SinavNetSiralamasi_DersBazindaNot" /></td></tr>
    <tr><td><b:bLegendLabel ID="blegendLabel5" runat="server" Text="SinavNetSiralamasi_OgrenciBazinda" />
        <b:bLabel ID="BLabel5" runat="server" Text="SinavNetSiralamasi_A4" /><b:bCheckBox ID="chknetListesiOgrenciA4" runat="server" />
        <b:bButton ID="bButton2" runat="server" Text="SinavNetSiralamasi_RaporAl" OnClick="bButton_OgrenciBazinda_Click" />
        <b:bLegendLabel ID="blegendLabel6" runat="server" Text="SinavNetSiralamasi_OgrenciBazindaNot" /></td></tr>
</table>
