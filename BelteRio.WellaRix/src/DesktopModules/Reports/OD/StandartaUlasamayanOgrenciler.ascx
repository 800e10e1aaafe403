<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_StandartaUlasamayanOgrenciler" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- For the classes ticked of the active exam: the topic scan by success rate of a course (its
     threshold, its order) and the list of the students below the standard in a course (its order). --%>
<uc:SinifSelector ID="SinifSelector" runat="server" />
<table>
    <tr><td><b:bDropDownList ID="ddlDersAdi" runat="server" /></td>
        <td><b:bTextBox ID="txtBasariSiniri" runat="server" /></td>
        <td><b:bDropDownList ID="ddlSiralamaTuru" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<table>
    <tr><td><b:bDropDownList ID="ddlDersAdiStandart" runat="server" /></td>
        <td><b:bDropDownList ID="ddlSiralamaTuruStandart" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBarStandard" runat="server" OnActionBarClick="actionBarStandard_Click" />
