/*
 * Lets a user pick a level tab, then a course, then a node in that course's curriculum tree, and
 * shows the grid rows and HTML content linked to that node. On first load the level tabs are built
 * and the course list is filled for the selected tab. Choosing a course loads the tree, and
 * clicking a node rebinds the grid. Selecting a grid row on the client sends a "RowSelected" AJAX
 * request, which stores the row's content ID in ViewState and renders that content into soruDiv.
 * Layout changes are sent back as client scripts through the AJAX manager.
 */
using System;
using System.Linq;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;

using BelteRio.SNV.Business.Entities;

using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class OgretimProgramiIliskiIcerikZamanlari : PortalModuleControl
    {
       
        /// <summary>
        /// Holds the ID of the content record that GetIcerik loads, kept in ViewState across
        /// postbacks. Until a value is set, each read returns a new random GUID that is not stored,
        /// so two reads can differ.
        /// </summary>
        private string IliskiIcerikId
        {
            get
            {
                if (ViewState["IliskiIcerikId"] == null)
                   return System.Guid.NewGuid().ToString();
                return ViewState["IliskiIcerikId"].ToString();
            }
            set
            {
                ViewState["IliskiIcerikId"] = value;
            }
        }

        /// <summary>
        /// Same ViewState pattern as IliskiIcerikId: an unset value reads as a new random GUID each
        /// time.
        /// </summary>
        private string IliskiIcerikOzellikId
        {
            get
            {
                if (ViewState["IliskiIcerikOzellikId"] == null)
                    return System.Guid.NewGuid().ToString();
                return ViewState["IliskiIcerikOzellikId"].ToString();
            }
            set
            {
                ViewState["IliskiIcerikOzellikId"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Tabs and the course list are built only once; on postbacks the controls keep their
            // state themselves.
            if (IsPostBack)
                return;
            // The tabs must exist before DerslerBind, because DerslerBind reads the selected tab's
            // value.
            CreateSeviyeTabs();
            DerslerBind();
            dhTabs.CausesValidation = false;
        }

        void CreateSeviyeTabs()
        {
            BelteRio.GNL.Enumeration.Seviyeler baslangic, bitis;

            // For the Ilkogretim school group the range is Sinif1 to Sinif8. For other groups it
            // starts at Hazirlik and ends at the school's stored teaching duration plus 10, cast
            // to Seviyeler. For example, a duration of 4 gives a last tab whose numeric level
            // value is 14.
            baslangic = currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.Sinif1 : Seviyeler.Hazirlik;
            bitis = currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.Sinif8 : (Seviyeler)(Convert.ToInt32(OkulBLL.Get(currentUser.OkulID)[OkulBLL.DAL.FIELD_OGRETIMSURESI]) + 10);

            for (BelteRio.GNL.Enumeration.Seviyeler i = baslangic; i <= bitis; i++)
            {
                // The tab's value is the level's numeric value as a string, which DerslerBind
                // parses back into Seviyeler.
                Tab tab = new Tab(ResourceManager.GetEnumDescription(typeof(BelteRio.GNL.Enumeration.Seviyeler), i), Convert.ToInt32(i).ToString());
                dhTabs.Tabs.Add(tab);
            }

            // The last level in the range starts out selected.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(bitis).ToString()).Index;
        }

        protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
        {
            // The course list is rebuilt for the new level. The tree is cleared because it
            // belonged to a course from the previous level.
            DerslerBind();
            tvOgretimProgrami.Nodes.Clear();
        }

        void DerslerBind()
        {
            ddlDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            ddlDersler.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
            ddlDersler.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili
                                                        , (BelteRio.GNL.Enumeration.Seviyeler)int.Parse(dhTabs.SelectedTab.Value));
            ddlDersler.DataBind();
            // The prompt item goes in at index 0 after DataBind and is selected, so no course is
            // preselected.
            ddlDersler.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"));
            ddlDersler.SelectedIndex = 0;
        }

        protected void tvOgretimProgrami_NodeClick(object o, RadTreeNodeEventArgs e)
        {
            // A node click with no selected node leaves the grid unchanged.
            if (tvOgretimProgrami.SelectedNode == null)
                return;
            grdOgretimProgramiIliskiIcerikZamanlari.Rebind();
        }

        protected void tvOgretimProgrami_NodeBound(object o, RadTreeNodeEventArgs e)
        {
            // Each node is bound from a DataRowView row, and the row's columns are copied into
            // node attributes so the values travel with the node.
            System.Data.DataRowView drv = (System.Data.DataRowView)e.NodeBound.DataItem;
            RadTreeNode rtn = e.NodeBound as RadTreeNode;
            rtn.Attributes[DugumBLL.DAL.FIELD_DUGUMID] = drv[DugumBLL.DAL.FIELD_DUGUMID].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_PARENTDUGUMID] = drv[DugumBLL.DAL.FIELD_PARENTDUGUMID].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID] = drv[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_KAZANIMID] = drv[DugumBLL.DAL.FIELD_KAZANIMID].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = drv[DugumBLL.DAL.FIELD_DUGUMSIRA].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM] = drv[DugumBLL.DAL.FIELD_ISKAZANIM].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_DUZEYID] = drv[DugumBLL.DAL.FIELD_DUZEYID].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_ISAKTIF] = drv[DugumBLL.DAL.FIELD_ISAKTIF].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_ISBILSA] = drv[DugumBLL.DAL.FIELD_ISBILSA].ToString();
            string text = drv[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
            rtn.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA] = drv[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
            // The duration is appended only when it is neither empty nor "0". For example, a
            // description "Unit" with a duration of 3 is shown as "Unit (3)". Otherwise the
            // duration attribute is set to an empty string.
            if ((drv[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "") & (drv[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "0"))
            {
                text += " (" + drv[DugumBLL.DAL.FIELD_DUGUMSURE] + ")";
                rtn.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = drv[DugumBLL.DAL.FIELD_DUGUMSURE].ToString();
            }
            else
            {
                rtn.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = "";
            }
            rtn.Text = text;
        }

        protected void ddlDersler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first curriculum row found for the chosen course pool is used to load the
            // tree.
            System.Data.DataSet ds = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersler.SelectedValue);
            if (ds.Tables[0].Rows.Count <= 0)
            {
                // With no curriculum, a client script hides the content area and the tree is
                // emptied.
                ramIcerikZamanlari.ResponseScripts.Add("IcerikVisible(false);");
                tvOgretimProgrami.Nodes.Clear();
                return;
            }
            ramIcerikZamanlari.ResponseScripts.Add("IcerikVisible(true);");
            tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID(ds.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString(), false);
            tvOgretimProgrami.DataBind();

            // Only the first root node is left expanded after binding.
            tvOgretimProgrami.CollapseAllNodes();
            if (tvOgretimProgrami.Nodes.Count >= 1)
            {
                tvOgretimProgrami.Nodes[0].Expanded = true;
            }
        }

        protected void grdOgretimProgramiIliskiIcerikZamanlariOnNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Without a selected node, no data source is assigned here.
            if (tvOgretimProgrami.SelectedNode == null)
                return;

            System.Data.DataSet ds = new System.Data.DataSet();

            // Both empty cases bind an empty list and send a script that gives the tree the full
            // width and hides the grid and content cells.
            if (ds.Tables.Count <= 0)
            {
                grdOgretimProgramiIliskiIcerikZamanlari.DataSource = new System.Collections.ArrayList();
                ramIcerikZamanlari.ResponseScripts.Add("$('#tdTreeView').css('width', '100%'); $('#soruTd').hide('slow');tdGrdIcerikZamanlari.style.display = 'none';");
                return;
            }

            if (ds.Tables[0].Rows.Count <= 0)
            {
                grdOgretimProgramiIliskiIcerikZamanlari.DataSource = new System.Collections.ArrayList();
                ramIcerikZamanlari.ResponseScripts.Add("$('#tdTreeView').css('width', '100%');$('#soruTd').hide('slow');tdGrdIcerikZamanlari.style.display = 'none';");
                return;
            }

            // The first row's content ID is stored so that GetIcerik can load it later.
            IliskiIcerikId = ds.Tables[0].Rows[0][OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID].ToString();
            grdOgretimProgramiIliskiIcerikZamanlari.DataSource = ds;
            // With rows present, the tree takes half the width and the grid area is shown.
            ramIcerikZamanlari.ResponseScripts.Add("$('#tdTreeView').css('width', '50%');tdGrdIcerikZamanlari.style.display = 'block';$('#divIcerikZamanlari').show('slow')");
        }

        protected void grdOgretimProgramiIliskiIcerikZamanlariOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            // Only the header item is handled: its column titles come from localized resources.
            switch (item.ItemType)
            {
                case GridItemType.Header:
                    ((GridHeaderItem)item)["Alan"].Text = ResourceManager.GetString("OgretimProgramiIliskiIcerikZamanlari_Alan");
                    ((GridHeaderItem)item)["Ozellik"].Text = ResourceManager.GetString("OgretimProgramiIliskiIcerikZamanlari_Ozellik");
                    ((GridHeaderItem)item)["Ay"].Text = ResourceManager.GetString("OgretimProgramiIliskiIcerikZamanlari_Ay");
                    ((GridHeaderItem)item)["Hafta"].Text = ResourceManager.GetString("OgretimProgramiIliskiIcerikZamanlari_Hafta");
                    ((GridHeaderItem)item)["Saat"].Text = ResourceManager.GetString("OgretimProgramiIliskiIcerikZamanlari_Saat");
                    break;
            }
        }

        void IcerikYukle()
        {
            // Expects at least one selected grid row and uses the first one.
            GridItem item = grdOgretimProgramiIliskiIcerikZamanlari.SelectedItems[0];
            switch (item.ItemType)
            {
                // AlternatingItem has no body and falls through to Item, so both row kinds are
                // handled the same way.
                case GridItemType.AlternatingItem:

                case GridItemType.Item:
                    if (IliskiIcerikId != ((GridDataItem)item)["IliskiIcerikID"].Text)
                    {
                        // The row's IliskiIcerikID cell text becomes the stored ID before the
                        // content is loaded.
                        IliskiIcerikId = ((GridDataItem)item)["IliskiIcerikID"].Text;
                    }
                    GetIcerik();
                    break;
            }
        }

        protected void RamIcerikZamanlariOnAjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // The client sends the argument string; "RowSelected" loads the selected row's
            // content.
            switch (e.Argument)
            {
                case "RowSelected": { IcerikYukle(); break; }
                case "YeniIcerikOzellikIliskilendir": { break; }
            }
        }

        void GetIcerik()
        {
            OgretimProgramiIliskiIcerikleriBLL oBLL = new OgretimProgramiIliskiIcerikleriBLL();
            // Loads the record for the stored ID into oBLL.
            oBLL.Get(IliskiIcerikId);
            // Empty content leaves soruDiv as it was.
            if (oBLL.IliskiIcerik.Length > 0)
            {
                // The stored bytes are decoded as Unicode text into HTML.
                String str = SinavOgrenciSoruCevaplariBLL.ByteArrayToString(oBLL.IliskiIcerik, SinavOgrenciSoruCevaplariBLL.EncodingType.Unicode);
                str = str.Replace("[ServerDownloadPath]/DownloadImage.Aspx", this.Page.Request.Url.Scheme + "://" + this.Page.Request.Url.Authority + this.Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                soruDiv.InnerHtml = str;
            }            
        }
    }
}
