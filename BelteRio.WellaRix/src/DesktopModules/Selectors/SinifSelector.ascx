<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Selectors.SinifSelector" %>
<%-- The classes of the school and of the schools under it by district, school and grade, to tick (the past-exam analyses embed it). --%>
<script type="text/javascript">
    // The select-all box: ticks or clears every box of the tree (each box's own click).
    function allNodesChange(tree, box) {
        var kutular = tree.getElementsByTagName('input');
        for (var i = 0; i < kutular.length; i++)
            if (kutular[i].type == 'checkbox' && kutular[i].checked != box.checked) kutular[i].click();
        return true;
    }
</script>
<b:bCheckBox ID="bCheckBox" runat="server" Text="SinifSelector_Tumu" />
<b:bTreeView ID="TV" runat="server" CheckBoxes="true" />
