<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SinavYerleri_SinavYerleriTanimlama" %>
<b:bWindow ID="bWindow" runat="server" />
<b:bLegendLabel ID="bLegendLabel_OkulMekanlari" runat="server" Text="SinavYerleriTanimlama_OkulMekanlari" />
<%-- A node's name opens its proctors (blbGorevliler_Click) for the node the click selects; a place
     not chosen for the exam (isSelected 0) stops at ControlisSelected's message. --%>
<b:bTreeView ID="tvMekanlar" runat="server" OnNodeBound="tvMekanlar_NodeBound">
    <NodeTemplate><b:bLinkButton ID="blbGorevliler" runat="server" Text='<%# Eval("Aciklama") %>' CausesValidation="false"
        OnClientClick='<%# "return ControlisSelected({isSelected:\u0027" + Eval("isSelected") + "\u0027});" %>' OnClick="blbGorevliler_Click" /></NodeTemplate>
</b:bTreeView>
<div id="divGorevli" runat="server" style="display:none">
    <b:bLegendLabel ID="lLblGorevliSecimi" runat="server" Text="SinavYerleriTanimlama_GorevliSecimi" />
    <b:bLoadingPanel ID="loadingGorevliler" runat="server" />
    <asp:Panel ID="pnlGorevliler" runat="server" />
    <b:bActionBar ID="actionBarYeniGorevli" runat="server" OnActionBarClick="actionBarYeniGorevli_Click" />
</div>
<div id="divOgrenciEdit" runat="server" style="display:none">
    <b:bLabel ID="BLabel1" runat="server" Text="SinavYerleriTanimlama_Mekan" AssociatedControlID="bDropDownList_Mekan" />
    <b:bDropDownList ID="bDropDownList_Mekan" runat="server" />
    <b:bLabel ID="Label1" runat="server" Text="SinavYerleriTanimlama_MekanYeriSiraNo" AssociatedControlID="bTextBox_MekanSiraNo" />
    <b:bTextBox ID="bTextBox_MekanSiraNo" runat="server" />
    <b:bActionBar ID="bActionBar_OgrenciEdit" runat="server" OnActionBarClick="bActionBar_OgrenciEdit_Click" />
    <asp:HiddenField ID="hiddenField_SinavOgrenciID" runat="server" />
</div>
<asp:Panel ID="aspPanelOgrenciler" runat="server" />
<b:bActionBar ID="BActionBarOgrenci" runat="server" OnActionBarClick="BActionBarOgrenci_Click" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_ActionBarClick" />
<b:bLinkButton ID="lnkAltKurumlarSinavYerleriDagitiminiYap" runat="server" Text="SinavYerleriTanimlama_AltKurumlarSinavYerleriDagitiminiYap"
    CausesValidation="false" OnClick="lnkAltKurumlarSinavYerleriDagitiminiYap_Click" />
<b:bLabel ID="bLabel11" runat="server" Text="SinavYerleriTanimlama_GruptakiOgrenciSayisi" AssociatedControlID="bTextBox_GruptakiOgrenciSayisi" />
<b:bTextBox ID="bTextBox_GruptakiOgrenciSayisi" runat="server" />
<b:bLegendLabel ID="bLegendLabel_Uyari" runat="server" Text="SinavYerleriTanimlama_Uyari" />
