<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruGirisiOpener" %>
