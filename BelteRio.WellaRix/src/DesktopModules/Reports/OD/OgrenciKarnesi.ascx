<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_OgrenciKarnesi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The report cards of the classes ticked of the active exam: the card type (of the exam's type)
     and the students' order. --%>
<uc:SinifSelector ID="SinifSelector" runat="server" />
<table>
    <tr><td><b:bDropDownList ID="BDropDownList_KarneTuru" runat="server" /></td>
        <td><b:bDropDownList ID="ddlSiralamaTuru" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
