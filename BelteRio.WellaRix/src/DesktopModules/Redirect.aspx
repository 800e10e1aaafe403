<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.redirectaspx" %>
