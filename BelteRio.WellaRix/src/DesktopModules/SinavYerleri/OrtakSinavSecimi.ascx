<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SinavYerleri.OrtakSinavSecimi" %>
<%-- The joint exams window of the exam seating: the exams of the institution's schools, checked
     those that sit in the active exam's rooms. --%>
<b:bHelpLabel ID="bHelpLabel" runat="server" Text="OrtakSinavSecimi_Yardim" />
<b:bTreeView ID="tvSinavlar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
