<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SinavYerleri_SinavOgrenciYerDagitim" %>
<%-- Distribution to the exam places: only the school that made the active exam (else divIslemYapamaz). --%>
<div id="divDagit" runat="server">
    <b:bCheckBox ID="chkTumOkullaraDagit" runat="server" Text="SinavOgrenciYerDagitim_TumOkullaraDagit" />
    <b:bActionBar ID="action" runat="server" OnActionBarClick="action_ActionBarClick" />
</div>
<div id="divIslemYapamaz" runat="server" style="display:none">
    <b:bLabel ID="lblIslemYapamaz" runat="server" Text="SinavOgrenciYerDagitim_IslemYapamaz" />
</div>
