<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinavCevapAnahtari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The exam's answer key: each course's questions with their number (S) and answer (C) in each
     booklet, topic (D) and points; the key read from an optical reader's file, the topics and key
     from a CSV file, the booklets' own files, and the printed key. --%>
<script type="text/javascript">
    // The lists' drop-downs (bJSDropDownList calls LOV): numbers or letters from Mn to Mx, or the
    // course's topics (Dic: bJSelements), with Df chosen.
    function LOV(id) {
        var s = document.getElementById(id), a = s.getAttribute('Mn'), b = s.getAttribute('Mx'), harf = isNaN(a), o = [];
        if (s.getAttribute('Dic')) o = window.bJSelements ? bJSelements.Items : [];
        else for (var i = harf ? a.charCodeAt(0) : +a; i <= (harf ? b.charCodeAt(0) : +b); i++) { var t = harf ? String.fromCharCode(i) : '' + i; o.push({ Text: t, Value: t }); }
        s.options.add(new Option('', ''));
        for (var j = 0; j < o.length; j++) s.options.add(new Option(o[j].Text, o[j].Value, false, o[j].Value == s.getAttribute('Df')));
        s.disabled = s.getAttribute('Enabled') == '0';
    }
</script>
<asp:HiddenField ID="soruGirisURL" runat="server" />
<asp:HiddenField ID="soruKazanimURL" runat="server" />
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bLoadingPanel ID="loadingPanel" runat="server" />
<b:bGrid ID="C2" runat="server" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource"
    OnDetailTableDataBind="C2_DetailTableDataBind" OnItemDataBound="C2_ItemDataBound" OnItemCommand="C2_ItemCommand">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavDersID" DataField="SinavDersID" Display="false" />
            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="SinavCevapAnahtari_Ders" />
            <rad:GridBoundColumn UniqueName="DersSoruSayisi" DataField="DersSoruSayisi" HeaderText="SinavCevapAnahtari_SoruSayisi" />
            <rad:GridTemplateColumn UniqueName="TemplateColumnKaydet">
                <ItemTemplate><b:bLinkButton ID="bLinkButtonKaydet" runat="server" CommandName="Kaydet" Text="SinavCevapAnahtari_Kaydet" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
        <DetailTables>
            <rad:GridTableView Name="Detail" AutoGenerateColumns="false">
                <Columns>
                    <rad:GridBoundColumn UniqueName="SinavSoruID" DataField="SinavSoruID" Display="false" />
                    <rad:GridTemplateColumn UniqueName="S1" HeaderText="YeniSinav_SiraA"><ItemTemplate>
                        <b:bJSDropDownList ID="SA" runat="server" MinValue="1" MaxValue='<%# Eval("SoruSayisi") %>' DefaultValue='<%# Eval("SiraA") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="U1" HeaderText="YeniSinav_CevapA"><ItemTemplate>
                        <b:bJSDropDownList ID="CA" runat="server" MinValue="A" MaxValue='<%# MaxCevapSikki %>' DefaultValue='<%# Eval("CevapA") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="S2" HeaderText="YeniSinav_SiraB"><ItemTemplate>
                        <b:bJSDropDownList ID="SB" runat="server" MinValue="1" MaxValue='<%# Eval("SoruSayisi") %>' DefaultValue='<%# Eval("SiraB") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="U2" HeaderText="YeniSinav_CevapB"><ItemTemplate>
                        <b:bJSDropDownList ID="CB" runat="server" MinValue="A" MaxValue='<%# MaxCevapSikki %>' DefaultValue='<%# Eval("CevapB") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="S3" HeaderText="YeniSinav_SiraC"><ItemTemplate>
                        <b:bJSDropDownList ID="SC" runat="server" MinValue="1" MaxValue='<%# Eval("SoruSayisi") %>' DefaultValue='<%# Eval("SiraC") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="U3" HeaderText="YeniSinav_CevapC"><ItemTemplate>
                        <b:bJSDropDownList ID="CC" runat="server" MinValue="A" MaxValue='<%# MaxCevapSikki %>' DefaultValue='<%# Eval("CevapC") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="S4" HeaderText="YeniSinav_SiraD"><ItemTemplate>
                        <b:bJSDropDownList ID="SD" runat="server" MinValue="1" MaxValue='<%# Eval("SoruSayisi") %>' DefaultValue='<%# Eval("SiraD") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="U4" HeaderText="YeniSinav_CevapD"><ItemTemplate>
                        <b:bJSDropDownList ID="CD" runat="server" MinValue="A" MaxValue='<%# MaxCevapSikki %>' DefaultValue='<%# Eval("CevapD") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="D" HeaderText="SinavCevapAnahtari_Konu"><ItemTemplate>
                        <b:bJSDropDownList ID="D" runat="server" isUseDictionary="1" DefaultValue='<%# Eval("DugumID") %>' DefaultText='<%# Eval("DugumAciklama") %>' /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="CevapSiklariSirasi" HeaderText="SinavCevapAnahtari_CevapSiklariSirasi"><ItemTemplate>
                        <asp:Literal ID="ltrCevapSikki" runat="server" Text='<%# Eval("CevapSiklariSirasi") %>' />
                        <b:bTextBox ID="txtPuan" runat="server" Width="40" /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="TemplateColumn1"><ItemTemplate>
                        <b:bLinkButton ID="b" runat="server" Text="SinavCevapAnahtari_SoruSil" OnClick="b_Click" /></ItemTemplate></rad:GridTemplateColumn>
                    <rad:GridTemplateColumn UniqueName="TemplateColumn2"><ItemTemplate>
                        <b:bLinkButton ID="bLinkButtonKazanim1" runat="server" Text="SinavCevapAnahtari_Kazanim" OnClick="bLinkButtonKazanim1_Click" /></ItemTemplate></rad:GridTemplateColumn>
                </Columns>
            </rad:GridTableView>
        </DetailTables>
    </MasterTableView>
