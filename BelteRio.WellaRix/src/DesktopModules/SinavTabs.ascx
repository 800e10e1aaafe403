<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinavTabs" %>
<b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStript_Click">
    <Tabs>
        <rad:Tab Text="YeniSinav_Sinavlar" Value="1" />
        <rad:Tab Text="YeniSinav_SinavKurumlari" Value="2" />
        <rad:Tab Text="YeniSinav_SinavDuyurulari" Value="3" />
        <rad:Tab Text="YeniSinav_OgrenciBilgileri" Value="4" />
        <rad:Tab Text="YeniSinav_SinavKitapcigi" Value="5" />
        <rad:Tab Text="YeniSinav_CevapAnahtari" Value="6" />
        <rad:Tab Text="YeniSinav_OptikForm" Value="7" />
        <rad:Tab Text="YeniSinav_SinavOptikDosyalari" Value="8" />
        <rad:Tab Text="YeniSinav_OgrenciDegerlendirme" Value="9" />
        <rad:Tab Text="YeniSinav_OgrenciCevaplari" Value="10" />
        <rad:Tab Text="YeniSinav_PuanHesabi" Value="11" />
        <rad:Tab Text="YeniSinav_SMS" Value="12" />
    </Tabs>
</b:bTabStript>
