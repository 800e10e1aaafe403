<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_Konu_MaddeAnalizi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The active exam's topic and item analyses: the general lists, or those of the classes ticked in
     the class selector; each button sends its report and parameters to the report window. --%>
<b:bRadioButton ID="bRadioButton_GenelListeler" runat="server" GroupName="Listeler" Text="MaddeAnalizi_GenelListeler" Checked="true" AutoPostBack="true" OnCheckedChanged="ListeSecimi_CheckedChanged" />
<b:bRadioButton ID="bRadioButton_SinifListeleri" runat="server" GroupName="Listeler" Text="MaddeAnalizi_SinifListeleri" AutoPostBack="true" OnCheckedChanged="ListeSecimi_CheckedChanged" />
<div id="divGenelListeler" runat="server">
    <b:bLegendLabel ID="blegendLabel1" runat="server" Text="MaddeAnalizi_GenelKonuAnalizi" />
    <b:bButton ID="bButton_GenelKonuAnalizi" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_GenelKonuAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel2" runat="server" Text="MaddeAnalizi_GenelKonuAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel9" runat="server" Text="MaddeAnalizi_GenelMaddeAnalizi" />
    <b:bButton ID="bButton3" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_GenelMaddeAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel10" runat="server" Text="MaddeAnalizi_GenelMaddeAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel13" runat="server" Text="MaddeAnalizi_AyrintiliMaddeAnalizi" />
    <b:bButton ID="bButton5" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_AyrintiliMaddeAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel14" runat="server" Text="MaddeAnalizi_AyrintiliMaddeAnaliziNot" />
</div>
<div id="divSinifListeleri" runat="server" visible="false">
    <uc:SinifSelector ID="SinifSelector" runat="server" />
    <b:bLegendLabel ID="blegendLabel3" runat="server" Text="MaddeAnalizi_SinifBazindaKonuAnalizi" />
    <b:bButton ID="bButton_SinifBazindaKonuAnalizi" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_SinifBazindaKonuAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel4" runat="server" Text="MaddeAnalizi_SinifBazindaKonuAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel5" runat="server" Text="MaddeAnalizi_SinifBazindaMaddeAnalizi" />
    <b:bButton ID="bButton1" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_SinifBazindaMaddeAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel6" runat="server" Text="MaddeAnalizi_SinifBazindaMaddeAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel7" runat="server" Text="MaddeAnalizi_KonuBazindaSinifAnalizi" />
    <b:bButton ID="bButton2" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_KonuBazindaSinifAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel8" runat="server" Text="MaddeAnalizi_KonuBazindaSinifAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel11" runat="server" Text="MaddeAnalizi_OgrenciBazindaKonuAnalizi" />
    <b:bButton ID="bButton4" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_OgrenciBazindaKonuAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel12" runat="server" Text="MaddeAnalizi_OgrenciBazindaKonuAnaliziNot" />
    <b:bLegendLabel ID="blegendLabel15" runat="server" Text="MaddeAnalizi_AyrintiliMaddeAnalizi" />
    <b:bButton ID="bButton6" runat="server" Text="MaddeAnalizi_RaporAl" OnClick="bButton_AyrintiliMaddeAnalizi_Click" />
    <b:bLegendLabel ID="blegendLabel16" runat="server" Text="MaddeAnalizi_AyrintiliMaddeAnaliziNot" />
</div>