</b:bGrid>
<table>
    <tr><td colspan="2"><b:bLegendLabel ID="lblDosyadanCevapAnahtariYukleme" runat="server" Text="SinavCevapAnahtari_DosyadanCevapAnahtariYukleme" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="SinavCevapAnahtari_DosyaSeciniz" /></td><td><b:bUpload ID="cevapAnahtariUploader" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel3" runat="server" Text="SinavCevapAnahtari_OptikForm" /></td><td><b:bDropDownList ID="ddlSinavOptikFormlari" runat="server" /></td></tr>
    <tr><td><b:bButton ID="btnCevapAnahtariYukle" runat="server" Text="SinavCevapAnahtari_Yukle" OnClick="btnCevapAnahtariYukle_Click" /></td>
        <td><b:bHelpLabel ID="lblCevapAnahtariYuklemeHelp" runat="server" Text="SinavCevapAnahtari_CevapAnahtariYuklemeAciklama" /></td></tr>
</table>
<div id="divDosyadanSinavKonulariYukleme" runat="server">
    <b:bLegendLabel ID="BLegendLabel1" runat="server" Text="SinavCevapAnahtari_DosyadanSinavKonulariYukleme" />
    <b:bLabel ID="BLabel4" runat="server" Text="SinavCevapAnahtari_DosyaSeciniz" />
    <b:bUpload ID="BUploadSinavDosyasi" runat="server" />
    <b:bButton ID="BButton_SinavCSVYukle" runat="server" Text="SinavCevapAnahtari_Yukle" OnClick="btnSinavCsvYukle_Click" />
    <b:bHelpLabel ID="BHelpLabel1" runat="server" Text="SinavCevapAnahtari_SinavCsvYukleAciklama" />
    <b:bLegendLabel ID="bLinkButton_CsvOrnek" runat="server" Text="SinavCevapAnahtari_CsvOrnek" />
</div>
<b:bButton ID="bButton_Liste" runat="server" Text="SinavCevapAnahtari_Liste" OnClick="bButton_Liste_Click" />
<b:bButton ID="bButton_ListeOzet" runat="server" Text="SinavCevapAnahtari_ListeOzet" OnClick="bButton_ListeOzet_Click" />
<div id="divDisaridanSinavKitapcigiYukleme" runat="server" visible="false">
    <b:bLegendLabel ID="BLegendLabel2" runat="server" Text="SinavCevapAnahtari_DisaridanSinavKitapcigiYukleme" />
    <table>
        <tr id="trKitapcikA" runat="server" visible="false"><td><b:bLabel ID="lblKitapcikA" runat="server" Text="SinavCevapAnahtari_KitapcikA" /></td>
            <td><b:bLinkButton ID="lnkKitapcikA" runat="server" Text="SinavCevapAnahtari_Download" /></td><td><b:bUpload ID="buKitapcikA" runat="server" /></td></tr>
        <tr id="trKitapcikB" runat="server" visible="false"><td><b:bLabel ID="lblKitapcikB" runat="server" Text="SinavCevapAnahtari_KitapcikB" /></td>
            <td><b:bLinkButton ID="lnkKitapcikB" runat="server" Text="SinavCevapAnahtari_Download" /></td><td><b:bUpload ID="buKitapcikB" runat="server" /></td></tr>
        <tr id="trKitapcikC" runat="server" visible="false"><td><b:bLabel ID="lblKitapcikC" runat="server" Text="SinavCevapAnahtari_KitapcikC" /></td>
            <td><b:bLinkButton ID="lnkKitapcikC" runat="server" Text="SinavCevapAnahtari_Download" /></td><td><b:bUpload ID="buKitapcikC" runat="server" /></td></tr>
        <tr id="trKitapcikD" runat="server" visible="false"><td><b:bLabel ID="lblKitapcikD" runat="server" Text="SinavCevapAnahtari_KitapcikD" /></td>
            <td><b:bLinkButton ID="lnkKitapcikD" runat="server" Text="SinavCevapAnahtari_Download" /></td><td><b:bUpload ID="buKitapcikD" runat="server" /></td></tr>
        <tr id="trKitapciklariYukle" runat="server" visible="false"><td colspan="3">
            <b:bButton ID="btnKitapciklariYukle" runat="server" Text="SinavCevapAnahtari_KitapciklariYukle" OnClick="btnKitapciklariYukle_OnClick" /></td></tr>
    </table>
</div>
<b:bWindow ID="BWindow1" runat="server" />
