<%@ Control Language="C#" AutoEventWireup="true" Inherits="SinavKazanimAnalizi" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="KategoriSelector" Src="~/DesktopModules/Reports/OD/Selectors/KategoriSelector.ascx" %>
<%-- The outcome analyses of one course of the active exam for the classes ticked (by class, school,
     exam or student), and the students' outcome progress over the categories ticked. --%>
<div id="divSinifSelector" runat="server"><uc:SinifSelector ID="SinifSelector" runat="server" /></div>
<uc:KategoriSelector ID="KategoriSelector" runat="server" />
<b:bLegendLabel ID="lLblSinavDersi" runat="server" Text="SinavKazanimAnalizi_SinavDersi" />
<b:bLabel ID="lblKategoriler" runat="server" Text="SinavKazanimAnalizi_Kategori" />
<b:bDropDownList ID="ddlKategoriler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlKategoriler_SelectedIndexChanged" />
<b:bLabel ID="lblDersAdi" runat="server" Text="SinavKazanimAnalizi_DersAdi" />
<b:bDropDownList ID="ddlDersler" runat="server" />
<b:bLegendLabel ID="lLblSinifBazinda" runat="server" Text="SinavKazanimAnalizi_SinavSinifKazanimAnalizi" />
<b:bButton ID="btnSinifBazinda" runat="server" Text="SinavKazanimAnalizi_RaporAl" OnClick="btnSinifBazinda_Click" />
<b:bLegendLabel ID="lLblSinifBazindaNot" runat="server" Text="SinavKazanimAnalizi_SinifBazindaNot" />
<b:bLegendLabel ID="lLblOkulBazinda" runat="server" Text="SinavKazanimAnalizi_SinavOkulKazanimAnalizi" />
<b:bButton ID="btnOkulBazinda" runat="server" Text="SinavKazanimAnalizi_RaporAl" OnClick="btnOkulBazinda_Click" />
<b:bLegendLabel ID="lLblOkulBazindaNot" runat="server" Text="SinavKazanimAnalizi_OkulBazindaNot" />
<b:bLegendLabel ID="lLblSinav" runat="server" Text="SinavKazanimAnalizi_SinavKazanimAnalizi" />
<b:bButton ID="btnSinavBazinda" runat="server" Text="SinavKazanimAnalizi_RaporAl" OnClick="btnSinavBazinda_Click" />
<b:bLegendLabel ID="lLblSinavBazindaNot" runat="server" Text="SinavKazanimAnalizi_SinavBazindaNot" />
<b:bLegendLabel ID="lLblOgrenciBazinda" runat="server" Text="SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi" />
<b:bButton ID="btnOgrenciBazinda" runat="server" Text="SinavKazanimAnalizi_RaporAl" OnClick="btnOgrenciBazinda_Click" />
<b:bLegendLabel ID="lLblOgrenciBazindaNot" runat="server" Text="SinavKazanimAnalizi_OgrenciBazindaNot" />
<b:bLegendLabel ID="BLegendLabel1" runat="server" Text="SinavKazanimAnalizi_KazanimGelisim" />
<b:bButton ID="btnGecmisSinavlarKazanimGelisim" runat="server" Text="SinavKazanimAnalizi_RaporAl" OnClick="btnOgrenciBazinda_KazanimGelisim" />
<b:bLegendLabel ID="BLegendLabel2" runat="server" Text="SinavKazanimAnalizi_KazanimGelisimNot" />
