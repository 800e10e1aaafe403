<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_IadeEdilenSorular" %>
<script type="text/javascript">
    // A row's detail link: the question in the question viewer (SoruViewer, sid).
    function redirectSoru(link, soruAttr) { RadShowWindow(document.getElementById('<%= hdnSoruGostermeURL.ClientID %>').value + '&sid=' + link.getAttribute(soruAttr), 800, 600); }
</script>
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="hdnSoruGostermeURL" runat="server" />
<asp:Panel ID="pnlSorular" runat="server" />
