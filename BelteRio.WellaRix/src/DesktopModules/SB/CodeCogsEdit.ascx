<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.CodeCogsEdit" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // An image's formula opened again (mlText): the LaTeX to edit.
    function SetEquation() { document.getElementById('latexMetni').value = '<%= MathML %>'; }
    // Paste: the formula as LaTeX goes to the server, which makes its image.
    function pasteMHtml() { document.getElementById('<%= eqMLHidden.ClientID %>').value = document.getElementById('latexMetni').value; }
    // The image goes into the editor of the page that opened the window (EditorName).
    function PasteEQHTML(html) {
        var e = (window.opener || window.parent).document.getElementById(document.getElementById('<%= hiddenFieldEditorName.ClientID %>').value);
        if (e) e.value += html; radCloseNoReloadWindow();
    }
</script>
<asp:HiddenField ID="hiddenFieldEditorName" runat="server" />
<asp:HiddenField ID="eqMLHidden" runat="server" />
<textarea id="latexMetni" rows="6" cols="80"></textarea>
<b:bActionBar ID="abCodeCogsEdit" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
