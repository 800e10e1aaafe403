<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_AktarimAktifKonuSecimi" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // Moved: the question entry shows its topic again.
    function radCloseWindow() { if (window.opener) window.opener.location.href = window.opener.location.href; radCloseNoReloadWindow(); }
    // "More than one outcome": the chosen outcomes' list shows.
    function SetCokluKazanimVisible() { document.getElementById('cokluKazanim').style.display = ''; }
    function setCokluKazanimHidden() { document.getElementById('cokluKazanim').style.display = 'none'; }
    function cokluKazanimSecimi(kutu) { if (kutu.checked) SetCokluKazanimVisible(); else setCokluKazanimHidden(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<asp:ValidationSummary ID="valSum" runat="server" />
<table>
    <tr><td><b:bLabel ID="bLabel1" runat="server" Text="AktarimAktifKonuSecimi_TasnifNo" /></td>
        <td><b:bTextBox ID="soruTasnifNoTxt" runat="server" /><b:bRequiredFieldValidator ID="soruTasnifNoRfv" runat="server" ControlToValidate="soruTasnifNoTxt" /></td></tr>
    <tr><td><b:bLabel ID="bLabel2" runat="server" Text="AktarimAktifKonuSecimi_KullanimYeri" /></td><td><b:bDropDownList ID="kullanimYeriDdl" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="bLabel3" runat="server" Text="AktarimAktifKonuSecimi_Unite" /></td><td><b:bDropDownList ID="uniteDdl" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="bLabel4" runat="server" Text="AktarimAktifKonuSecimi_Test" /></td><td><b:bDropDownList ID="testDdl" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="bLabel5" runat="server" Text="AktarimAktifKonuSecimi_SoruNo" /></td><td><b:bDropDownList ID="soruNoDdl" runat="server" /></td></tr>
</table>
<b:bCheckBox ID="chkTumunuGoster" runat="server" Text="AktarimAktifKonuSecimi_TumunuGoster" AutoPostBack="true" OnCheckedChanged="chkTumunuGoster_CheckedChanged" />
<b:bTreeView ID="TK" runat="server" OnNodeClick="TK_NodeClick" OnNodeExpand="TK_NodeExpand" />
<b:bCheckBox ID="chkCokluKazanim" runat="server" Text="AktarimAktifKonuSecimi_CokluKazanim" onclick="cokluKazanimSecimi(this)" />
<b:bLoadingPanel ID="loadKazanim" runat="server" />
<b:bLegendLabel ID="lblKazanimlar" runat="server" Text="AktarimAktifKonuSecimi_Kazanimlar" />
<b:bGrid ID="grdKazanim" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="KazanimID" OnNeedDataSource="grdKazanim_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="KazanimID" DataField="KazanimID" Display="false" />
            <rad:GridBoundColumn UniqueName="FullDugumName" DataField="FullDugumName" Display="false" />
            <rad:GridBoundColumn UniqueName="KazanimAciklama" DataField="KazanimAciklama" HeaderText="AktarimAktifKonuSecimi_Kazanim" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<div id="cokluKazanim">
    <b:bActionBar ID="abEkleSil" runat="server" OnActionBarClick="abEkleSil_ActionBarClick" />
    <b:bLegendLabel ID="lblSecilenKazanimlar" runat="server" Text="AktarimAktifKonuSecimi_SecilenKazanimlar" />
    <b:bGrid ID="grdSecilenKazanimlar" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" SelectedIDUniqueName="KazanimId"
        OnNeedDataSource="grdSecilenKazanimlar_NeedDataSource">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="KazanimId" DataField="KazanimId" Display="false" />
                <rad:GridBoundColumn UniqueName="FullDugumName" DataField="FullDugumName" HeaderText="AktarimAktifKonuSecimi_Konu" />
                <rad:GridBoundColumn UniqueName="KazanimAciklama" DataField="KazanimAciklama" HeaderText="AktarimAktifKonuSecimi_Kazanim" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</div>
<b:bCustomValidator ID="kazanimRv" runat="server" OnServerValidate="kazanimRv_ServerValidate" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
