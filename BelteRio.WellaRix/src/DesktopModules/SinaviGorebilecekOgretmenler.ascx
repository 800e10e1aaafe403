<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinaviGorebilecekOgretmenler" %>
<b:bLegendLabel ID="label1" runat="server" Text="SinaviGorebilecekOgretmenler_Ogretmenler" />
<asp:Panel ID="aspPanelOgretmenler" runat="server" />
<asp:ImageButton ID="btnEkle" runat="server" AlternateText="&darr;" CausesValidation="false" OnClick="btnEkle_Click" />
<asp:ImageButton ID="btnCikar" runat="server" AlternateText="&uarr;" CausesValidation="false" OnClick="btnCikar_Click" />
<b:bLegendLabel ID="label2" runat="server" Text="SinaviGorebilecekOgretmenler_SinavOgretmenleri" />
<asp:Panel ID="aspPanelSinavOgretmenler" runat="server" />
<b:bActionBar ID="abSinaviGorebilecekOgretmenler" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
