<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_CokluOrtamIcerikUploader" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // The preview of the question's image or video (kind, its SoruCokluOrtamIcerikID, size).
    function OnIzleme(tur, id, w, h) { var d = document.getElementById('divOnIzleme'); d.style.width = w + 'px'; d.style.height = h + 'px'; d.title = tur + ' ' + id; d.style.display = ''; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<rad:RadUpload ID="FileUpload1" runat="server" MaxFileInputsCount="1" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_ActionBarClick" />
<div id="divOnIzleme" style="display:none;border:1px solid #ccc"></div>
