<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_SB_KullanimIstatistikleriRpt" %>
<b:bLegendLabel ID="lblKullaniciIstatistikleri" runat="server" Text="KullanimIstatistikleriRpt_KullaniciIstatistikleri" />
<table>
    <tr><td><b:bLabel ID="lblKomisyonUyesiSayisi" runat="server" Text="KullanimIstatistikleriRpt_KomisyonUyesiSayisi" /></td><td><b:bTextBox ID="txtKomisyonUyesiSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSoruEklemeYetkisineSahipKullaniciSayisi" runat="server" Text="KullanimIstatistikleriRpt_SoruEklemeYetkisineSahipKullaniciSayisi" /></td><td><b:bTextBox ID="txtSoruEklemeYetkisineSahipKullaniciSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblKitapcikOlusturmaYetkisineSahipKullaniciSayisi" runat="server" Text="KullanimIstatistikleriRpt_KitapcikOlusturmaYetkisineSahipKullaniciSayisi" /></td><td><b:bTextBox ID="txtKitapcikOlusturmaYetkisineSahipKullaniciSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSoruBankasiKullaniminiDurduranKullaniciSayisi" runat="server" Text="KullanimIstatistikleriRpt_SoruBankasiKullaniminiDurduranKullaniciSayisi" /></td><td><b:bTextBox ID="txtSoruBankasiKullaniminiDurduranKullaniciSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblToplamKullaniciSayisi" runat="server" Text="KullanimIstatistikleriRpt_ToplamKullaniciSayisi" /></td><td><b:bTextBox ID="txtToplamKullaniciSayisi" runat="server" ReadOnly="true" /></td></tr>
</table>
<b:bLegendLabel ID="lblSoruIstatistikleri" runat="server" Text="KullanimIstatistikleriRpt_SoruIstatistikleri" />
<table>
    <tr><td><b:bLabel ID="lblOnayBekleyenSoruSayisi" runat="server" Text="KullanimIstatistikleriRpt_OnayBekleyenSoruSayisi" /></td><td><b:bTextBox ID="txtOnayBekleyenSoruSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblOnaylananSoruSayisi" runat="server" Text="KullanimIstatistikleriRpt_OnaylananSoruSayisi" /></td><td><b:bTextBox ID="txtOnaylananSoruSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblIadeEdilenSoruSayisi" runat="server" Text="KullanimIstatistikleriRpt_IadeEdilenSoruSayisi" /></td><td><b:bTextBox ID="txtIadeEdilenSoruSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblBankadakiToplamSoruSayisi" runat="server" Text="KullanimIstatistikleriRpt_BankadakiToplamSoruSayisi" /></td><td><b:bTextBox ID="txtBankadakiToplamSoruSayisi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblHazirlananKitapcikSayisi" runat="server" Text="KullanimIstatistikleriRpt_HazirlananKitapcikSayisi" /></td><td><b:bTextBox ID="txtHazirlananKitapcikSayisi" runat="server" ReadOnly="true" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
