/*
 * Lists the students of the previous education year at one level and saves the class each one is
 * placed in for the current year. On the first request, Page_Load builds one tab per level and
 * caches the school's current-year classes in view state. Each grid row then gets a class dropdown
 * bound from that cache, filtered by the selected tab. Save turns the chosen rows into XML and
 * passes it to the business layer with the tab's level, then rebinds the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Data;
using System.Xml;
using System.Text;

namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    public class YeniYilOgrenciAktarimIslemleri : PortalModuleControl
	{
        protected bLabel lblAktarimIslemleriAciklamasi;
        protected bTabStript dhTabs;
        protected System.Web.UI.WebControls.Panel pnlOgrenciler;
        protected bGrid grdOgrenciler;
        protected bActionBar abYeniYilOgrenciAktarim;
        protected bActionButton btnSave;
        protected bActionButton btnExit;

        /// <summary>
        /// Held in ViewState so the class list survives postbacks without another query; it is set
        /// only on the first request.
        /// </summary>
        private DataSet Siniflar
        {
            get
            {
                return (DataSet)ViewState["Siniflar"];
            }
            set
            {
                ViewState["Siniflar"] = value;
            }
        }

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
                CreateSeviyeTabs();
                Siniflar = new SiniflarBLL().FindByOkulIDEgitimYiliID(currentUser.RealOkulID, currentUser.EgitimYili);
			}
		}

        /// <summary>
        /// Builds the tabs for every level from the start level to the end level, inclusive, with
        /// each tab's value set to the level's integer. Outside kindergarten, the end level is
        /// OgretimSuresi + 10, so an OgretimSuresi of 4 gives level value 14. The license-type
        /// check runs last, so it overrides both bounds.
        /// </summary>
        private void CreateSeviyeTabs()
        {
            dhTabs.Tabs.Clear();

            Seviyeler baslangicSeviyesi = (currentUser.OkulGrubu == OkulGrup.Anaokulu) ? Seviyeler.Anasinifi3 : Seviyeler.Sinif1;

            Seviyeler bitisSeviyesi;
            if (currentUser.OkulGrubu == OkulGrup.Anaokulu)
                bitisSeviyesi = Seviyeler.Sinif4;
            else
            {
                OkulBLL okul = new OkulBLL();
                okul.ConvertToEntity(OkulBLL.Get(currentUser.RealOkulID));
                bitisSeviyesi = (Seviyeler)(okul.OgretimSuresi + 10);
            }

            if (currentUser.LisansTipi == LisansTipleri.EtutMerkezi)
            {
                baslangicSeviyesi = Seviyeler.Sinif2;
                bitisSeviyesi = Seviyeler.Mezun;
            }

            for (int i = Convert.ToInt32(baslangicSeviyesi); i <= Convert.ToInt32(bitisSeviyesi); i++)
            {
                Tab tab = new Tab(ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)i), i.ToString());
                dhTabs.Tabs.Add(tab);
            }

            // The end level is selected by default, so the grid first loads the students at that
            // level.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(bitisSeviyesi).ToString()).Index;
        }

        /// <summary>
        /// Reads last year's students (EgitimYili - 1) at the tab's level and passes the same level
        /// with the current year as the target.
        /// </summary>
        protected void grdOgrencilerNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            grdOgrenciler.DataSource = new OgrencilerBLL().FindByOkulIdEgitimYiliIdSeviyeIdTargetEgitimYiliIdSeviyeId(currentUser.RealOkulID, currentUser.EgitimYili - 1, (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value), currentUser.EgitimYili, (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value));
        }

        protected void grdOgrencilerItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            if (!(e.Item is Telerik.WebControls.GridDataItem)) return;

            Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)e.Item;
            // Each row counts the rows already added, so the first row is numbered 1.
            item["Sira"].Text = (((bGrid)sender).Items.Count + 1).ToString();

            // Narrows the shared cached view before each dropdown binds. On the Mezun tab it shows
            // only that level; in kindergarten it shows only the next level; otherwise it shows
            // the same or the next level, so tab 5 gives "SeviyeID IN (5,6)".
            if (Convert.ToInt32(dhTabs.SelectedTab.Value) == (Int32)Seviyeler.Mezun)
                Siniflar.Tables[0].DefaultView.RowFilter = "SeviyeID = " + dhTabs.SelectedTab.Value;
            else if (currentUser.OkulGrubu == OkulGrup.Anaokulu)
                Siniflar.Tables[0].DefaultView.RowFilter = "SeviyeID = " + (Convert.ToInt32(dhTabs.SelectedTab.Value) + 1);
            else
            Siniflar.Tables[0].DefaultView.RowFilter = "SeviyeID IN (" + Convert.ToInt32(dhTabs.SelectedTab.Value) + "," + (Convert.ToInt32(dhTabs.SelectedTab.Value) + 1) + ")";
            
            bDropDownList ddl = (bDropDownList)item["ddlSinif"].FindControl("ddlSiniflar");
            // The empty item lets a row stay unassigned; MakeXmlForYeniYilOgrencileri skips rows
            // left empty.
            ddl.AllowEmptyItem = true;
            ddl.DataTextField = BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFKODU;
            ddl.DataValueField = BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID;
            ddl.DataSource = Siniflar.Tables[0].DefaultView;
            ddl.DataBind();
        }

        /// <summary>
        /// The rebind raises NeedDataSource, which reads the newly selected tab.
        /// </summary>
        protected void dhTabs_TabClick(object sender, Telerik.WebControls.TabStripEventArgs e)
        {
            grdOgrenciler.Rebind();
        }

        protected void abYeniYilOgrenciAktarim_ActionBarClick(BelteRio.Web.ToolboxControls.Component.ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Save:
                    OgrenciSinifAktar();
                    break;
                case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Cancel:
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                    break;
            }
        }

        /// <summary>
        /// Saves under the level of the currently selected tab, so only that tab's rows are saved.
        /// </summary>
        private void OgrenciSinifAktar()
        {
            string xmlString = MakeXmlForYeniYilOgrencileri();
            // With no class chosen in any row, the XML holds just an empty Nodes element, so the
            // save call is skipped.
            if (!xmlString.Contains("Dugum")) return;

            try
            {
                new OgrencilerBLL().SaveYeniYilOgrencileri(currentUser.RealOkulID, currentUser.EgitimYili, (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value),xmlString);
                grdOgrenciler.Rebind();
            }
            catch (Exception ex)
            {
                // On failure, the error is shown in a message box and the grid keeps the user's
                // unsaved choices.
                new bMessageBox(this).showMessage(new GNL.Business.ExceptionManager(ex).Message);
                return;
            }
        }

        /// <summary>
        /// Produces a Nodes root with one Dugum element per row that has a class chosen. Its
        /// attributes are the class id, user id and student number, named after the DAL field
        /// constants.
        /// </summary>
        private string MakeXmlForYeniYilOgrencileri()
        {
            StringBuilder stringBuilder = new StringBuilder();

            XmlWriter xmlWriter = XmlWriter.Create(stringBuilder);
            xmlWriter.WriteStartElement("Nodes");

            foreach (Telerik.WebControls.GridDataItem item in grdOgrenciler.Items)
            {
                bDropDownList ddlSinif = (bDropDownList)item["ddlSinif"].FindControl("ddlSiniflar");
                if (ddlSinif.SelectedValue == string.Empty) continue;
                
                xmlWriter.WriteStartElement("Dugum");
                xmlWriter.WriteAttributeString(BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID, ddlSinif.SelectedValue);
                // The user id and student number come from the grid cells' text, so the grid must
                // have columns with those field names.
                xmlWriter.WriteAttributeString(BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID].Text);
                xmlWriter.WriteAttributeString(BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, item[BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI].Text);
                xmlWriter.WriteEndElement();
             }
            xmlWriter.WriteEndElement();
            // Close flushes the writer; without it the builder could hold incomplete XML when it
            // is read.
            xmlWriter.Close();

            return stringBuilder.ToString();
        }


	}
}
