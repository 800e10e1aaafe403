<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_OnaylananSorular" %>
<script type="text/javascript">
    // A row's detail link: the question in the question viewer (SoruViewer, sid).
    function redirectSoru(link, soruAttr) { RadShowWindow(document.getElementById('<%= hdnSoruGostermeURL.ClientID %>').value + '&sid=' + link.getAttribute(soruAttr), 800, 600); }
    // Cancel, when the list shows the questions similar to one in a window: closes it.
    function closeRadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="hdnSoruGostermeURL" runat="server" />
<asp:Panel ID="pnlSorular" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
