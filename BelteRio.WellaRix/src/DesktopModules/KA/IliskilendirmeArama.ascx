<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_IliskilendirmeArama" %>
<script type="text/javascript">
    // bBtnAra writes geriyeDon("keyword;left;right"): the window closes, handing the search back.
    function geriyeDon(arama) { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(arama); }
</script>
<b:bLabel ID="bLblAramaAciklama" runat="server" Text="IliskilendirmeArama_Aciklama" />
<b:bLabel ID="bLblAnahtarKelime" runat="server" Text="IliskilendirmeArama_AnahtarKelime" />
<b:bTextBox ID="bTxtAra" runat="server" />
<b:bRequiredFieldValidator ID="bRfvTxtKelime" runat="server" ControlToValidate="bTxtAra" Text="*" />
<b:bCheckBox ID="bChkAgacSol" runat="server" Text="IliskilendirmeArama_AgacSol" />
<b:bCheckBox ID="bChkAgacSag" runat="server" Text="IliskilendirmeArama_AgacSag" />
<%-- Checked only when bBtnAra calls it, with the message set just before; the summary shows it. --%>
<b:bCustomValidator ID="bCvArama" runat="server" ValidationGroup="Arama" OnServerValidate="bCvArama_ServerValidate" />
<b:bValidationSummary ID="vsArama" runat="server" ValidationGroup="Arama" />
<b:bButton ID="bBtnAra" runat="server" Text="IliskilendirmeArama_Ara" OnClick="bBtnAra_Click" />
<b:bButton ID="bBtnIptal" runat="server" Text="Iptal" CausesValidation="false" OnClientClick="geriyeDon('');return false;" />
<b:bLiteral ID="bLitArama" runat="server" />
