<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruDuzenle" %>
<%@ Register TagPrefix="ce" Namespace="CuteEditor" Assembly="CuteEditor" %>
<script type="text/javascript">
    // The full-screen editor of an editor of the page that opened it (controlID): its text comes
    // in at the start, Save writes it back.
    function kaynakEditor() { return window.opener ? window.opener.document.getElementById('<%= HttpUtility.JavaScriptStringEncode(ControlID) %>') : null; }
    function initializeEditor(editor) { var k = kaynakEditor(); if (k) editor.value = k.value; }
    function setHTML() { var k = kaynakEditor(); if (k) k.value = document.getElementById('<%= designEditor.ClientID %>').value; }
    function CuteEditor_ButtonCommandOver(b) { } function CuteEditor_ButtonCommandOut(b) { }
    function CuteEditor_ButtonCommandDown(b) { } function CuteEditor_ButtonCommandUp(b) { } function CuteEditor_CancelEvent() { return false; }
</script>
<ce:Editor ID="designEditor" runat="server" Width="100%" Height="400px" />
<b:bActionBar ID="actionBar" runat="server" />
