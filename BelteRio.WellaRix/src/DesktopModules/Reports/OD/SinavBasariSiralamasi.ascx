<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_SinavBasariSiralamasi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="KategoriSelector" Src="~/DesktopModules/Reports/OD/Selectors/KategoriSelector.ascx" %>
<%-- The success rankings of the active exam for the classes (or the general lists) and categories
     ticked: by test, by course, by score type, by school; each button opens its report. --%>
<b:bRadioButton ID="bRadioButton_SinifListeleri" runat="server" GroupName="Liste" Checked="true" Text="SinavBasariSiralamasi_SinifListeleri" AutoPostBack="true" OnCheckedChanged="ListeSecimi_CheckedChanged" />
<b:bRadioButton ID="bRadioButton_GenelListeler" runat="server" GroupName="Liste" Text="SinavBasariSiralamasi_GenelListeler" AutoPostBack="true" OnCheckedChanged="ListeSecimi_CheckedChanged" />
<b:bRadioButton ID="bRadioButton_siniflar" runat="server" GroupName="Secim" Checked="true" Text="SinavBasariSiralamasi_Siniflar" />
<b:bRadioButton ID="bRadioButton2" runat="server" GroupName="Secim" Text="SinavBasariSiralamasi_Kategoriler" />
<div id="divSinifSelector" runat="server"><uc:SinifSelector ID="SinifSelector" runat="server" /></div>
<uc:KategoriSelector ID="KategoriSelector" runat="server" />
<table>
    <tr><td><b:bLegendLabel ID="blegendLabel1" runat="server" Text="SinavBasariSiralamasi_TestBazinda" />
        <b:bButton ID="bButton_TestBazindaBasariListesi" runat="server" Text="SinavBasariSiralamasi_RaporAl" OnClick="bButton_TestBazindaBasariListesi_Click" />
        <b:bLegendLabel ID="blegendLabel2" runat="server" Text="SinavBasariSiralamasi_TestBazindaNot" /></td></tr>
    <tr><td><b:bLegendLabel ID="blegendLabel3" runat="server" Text="SinavBasariSiralamasi_DersBazinda" />
        <b:bLabel ID="bLabel1" runat="server" Text="SinavBasariSiralamasi_PuanTuru" /><b:bDropDownList ID="bDropDownList_PuanTuru" runat="server" />
        <b:bLabel ID="bLabel2" runat="server" Text="SinavBasariSiralamasi_OgrenciSirasi" /><b:bDropDownList ID="bDropDownList_OgrenciSirasi" runat="server" />
        <b:bLabel ID="label5" runat="server" Text="SinavBasariSiralamasi_A4" /><b:bCheckBox ID="chkDersBazindaA4" runat="server" />
        <b:bButton ID="bButton1" runat="server" Text="SinavBasariSiralamasi_RaporAl" OnClick="bButton_DersBazindaBasariListesi_Click" />
        <b:bLegendLabel ID="blegendLabel4" runat="server" Text="SinavBasariSiralamasi_DersBazindaNot" /></td></tr>
    <tr id="trTestPuanListesi" runat="server"><td><b:bLegendLabel ID="blegendLabel7" runat="server" Text="SinavBasariSiralamasi_TestBazindaPuan" />
        <b:bLabel ID="bLabel6" runat="server" Text="SinavBasariSiralamasi_PuanTuru" /><b:bDropDownList ID="bDropDownList_PuanTuru2" runat="server" />
        <b:bLabel ID="bLabel7" runat="server" Text="SinavBasariSiralamasi_OgrenciSirasi" /><b:bDropDownList ID="bDropDownList_OgrenciSirasi2" runat="server" />
        <b:bLabel ID="BLabel8" runat="server" Text="SinavBasariSiralamasi_A4" /><b:bCheckBox ID="chkTestBazindaA4" runat="server" />
        <b:bLabel ID="BLabel9" runat="server" Text="SinavBasariSiralamasi_SinifOkulSiraGoster" /><b:bCheckBox ID="chkTestBazindaSinifOkulSiraGoster" runat="server" />
        <b:bButton ID="bButton3" runat="server" Text="SinavBasariSiralamasi_RaporAl" OnClick="bButton_Test2BazindaBasariListesi_Click" />
        <b:bLegendLabel ID="blegendLabel8" runat="server" Text="SinavBasariSiralamasi_TestBazindaPuanNot" /></td></tr>
    <tr><td><b:bLegendLabel ID="blegendLabel5" runat="server" Text="SinavBasariSiralamasi_GenelBasari" />
        <b:bLabel ID="bLabel3" runat="server" Text="SinavBasariSiralamasi_PuanTuru" /><b:bDropDownList ID="bDropDownList_GenelListePuanTuru" runat="server" />
        <b:bLabel ID="bLabel4" runat="server" Text="SinavBasariSiralamasi_OgrenciSirasi" /><b:bDropDownList ID="bDropDownList_GenelListeOgrenciSirasi" runat="server" />
        <b:bLabel ID="BLabel5" runat="server" Text="SinavBasariSiralamasi_A4" /><b:bCheckBox ID="chkToplamBasariA4" runat="server" />
        <b:bButton ID="bButton2" runat="server" Text="SinavBasariSiralamasi_RaporAl" OnClick="bButton_GenelBasariListesi_Click" />
        <b:bLegendLabel ID="blegendLabel6" runat="server" Text="SinavBasariSiralamasi_GenelBasariNot" /></td></tr>
    <tr><td><b:bLegendLabel ID="blegendLabel9" runat="server" Text="SinavBasariSiralamasi_OkulBasari" />
        <b:bLabel ID="BLabel10" runat="server" Text="SinavBasariSiralamasi_GecmisSinavlar" /><b:bCheckBox ID="BCheckBox_GecmisSinavlar" runat="server" AutoPostBack="true" OnCheckedChanged="BCheckBox_GecmisSinavlar_CheckedChanged" />
        <b:bLabel ID="BLabel_OkullaraGoreBasariListesiA4" runat="server" Text="SinavBasariSiralamasi_A4" Enabled="false" /><b:bCheckBox ID="BCheckBox_OkullaraGoreBasariListesiA4" runat="server" Enabled="false" />
        <b:bLabel ID="BLabel_OkullaraGoreBasariListesiOgrenci" runat="server" Text="SinavBasariSiralamasi_Ogrenci" Enabled="false" /><b:bCheckBox ID="BCheckBox_OkullaraGoreBasariListesiOgrenci" runat="server" Enabled="false" />
        <b:bButton ID="bButton4" runat="server" Text="SinavBasariSiralamasi_RaporAl" OnClick="bButton_OkulBasariListesi_Click" />
        <b:bLegendLabel ID="blegendLabel10" runat="server" Text="SinavBasariSiralamasi_OkulBasariNot" /></td></tr>
</table>
