<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_KazanimSecimi" %>
<script type="text/javascript">
    // The outcome window of the programme entry (SablonsuzProgramGirmeYeni): refresh hands the
    // chosen outcome and its hours back as "outcomeID||hours" (the entry's RAM_AjaxRequest).
    var BGrid;
    function GridCreated() { BGrid = this; }
    function pencere() { return window.frameElement && window.frameElement.radWindow; }
    function refresh() {
        var satir = BGrid.MasterTableView.SelectedRows[0].Control, sure = document.getElementById('<%= txtSure.ClientID %>');
        var w = pencere(); if (w) w.Close((satir.cells[0].innerText || satir.cells[0].textContent).replace(/\s/g, '') + '||' + sure.value.replace(',', '.'));
    }
    function radCloseWindow() { var w = pencere(); if (w) w.Close(); }
    function divSureDisplay() { document.getElementById('<%= divSure.ClientID %>').style.display = 'none'; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bTextBox ID="txtAranacakKelime" runat="server" />
<b:bButton ID="btnAra" runat="server" Text="KazanimSecimi_Ara" CausesValidation="false" OnClick="btnAra_Click" />
<b:bGrid ID="grdKazanimlar" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="KazanimID" ClientSettings-ClientEvents-OnGridCreated="GridCreated"
    OnNeedDataSource="grdKazanimlar_NeedDataSource" OnItemDataBound="grdKazanimlar_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="KazanimID" DataField="KazanimID" Display="false" />
            <rad:GridBoundColumn UniqueName="KazanimKodu" DataField="KazanimKodu" />
            <rad:GridBoundColumn UniqueName="KazanimAciklama" DataField="KazanimAciklama" />
            <rad:GridBoundColumn UniqueName="KazanilanBeceri" DataField="KazanilanBeceri" />
            <rad:GridBoundColumn UniqueName="isFenrario" DataField="isFenrario" Display="false" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<div id="divSure" runat="server">
    <b:bLabel ID="lblSure" runat="server" Text="KazanimSecimi_Sure" />
    <b:bTextBox ID="txtSure" runat="server" />
</div>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<div id="divDuzenleme" runat="server" style="display:none">
    <b:bLabel ID="lblKazanimKodu" runat="server" Text="KazanimSecimi_KazanimKodu" />
    <b:bTextBox ID="txtKazanimKodu" runat="server" />
    <b:bLabel ID="lblKazanim" runat="server" Text="KazanimSecimi_Kazanim" />
    <b:bTextBox ID="txtKazanim" runat="server" TextMode="MultiLine" />
    <b:bLabel ID="lblBeceri" runat="server" Text="KazanimSecimi_Beceri" />
    <b:bTextBox ID="txtBeceri" runat="server" TextMode="MultiLine" />
    <b:bButton ID="btnKaydet" runat="server" Text="Kaydet" CausesValidation="false" OnClick="btnKaydet_Click" />
</div>
