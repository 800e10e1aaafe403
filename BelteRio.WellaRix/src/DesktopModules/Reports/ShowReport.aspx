<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_ShowReport" %>
<%@ Register TagPrefix="pdf" Namespace="PdfViewer" Assembly="PdfViewer" %>
<%-- The report left in the session as a PDF; the chosen format is exported by ReportExporter.aspx
     (a PDF there is shown from WordDocs), and the PDF is mailed to the address given. --%>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title></title>
<script type="text/javascript">
    function exportReport() {
        var liste = document.getElementById('<%= fileformatDdl.ClientID %>');
        if (liste.selectedIndex == 0) return false;
        if (liste.value == 'E-MAIL') { document.getElementById('<%= bTextBoxEMail.ClientID %>').focus(); return false; }
        window.location.href = 'ReportExporter.aspx?type=' + liste.value + (liste.value == 'PDF' ? "&TOEmail=''" : '');
        return false;
    }
</script>
</head>
<body>
    <form id="form1" runat="server">
        <b:bTextBox ID="btextBox_errorMain" runat="server" ReadOnly="true" style="display:none" />
        <b:bHyperLink ID="backLnk" runat="server" Text="ShowReport_Geri" NavigateUrl="javascript:history.back();" />
        <b:bDropDownList ID="fileformatDdl" runat="server" />
        <b:bHyperLink ID="exportLnk" runat="server" Text="ShowReport_Export" NavigateUrl="#" onclick="return exportReport();" />
        <b:bTextBox ID="bTextBoxEMail" runat="server" AutoPostBack="true" />
        <b:bButton ID="BButton_SendEMail" runat="server" Text="ShowReport_EMailGonder" OnClick="BButton_SendEMail_Click" />
        <b:bLabel ID="acrobatLbl" runat="server" Text="ShowReport_AcrobatDownload" />
        <pdf:ShowPdf ID="ShowPdf1" runat="server" />
        <b:bLinkButton ID="bLinkButton_showError" runat="server" Text="ShowReport_Hata" OnClick="bLinkButton_showError_Click" />
        <b:bTextBox ID="btextBox_Error" runat="server" TextMode="MultiLine" ReadOnly="true" />
    </form>
</body>
</html>
