<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_login" %>
<b:bLegendLabel ID="bLegendLabel_LoginUyari" runat="server" Text="Kullanıcı Girişi" />
<b:bComboBox ID="Language" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Language_SelectedIndexChanged" />
<asp:Login ID="Lgn" runat="server" OnAuthenticate="Lgn_Authenticate" OnLoggedIn="Lgn_LoggedIn">
    <LayoutTemplate>
        <table>
            <tr>
                <td id="tdKurum" runat="server">
                    <table>
                        <tr>
                            <td><b:bLabel ID="bLabelAlriniaKodu" runat="server" Text="Kurum Kodu" AssociatedControlID="bTxtAlriniaKodu" /></td>
                            <td><b:bTextBox ID="bTxtAlriniaKodu" runat="server" />
                                <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="bTxtAlriniaKodu" OnServerValidate="CustomValidator1_ServerValidate" Text="*" /></td>
                        </tr>
                        <tr>
                            <td><b:bLabel ID="bLabelUserName" runat="server" Text="Kullanıcı Adı" AssociatedControlID="UserName" /></td>
                            <td><b:bTextBox ID="UserName" runat="server" />
                                <asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="UserName" OnServerValidate="CustomValidator2_ServerValidate" Text="*" /></td>
                        </tr>
                        <tr>
                            <td><b:bLabel ID="bLabelPassword" runat="server" Text="Şifre" AssociatedControlID="Password" /></td>
                            <td><b:bTextBox ID="Password" runat="server" TextMode="Password" />
                                <asp:CustomValidator ID="CustomValidator3" runat="server" ControlToValidate="Password" OnServerValidate="CustomValidator3_ServerValidate" Text="*" /></td>
                        </tr>
                        <tr>
                            <td></td>
                            <td><b:bCheckBox ID="RememberMe" runat="server" Text="Beni hatırla" />
                                <b:bCheckBox ID="BCheckBox_signedIn" runat="server" Text="Oturumu açık tut" /></td>
                        </tr>
                    </table>
                </td>
                <td id="tdSeperate" runat="server"></td>
                <td>
                    <table id="tableTCKimlikNo" runat="server">
                        <tr>
                            <td><b:bLabel ID="bLabelTcKimlikNo" runat="server" Text="T.C. Kimlik No" AssociatedControlID="tcKimlikNo" /></td>
                            <td><b:bTextBox ID="tcKimlikNo" runat="server" /></td>
                        </tr>
                        <tr>
                            <td><b:bLabel ID="bLabelTcKimlikNoSifre" runat="server" Text="Şifre" AssociatedControlID="tcKimlikNoSifre" /></td>
                            <td><b:bTextBox ID="tcKimlikNoSifre" runat="server" TextMode="Password" /></td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td colspan="3"><b:bButton ID="LoginButton" runat="server" Text="Giriş" OnClick="LoginButton_Click" /></td>
            </tr>
        </table>
    </LayoutTemplate>
</asp:Login>
<b:bLegendLabel ID="bLegendLabel_FailureText" runat="server" CssClass="Failure" />
<b:bLinkButton ID="nedirLbl" runat="server" />
<b:bLinkButton ID="BLabel1" runat="server" />
<b:bLinkButton ID="BLabel2" runat="server" />
