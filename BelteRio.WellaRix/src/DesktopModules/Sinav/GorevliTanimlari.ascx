<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_GorevliTanimlari" %>
<script type="text/javascript">
    // The client functions the code-behind names: the staff grid (GridCreated, SelectedRowsCount),
    // the staff form (setDivVisible), the teacher picker window (showWindow); a changed TC number or
    // user name is checked by RAM_AjaxRequest ("TCK", "UN").
    var grdGorevliler = null;
    function GridCreated() { grdGorevliler = this; }
    function SelectedRowsCount() { return grdGorevliler == null ? 0 : grdGorevliler.MasterTableView.SelectedRows.length; }
    function setDivVisible(visible) { document.getElementById('<%= divKullanici.ClientID %>').style.display = visible ? '' : 'none'; }
    function showWindow(url) { return RadShowWindow(url); }
    function kontrolEt(argument) { window['<%= RAM.ClientID %>'].AjaxRequest(argument); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<asp:Panel ID="pnlGorevliler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<div id="divKullanici" runat="server" style="display:none">
    <b:bLegendLabel ID="lLblKisiselBilgiler" runat="server" Text="GorevliTanimlari_KisiselBilgiler" />
    <table>
        <tr><td><b:bLabel ID="lblCinsiyeti" runat="server" Text="GorevliTanimlari_Cinsiyeti" AssociatedControlID="ddlCinsiyeti" /></td>
            <td><b:bDropDownList ID="ddlCinsiyeti" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblAdi" runat="server" Text="GorevliTanimlari_Adi" AssociatedControlID="txtAdi" /></td>
            <td><b:bTextBox ID="txtAdi" runat="server" />
                <b:bRequiredFieldValidator ID="rfvAdi" runat="server" ControlToValidate="txtAdi" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblSoyadi" runat="server" Text="GorevliTanimlari_Soyadi" AssociatedControlID="txtSoyadi" /></td>
            <td><b:bTextBox ID="txtSoyadi" runat="server" />
                <b:bRequiredFieldValidator ID="rfvSoyadi" runat="server" ControlToValidate="txtSoyadi" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblTCKimlikNo" runat="server" Text="GorevliTanimlari_TCKimlikNo" AssociatedControlID="txtTCKimlikNo" /></td>
            <td><b:bTextBox ID="txtTCKimlikNo" runat="server" MaxLength="11" onchange="kontrolEt('TCK');" />
                <b:bRequiredFieldValidator ID="rfvTCKimlikNo" runat="server" ControlToValidate="txtTCKimlikNo" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblEPostaNo" runat="server" Text="GorevliTanimlari_EPosta" AssociatedControlID="txtEPosta" /></td>
            <td><b:bTextBox ID="txtEPosta" runat="server" />
                <b:bRequiredFieldValidator ID="rfvEPosta" runat="server" ControlToValidate="txtEPosta" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblYasamiyor" runat="server" Text="GorevliTanimlari_Yasamiyor" AssociatedControlID="chkYasamiyor" /></td>
            <td><b:bCheckBox ID="chkYasamiyor" runat="server" /></td></tr>
    </table>
    <b:bLegendLabel ID="lLblKullaniciBilgileri" runat="server" Text="GorevliTanimlari_KullaniciBilgileri" />
    <table>
        <tr><td><b:bLabel ID="lblKullaniciAdi" runat="server" Text="GorevliTanimlari_KullaniciAdi" AssociatedControlID="txtKullaniciAdi" /></td>
            <td><b:bTextBox ID="txtKullaniciAdi" runat="server" onchange="kontrolEt('UN');" />
                <b:bRequiredFieldValidator ID="rfvKullaniciAdi" runat="server" ControlToValidate="txtKullaniciAdi" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblSifre" runat="server" Text="GorevliTanimlari_Sifre" AssociatedControlID="txtSifre" /></td>
            <td><b:bTextBox ID="txtSifre" runat="server" TextMode="Password" />
                <b:bRequiredFieldValidator ID="rfvSifre" runat="server" ControlToValidate="txtSifre" Text="*" /></td></tr>
        <tr><td><b:bLabel ID="lblHatirlatmaSorusu" runat="server" Text="GorevliTanimlari_HatirlatmaSorusu" AssociatedControlID="txtHatirlatmaSorusu" /></td>
            <td><b:bTextBox ID="txtHatirlatmaSorusu" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblHatirlatmaSorusuCevabi" runat="server" Text="GorevliTanimlari_HatirlatmaSorusuCevabi" AssociatedControlID="txtHatirlatmaSorusuCevabi" /></td>
            <td><b:bTextBox ID="txtHatirlatmaSorusuCevabi" runat="server" TextMode="Password" /></td></tr>
        <tr><td><b:bLabel ID="lblAktifMi" runat="server" Text="GorevliTanimlari_AktifMi" AssociatedControlID="chkAktifMi" /></td>
            <td><b:bCheckBox ID="chkAktifMi" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblKayitTarihi" runat="server" Text="GorevliTanimlari_KayitTarihi" AssociatedControlID="dtpKayitTarihi" /></td>
            <td><b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
                <b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" Text="*" /></td></tr>
    </table>
    <b:bActionBar ID="actionBarKullanici" runat="server" OnActionBarClick="actionBarKullanici_Click" />
</div>
