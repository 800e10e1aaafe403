<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_SoruBasariOranlari" %>
