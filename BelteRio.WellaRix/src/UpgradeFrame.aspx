<%@ Page Language="C#" AutoEventWireup="true" Inherits="UpgradeFrame" %>
