<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinavPuanHesaplama" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The active exam's score calculation and its cancel, the parents' result documents; with
     ?SMS=1 the results to the students by SMS and e-mail. --%>
<uc:SinavTabs ID="sinavTab" runat="server" />
<table id="TableMain" runat="server">
    <tr><td><b:bCheckBox ID="BCheckBox_SinavaGirmeyenler" runat="server" Text="SinavPuanHesaplama_SinavaGirmeyenleriSil" /></td></tr>
    <tr><td><b:bCheckBox ID="chkDuyurular" runat="server" Text="SinavPuanHesaplama_DuyuruYayinla" /></td></tr>
    <tr><td><b:bActionBar ID="actionBarHesaplama" runat="server" OnActionBarClick="bActionBarHesaplama_ActionBarClick" /></td></tr>
    <tr><td>
        <b:bLabel ID="LblSinavIptalUyari" runat="server" Text="SinavPuanHesaplama_IptalUyari" />
        <b:bCheckBox ID="bcheckboxOptikFormDegerlendirme" runat="server" Checked="true" AutoPostBack="true"
            Text="SinavPuanHesaplama_OptikFormDegerlendirmeIptal" OnCheckedChanged="ChkSinavIptalCheckedChanged" />
        <b:bLinkButton ID="bLinkButton_SinavPuanHesaplama_Iptal" runat="server" Text="SinavPuanHesaplama_Iptal"
            OnClick="bLinkButton_SinavPuanHesaplama_Iptal_Click" />
    </td></tr>
    <tr><td>
        <b:bLinkButton ID="bLinkButton_SinavVeliRaporlariniHazirlama" runat="server" Text="SinavPuanHesaplama_SinavVeliRaporlariniHazirlama"
            OnClick="bLinkButton_SinavVeliRaporlariniHazirlama_Click" />
        <b:bLabel ID="bLabel_SinavVeliRaporlariniHazirlama" runat="server" style="display:none" />
        <rad:RadAjaxTimer ID="RadAjaxTimer1" runat="server" AutoStart="false" OnTick="RadAjaxTimer1_Tick" />
    </td></tr>
</table>
<table id="tableSMS" runat="server" style="display:none">
    <tr><td colspan="2">
        <b:bGrid ID="grdSinavOgrencileri" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true"
            OnNeedDataSource="grdSinavOgrencileri_NeedDataSource" OnItemDataBound="grdSinavOgrencileri_ItemDataBound">
            <ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="Sira" />
                    <rad:GridBoundColumn UniqueName="SinavOgrenciID" DataField="SinavOgrenciID" Display="false" />
                    <rad:GridBoundColumn UniqueName="UserID" DataField="UserID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" />
                    <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" />
                    <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" />
                    <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" />
                    <rad:GridBoundColumn UniqueName="EPosta" DataField="EPosta" />
                    <rad:GridBoundColumn UniqueName="CepTelefonu" DataField="CepTelefonu" />
                    <rad:GridBoundColumn UniqueName="VeliCepTelefonu" DataField="VeliCepTelefonu" />
                    <rad:GridBoundColumn UniqueName="AnneCepTelefonu" DataField="AnneCepTelefonu" />
                    <rad:GridBoundColumn UniqueName="BabaCepTelefonu" DataField="BabaCepTelefonu" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </td></tr>
    <tr><td><b:bLabel ID="lblSmsKime" runat="server" Text="SinavPuanHesaplama_SmsKime" /></td>
        <td><b:bDropDownList ID="ddlMesajGondermeSecenekleri" runat="server" />
            <b:bButton ID="btnSmsGonder" runat="server" Text="SinavPuanHesaplama_SmsGonder" OnClick="btnSmsGonder_Click" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="SinavPuanHesaplama_EmailAdmin" /></td>
        <td><b:bTextBox ID="bTextBox_EMailAdmin" runat="server" />
            <b:bButton ID="BButton_EmailAdmin" runat="server" Text="SinavPuanHesaplama_EmailGonder" OnClick="BButton_EmailAdmin_Click" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="SinavPuanHesaplama_EmailOgrenci" /></td>
        <td><b:bButton ID="BButton_EmailOgrenci" runat="server" Text="SinavPuanHesaplama_EmailGonder" OnClick="BButton_EmailOgrenci_Click" /></td></tr>
</table>
