<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Sinav.OptikFormBasimiRpt" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- Pre-filled optical forms: the exam's classes (tab 1), its rooms (tab 2) or its student groups
     (tab 3), printed with the margins typed. --%>
<div id="Div1" runat="server">
    <b:bTabStript ID="bTabStrip_Select" runat="server" OnTabClick="bTabStrip_Select_TabClick">
        <Tabs>
            <rad:Tab Text="OptikFormBasimi_Siniflar" Value="1" />
            <rad:Tab Text="OptikFormBasimi_SinavDagitimSiniflari" Value="2" />
            <rad:Tab Text="OptikFormBasimi_SinavDagitimGruplari" Value="3" />
        </Tabs>
    </b:bTabStript>
</div>
<div id="divSinifSelector" runat="server">
    <uc:SinifSelector ID="SinifSelector" runat="server" />
</div>
<b:bLabel ID="bLabel1" runat="server" Text="OptikFormBasimi_UstBosluk" AssociatedControlID="bTextBox_TopMargin" />
<b:bTextBox ID="bTextBox_TopMargin" runat="server" Text="0" />
<b:bLabel ID="bLabel2" runat="server" Text="OptikFormBasimi_SolBosluk" AssociatedControlID="bTextBox_LeftMargin" />
<b:bTextBox ID="bTextBox_LeftMargin" runat="server" Text="0" />
<b:bButton ID="bButton_ope120" runat="server" Text="OptikFormBasimi_ope120" OnClick="bButton_ope120_Click" />
<b:bLegendLabel ID="bLegendLabelope120" runat="server" Text="OptikFormBasimi_ope120_Aciklama" />
<b:bButton ID="bButton1" runat="server" Text="OptikFormBasimi_ygsMAC" OnClick="bButton_ygsMAC_Click" />
<b:bLegendLabel ID="bLegendLabel2" runat="server" Text="OptikFormBasimi_ygsMAC_Aciklama" />
<b:bButton ID="bButton_OzelForm1" runat="server" Text="OptikFormBasimi_OzelForm1" OnClick="bButton_OzelForm1_Click" />
<b:bLegendLabel ID="bLegendLabel3" runat="server" Text="OptikFormBasimi_OzelForm1_Aciklama" />
