<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_OnlineSinavPage" %>
<%@ Register TagPrefix="uc" TagName="SinavDersSoruSelector" Src="~/DesktopModules/Sinav/SinavDersSoruSelector.ascx" %>
<%-- The online exam's window: the courses, the question buttons, the question with its choices
     (a click marks or clears the answer), the time left and the finish, which goes to RAM. --%>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title></title>
<script type="text/javascript">
    function radCloseWindow() { window.close(); }
    function ShowWindow(url) { window.open(url); return false; }
    function SinaviBitir() { window['<%= RAM.ClientID %>'].AjaxRequest('Bitir'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<b:bLoadingPanel ID="loadingSoru" runat="server" />
<b:bLoadingPanel ID="loadingSoruSel" runat="server" />
<asp:HiddenField ID="hdn" runat="server" />
<asp:HiddenField ID="hdnSoruSure" runat="server" />
<asp:HiddenField ID="hdnSinavSuresi" runat="server" />
<asp:HiddenField ID="hdnSinavKitapcikSoruID" runat="server" />
<asp:Image ID="Image_UploadOnlineSinavLogo" runat="server" />
<table>
    <tr>
        <td><b:bLabel ID="lblBolumTxt" runat="server" Text="OnlineSinav_DersAdi" />
            <div id="divBolum" runat="server"><b:bLabel ID="lblBolum" runat="server" /></div></td>
        <td><div id="divSure" runat="server"><b:bLabel ID="lblKalanSureTxt" runat="server" Text="OnlineSinav_KalanSure" />
            <b:bLabel ID="lblKalanSure" runat="server" /></div></td>
        <td id="sinaviBitirTD" runat="server" onclick="SinaviBitir();">OnlineSinav_SinaviBitir</td>
    </tr>
</table>
<asp:Panel ID="pnlDersSoruSelector" runat="server">
    <b:bLabel ID="lblDersler" runat="server" Text="OnlineSinav_DersAdi" />
    <div id="divDersler" runat="server"><asp:Panel ID="phDersler" runat="server" /></div>
    <div id="divSoruSelector" runat="server">
        <uc:SinavDersSoruSelector ID="sinavDersSoruSelector" runat="server" OnClick="sinavSoruSelector_Click" />
    </div>
    <table><tr><td id="tdDersSelAlt" runat="server">
        <b:bButton ID="btnOnceki" runat="server" Text="OnlineSinav_Onceki" CausesValidation="false" OnClick="btnOncekiDers_Click" />
        <b:bButton ID="btnSonraki" runat="server" Text="OnlineSinav_Sonraki" CausesValidation="false" OnClick="btnSonrakiDers_Click" />
    </td></tr></table>
</asp:Panel>
<div id="divOnlineSinav" runat="server">
    <asp:Panel ID="pnlSoru" runat="server">
        <div id="divSoru" runat="server">
            <div id="divShowSoru" runat="server">
                <table>
                    <tr><td id="tdSoruNo" runat="server"></td></tr>
                    <tr><td id="tdSoruMetni" runat="server"></td></tr>
                </table>
                <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server"><table>
                    <tr><td>A)</td><td id="tdCevapAltAlta1" runat="server"></td></tr>
                    <tr><td>B)</td><td id="tdCevapAltAlta2" runat="server"></td></tr>
                    <tr><td>C)</td><td id="tdCevapAltAlta3" runat="server"></td></tr>
                    <tr><td>D)</td><td id="tdCevapAltAlta4" runat="server"></td></tr>
                    <tr><td>E)</td><td id="tdCevapAltAlta5" runat="server"></td></tr>
                </table></asp:Panel>
                <asp:Panel ID="PanelCevapSiklariIkili" runat="server"><table>
                    <tr><td>A)</td><td id="tdCevapIkili1" runat="server"></td><td>B)</td><td id="tdCevapIkili2" runat="server"></td></tr>
                    <tr><td>C)</td><td id="tdCevapIkili3" runat="server"></td><td>D)</td><td id="tdCevapIkili4" runat="server"></td></tr>
                    <tr><td>E)</td><td id="tdCevapIkili5" runat="server"></td></tr>
                </table></asp:Panel>
                <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table><tr>
                    <td id="tdCevapYanYana1" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td>
                    <td id="tdCevapYanYana4" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td>
                </tr></table></asp:Panel>
            </div>
        </div>
    </asp:Panel>
    <asp:Panel ID="PanelKlasikSinav" runat="server"><b:bTextBox ID="txtOgrenciCevabi" runat="server" TextMode="MultiLine" /></asp:Panel>
    <asp:Panel ID="pnlYanitlar" runat="server">
        <div id="divYanitlar" runat="server">
            <b:bButton ID="btnASikki" runat="server" Text="A" CausesValidation="false" OnClick="cevapKaydet_Click" />
            <b:bButton ID="btnBSikki" runat="server" Text="B" CausesValidation="false" OnClick="cevapKaydet_Click" />
            <b:bButton ID="btnCSikki" runat="server" Text="C" CausesValidation="false" OnClick="cevapKaydet_Click" />
            <b:bButton ID="btnDSikki" runat="server" Text="D" CausesValidation="false" OnClick="cevapKaydet_Click" />
            <b:bButton ID="btnESikki" runat="server" Text="E" CausesValidation="false" OnClick="cevapKaydet_Click" />
        </div>
    </asp:Panel>
    <b:bLabel ID="lblDurum" runat="server" />
    <b:bHyperLink ID="btnSinav" runat="server" NavigateUrl="#" />
</div>
</form>
</body>
</html>
