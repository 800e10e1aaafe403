<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_CokluOrtamlar" %>
<script type="text/javascript">
    // A found image or video: the viewer (CokluOrtamViewer) with votes and comments.
    function showRadWindow(url, soruID) { RadShowWindow(url + '&sid=' + soruID + '&yp=1', 600, 600); }
</script>
<b:bWindow ID="BWindow" runat="server" />
<table>
    <tr><td><b:bLabel ID="lblCokluOrtamTipi" runat="server" Text="CokluOrtamlar_CokluOrtamTipi" /></td><td><b:bDropDownList ID="ddlCokluOrtamTipi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblAnahtarKelime" runat="server" Text="CokluOrtamlar_AnahtarKelime" /></td>
        <td><b:bTextBox ID="txtAnahtarKelime" runat="server" /><b:bButton ID="btnAra" runat="server" Text="CokluOrtamlar_Ara" OnClick="btnAra_Click" /></td></tr>
</table>
<b:bLabel ID="lblSonuc" runat="server" /> <b:bLabel ID="lblSayfaBilgisi" runat="server" />
<asp:Repeater ID="dlVideos" runat="server" OnItemDataBound="dlVideos_ItemDataBound">
    <ItemTemplate>
        <div class="cokluOrtam">
            <asp:HiddenField ID="hdnSoruID" runat="server" Value='<%# Eval("SoruID") %>' />
            <asp:HiddenField ID="hdnCokluOrtamIcerikID" runat="server" Value='<%# Eval("SoruCokluOrtamIcerikID") %>' />
            <asp:HiddenField ID="hdnToplamOySayisi" runat="server" Value='<%# Eval("OySayisi") %>' />
            <asp:HiddenField ID="hdnToplamOyPuani" runat="server" Value='<%# Eval("ToplamOyPuani") %>' />
            <asp:Panel ID="pnlVideo" runat="server" CssClass="video" />
            <asp:Panel ID="pnlResim" runat="server"><iframe id="previewImageIframe" runat="server" width="150" height="150" frameborder="0"></iframe></asp:Panel>
            <b:bLinkButton ID="lblTxtAdi" runat="server" Text='<%# Eval("DosyaAdi") %>' />
            <asp:Image ID="img1" runat="server" /><asp:Image ID="img2" runat="server" /><asp:Image ID="img3" runat="server" /><asp:Image ID="img4" runat="server" /><asp:Image ID="img5" runat="server" />
            <span class="izlenme"><%# Eval("IzlenmeSayisi") %></span> <span class="yorum"><%# Eval("YorumSayisi") %></span>
        </div>
    </ItemTemplate>
</asp:Repeater>
<b:bLinkButton ID="lnkBtnGeri" runat="server" Text="CokluOrtamlar_Geri" OnClick="lnkBtnGeri_Click" />
<b:bLinkButton ID="lnkBtnIleri" runat="server" Text="CokluOrtamlar_Ileri" OnClick="lnkBtnIleri_Click" />
