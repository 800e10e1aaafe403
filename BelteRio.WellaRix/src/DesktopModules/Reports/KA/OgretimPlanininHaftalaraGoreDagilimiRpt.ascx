<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_KA_OgretimPlanininHaftalaraGoreDagilimiRpt" %>
<b:bDropDownList ID="bDdlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDdlSeviye_SelectedIndexChanged" />
<b:bDropDownList ID="bDdlDers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDdlDers_SelectedIndexChanged" />
<b:bActionBar ID="bActBar" runat="server" OnActionBarClick="bActBar_ActionBarClick" />
<b:bTreeView ID="tvOgretimProgrami" runat="server" DataFieldID="DugumID" DataFieldParentID="ParentDugumID" DataTextField="DugumAciklama" DataValueField="DugumID" />
