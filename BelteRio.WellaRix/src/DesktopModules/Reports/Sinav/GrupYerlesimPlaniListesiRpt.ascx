<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Sinav.GrupYerlesimPlaniListesiRpt" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The exam's student groups by school; the chosen ones are printed. --%>
<uc:SinifSelector ID="SinifSelector" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
