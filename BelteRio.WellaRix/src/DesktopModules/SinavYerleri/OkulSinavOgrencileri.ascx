<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SinavYerleri_OkulSinavOgrencileri" %>
<%-- The school's rooms of the active exam; a room opens its students (NodeExpand). --%>
<b:bCheckBox ID="bCheckBox_OkulAdiGorunsun" runat="server" Text="OkulSinavOgrencileri_OkulAdiGorunsun" />
<b:bTreeView ID="bTreeView_SinavOgrencileri" runat="server" OnNodeExpand="bTreeView_SinavOgrencileri_NodeExpand" />
<b:bLegendLabel ID="bLegendLabelUyari" runat="server" />
<b:bActionBar ID="bActionBar" runat="server" />
