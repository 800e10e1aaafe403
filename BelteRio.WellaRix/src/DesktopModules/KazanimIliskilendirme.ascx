<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_KazanimIliskilendirme" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the Edit/Delete buttons check BGrid's selected rows.
    var BGrid;
    function GridCreated() { BGrid = this; }
    // Enter in the search box presses the search button.
    function btnAraOnKeyPress() { document.getElementById('<%= btnAra.ClientID %>').click(); }
</script>
<asp:Panel ID="Panel1" runat="server">
    <b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
    <asp:Panel ID="grdPanel" runat="server">
        <table>
            <tr><td><b:bLabel ID="bLabelDersAdi" runat="server" Text="OgretimProgramiSecme_Ders" AssociatedControlID="ddlDersler" /></td>
                <td><b:bDropDownList ID="ddlDersler" runat="server" AutoPostBack="true" DataTextField="DersAdi" DataValueField="DersID"
                        CausesValidation="false" OnSelectedIndexChanged="ddlDerslerSelectedIndexChanged" /></td></tr>
            <tr><td><b:bLabel ID="bLabel1" runat="server" Text="KazanimIliskilendirme_AranacakKelime" AssociatedControlID="txtAranacakKelime" /></td>
                <td><b:bTextBox ID="txtAranacakKelime" runat="server" />
                    <b:bButton ID="btnAra" runat="server" Text="KazanimIliskilendirme_Ara" CausesValidation="false" OnClick="btnAra_Click" /></td></tr>
        </table>
        <b:bLoadingPanel ID="loadingPanelIslem" runat="server" />
        <div id="divIslem" runat="server" style="display:none;">
            <table id="pnlIslem" runat="server">
                <tr><td><b:bLabel ID="lblKazanimKodu" runat="server" Text="KazanimIliskilendirme_KazanimKodu" AssociatedControlID="txtKazanimKodu" /></td>
                    <td><b:bTextBox ID="txtKazanimKodu" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblKazanim" runat="server" Text="KazanimIliskilendirme_Kazanim" AssociatedControlID="txtKazanim" /></td>
                    <td><b:bTextBox ID="txtKazanim" runat="server" TextMode="MultiLine" />
                        <b:bRequiredFieldValidator ID="rfvKazanim" runat="server" ControlToValidate="txtKazanim" /></td></tr>
                <tr><td><b:bLabel ID="lblBeceri" runat="server" Text="KazanimIliskilendirme_Beceri" AssociatedControlID="txtBeceri" /></td>
                    <td><b:bTextBox ID="txtBeceri" runat="server" TextMode="MultiLine" /></td></tr>
            </table>
            <b:bActionBar ID="actionBarIslem" runat="server" OnActionBarClick="actionBarIslem_Click" />
        </div>
        <b:bGrid ID="grdKazanim" runat="server" OnNeedDataSource="grdKazanimNeedDataSource" ClientSettings-ClientEvents-OnGridCreated="GridCreated">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="KazanimID" DataField="KazanimID" Display="false" />
                    <rad:GridBoundColumn UniqueName="isFenrario" DataField="isFenrario" Display="false" />
                    <rad:GridBoundColumn UniqueName="KazanimKodu" DataField="KazanimKodu" HeaderText="KazanimIliskilendirme_KazanimKodu" />
                    <rad:GridBoundColumn UniqueName="KazanimAciklama" DataField="KazanimAciklama" HeaderText="KazanimIliskilendirme_Kazanim" />
                    <rad:GridBoundColumn UniqueName="KazanilanBeceri" DataField="KazanilanBeceri" HeaderText="KazanimIliskilendirme_Beceri" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
        <b:bActionBar ID="actionBarKazanim" runat="server" OnActionBarClick="actionBarKazanim_Click" />
    </asp:Panel>
</asp:Panel>
