<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.KA.OgretimProgramiIliskiIcerikZamanlari" %>
<script type="text/javascript">
    // The code-behind shows the content part (IcerikVisible) when the course has a programme; its
    // other response scripts name tdTreeView, soruTd, tdGrdIcerikZamanlari and divIcerikZamanlari.
    function IcerikVisible(goster) { document.getElementById('soruTd').style.display = goster ? '' : 'none'; }
    function satirSecildi() { window['<%= ramIcerikZamanlari.ClientID %>'].AjaxRequest('RowSelected'); }
</script>
<rad:RadAjaxManager ID="ramIcerikZamanlari" runat="server" OnAjaxRequest="RamIcerikZamanlariOnAjaxRequest" />
<b:bLoadingPanel ID="pnlTabs" runat="server" />
<b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
<b:bDropDownList ID="ddlDersler" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlDersler_SelectedIndexChanged" />
<table>
    <tr><td id="tdTreeView" valign="top">
            <b:bTreeView ID="tvOgretimProgrami" runat="server" DataFieldID="DugumID" DataFieldParentID="ParentDugumID" DataValueField="DugumID"
                OnNodeClick="tvOgretimProgrami_NodeClick" OnNodeBound="tvOgretimProgrami_NodeBound" /></td>
        <td id="tdGrdIcerikZamanlari" valign="top">
            <div id="divIcerikZamanlari">
                <b:bLabel ID="lblIcerikZamanlari" runat="server" Text="OgretimProgramiIliskiIcerikZamanlari_IcerikZamanlari" />
                <b:bLabel ID="lblAy" runat="server" Text="OgretimProgramiIliskiIcerikZamanlari_Ay" />
                <b:bLabel ID="lblHafta" runat="server" Text="OgretimProgramiIliskiIcerikZamanlari_Hafta" />
                <b:bLabel ID="lblSaat" runat="server" Text="OgretimProgramiIliskiIcerikZamanlari_Saat" />
                <b:bGrid ID="grdOgretimProgramiIliskiIcerikZamanlari" runat="server" AutoGenerateColumns="false"
                    ClientSettings-ClientEvents-OnRowClick="satirSecildi" OnNeedDataSource="grdOgretimProgramiIliskiIcerikZamanlariOnNeedDataSource"
                    OnItemDataBound="grdOgretimProgramiIliskiIcerikZamanlariOnItemDataBound">
                    <MasterTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="IliskiIcerikID" DataField="IliskiIcerikID" Display="false" />
                            <rad:GridBoundColumn UniqueName="Alan" DataField="IliskiAciklama" />
                            <rad:GridBoundColumn UniqueName="Ozellik" DataField="OzellikAciklama" />
                            <rad:GridBoundColumn UniqueName="Ay" DataField="Ay" />
                            <rad:GridBoundColumn UniqueName="Hafta" DataField="Hafta" />
                            <rad:GridBoundColumn UniqueName="Saat" DataField="Saat" />
                        </Columns>
                    </MasterTableView>
                </b:bGrid>
            </div></td>
        <td id="soruTd" valign="top">
            <b:bLegendLabel ID="lblIcerik" runat="server" Text="OgretimProgramiIliskiIcerikZamanlari_Icerik" />
            <div id="soruDiv" runat="server"></div></td></tr>
</table>
