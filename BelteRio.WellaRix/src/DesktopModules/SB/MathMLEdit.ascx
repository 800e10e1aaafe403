<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_MathMLEdit" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // Apply: the formula as MathML goes to the server, which makes its image.
    function pasteMHtml() { document.getElementById('<%= eqMLHidden.ClientID %>').value = document.getElementById('mathmlMetni').value; }
    // The image goes into the editor of the page that opened the window (EditorName).
    function PasteEQHTML(html) {
        var e = (window.opener || window.parent).document.getElementById(document.getElementById('<%= hiddenFieldEditorName.ClientID %>').value);
        if (e) e.value += html; radCloseNoReloadWindow();
    }
</script>
<asp:HiddenField ID="hiddenFieldEditorName" runat="server" />
<asp:HiddenField ID="eqMLHidden" runat="server" />
<asp:Image ID="javaImg" runat="server" Visible="false" /><b:bLabel ID="javaLbl" runat="server" Visible="false" />
<textarea id="mathmlMetni" rows="10" cols="80"><%= HttpUtility.HtmlEncode(MathML) %></textarea>
<table>
    <tr><td><b:bDropDownList ID="fontDdl" runat="server" /></td><td><b:bDropDownList ID="fontSizeDdl" runat="server" /></td><td><b:bDropDownList ID="fontTypeDdl" runat="server" /></td></tr>
</table>
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
