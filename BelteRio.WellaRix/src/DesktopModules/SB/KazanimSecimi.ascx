<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.KazanimSecimi" %>
<%-- The programme's outcome tree (SoruKazanimlariSecme reads its ticked outcomes): the tops of
     the topic's programme, opened level by level. --%>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bTreeView ID="btvOgretimProgrami" runat="server" CheckBoxes="true" OnNodeExpand="btvOgretimProgrami_NodeExpand" />
<b:bActionBar ID="actionBarOgretimProgrami" runat="server" />
