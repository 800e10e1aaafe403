<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavOgrencileri" %>
<script type="text/javascript">
    // The delete button's client check: the selected class or student is deleted on confirmation;
    // an evaluated exam ('True') asks the same.
    function SelectedNodeDeleteConfirmMsg(isDegerlendirildi) { return confirm('SinavOgrencileri_SilmeOnayi'); }
</script>
<%-- The control's Ajax manager, which a host that has its own (OD/Ogrenci.ascx) finds as RAM and turns off. --%>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bTextBox ID="bTextBox_OgrendiAdi" runat="server" />
<b:bButton ID="bButton_Search" runat="server" Text="SinavOgrencileri_Ara" CausesValidation="false" OnClick="bButton_Search_Click" />
<b:bTreeView ID="bTreeView_SinavOgrencileri" runat="server" OnNodeExpand="bTreeView_SinavOgrencileri_NodeExpand" OnNodeClick="bTreeView_SinavOgrencileri_NodeClick" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
