<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Izleme.KisiselSinavDetay" %>
<%@ Register TagPrefix="uc" TagName="PerformansTablosu" Src="~/DesktopModules/Izleme/ScreenParts/PerformansTablosu.ascx" %>
<uc:PerformansTablosu ID="performansTablosu" runat="server" TabloTipi="SBS_Kisi" />
