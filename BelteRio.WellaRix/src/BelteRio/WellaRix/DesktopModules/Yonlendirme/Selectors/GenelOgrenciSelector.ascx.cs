// GenelOgrenciSelector: the student picker that OgrenciHedefTanimlama and OgrenciTercihRobotu
// embed (~/DesktopModules/Yonlendirme/Selectors/GenelOgrenciSelector.ascx). No source of it was
// shipped; written from its callers: LoadKurumlar() and rowSelectedEvent(RowKey, RowValue), where
// RowKey is the field name of the picked row (OgrenciID) and RowValue its ID.
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme.Selectors
{
    public class GenelOgrenciSelector : PortalModuleControl
    {
        public delegate void delegateRowSelected(string RowKey, string RowValue);
        public event delegateRowSelected rowSelectedEvent;

        protected bDropDownList ddlKurumlar;
        protected bDropDownList ddlAramaKriteri;
        protected bTextBox txtArananDeger;
        protected bButton btnAra;
        protected bGrid grdOgrenciler;
        protected bLabel lblMesaj;

        /// <summary>
        /// Fills the institution list with the user's institution and its sub-institutions.
        /// </summary>
        public void LoadKurumlar()
        {
            ddlKurumlar.DataTextField = KurumBLL.DAL.FIELD_KURUMADI;
            ddlKurumlar.DataValueField = BagliKurumBLL.DAL.FIELD_KURUMID;
            ddlKurumlar.DataSource = new BagliKurumBLL().FindAltKurumlarByKurumId(currentUser.RealKurumID);
            ddlKurumlar.DataBind();
            // The links name the institutions under the user's; the user's own heads the list.
            if (ddlKurumlar.Items.FindByValue(currentUser.RealKurumID) == null)
                ddlKurumlar.Items.Insert(0, new System.Web.UI.WebControls.ListItem(KurumBLL.Get(currentUser.RealKurumID)[KurumBLL.DAL.FIELD_KURUMADI].ToString(), currentUser.RealKurumID));
            ddlAramaKriteri.DataSourceEnum = typeof(KisiAramaKriterleri);
        }

        protected void btnAra_Click(object sender, EventArgs e)
        {
            lblMesaj.Text = "";
            DataSet ds = new KisilerBLL().Find(KisiAramaTipleri.Ogrenci, (KisiAramaKriterleri)ddlAramaKriteri.SelectedValueInt32, txtArananDeger.Text, ddlKurumlar.SelectedValue, currentUser.EgitimYili, true, false);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                lblMesaj.Text = ResourceManager.GetString("GenelOgrenciSelector_NotFound");
            grdOgrenciler.DataSource = ds.Tables.Count == 0 ? (object)new ArrayList() : ds;
            grdOgrenciler.DataBind();
        }

        protected void grdOgrenciler_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grdOgrenciler.SelectedItems.Count > 0 && rowSelectedEvent != null)
                rowSelectedEvent(OgrencilerBLL.DAL.FIELD_OGRENCIID, ((GridDataItem)grdOgrenciler.SelectedItems[0])[OgrencilerBLL.DAL.FIELD_OGRENCIID].Text);
        }
    }
}
