<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="BelteRio.SNV.Business.Entities" %>
<%@ Import Namespace="BelteRio.SB.Business.Entities" %>
<%-- The page the booklet pages fetch (SinavKitapcigiOlusturma_KitapcikSorulari, _SinavDersiEkleme,
     SinavKitapcikViewer, SinavYeniKitapcikOlusturma) to make a booklet's Word file: the booklet's
     (ID) questions in its order, each with its number and text; SDID keeps one exam course. The
     code names this page and no code of it exists: it is written here from those callers. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        System.Text.StringBuilder html = new System.Text.StringBuilder("<html><body>");
        foreach (DataRow row in new SinavKitapcikSorulariBLL().Find(Request.QueryString["ID"]).Tables[0].Rows)
        {
            if (Request.QueryString["SDID"] != null && row["SinavDersID"].ToString() != Request.QueryString["SDID"]) continue;
            SoruIcerikleriBLL icerik = new SoruIcerikleriBLL();
            icerik.get(row["SoruID"].ToString());
            html.Append("<p class='body'><strong>" + row["Sira"] + ".</strong> "
                + (icerik.SoruIcerik == null ? "" : System.Text.Encoding.UTF8.GetString(icerik.SoruIcerik)) + "</p>");
        }
        Response.Write(html.Append("</body></html>").ToString());
    }
</script>
