<%@ Control Language="C#" AutoEventWireup="true" Inherits="OgrenciOgretimProgramlari" %>
<%-- The module's code declares no control and does nothing on load (an empty Page_Load). --%>
