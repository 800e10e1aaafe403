<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_YeniSoruOlusturma" %>
<%-- The exam's categories with their courses and topics (detail tables bound in code), and the
     number of questions asked of each; Kaydet (btnKaydet) makes the questions. --%>
<b:bGrid ID="gKn" runat="server" AutoGenerateColumns="false" OnNeedDataSource="gKn_NeedDataSource"
    OnItemDataBound="gKn_ItemDataBound" OnDetailTableDataBind="gKn_DetailTableDataBind" />
<b:bButton ID="btnKaydet" runat="server" Text="SinavKitapcigiOlusturma_Kaydet" OnClick="btnKaydet_Click" />
<asp:HiddenField ID="hdnCurrentID" runat="server" />
<asp:HiddenField ID="hdnLastSoruSay" runat="server" />
<asp:HiddenField ID="hdnLastKalanSoruSay" runat="server" />
