<%@ Page Language="C#" AutoEventWireup="true" %>
<%-- The logoff the portal banner links to (/Admin/Logoff.aspx); it has no code-behind class: it
     ends the session as Main.Master's logoff does (forms ticket and "portalroles" cookie) and goes
     to the login page. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session.Remove("LogID");
        Session.Remove("currentUser");
        System.Web.Security.FormsAuthentication.SignOut();

        Response.Cookies["portalroles"].Value = null;
        Response.Cookies["portalroles"].Expires = new DateTime(1999, 10, 12);
        Response.Cookies["portalroles"].Path = "/";

        Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl + "?force=1", true);
    }
</script>
