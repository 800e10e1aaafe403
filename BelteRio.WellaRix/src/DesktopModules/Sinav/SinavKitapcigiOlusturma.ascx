<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavDersiEkleme" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_SinavDersiEkleme.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavKonulariSecimi" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_SinavKonulariSecimi.ascx" %>
<%@ Register TagPrefix="uc" TagName="KonuKazanimSoruSayilari" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_KonuKazanimSoruSayilari.ascx" %>
<%@ Register TagPrefix="uc" TagName="YeniSoruOlusturma" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_YeniSoruOlusturma.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavSorulari" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_SinavSorulari.ascx" %>
<%@ Register TagPrefix="uc" TagName="KitapcikSorulari" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_KitapcikSorulari.ascx" %>
<%-- The booklet wizard: one view a step (courses, topics, question counts, new questions, the
     exam's questions, the booklets); Next (btnIleri) saves the step and opens the next one. --%>
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLegendLabel ID="bLegendSoruLisans" runat="server" />
<div id="divOgrenciArama" runat="server" style="display:none"></div>
<b:bLabel ID="bLabelWordComponents" runat="server" />
<asp:ImageButton ID="ImageButton_down" runat="server" Visible="false" />
<asp:ImageButton ID="ImageButton_close" runat="server" Visible="false" />
<asp:Literal ID="literalWordViewer" runat="server" />
<asp:Literal ID="literalOfficeCompatibilityPack" runat="server" />
<asp:Literal ID="literalOfficeCompatibilityPackSP1" runat="server" />
<asp:Literal ID="literalOfficeCompatibilityPackSP2" runat="server" />
<asp:Literal ID="literalHowToViewWord2007Excel2007Files" runat="server" />
<b:bLoadingPanel ID="loadingMain" runat="server" />
<div id="divMain" runat="server">
    <asp:MultiView ID="mView" runat="server">
        <asp:View ID="vwDersler" runat="server">
            <b:bLabel ID="lblBirinciAdim" runat="server" Text="SinavKitapcigiOlusturma_BirinciAdim" />
            <uc:SinavDersiEkleme ID="SinavDers" runat="server" />
        </asp:View>
        <asp:View ID="vwKonular" runat="server">
            <b:bHelpLabel ID="lblSoruOlusturmaAciklama" runat="server" />
            <b:bLabel ID="lblKonuSecimi" runat="server" Text="SinavKitapcigiOlusturma_KonuSecimi" />
            <uc:SinavKonulariSecimi ID="SinavKonulari" runat="server" />
        </asp:View>
        <asp:View ID="vwSoruSoruSayilari" runat="server">
            <b:bLabel ID="lblKonuKazanimSoruSayilariSecimi" runat="server" Text="SinavKitapcigiOlusturma_KonuKazanimSoruSayilari" />
            <uc:KonuKazanimSoruSayilari ID="KonuKazanimSoruSayilari" runat="server" />
        </asp:View>
        <asp:View ID="vwYeniSinavSorusuEkleme" runat="server">
            <b:bLabel ID="lblYeniSoruEkleme" runat="server" Text="SinavKitapcigiOlusturma_YeniSoruEkleme" />
            <uc:YeniSoruOlusturma ID="YeniSinavSorusuEkleme" runat="server" />
        </asp:View>
        <asp:View ID="vwSorular" runat="server">
            <b:bLabel ID="lblSinavSoruSecimi" runat="server" Text="SinavKitapcigiOlusturma_SinavSoruSecimi" />
            <uc:SinavSorulari ID="SinavSorulari" runat="server" />
        </asp:View>
        <asp:View ID="vwSinavKitapciklari" runat="server">
            <b:bLabel ID="lblSinavKitapciklariOlusturma" runat="server" Text="SinavKitapcigiOlusturma_SinavKitapciklari" />
            <uc:KitapcikSorulari ID="KitapcikSorulari" runat="server" />
        </asp:View>
    </asp:MultiView>
    <b:bButton ID="btnGeri" runat="server" Text="SinavYeniKitapcikOlusturma_Geri" OnClick="btnGeri_Click" CausesValidation="false" />
    <b:bButton ID="btnIleri" runat="server" Text="SinavYeniKitapcikOlusturma_Ileri" OnClick="btnIleri_Click" />
    <asp:HiddenField ID="hdnIndex" runat="server" />
</div>
<div id="divSoru" runat="server" style="display:none">
    <b:bLinkButton ID="lnkKapat" runat="server" Text="SinavKitapcigiOlusturma_Kapat" OnClientClick="this.parentNode.style.display='none';return false;" />
    <table><tr><td id="tdSoruMetni" runat="server"></td></tr></table>
    <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server"><table>
        <tr><td id="secenekNoTdAltAlta1" runat="server"></td><td id="tdCevapAltAlta1" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta2" runat="server"></td><td id="tdCevapAltAlta2" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta3" runat="server"></td><td id="tdCevapAltAlta3" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta4" runat="server"></td><td id="tdCevapAltAlta4" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta5" runat="server"></td><td id="tdCevapAltAlta5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariIkili" runat="server"><table>
        <tr><td id="secenekNoTdIkili1" runat="server"></td><td id="tdCevapIkili1" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili2" runat="server"></td><td id="tdCevapIkili2" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili3" runat="server"></td><td id="tdCevapIkili3" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili4" runat="server"></td><td id="tdCevapIkili4" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili5" runat="server"></td><td id="tdCevapIkili5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table>
        <tr><td id="secenekNoTdYanYana1" runat="server"></td><td id="tdCevapYanYana1" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana2" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana3" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana4" runat="server"></td><td id="tdCevapYanYana4" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana5" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariSutunlu" runat="server"><asp:PlaceHolder ID="sutunluPH" runat="server" /></asp:Panel>
    <b:bLegendLabel ID="lblSoruKazanimlari" runat="server" />
</div>
