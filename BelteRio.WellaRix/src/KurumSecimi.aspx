<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.KurumSecimi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="Module">
            <b:bLegendLabel ID="lblGenelBilgiler" runat="server" Text="KurumSecimi_KurumSeciniz" />
            <b:bGrid ID="grdKurumlar" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdKurumlar_NeedDataSource">
                <ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="ALRINIAKodu" DataField="ALRINIAKodu" HeaderText="KurumSecimi_KurumKodu" />
                        <rad:GridBoundColumn UniqueName="KurumAdi" DataField="KurumAdi" HeaderText="KurumSecimi_KurumAdi" />
                        <rad:GridBoundColumn UniqueName="UserName" DataField="UserName" HeaderText="KurumSecimi_KullaniciAdi" />
                        <rad:GridBoundColumn UniqueName="KurumID" DataField="KurumID" Display="false" />
                        <rad:GridBoundColumn UniqueName="KisiID" DataField="KisiID" Display="false" />
                        <rad:GridBoundColumn UniqueName="UserID" DataField="UserID" Display="false" />
                        <rad:GridBoundColumn UniqueName="KurumTurID" DataField="KurumTurID" Display="false" />
                        <rad:GridBoundColumn UniqueName="KullaniciTurID" DataField="KullaniciTurID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BagliKurumSayisi" DataField="BagliKurumSayisi" Display="false" />
                        <rad:GridBoundColumn UniqueName="UstKurumID" DataField="UstKurumID" Display="false" />
                        <rad:GridBoundColumn UniqueName="UstOkulID" DataField="UstOkulID" Display="false" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bActionBar ID="abKurumSecimi" runat="server" OnActionBarClick="abKurumSecimi_ActionBarClick">
                <b:bActionButton ID="btnSec" Type="SM_SELECT" />
                <b:bActionButton ID="btnCikis" Type="LOGOUT" CausesValidation="false" />
            </b:bActionBar>
        </div>
    </form>
</body>
</html>
