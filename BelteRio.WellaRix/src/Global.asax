<%@ Application Language="C#" Inherits="BelteRio.WellaRix.Global" %>
