<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Ogrenci.OgrenciListeleri" %>
<%-- The student's result in the exam (its statistics for the chosen subject, the score ranks) and
     the reports of it, shown once the exam is evaluated (trListeler). --%>
<div id="divOnlineSinav" runat="server">
    <b:bLegendLabel ID="bLegendLabel_Ogrenci" runat="server" Text="OnlineSinav_GenelIstatistik" />
    <table>
        <tr>
            <td><b:bLabel ID="lblSinavKategorileri" runat="server" Text="OnlineSinav_KategoriAdi" AssociatedControlID="ddlSinavKategorileri" /></td>
            <td><b:bDropDownList ID="ddlSinavKategorileri" runat="server" /></td>
            <td><b:bLabel ID="lblSinavDersi" runat="server" Text="OnlineSinav_DersAdi" AssociatedControlID="ddlSinavDersleri" /></td>
            <td><b:bDropDownList ID="ddlSinavDersleri" runat="server" AutoPostBack="true" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblKullandigiSure" runat="server" Text="OnlineSinav_KullandigiSure" AssociatedControlID="txtKullandigiSure" /></td>
            <td><b:bTextBox ID="txtKullandigiSure" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSinavaKatilan" runat="server" Text="OnlineSinav_SinavaKatilan" AssociatedControlID="txtSinavaKatilan" /></td>
            <td><b:bTextBox ID="txtSinavaKatilan" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblDogruCevap" runat="server" Text="OnlineSinav_DogruCevap" AssociatedControlID="txtDogruCevap" /></td>
            <td><b:bTextBox ID="txtDogruCevap" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSinavTarihi" runat="server" Text="OnlineSinav_SinavTarihi" AssociatedControlID="txtSinavTarihi" /></td>
            <td><b:bTextBox ID="txtSinavTarihi" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblYanlisCevap" runat="server" Text="OnlineSinav_YanlisCevap" AssociatedControlID="txtYanlisCevap" /></td>
            <td><b:bTextBox ID="txtYanlisCevap" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSoruSayisi" runat="server" Text="OnlineSinav_SoruSayisi" AssociatedControlID="txtSoruSayisi" /></td>
            <td><b:bTextBox ID="txtSoruSayisi" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblBosBirakilan" runat="server" Text="OnlineSinav_BosBirakilan" AssociatedControlID="txtBosBirakilan" /></td>
            <td><b:bTextBox ID="txtBosBirakilan" runat="server" ReadOnly="true" /></td>
            <td><b:bLabel ID="lblSuresi" runat="server" Text="OnlineSinav_Suresi" AssociatedControlID="txtSuresi" /></td>
            <td><b:bTextBox ID="txtSuresi" runat="server" ReadOnly="true" /></td>
        </tr>
    </table>
    <b:bGrid ID="grdOgrenciPuanSira" runat="server" AutoGenerateColumns="true"
        OnNeedDataSource="grdOgrenciPuanSira_NeedDataSource" OnColumnCreated="grdOgrenciPuanSira_ColumnCreated" />
</div>
<table>
    <tr id="trListeler" runat="server">
        <td>
            <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OgrenciListeleri_OgrenciListeleri" />
            <table>
                <tr>
                    <td><b:bLabel ID="BLabel1" runat="server" Text="KonuAnalizleriGenel_Rpt_ReportHeader" /></td>
                    <td><b:bButton ID="bButton_Liste1" runat="server" Text="Sinavlarim_Liste" CausesValidation="false" OnClick="bButton_Liste1_Click" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="BLabel2" runat="server" Text="OgrenciKazanimAnaliziYazili_Header" /></td>
                    <td><b:bLabel ID="BLabel3" runat="server" /></td>
                    <td><b:bButton ID="bButton1" runat="server" Text="Sinavlarim_Liste" CausesValidation="false" OnClick="bButton_Liste2_Click" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="BLabel4" runat="server" Text="OgrenciListeleri_Ogrenci" /></td>
                    <td><b:bLabel ID="BLabel5" runat="server" /></td>
                    <td><b:bDropDownList ID="bDropDownList_KarneTipi" runat="server" /></td>
                    <td><b:bButton ID="bButton2" runat="server" Text="Sinavlarim_Liste" CausesValidation="false" OnClick="bButton_Liste3_Click" /></td>
                </tr>
                <tr>
                    <td><b:bLabel ID="BLabel6" runat="server" /></td>
                    <td><b:bLabel ID="lblGecmisSinavAnaliz" runat="server" Text="GecmisSinavAnalizi_YaziliRpt_Header" /></td>
                    <td><b:bButton ID="btnGecmisSinavAnaliz" runat="server" Text="Sinavlarim_Liste" CausesValidation="false" OnClick="bButton_Liste4_Click" /></td>
                    <td><b:bLabel ID="lblGecmisSinavAnalizAciklama" runat="server" /></td>
                </tr>
            </table>
        </td>
    </tr>
</table>
