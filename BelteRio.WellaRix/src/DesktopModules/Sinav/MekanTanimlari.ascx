<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_MekanTanimlari" %>
<b:bTreeView ID="tvBinalar" runat="server">
    <NodeTemplate><%# Eval("Aciklama") %><asp:HiddenField ID="hdnTIP" runat="server" Value='<%# Eval("TIP") %>' /></NodeTemplate>
</b:bTreeView>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_ActionBarClick" />
<asp:Panel ID="pnlInfo" runat="server" Visible="false">
    <table>
        <tr>
            <td><b:bLabel ID="lblMekanTuru" runat="server" Text="MekanTanimlari_Turu" AssociatedControlID="bDropDownList_MekanTuru" /></td>
            <td><b:bDropDownList ID="bDropDownList_MekanTuru" runat="server" /></td>
        </tr>
        <tr>
            <td><b:bLabel ID="lblAciklama" runat="server" Text="MekanTanimlari_Aciklama" AssociatedControlID="txtAciklama" /></td>
            <td><b:bTextBox ID="txtAciklama" runat="server" /></td>
        </tr>
        <tr id="trMekanTuru" runat="server">
            <td><b:bLabel ID="lblMekanTurleri" runat="server" Text="MekanTanimlari_MekanTuru" AssociatedControlID="bDropDownListMekanTurleri" /></td>
            <td><b:bDropDownList ID="bDropDownListMekanTurleri" runat="server" /></td>
        </tr>
        <tr id="trMekanKodu" runat="server">
            <td><b:bLabel ID="lblMekanKodu" runat="server" Text="MekanTanimlari_MekanKodu" AssociatedControlID="bTextBoxMekanKodu" /></td>
            <td><b:bTextBox ID="bTextBoxMekanKodu" runat="server" MaxLength="50" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator_MekanKodu" runat="server" ControlToValidate="bTextBoxMekanKodu" Text="*" /></td>
        </tr>
        <tr id="trMekanKapasitesi" runat="server">
            <td><b:bLabel ID="lblKapasite" runat="server" Text="MekanTanimlari_Kapasite" AssociatedControlID="bTextBox_MekanKapasitesi" /></td>
            <td><b:bTextBox ID="bTextBox_MekanKapasitesi" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator_Kapasite" runat="server" ControlToValidate="bTextBox_MekanKapasitesi" Text="*" /></td>
        </tr>
        <tr id="rowOkulSecim" runat="server">
            <td colspan="2"><asp:Panel ID="pnlOkulSec" runat="server" /></td>
        </tr>
    </table>
    <b:bActionBar ID="actionBarPanel" runat="server" OnActionBarClick="actionBarPanel_ActionBarClick" />
</asp:Panel>
