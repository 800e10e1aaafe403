/*
 * Lists the current user's active teachers for their real institution and school in a grid, lets
 * the user tick them one by one or with select-all and deselect-all commands, and on the clone
 * action sends the ticked teachers as XML to a business call that carries questions between the
 * two fixed education-year values. The grid's checkboxes are the only state linking the selection
 * and the transfer.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Xml;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    public partial class YeniYilSoruAktarimIslemleri : PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void grdOgretmenler_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (!(e.Item is GridDataItem))
                return;

            GridDataItem item = (GridDataItem)e.Item;

            // The row number comes from how many items the grid already holds plus one; with two
            // items present, this row shows 3.
            item["SiraNo"].Text = (grdOgretmenler.Items.Count + 1).ToString();
            // The cell arrives holding the numeric gender id and is overwritten with that enum
            // value's description; non-numeric text makes Convert throw.
            item["CinsiyetID"].Text = ResourceManager.GetEnumDescription(typeof(Cinsiyet), (Cinsiyet)Convert.ToInt32(item["CinsiyetID"].Text));
        }
        protected void grdOgretmenler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            grdOgretmenler.DataSource = OgretmenBLL.Find_KurumIDOkulIDIsActive(this.currentUser.RealKurumID, this.currentUser.RealOkulID, 1);
        }

        protected void grdOgretmenler_ItemCommand(object source, GridCommandEventArgs e)
        {
            bool isAllCheck = false;

            // Any other command name leaves the flag false, so every box is cleared.
            switch (e.CommandName)
            {
                case "SelectAll": { isAllCheck = true; break; }
                case "DeselectAll": { isAllCheck = false; break; }
            }

            foreach (GridDataItem item in ((bGrid)source).Items)
            {
                bCheckBox chkOgretmen = (bCheckBox)item["checkbox"].FindControl("chkOgretmen");
                chkOgretmen.Checked = isAllCheck;
            }
        }

        protected void abSoruAktarimIslemleri_ActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Clone_Soru: { OgretmenSoruAktar(); break; }
                case ActionBarButtonType.Anasayfa: { Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default)); break; }
            }
        }

        private void OgretmenSoruAktar()
        {
            try
            {
                String sXmlDOM = MakeXmlForOgretmenler();

                // With nothing ticked, the writer produces only an empty Nodes root, so no
                // transfer runs and no message is shown.
                if (!sXmlDOM.Contains("Dugum"))
                    return;

                SorularBLL.OncekiYilaAitSorulariYeniYilaAktar(this.currentUser.RealOkulID, EgitimYillari._20092010, EgitimYillari._20102011, sXmlDOM);

                new bMessageBox(this).showMessage("YeniYilSoruAktarimIslemleri_IslemBasarili");
            }
            catch (Exception ex)
            {
                // Failures are shown to the user as a message rather than rethrown.
                new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
            }
        }
        private String MakeXmlForOgretmenler()
        {
            StringBuilder sStringBuilder = new StringBuilder();

            XmlWriter xltMain = XmlWriter.Create(sStringBuilder);
            xltMain.WriteStartElement("Nodes");

            foreach (GridDataItem item in grdOgretmenler.Items)
            {
                bCheckBox chkOgretmen = (bCheckBox)item["checkbox"].FindControl("chkOgretmen");

                if (!chkOgretmen.Checked)
                    continue;

                xltMain.WriteStartElement("Dugum");
                // The same field constant names both the attribute and the grid column whose text
                // supplies its value.
                xltMain.WriteAttributeString(OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID, item[OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].Text);
                xltMain.WriteEndElement();
            }

            xltMain.WriteEndElement();
            // Closing flushes the writer; reading the builder before this could return incomplete
            // XML.
            xltMain.Close();

            return sStringBuilder.ToString();
        }

    }
}
