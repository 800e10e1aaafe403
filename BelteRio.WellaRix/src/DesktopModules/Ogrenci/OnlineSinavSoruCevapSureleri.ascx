<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Ogrenci.OnlineSinavSoruCevapSureleri" %>
<%-- The active exam's online answer times: the report by class, by school or over all. --%>
<b:bLegendLabel ID="lLblSinifBazinda" runat="server" Text="OnlineSinavSoruCevapSureleri_SinifBazinda" />
<b:bButton ID="btnSinifBazinda" runat="server" Text="OnlineSinavSoruCevapSureleri_ListeAl" OnClick="btnSinifBazinda_Click" />
<b:bLegendLabel ID="lLblOkulBazinda" runat="server" Text="OnlineSinavSoruCevapSureleri_OkulBazinda" />
<b:bButton ID="btnOkulBazinda" runat="server" Text="OnlineSinavSoruCevapSureleri_ListeAl" OnClick="btnOkulBazinda_Click" />
<b:bLegendLabel ID="lLblGenelBazda" runat="server" Text="OnlineSinavSoruCevapSureleri_GenelBazda" />
<b:bButton ID="btnGenelBazda" runat="server" Text="OnlineSinavSoruCevapSureleri_ListeAl" OnClick="btnGenelBazda_Click" />
