<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_Sinav_YerlesimPlaniListesiRpt" %>
<%@ Register TagPrefix="uc" TagName="SinavBilgisiViewer" Src="~/DesktopModules/Sinav/SinavBilgisiViewer.ascx" %>
<%@ Register TagPrefix="uc" TagName="OkulSinavOgrencileri" Src="~/DesktopModules/SinavYerleri/OkulSinavOgrencileri.ascx" %>
<%-- The active exam, its rooms with their students, and the three prints: the seating plan, the
     students' sheet on A4 and on landscape A4. --%>
<uc:SinavBilgisiViewer ID="SinavBilgisiViewer" runat="server" />
<uc:OkulSinavOgrencileri ID="OkulSinavOgrencileri" runat="server" />
<b:bLabel ID="blabelPrint" runat="server" Text="YerlesimPlaniListesiRpt_YerlesimPlani" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_Click" />
<b:bLabel ID="blabel1" runat="server" Text="YerlesimPlaniListesiRpt_OgrenciCarsafA4" />
<b:bActionBar ID="bActionBar1" runat="server" OnActionBarClick="bActionBarA4_Click" />
<b:bLabel ID="blabel2" runat="server" Text="YerlesimPlaniListesiRpt_OgrenciCarsafA4Yatay" />
<b:bActionBar ID="bActionBar2" runat="server" OnActionBarClick="bActionBarA4Yatay_Click" />
