<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_SinavDersiEkleme" %>
<%-- The booklet wizard's first step: the courses the exam may hold; a ticked row is an exam
     course with its number of questions. --%>
<b:bGrid ID="grdDersler" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" SelectedIDUniqueName="DersID"
    OnNeedDataSource="grdDersler_NeedDataSource" OnItemDataBound="grdDersler_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridClientSelectColumn UniqueName="checked" />
            <rad:GridBoundColumn UniqueName="SinavDersID" DataField="SinavDersID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavKategoriID" DataField="SinavKategoriID" Display="false" />
            <rad:GridBoundColumn UniqueName="BolumKategoriID" DataField="BolumKategoriID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavDersSabitID" DataField="SinavDersSabitID" Display="false" />
            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
            <rad:GridBoundColumn UniqueName="isSinavDersi" DataField="isSinavDersi" Display="false" />
            <rad:GridBoundColumn UniqueName="isUsable" DataField="isUsable" Display="false" />
            <rad:GridBoundColumn UniqueName="isKonuAgaciExists" DataField="isKonuAgaciExists" Display="false" />
            <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" HeaderText="SinavKitapcigiOlusturma_BolumKategorisi" />
            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="SinavKitapcigiOlusturma_DersAdi" />
            <rad:GridTemplateColumn UniqueName="DersSoruSayisi" HeaderText="SinavKitapcigiOlusturma_SoruSayisi">
                <ItemTemplate><b:bTextBox ID="txtSoruSayisi" runat="server" Text='<%# Eval("DersSoruSayisi") %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="isPrintable" HeaderText="SinavKitapcigiOlusturma_Basilabilir">
                <ItemTemplate><b:bCheckBox ID="bchP" runat="server" Checked='<%# Convert.ToBoolean(Eval("isPrintable")) %>' /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Aciklama">
                <ItemTemplate><b:bLabel ID="bLabel_Aciklama" runat="server" Text="SinavKitapcigiOlusturma_KonuAgaciYok" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Print">
                <ItemTemplate><b:bLinkButton ID="btnPrint" runat="server" Text="SinavKitapcigiOlusturma_Yazdir" OnClick="btnPrint_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Delete">
                <ItemTemplate><b:bLinkButton ID="btnDelete" runat="server" Text="SinavKitapcigiOlusturma_SorulariSil" OnClick="btnDelete_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
