<%@ Control Language="C#" AutoEventWireup="true" Inherits="Reports_OgretimProgramiRpt" %>
<table>
    <tr><td><b:bLabel ID="bLblSeviye" runat="server" Text="RaporKazanim_Seviye" /></td>
        <td><b:bDropDownList ID="bDdlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDdlSeviye_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="bLblDers" runat="server" Text="RaporKazanim_Ders" /></td>
        <td><b:bDropDownList ID="bDdlDers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDdlDers_SelectedIndexChanged" /></td></tr>
</table>
<b:bActionBar ID="bActBar" runat="server" OnActionBarClick="bActBar_ActionBarClick" />
<b:bTreeView ID="tvOgretimProgrami" runat="server" DataFieldID="DugumID" DataFieldParentID="ParentDugumID" DataTextField="DugumAciklama" DataValueField="DugumID" />
