<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_SablonsuzProgramGirmeYeni" %>
<script type="text/javascript">
    // The client functions the code-behind names. A node's H7 holds "D=id||IK=..||DZ=level||..";
    // getModelDuzey (written by the page) lists the model's levels as "levelID--isOutcome". A new
    // child of an outcome level is picked in the outcome window (hdnKazanimUrl), which hands back
    // "outcomeID||hours" to RAM_AjaxRequest; any other child is typed in the node panel.
    var repeatCount = 0;
    function seciliNode() { var s = document.getElementById('<%= t1.ClientID %>_sel'); return s && s.value ? s.value : ''; }
    function getSelectedCount() { return seciliNode() == '' ? 0 : 1; }
    function seciliH7() { var r = document.querySelector('#<%= t1.ClientID %> .rtSelected input[type=hidden]'); return r ? r.value : ''; }
    function dugumPaneli(goster, yeni) {
        document.getElementById('divDugum').style.display = goster ? '' : 'none';
        document.getElementById('<%= btnEkle.ClientID %>').style.display = yeni ? '' : 'none';
        document.getElementById('<%= btnDuzenle.ClientID %>').style.display = yeni ? 'none' : '';
    }
    function setVisibleDugum() { dugumPaneli(false, true); }
    function setHiddenDugum() { dugumPaneli(false, true); }
    function setVisibleDugumForDuzenleme() { dugumPaneli(true, false); }
    function setVisibleDugumForYeni() {
        // The Add button posts back after this call: the panel or window opened here stays.
        var postBack = __doPostBack; __doPostBack = function () { __doPostBack = postBack; };
        var h7 = seciliH7(), dz = (h7.match(/DZ=([^|]*)/) || ['', ''])[1], duzeyler = getModelDuzey(), sonraki = duzeyler[0];
        for (var i = 0; i < duzeyler.length - 1; i++) if (duzeyler[i].split('--')[0].toUpperCase() == dz.toUpperCase()) sonraki = duzeyler[i + 1];
        if (sonraki && sonraki.split('--')[1] == '1')
            radopen(document.getElementById('<%= hdnKazanimUrl.ClientID %>').value, 'KazanimSecim').ClientCallBackFunction = 'kazanimSecildi';
        else
            dugumPaneli(true, true);
        return false;
    }
    function kazanimSecildi(w, secim) { if (secim) window['<%= RAM.ClientID %>'].AjaxRequest(secim); }
    function SetInterval(dugumID) { location.hash = dugumID; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="H4GirilecekDuzeyID" runat="server" />
<asp:HiddenField ID="hdnKazanimUrl" runat="server" />
<table>
    <tr><td valign="top">
        <b:bLegendLabel ID="lLblOgretimProgrami" runat="server" Text="SablonsuzProgramGirmeYeni_OgretimProgrami" />
        <b:bLoadingPanel ID="loadingOgretimProgrami" runat="server" />
        <b:bActionBar ID="bActionBarOgrPrg" runat="server" OnActionBarClick="bActionBarOgrPrg_Click" />
        <b:bTreeView ID="t1" runat="server" DataFieldID="DugumID" DataFieldParentID="ParentDugumID" OnNodeClick="t1_Click" OnNodeBound="t1_NodeBound">
            <NodeTemplate>
                <asp:HiddenField ID="H7" runat="server" Value='<%# Eval("DugumBilgisi") %>' />
                <b:bTextBox ID="txtDugumSira" runat="server" Width="20px" Text='<%# Eval("DugumSira") %>' />
                <asp:Label ID="L1" runat="server" Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("DugumAciklama"))) %>' />
                (<asp:Label ID="L2" runat="server" Text='<%# Eval("DugumSure") %>' />)
            </NodeTemplate>
        </b:bTreeView>
        <b:bCheckBox ID="chkSilinenleriGetir" runat="server" Text="SablonsuzProgramGirmeYeni_SilinenleriGetir" AutoPostBack="true" OnCheckedChanged="chkSilinenleriGetir_CheckedChanged" />
        <div id="divSiraGuncelle" runat="server">
            <b:bButton ID="btnSiraGuncelle" runat="server" Text="SablonsuzProgramGirmeYeni_SiraGuncelle" OnClick="btnSiraGuncelle_Click" />
        </div>
        <b:bButton ID="btnOgrPrgSil" runat="server" Text="SablonsuzProgramGirmeYeni_OgretimProgramiSil" OnClick="btnOgrPrgSil_Click" />
        <b:bLabel ID="lblFenrario" runat="server" Text="SablonsuzProgramGirmeYeni_Fenrario" />
        <b:bLabel ID="lblSizin" runat="server" CssClass="GL" Text="SablonsuzProgramGirmeYeni_Sizin" />
        <b:bLabel ID="lblSilinmis" runat="server" CssClass="RL" Text="SablonsuzProgramGirmeYeni_Silinmis" />
    </td>
    <td valign="top">
        <b:bLegendLabel ID="lLblOgretimProgramiModeli" runat="server" Text="SablonsuzProgramGirmeYeni_Model" />
        <b:bTreeView ID="tvTaslak" runat="server" />
        <b:bLabel ID="BLabelDersSaati" runat="server" Text="SablonsuzProgramGirmeYeni_ToplamDersSaati" />
        <b:bLabel ID="lblToplamSure" runat="server" />
        <b:bLegendLabel ID="lLblTarih" runat="server" Text="SablonsuzProgramGirmeYeni_Tarih" />
        <b:bDateTimePicker ID="dtpTarih" runat="server" />
        <b:bLoadingPanel ID="loadingDugum" runat="server" />
        <div id="divDugum" style="display:none">
            <b:bLegendLabel ID="lblDuzenleme" runat="server" Text="SablonsuzProgramGirmeYeni_Dugum" />
            <b:bTextBox ID="txtDugumAciklama" runat="server" TextMode="MultiLine" />
            <b:bLabel ID="lblKazanimSuresi" runat="server" Text="SablonsuzProgramGirmeYeni_Sure" />
            <b:bTextBox ID="txtKazanimSure" runat="server" />
            <b:bButton ID="btnEkle" runat="server" Text="SablonsuzProgramGirmeYeni_Ekle" OnClick="btnEkle_Click" />
            <b:bButton ID="btnDuzenle" runat="server" Text="SablonsuzProgramGirmeYeni_Duzenle" OnClick="btnGuncelle_Click" />
        </div>
    </td></tr>
</table>
