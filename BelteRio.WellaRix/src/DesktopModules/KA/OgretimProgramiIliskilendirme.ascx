<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.KA.OgretimProgramiIliskilendirme" %>
<%@ Register TagPrefix="uc" TagName="Icerik" Src="~/DesktopModules/KA/Icerik.ascx" %>
<script type="text/javascript">
    // The requests the code-behind answers in ramOpiOnAjaxRequest, sent by the links below.
    function iliski(istek) { window['<%= ramOpi.ClientID %>'].AjaxRequest(istek); return false; }
</script>
<rad:RadAjaxManager ID="ramOpi" runat="server" OnAjaxRequest="ramOpiOnAjaxRequest" />
<rad:RadProgressManager ID="radProgressManager" runat="server" />
<b:bLoadingPanel ID="pnlTabs" runat="server" />
<b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
<b:bDropDownList ID="ddlDersler" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlDersler_SelectedIndexChanged" />
<table>
    <tr><td valign="top">
        <b:bLabel ID="lblTanimlama" runat="server" Text="OgretimProgramiIliskilendirme_Tanimlama" />
        <b:bLabel ID="lblAlanOzellik" runat="server" Text="OgretimProgramiIliskilendirme_AlanOzellik" />
        <b:bGrid ID="grdAlanlar" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="IliskiID"
            OnNeedDataSource="grdAlanlarNeedDataSource" OnItemDataBound="grdAlanlarOnItemDataBound">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="IliskiID" DataField="IliskiID" Display="false" />
                    <rad:GridBoundColumn UniqueName="IliskiAciklama" DataField="IliskiAciklama" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
        <b:bLabel ID="lblAlanAdi" runat="server" Text="OgretimProgramiIliskilendirme_AlanAdi" />
        <b:bTextBox ID="txtAlanAdi" runat="server" />
        <b:bRequiredFieldValidator ID="rfvtxtAlanAdi" runat="server" ControlToValidate="txtAlanAdi" ValidationGroup="Alan" Text="*" />
        <b:bButton ID="btnAlanKaydet" runat="server" Text="Kaydet" ValidationGroup="Alan" OnClientClick="if (!Page_ClientValidate || Page_ClientValidate('Alan')) iliski('Alan'); return false;" />
        <b:bLabel ID="lblAlanKayit" runat="server" Text="OgretimProgramiIliskilendirme_AlanKayit" />
        <b:bLabel ID="lblAlanIptal" runat="server" Text="OgretimProgramiIliskilendirme_AlanIptal" />
        <b:bGrid ID="grdOzellikler" runat="server" AutoGenerateColumns="false"
            OnNeedDataSource="grdOzelliklerNeedDataSource" OnItemDataBound="grdOzelliklerOnItemDataBound">
            <MasterTableView>
                <Columns>
                    <rad:GridTemplateColumn UniqueName="checkbox"><ItemTemplate><b:bCheckBox ID="chkSec" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridBoundColumn UniqueName="OzellikID" DataField="OzellikID" Display="false" />
                    <rad:GridBoundColumn UniqueName="OzellikAciklama" DataField="OzellikAciklama" />
                    <rad:GridTemplateColumn UniqueName="OzellikImage"><ItemTemplate><asp:Image ID="imgOzellik" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </b:bGrid>
        <b:bLinkButton ID="lblIliskilendir" runat="server" Text="OgretimProgramiIliskilendirme_Iliskilendir" OnClientClick="return iliski('Iliskilendirme');" />
        <b:bLabel ID="lblOzellikAdi" runat="server" Text="OgretimProgramiIliskilendirme_OzellikAdi" />
        <b:bTextBox ID="txtOzellikAdi" runat="server" />
        <b:bRequiredFieldValidator ID="rfvtxtOzellikAdi" runat="server" ControlToValidate="txtOzellikAdi" ValidationGroup="Ozellik" Text="*" />
        <b:bLabel ID="lblSembol" runat="server" Text="OgretimProgramiIliskilendirme_Sembol" />
        <b:bUpload ID="fileUploader" runat="server" />
        <b:bRadProgressArea ID="radProgressArea" runat="server" />
        <b:bButton ID="btnOzellikKaydet" runat="server" Text="Kaydet" ValidationGroup="Ozellik" OnClick="btnOzellikKaydet_Click" />
        <b:bLabel ID="lblOzellikKayit" runat="server" Text="OgretimProgramiIliskilendirme_OzellikKayit" />
        <b:bLabel ID="lblOzellikIptal" runat="server" Text="OgretimProgramiIliskilendirme_OzellikIptal" />
    </td>
    <td valign="top">
        <b:bLabel ID="lblOgrProg" runat="server" Text="OgretimProgramiIliskilendirme_OgretimProgrami" />
        <b:bLabel ID="lblOgretimProgrami" runat="server" />
        <b:bTreeView ID="tvOgretimProgrami" runat="server" CheckBoxes="true" DataFieldID="DugumID" DataFieldParentID="ParentDugumID"
            DataValueField="DugumID" OnNodeBound="tvOgretimProgrami_NodeBound" />
        <b:bLabel ID="lblAlanOzellikBilgileri" runat="server" Text="OgretimProgramiIliskilendirme_AlanOzellikBilgileri" />
        <b:bGrid ID="grdOgretimProgramiAlanlari" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="IliskiID"
            ClientSettings-EnablePostBackOnRowClick="true" OnNeedDataSource="grdOgretimProgramiAlanlariNeedDataSource"
            OnItemDataBound="grdOgretimProgramiAlanlariOnItemDataBound" OnItemCommand="grdOgretimProgramiAlanlariOnItemCommand">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="IliskiID" DataField="IliskiID" Display="false" />
                    <rad:GridBoundColumn UniqueName="IliskiAciklama" DataField="IliskiAciklama" />
                </Columns>
            </MasterTableView>
        </b:bGrid>
        <b:bGrid ID="grdOgretimProgramiAlanOzellikleri" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true"
            OnNeedDataSource="grdOgretimProgramiAlanOzellikleriNeedDataSource" OnItemDataBound="grdOgretimProgramiAlanOzellikleriOnItemDataBound"
            OnItemCommand="grdOgretimProgramiAlanOzellikleriOnItemCommand">
            <MasterTableView CommandItemDisplay="Top">
                <CommandItemTemplate><asp:LinkButton ID="lnkEkle" runat="server" CommandName="AddSelectedRows" Text="OgretimProgramiIliskilendirme_SecilenleriEkle" /></CommandItemTemplate>
                <Columns>
                    <rad:GridTemplateColumn UniqueName="checkbox"><ItemTemplate><b:bCheckBox ID="chkOzellikSec" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridBoundColumn UniqueName="IliskiOzellikID" DataField="IliskiOzellikID" Display="false" />
                    <rad:GridBoundColumn UniqueName="OzellikID" DataField="OzellikID" Display="false" />
                    <rad:GridBoundColumn UniqueName="OzellikAciklama" DataField="OzellikAciklama" />
                    <rad:GridTemplateColumn UniqueName="OzellikImage"><ItemTemplate><asp:Image ID="imgAlanOzellik" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </td>
    <td valign="top">
        <b:bLegendLabel ID="lblOgretimProgramiIcerikBilgisi" runat="server" Text="OgretimProgramiIliskilendirme_IcerikBilgisi" />
        <b:bTreeView ID="tvIliskiIcerikleri" runat="server" DataFieldID="IliskiIcerikID" DataFieldParentID="ParentIliskiIcerikID"
            DataValueField="IliskiIcerikID" OnNodeBound="tvIliskiIcerikleriOnNodeBound" OnNodeClick="tvIliskiIcerikleriOnNodeClick" />
        <uc:Icerik ID="icerik" runat="server" />
        <b:bLinkButton ID="btnYeniNodeEkle" runat="server" Text="OgretimProgramiIliskilendirme_YeniIcerik" OnClientClick="return iliski('NewNode');" />
        <b:bLinkButton ID="btnSeciliNodeEkle" runat="server" Text="OgretimProgramiIliskilendirme_AltIcerik" OnClientClick="return iliski('AddSelectedNode');" />
        <b:bLinkButton ID="btnKaydet" runat="server" Text="OgretimProgramiIliskilendirme_IcerikKaydet" OnClientClick="return iliski('IcerikKaydet');" />
        <b:bLinkButton ID="btnSeciliNodeSil" runat="server" Text="OgretimProgramiIliskilendirme_IcerikSil" OnClientClick="return iliski('DeleteNode');" />
        <b:bLinkButton ID="btnZamanIliskilendir" runat="server" Text="OgretimProgramiIliskilendirme_ZamanIliskilendir" OnClientClick="document.getElementById('divZaman').style.display='';return false;" />
        <b:bLinkButton ID="btnTumunuKaydet" runat="server" Text="OgretimProgramiIliskilendirme_TumunuKaydet" CausesValidation="false" OnClick="btnTumunuKaydetOnClick" />
        <b:bGrid ID="grdSeciliAlanOzellikleri" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true"
            OnNeedDataSource="grdSeciliAlanOzellikleriOnNeedDataSource" OnItemDataBound="grdSeciliAlanOzellikleriOnItemDataBound"
            OnItemCommand="grdSeciliAlanOzellikleriOnItemCommand">
            <MasterTableView CommandItemDisplay="Top">
                <CommandItemTemplate><asp:LinkButton ID="lnkSil" runat="server" CommandName="DeleteSelectedRows" Text="OgretimProgramiIliskilendirme_SecilenleriSil" /></CommandItemTemplate>
                <Columns>
                    <rad:GridBoundColumn UniqueName="IliskiIcerikOzellikID" DataField="IliskiIcerikOzellikId" Display="false" />
                    <rad:GridBoundColumn UniqueName="IliskiAciklama" />
                    <rad:GridBoundColumn UniqueName="OzellikAciklama" />
                    <rad:GridTemplateColumn UniqueName="OzellikImage"><ItemTemplate><asp:Image ID="imgSeciliAlan" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </b:bGrid>
        <div id="divZaman">
            <b:bGrid ID="grdIliskiIcerikZamanlari" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="IliskiIcerikZamanlariID"
                OnNeedDataSource="grdIliskiIcerikZamanlariOnNeedDataSource" OnItemDataBound="grdIliskiIcerikZamanlariOnItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="IliskiIcerikZamanlariID" DataField="IliskiIcerikZamanlariId" Display="false" />
                        <rad:GridBoundColumn UniqueName="Ay" DataField="Ay" />
                        <rad:GridBoundColumn UniqueName="Hafta" DataField="Hafta" />
                        <rad:GridBoundColumn UniqueName="Saat" DataField="Saat" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLabel ID="lblZamanKayit" runat="server" Text="OgretimProgramiIliskilendirme_ZamanKayit" />
            <b:bLabel ID="lblZamanIptal" runat="server" Text="OgretimProgramiIliskilendirme_ZamanIptal" />
            <b:bLabel ID="lblZamanSil" runat="server" Text="OgretimProgramiIliskilendirme_ZamanSil" onclick="iliski('SeciliZamanSil');" />
            <b:bLabel ID="lblAy" runat="server" Text="OgretimProgramiIliskilendirme_Ay" />
            <b:bDropDownList ID="ddlAy" runat="server">
                <asp:ListItem Value="9" /><asp:ListItem Value="10" /><asp:ListItem Value="11" /><asp:ListItem Value="12" /><asp:ListItem Value="1" />
                <asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" />
            </b:bDropDownList>
            <b:bLabel ID="lblHafta" runat="server" Text="OgretimProgramiIliskilendirme_Hafta" />
            <b:bDropDownList ID="ddlHafta" runat="server">
                <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
            </b:bDropDownList>
            <b:bLabel ID="lblSaat" runat="server" Text="OgretimProgramiIliskilendirme_Saat" />
            <b:bDropDownList ID="ddlSaat" runat="server">
                <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" />
            </b:bDropDownList>
            <b:bButton ID="btnZamanKaydet" runat="server" Text="Kaydet" CausesValidation="false" OnClick="btnZamanKaydetOnClick" />
        </div>
    </td></tr>
</table>
