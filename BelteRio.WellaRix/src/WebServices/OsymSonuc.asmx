<%@ WebService Language="C#" Class="BelteRio.WellaRix.WebServices.OsymSonuc" %>
