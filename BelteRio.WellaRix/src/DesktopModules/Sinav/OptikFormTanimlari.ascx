<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.OptikFormTanimlari" %>
<%-- The optical-form templates: a click on a form lists its fields with their start and end columns
     (saved all at once), the copy panel (a new form with the code and name given and these fields),
     the reset to the form's default columns and the delete. --%>
<script type="text/javascript">
    // The action bars' client functions: the copy panel (Kopyala, setYeniForm) and the confirmations.
    function setYeniForm(d) { document.getElementById('<%= YeniForm.ClientID %>').style.display = d; }
    function Kopyala() { setYeniForm(''); }
    function Varsayilan() { return confirm('OptikFormTanimlari_VarsayilanFormMsg'); }
    function Sil() { return confirm('OptikFormTanimlari_FormSilMsg'); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="lpOft" runat="server" />
<b:bGrid ID="grdOptikFormlar" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdOptikFormlar_NeedDataSource"
    OnSelectedIndexChanged="grdOptikFormlar_SelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OptikFormID" DataField="OptikFormID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavTurID" DataField="SinavTurID" Display="false" />
            <rad:GridBoundColumn UniqueName="isFenrario" DataField="isFenrario" Display="false" />
            <rad:GridBoundColumn UniqueName="OptikFormKodu" DataField="OptikFormKodu" HeaderText="OptikFormTanimlari_OptikFormKodu" />
            <rad:GridBoundColumn UniqueName="OptikFormAdi" DataField="OptikFormAdi" HeaderText="OptikFormTanimlari_OptikFormAdi" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bGrid ID="grdOptikFormDetaylari" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdOptikFormDetaylari_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OptikFormDetayID" DataField="OptikFormDetayID" Display="false" />
            <rad:GridBoundColumn UniqueName="OptikFormAlanTurID" DataField="OptikFormAlanTurID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavDersSabitID" DataField="SinavDersSabitID" Display="false" />
            <rad:GridBoundColumn UniqueName="OptikFormAlanDBKarsilikID" DataField="OptikFormAlanDBKarsilikID" Display="false" />
            <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" Display="false" />
            <rad:GridBoundColumn UniqueName="AlanAdi" DataField="AlanAdi" HeaderText="OptikFormTanimlari_AlanAdi" />
            <rad:GridTemplateColumn UniqueName="Baslangic" HeaderText="OptikFormTanimlari_Baslangic">
                <ItemTemplate><b:bTextBox ID="txtBaslangic" runat="server" Width="40" Text='<%# Eval("Baslangic") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Bitis" HeaderText="OptikFormTanimlari_Bitis">
                <ItemTemplate><b:bTextBox ID="txtBitis" runat="server" Width="40" Text='<%# Eval("Bitis") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="BaslangicOrg" DataField="BaslangicOrg" Display="false" />
            <rad:GridBoundColumn UniqueName="BitisOrg" DataField="BitisOrg" Display="false" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="abOptikFormTanimlari" runat="server" OnActionBarClick="abOptikFormTanimlari_ActionBarClick" />
<div id="YeniForm" runat="server" style="display:none">
    <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OptikFormTanimlari_KopyalanacakOptikFormBilgileri" />
    <table>
        <tr>
            <td><b:bLabel ID="lblOptikFormKodu" runat="server" Text="OptikFormTanimlari_OptikFormKodu" AssociatedControlID="txtOptikFormKodu" /></td>
            <td><b:bTextBox ID="txtOptikFormKodu" runat="server" MaxLength="50" />
                <b:bRequiredFieldValidator ID="rfvTxtOptikFormKodu" runat="server" ControlToValidate="txtOptikFormKodu" ValidationGroup="grpCopy" Text="*" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblOptikFormOptikFormAdi" runat="server" Text="OptikFormTanimlari_OptikFormAdi" AssociatedControlID="txtOptikFormAdi" /></td>
            <td><b:bTextBox ID="txtOptikFormAdi" runat="server" MaxLength="250" />
                <b:bRequiredFieldValidator ID="rfvTxtOptikFormAdi" runat="server" ControlToValidate="txtOptikFormAdi" ValidationGroup="grpCopy" Text="*" /></td>
        </tr>
    </table>
    <b:bActionBar ID="abOptikFormKopyala" runat="server" OnActionBarClick="abOptikFormKopyala_ActionBarClick" />
</div>
