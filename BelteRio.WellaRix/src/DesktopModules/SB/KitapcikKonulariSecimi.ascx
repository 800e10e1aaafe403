<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KitapcikKonulariSecimi" %>
<%@ Register TagPrefix="uc" TagName="KonuSecimi" Src="~/DesktopModules/SB/KonuSecimi.ascx" %>
<%-- The booklet builder's first step: the topics ticked in the teacher's topic tree (those with
     questions) go on to the question counts (KitapcikSorulariSecimi). --%>
<uc:KonuSecimi ID="konuSecimi" runat="server" />
<b:bActionBar ID="actionBarKitapcikKonulariSecimi" runat="server" OnActionBarClick="actionBarKitapcikKonulariSecimi_ActionBarClick" />
