<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_KonuKazanimSoruSayilari" %>
<%-- The exam's categories, their courses (with the questions they still need) and the chosen
     topics (or outcomes) with the bank's questions at each difficulty (h..) and the number asked
     of each (ddl..); Kaydet (btnKaydet) draws them at random. --%>
<script type="text/javascript">
    // Each difficulty's list offers 0 up to the bank's questions there (its hidden field).
    window.addEventListener('load', function () {
        var h = document.getElementsByTagName('input');
        for (var i = 0; i < h.length; i++) {
            var s = /\$h(CK|K|O|Z|CZ)$/.test(h[i].name) && document.getElementsByName(h[i].name.replace(/\$h(\w+)$/, '$ddl$1'))[0];
            if (s) for (var n = s.options.length; n <= +h[i].value; n++) s.options.add(new Option(n, n));
        }
    });
</script>
<b:bGrid ID="gKn" runat="server" AutoGenerateColumns="false" OnNeedDataSource="gKn_NeedDataSource"
    OnItemDataBound="gKn_ItemDataBound" OnDetailTableDataBind="gKn_DetailTableDataBind">
    <MasterTableView DataKeyNames="SinavKategoriID">
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavKategoriID" DataField="SinavKategoriID" Display="false" />
            <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" HeaderText="SinavKitapcigiOlusturma_BolumKategorisi" />
        </Columns>
        <DetailTables>
            <rad:GridTableView DataKeyNames="SinavDersID" AutoGenerateColumns="false">
                <Columns>
                    <rad:GridBoundColumn UniqueName="SinavDersID" DataField="SinavDersID" Display="false" />
                    <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="SinavKitapcigiOlusturma_DersAdi" />
                    <rad:GridBoundColumn UniqueName="EksikSoruSayisi" DataField="EksikSoruSayisi" Display="false" />
                    <rad:GridBoundColumn UniqueName="EksikDersSoruSayisi" DataField="EksikSoruSayisi" HeaderText="SinavKitapcigiOlusturma_KalanSoruSayisi" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView DataKeyNames="DugumID" AutoGenerateColumns="false">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="DugumID" DataField="DugumID" Display="false" />
                            <rad:GridBoundColumn UniqueName="KazanimID" DataField="KazanimID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SinavDersID" DataField="SinavDersID" Display="false" />
                            <rad:GridBoundColumn UniqueName="DugumAciklama" DataField="DugumAciklama" HeaderText="SinavKitapcigiOlusturma_Konu" />
                            <rad:GridTemplateColumn UniqueName="CokKolay" HeaderText="ZorlukDereceleri_CokKolay"><ItemTemplate>
                                <asp:HiddenField ID="hCK" runat="server" Value='<%# Eval("CokKolay") %>' /><b:bDropDownList ID="ddlCK" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="Kolay" HeaderText="ZorlukDereceleri_Kolay"><ItemTemplate>
                                <asp:HiddenField ID="hK" runat="server" Value='<%# Eval("Kolay") %>' /><b:bDropDownList ID="ddlK" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="Orta" HeaderText="ZorlukDereceleri_Orta"><ItemTemplate>
                                <asp:HiddenField ID="hO" runat="server" Value='<%# Eval("Orta") %>' /><b:bDropDownList ID="ddlO" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="Zor" HeaderText="ZorlukDereceleri_Zor"><ItemTemplate>
                                <asp:HiddenField ID="hZ" runat="server" Value='<%# Eval("Zor") %>' /><b:bDropDownList ID="ddlZ" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="CokZor" HeaderText="ZorlukDereceleri_CokZor"><ItemTemplate>
                                <asp:HiddenField ID="hCZ" runat="server" Value='<%# Eval("CokZor") %>' /><b:bDropDownList ID="ddlCZ" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        </Columns>
                    </rad:GridTableView>
                </DetailTables>
            </rad:GridTableView>
        </DetailTables>
    </MasterTableView>
</b:bGrid>
<b:bButton ID="btnKaydet" runat="server" Text="SinavKitapcigiOlusturma_Kaydet" OnClick="btnKaydet_Click" />
<asp:HiddenField ID="hdnCurrentID" runat="server" />
<asp:HiddenField ID="hdnLastSoruSay" runat="server" />
<asp:HiddenField ID="hdnLastKalanSoruSay" runat="server" />
