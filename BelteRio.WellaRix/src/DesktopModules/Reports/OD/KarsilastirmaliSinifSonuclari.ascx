<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_KarsilastirmaliSinifSonuclari" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The classes ticked of the active exam compared: the success list by test (A4 unless the box is
     ticked), the classes' course nets, and the students above the threshold typed. --%>
<div id="Div1" runat="server">
    <div id="divSinifSelector" runat="server"><uc:SinifSelector ID="SinifSelector" runat="server" /></div>
    <b:bRadioButton ID="bRadioButton2" runat="server" Text="SinifListeleri_Liste" Checked="true" />
    <b:bLegendLabel ID="blegendLabel1" runat="server" Text="SinifListeleri_KategoriBazindaListe" />
    <b:bButton ID="bButton_TestBazindaBasariListesi" runat="server" Text="SinifListeleri_Liste" OnClick="bButton_TestBazindaBasariListesi_Click" />
    <b:bLegendLabel ID="blegendLabel2" runat="server" Text="SinifListeleri_KategoriBazindaListe_Aciklama" />
    <b:bLabel ID="BLabel5" runat="server" Text="A3" /><b:bCheckBox ID="chkTestBazindaBasariA4" runat="server" />
    <b:bLegendLabel ID="blegendLabel5" runat="server" Text="SinifListeleri_DersNetleriListesi" />
    <b:bButton ID="bButton2" runat="server" Text="SinifListeleri_Liste" OnClick="bButton_DersNetleriListesi_Click" />
    <b:bLegendLabel ID="blegendLabel6" runat="server" Text="SinifListeleri_DersNetleriListesi_Aciklama" />
    <b:bLegendLabel ID="blegendLabel3" runat="server" Text="SinifListeleri_KategoriBazindaListeBarajiGecenler" />
    <b:bLabel ID="bLabel2" runat="server" Text="SinifListeleri_KategoriBazindaListeBarajiGecenler_Baraj" /><b:bTextBox ID="bTextBox_Baraj" runat="server" />
    <b:bButton ID="bButton1" runat="server" Text="SinifListeleri_Liste" OnClick="bButton_TestBazindaBasariListesiBarajiGecenler_Click" />
    <b:bLegendLabel ID="blegendLabel4" runat="server" Text="SinifListeleri_KategoriBazindaListeBarajiGecenler_Aciklama" />
</div>
