<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_OnlineSinav" %>
<%-- The online exam's start: the institution's note and the start button (it opens the exam's
     window, OnlineSinav.aspx); once the exam is evaluated, the student's overall figures and the
     statistics of each question of the chosen course. --%>
<script type="text/javascript">
    function radCloseNoReloadWindow() { window.close(); }
    function ShowWindow(url) { window.open(url); return false; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<div id="divOnlineSinav" runat="server">
    <div id="divIstatistik" runat="server" style="display:none">
        <b:bLegendLabel ID="lLblGenelIstatistik" runat="server" Text="OnlineSinav_GenelIstatistik" />
        <table>
            <tr><td><b:bLabel ID="lblSinavaKatilan" runat="server" Text="OnlineSinav_SinavaKatilan" /></td><td><b:bTextBox ID="txtSinavaKatilan" runat="server" ReadOnly="true" /></td>
                <td><b:bLabel ID="lblSinavTarihi" runat="server" Text="OnlineSinav_SinavTarihi" /></td><td><b:bTextBox ID="txtSinavTarihi" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><b:bLabel ID="lblSoruSayisi" runat="server" Text="OnlineSinav_SoruSayisi" /></td><td><b:bTextBox ID="txtSoruSayisi" runat="server" ReadOnly="true" /></td>
                <td><b:bLabel ID="lblSuresi" runat="server" Text="OnlineSinav_Suresi" /></td><td><b:bTextBox ID="txtSuresi" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><b:bLabel ID="lblDogruCevap" runat="server" Text="OnlineSinav_DogruCevap" /></td><td><b:bTextBox ID="txtDogruCevap" runat="server" ReadOnly="true" /></td>
                <td><b:bLabel ID="lblYanlisCevap" runat="server" Text="OnlineSinav_YanlisCevap" /></td><td><b:bTextBox ID="txtYanlisCevap" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><b:bLabel ID="lblBosBirakilan" runat="server" Text="OnlineSinav_BosBirakilan" /></td><td><b:bTextBox ID="txtBosBirakilan" runat="server" ReadOnly="true" /></td>
                <td><b:bLabel ID="lblKullandigiSure" runat="server" Text="OnlineSinav_KullandigiSure" /></td><td><b:bTextBox ID="txtKullandigiSure" runat="server" ReadOnly="true" /></td></tr>
        </table>
        <b:bLegendLabel ID="lLblSoruIStatistikleri" runat="server" Text="OnlineSinav_SoruIstatistikleri" />
        <b:bLabel ID="lblSinavKategorileri" runat="server" Text="OnlineSinav_KategoriAdi" />
        <b:bDropDownList ID="ddlSinavKategorileri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavKategorileri_SelectedIndexChanged" />
        <b:bLabel ID="lblSinavDersi" runat="server" Text="OnlineSinav_DersAdi" />
        <b:bDropDownList ID="ddlSinavDersleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavDersleri_SelectedIndexChanged" />
        <b:bGrid ID="grdSoruIstatistik" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdSoruIstatistik_NeedDataSource"
            OnItemDataBound="grdSoruIstatistik_ItemDataBound">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinavKitapcikSoruID" DataField="SinavKitapcikSoruID" Display="false" />
                    <rad:GridBoundColumn UniqueName="isVitaminKazanimExists" DataField="isVitaminKazanimExists" Display="false" />
                    <rad:GridBoundColumn UniqueName="VitaminKazanimlari" DataField="VitaminKazanimlari" Display="false" />
                    <rad:GridBoundColumn UniqueName="DogruCevapSira" DataField="DogruCevapSira" Display="false" />
                    <rad:GridBoundColumn UniqueName="OgrenciCevabi" DataField="OgrenciCevabi" Display="false" />
                    <rad:GridBoundColumn UniqueName="isDogru" DataField="isDogru" Display="false" />
                    <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" />
                    <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                    <rad:GridBoundColumn UniqueName="SoruKokeni" DataField="SoruKokeni" />
                    <rad:GridBoundColumn UniqueName="DogruCevap" />
                    <rad:GridTemplateColumn UniqueName="Durum"><ItemTemplate><asp:Image ID="imgDurum" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridBoundColumn UniqueName="OgrenciCevap" />
                    <rad:GridBoundColumn UniqueName="Sure" DataField="Sure" />
                    <rad:GridTemplateColumn UniqueName="Vitamin"><ItemTemplate><b:bHyperLink ID="btnSinav" runat="server" NavigateUrl="#" /></ItemTemplate></rad:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </div>
    <div id="divAciklama" runat="server">
        <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OnlineSinav_Talimatlar" />
        <div id="divKurumOnlineAciklama" runat="server"></div>
    </div>
    <b:bButton ID="btnSinavBasla" runat="server" Text="OnlineSinav_SinavaBasla" CausesValidation="false" />
    <b:bButton ID="btnCikis" runat="server" Text="OnlineSinav_Cikis" CausesValidation="false" OnClick="btnCikis_Click" />
</div>
