<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.BasariSinirlariTanimlama" %>
<b:bLabel ID="bLabelIyari" runat="server" />
<b:bGrid ID="C2" runat="server" AllowPaging="false" OnNeedDataSource="C2_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OkulBasariYuzdesiAraliklariID" DataField="OkulBasariYuzdesiAraliklariID" Display="false" />
            <rad:GridTemplateColumn UniqueName="Baslangic" HeaderText="BasariSinirlariTanimlama_Baslangic">
                <ItemTemplate><b:bTextBox ID="Baslangic" runat="server" Text='<%# Eval("Baslangic") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Bitis" HeaderText="BasariSinirlariTanimlama_Bitis">
                <ItemTemplate><b:bTextBox ID="Bitis" runat="server" Text='<%# Eval("Bitis") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Aciklama" HeaderText="BasariSinirlariTanimlama_Aciklama">
                <ItemTemplate><b:bTextBox ID="Aciklama" runat="server" Text='<%# Eval("Aciklama") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Sil">
                <ItemTemplate><b:bLinkButton ID="bLinkButtonSil" runat="server" Text="BasariSinirlariTanimlama_Sil" CausesValidation="false" OnClick="bLinkButtonSil_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
