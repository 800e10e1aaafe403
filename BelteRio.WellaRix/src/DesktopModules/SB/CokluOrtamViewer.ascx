<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_CokluOrtamViewer" %>
<script type="text/javascript">
    // The image or video (kind, its SoruCokluOrtamIcerikID, size, votes shown, side size) from
    // PreviewImage.aspx.
    function OnIzleme(tur, id, w, h, yp, ss) {
        var src = 'DesktopModules/SB/PreviewImage.aspx?id=' + id + (tur == 'resim' && ss > 0 ? '&ss=' + ss : '');
        document.getElementById('divOnIzleme').innerHTML = tur == 'resim' ? '<img src="' + src + '" />'
            : '<video controls="controls" width="' + w + '" height="' + h + '" src="' + src + '"></video>';
    }
    // The stars light up to the one under the mouse, and go back to the vote's stars.
    function onover(id) { var n = parseInt(id.charAt(id.length - 1)); for (var i = 1; i <= 5; i++) { var s = star(i); s.setAttribute('data-class', s.className); s.className = i <= n ? 'StarLight' : 'StarLight2'; } }
    function onout() { for (var i = 1; i <= 5; i++) { var s = star(i); s.className = s.getAttribute('data-class') || s.className; } }
    function star(i) { return document.getElementById('<%= img1.ClientID %>'.replace(/1$/, i)); }
    function closeWindow() { document.getElementById('<%= hdnCikis.ClientID %>').value = 'true'; var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<asp:HiddenField ID="hdnCikis" runat="server" />
<asp:HiddenField ID="hdnStar1" runat="server" /><asp:HiddenField ID="hdnStar2" runat="server" /><asp:HiddenField ID="hdnStar3" runat="server" />
<asp:HiddenField ID="hdnStar4" runat="server" /><asp:HiddenField ID="hdnStar5" runat="server" />
<asp:Panel ID="pnlViewer" runat="server">
    <b:bLabel ID="lblTxtAdi" runat="server" />
    <div id="divOnIzleme"></div>
    <b:bLabel ID="lblIzlenme" runat="server" Text="CokluOrtamViewer_Izlenme" /> <b:bLabel ID="lblTxtIzlenme" runat="server" />
    <b:bLabel ID="lblOysayisi" runat="server" Text="CokluOrtamViewer_OySayisi" /> <b:bLabel ID="lblTxtOySayisi" runat="server" />
    <b:bLabel ID="lblOyVer" runat="server" Text="CokluOrtamViewer_OyVer" />
    <b:bButton ID="img1" runat="server" Value="1" CssClass="StarLight2" OnClick="img_Click" />
    <b:bButton ID="img2" runat="server" Value="2" CssClass="StarLight2" OnClick="img_Click" />
    <b:bButton ID="img3" runat="server" Value="3" CssClass="StarLight2" OnClick="img_Click" />
    <b:bButton ID="img4" runat="server" Value="4" CssClass="StarLight2" OnClick="img_Click" />
    <b:bButton ID="img5" runat="server" Value="5" CssClass="StarLight2" OnClick="img_Click" />
    <br />
    <b:bHyperLink ID="hlYorumYaz" runat="server" Text="CokluOrtamViewer_YorumYaz" NavigateUrl="javascript:void(0);" />
    <b:bTextBox ID="txtYorum" runat="server" TextMode="MultiLine" />
    <b:bLinkButton ID="lbkBtnYorumGonder" runat="server" Text="CokluOrtamViewer_YorumGonder" OnClick="lbkBtnYorumGonder_Click" />
    <asp:Repeater ID="rptYorumlar" runat="server">
        <ItemTemplate><div class="yorum"><b><%# Eval("GonderenAdiSoyadi") %></b>: <%# HttpUtility.HtmlEncode(Eval("Yorumu").ToString()) %></div></ItemTemplate>
    </asp:Repeater>
</asp:Panel>
<b:bActionBar ID="actionBar" runat="server" />
