<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_OgretmenSoruKitapciklari" %>
<%-- The teacher's booklet archive: each booklet downloaded (DownloadKitapcik.aspx), opened for
     editing (KitapcikSorulariKayit) or deleted. --%>
<script type="text/javascript">
    function Download(id) { window.location.href = '<%= ResolveUrl("~/DesktopModules/SB/DownloadKitapcik.aspx") %>?ID=' + id; }
    function Edit(url) { window.location.href = url; }
</script>
<b:bWindow ID="BWindow1" runat="server" />
<b:bGrid ID="grdOgretmenSoruKitapciklari" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdOgretmenSoruKitapciklari_NeedDataSource" OnItemDataBound="grdOgretmenSoruKitapciklari_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SoruKitapcikID" DataField="SoruKitapcikID" Display="false" />
            <rad:GridBoundColumn UniqueName="KitapcikAdi" DataField="KitapcikAdi" HeaderText="OgretmenSoruKitapciklari_KitapcikAdi" />
            <rad:GridBoundColumn UniqueName="Aciklama" DataField="Aciklama" HeaderText="OgretmenSoruKitapciklari_Aciklama" />
            <rad:GridBoundColumn UniqueName="SoruSayisi" DataField="SoruSayisi" HeaderText="OgretmenSoruKitapciklari_SoruSayisi" />
            <rad:GridBoundColumn UniqueName="IstekTarihi" DataField="IstekTarihi" HeaderText="OgretmenSoruKitapciklari_IstekTarihi" />
            <rad:GridBoundColumn UniqueName="OlusturulmaTarihi" DataField="OlusturulmaTarihi" HeaderText="OgretmenSoruKitapciklari_OlusturulmaTarihi" />
            <rad:GridTemplateColumn UniqueName="Download">
                <ItemTemplate><b:bLinkButton ID="btnDownload" runat="server" Text="OgretmenSoruKitapciklari_Indir" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Edit">
                <ItemTemplate><b:bLinkButton ID="btnEdit" runat="server" Text="OgretmenSoruKitapciklari_Duzenle" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Delete">
                <ItemTemplate><asp:LinkButton ID="btnDelete" runat="server" Text="OgretmenSoruKitapciklari_Sil" OnClick="btnDelete_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="actionBarOgretmenSoruKitapciklari" runat="server" />
