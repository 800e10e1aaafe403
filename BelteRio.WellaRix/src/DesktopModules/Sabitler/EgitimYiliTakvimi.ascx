<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_EgitimYiliTakvimi" %>
<script type="text/javascript">
    // The day boxes' onKeyPress: a key among the calendar keys becomes the box's letter.
    function keyControl(tb) {
        var key = String.fromCharCode(window.event.keyCode || window.event.which).toUpperCase();
        if ('<%= CalendarKeys %>'.indexOf(key) >= 0)
            tb.value = key;
    }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="LoadingPanel" runat="server" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
<b:bLegendLabel ID="bLegendLabel_EgitimYili" runat="server" />
<b:bLabel ID="BLabelKaydedildi" runat="server" />
<asp:Panel ID="TakvimPanel" runat="server">
    <b:bLabel ID="lblNodeText" runat="server" />
    <asp:PlaceHolder ID="TakvimPlaceHolder" runat="server" />
    <b:bLabel ID="Component_Takvim_LegendLgnLabel" runat="server" Text="Component_Takvim_LegendLgnLabel" />
    <asp:PlaceHolder ID="TakvimLegendPlaceHolder" runat="server" />
</asp:Panel>
