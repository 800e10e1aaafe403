<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KomisyonEkleme" %>
<script type="text/javascript">
    // The Cancel button: closes the window this page is shown in.
    function radCloseWindow() { if (window.frameElement && window.frameElement.radWindow) window.frameElement.radWindow.Close(); }
</script>
<table>
    <tr><td><b:bLabel ID="lblKomisyonAdi" runat="server" Text="KomisyonEkleme_KomisyonAdi" AssociatedControlID="txtKomisyonAdi" /></td>
        <td><b:bTextBox ID="txtKomisyonAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKomisyonAdi" runat="server" ControlToValidate="txtKomisyonAdi" ErrorMessage="KomisyonEkleme_KomisyonAdiMsg" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
