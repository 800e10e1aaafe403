<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavDuyuruDetayGoster" %>
<script type="text/javascript">
    // The client functions the action bar names: close the window, or close it and open the
    // institution's student entry (hdnBilgiGirisiURL) in the main window.
    function radClosePage() { window.close(); }
    function radClosePageRedirectBilgiGirisi() {
        if (window.opener) window.opener.location.href = document.getElementById('<%= hdnBilgiGirisiURL.ClientID %>').value;
        window.close();
    }
</script>
<asp:HiddenField ID="hdnBilgiGirisiURL" runat="server" Value="DesktopDefault.aspx?tabid=17&amp;tabindex=7" />
<table>
    <tr><td><b:bLabel ID="lblKimden" runat="server" Text="SinavDuyuruDetayGoster_Kimden" /></td>
        <td><b:bTextBox ID="txtKimden" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblBaslik" runat="server" Text="SinavDuyuruDetayGoster_Baslik" /></td>
        <td><b:bTextBox ID="txtBaslik" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblMesaj" runat="server" Text="SinavDuyuruDetayGoster_Mesaj" /></td>
        <td><b:bTextBox ID="txtMesaj" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblDuyuruTarihi" runat="server" Text="SinavDuyuruDetayGoster_DuyuruTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpDuyuruTarihi" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
