<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.OgrenciYonlendirme" %>
<b:bPanel ID="bPanel" runat="server" Text="OgrenciYonlendirme_Ogrenci">
    <b:bGrid ID="C2" runat="server" AllowPaging="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="C2_DetailTableDataBind">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="OgrenciYonlendirme_Ders" />
                <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="OgrenciYonlendirme_BasariYuzde" />
            </Columns>
            <DetailTables>
                <rad:GridTableView DataKeyNames="EgitimYiliID">
                    <Columns>
                        <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                        <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" Display="false" />
                        <rad:GridBoundColumn UniqueName="EgitimYili" DataField="EgitimYili" HeaderText="OgrenciYonlendirme_EgitimYili" />
                        <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="OgrenciYonlendirme_BasariYuzde" />
                    </Columns>
                    <DetailTables>
                        <rad:GridTableView DataKeyNames="KonuID">
                            <Columns>
                                <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                                <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" Display="false" />
                                <rad:GridBoundColumn UniqueName="KonuID" DataField="KonuID" Display="false" />
                                <rad:GridBoundColumn UniqueName="KonuAdi" DataField="KonuAdi" HeaderText="OgrenciYonlendirme_Konu" />
                                <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="OgrenciYonlendirme_BasariYuzde" />
                            </Columns>
                            <DetailTables>
                                <rad:GridTableView DataKeyNames="DugumID">
                                    <Columns>
                                        <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" Display="false" />
                                        <rad:GridBoundColumn UniqueName="DugumID" DataField="DugumID" Display="false" />
                                        <rad:GridBoundColumn UniqueName="DugumAciklama" DataField="DugumAciklama" HeaderText="OgrenciYonlendirme_Konu" />
                                        <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="OgrenciYonlendirme_BasariYuzde" />
                                    </Columns>
                                    <DetailTables>
                                        <rad:GridTableView DataKeyNames="KazanimID">
                                            <Columns>
                                                <rad:GridBoundColumn UniqueName="KazanimAciklama" DataField="KazanimAciklama" HeaderText="OgrenciYonlendirme_Kazanim" />
                                                <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="OgrenciYonlendirme_BasariYuzde" />
                                            </Columns>
                                        </rad:GridTableView>
                                    </DetailTables>
                                </rad:GridTableView>
                            </DetailTables>
                        </rad:GridTableView>
                    </DetailTables>
                </rad:GridTableView>
            </DetailTables>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
