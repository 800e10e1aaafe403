<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_SinifSelector" %>
<script type="text/javascript">
    // The select-all box: ticks or clears every school box of the tree (each box's own click).
    function allNodesChange(tree, box) {
        var kutular = tree.getElementsByTagName('input');
        for (var i = 0; i < kutular.length; i++)
            if (kutular[i].type == 'checkbox' && kutular[i].checked != box.checked) kutular[i].click();
        return true;
    }
</script>
<table>
    <tr><td><b:bCheckBox ID="bCheckBox" runat="server" Text="SinifSelector_Tumu" /></td>
        <td id="trIlce" runat="server"><b:bCheckBox ID="bCheckBoxIlce" runat="server" Text="SinifSelector_Ilce" AutoPostBack="true" OnCheckedChanged="bCheckBoxIlce_CheckedChanged" /></td>
        <td id="trOkulGurubu" runat="server"><b:bCheckBox ID="bCheckBoxOkulGrubu" runat="server" Text="SinifSelector_OkulGrubu" AutoPostBack="true" OnCheckedChanged="bCheckBoxOkulGrubu_CheckedChanged" /></td>
        <td id="trDevletOzel" runat="server"><b:bDropDownList ID="bdropdownListDevletOzel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bdropdownListDevletOzel_SelectedIndexChanged" /></td></tr>
</table>
<b:bTreeView ID="TV" runat="server" CheckBoxes="true" />
