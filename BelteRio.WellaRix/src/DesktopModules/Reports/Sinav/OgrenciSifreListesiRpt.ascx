<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Sinav.OgrenciSifreListesiRpt" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The school's classes of the teaching year; the chosen ones' student passwords are printed with
     the web and school addresses typed. --%>
<div id="divSinifListeleri" runat="server">
    <uc:SinifSelector ID="SinifSelector" runat="server" />
</div>
<b:bLegendLabel ID="lLblSiralamaTuru" runat="server" Text="OgrenciSifreListesiRpt_SiralamaTuru" />
<b:bDropDownList ID="ddlSiralamaTuru" runat="server" />
<b:bLegendLabel ID="blegendLabel3" runat="server" Text="OgrenciSifreListesiRpt_WwwAdresi" />
<b:bTextBox ID="bTextBox_wwwAdres" runat="server" />
<b:bLegendLabel ID="blegendLabel4" runat="server" Text="OgrenciSifreListesiRpt_OkulAdresi" />
<b:bTextBox ID="bTextBox_okulAdres" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
