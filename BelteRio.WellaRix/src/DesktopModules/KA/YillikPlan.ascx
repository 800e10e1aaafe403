<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_YillikPlan" %>
<%@ Register TagPrefix="uc" TagName="EgitimYiliTakvimi" Src="~/DesktopModules/Sabitler/EgitimYiliTakvimi.ascx" %>
<script type="text/javascript">
    // The client names the code-behind uses: the cells tdUpDown and tdKonuAgaci it shows or hides,
    // and textClick, the onClick of a planned day in the calendar, which shows the day's topic.
    function textClick(kutu) { document.getElementById('<%= egitimYiliTakvimi.FindControl("lblNodeText").ClientID %>').innerHTML = kutu.title; }
</script>
<rad:RadAjaxManager ID="RamYillikPlan" runat="server" />
<b:bLoadingPanel ID="pnlTabs" runat="server" />
<b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
<b:bDropDownList ID="ddlDersler" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlDersler_SelectedIndexChanged" />
<table>
    <tr><td id="tdKonuAgaci" valign="top">
            <b:bLabel ID="lLblEgitimBaslangicTarihi" runat="server" Text="YillikPlan_EgitimBaslangicTarihi" />
            <b:bDateTimePicker ID="dtpEgitimBaslangicTarihi" runat="server" AutoPostBack="true" OnSelectedDateChanged="dtpEgitimBaslangicTarihi_SelectedDateChanged" />
            <b:bTreeView ID="tvOgretimProgrami" runat="server" DataFieldID="DugumID" DataFieldParentID="ParentDugumID" DataTextField="DugumAciklama"
                DataValueField="DugumID" OnNodeClick="tvOgretimProgrami_NodeClick" OnNodeBound="tvOgretimProgrami_NodeBound" /></td>
        <td id="tdUpDown" valign="top">
            <asp:ImageButton ID="btnYukari" runat="server" AlternateText="^" CausesValidation="false" OnClick="btnYukari_Click" /><br />
            <asp:ImageButton ID="btnAsagi" runat="server" AlternateText="v" CausesValidation="false" OnClick="btnAsagi_Click" /></td>
        <td valign="top">
            <b:bLegendLabel ID="bLegendLabel_KonuAdi" runat="server" />
            <b:bLabel ID="bLabel_KonuTarihleri" runat="server" />
            <b:bActionBar ID="actionBarYillikPlan" runat="server" OnActionBarClick="actionBarYillikPlan_ActionBarClick" /></td></tr>
</table>
<b:bLegendLabel ID="bLabel_ShowYillikPlan" runat="server" Text="YillikPlan_YillikPlan" />
<b:bLegendLabel ID="BLegendLabel1" runat="server" Text="YillikPlan_Takvim" />
<uc:EgitimYiliTakvimi ID="egitimYiliTakvimi" runat="server" />
