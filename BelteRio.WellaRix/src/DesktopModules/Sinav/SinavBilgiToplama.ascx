<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavBilgiToplama" %>
<%@ Register TagPrefix="uc" TagName="SinavOgrencileri" Src="~/DesktopModules/Sinav/SinavOgrencileri.ascx" %>
<%@ Register TagPrefix="uc" TagName="SistemdekiOgrencilerdenAktarma" Src="~/DesktopModules/Sinav/SistemdekiOgrencilerdenAktarma.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavDahaOnceSinavaGirmisOgrenciler" Src="~/DesktopModules/Sinav/SinavDahaOnceSinavaGirmisOgrenciler.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavYeniKayit" Src="~/DesktopModules/Sinav/SinavYeniKayit.ascx" %>
<%-- The way of registration (ddlOgrBilgiGirisTuru) shows one of the three panels; the exam's
     students (SinavOgrencileri) are listed beside them. --%>
<asp:Panel ID="pnlPage" runat="server">
    <b:bDropDownList ID="ddlOgrBilgiGirisTuru" runat="server" AutoPostBack="true" />
    <uc:SistemdekiOgrencilerdenAktarma ID="sistemdekiOgrencilerdenAktarma" runat="server" Visible="false" />
    <uc:SinavDahaOnceSinavaGirmisOgrenciler ID="sinavDahaOnceSinavaGirmisOgrenciler" runat="server" Visible="false" />
    <uc:SinavYeniKayit ID="sinavYeniKayit" runat="server" Visible="false" />
</asp:Panel>
<uc:SinavOgrencileri ID="SinavOgrencileri" runat="server" />
