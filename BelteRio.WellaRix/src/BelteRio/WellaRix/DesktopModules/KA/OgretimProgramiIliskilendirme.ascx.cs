/*
 * Lets a user pick a level tab and a course, view that course's node tree in tvOgretimProgrami,
 * and build a separate tree of OgretimProgramiIliskiIcerikleriBLL items in tvIliskiIcerikleri,
 * each linked to checked nodes, to Alan/Ozellik pairs and to Ay/Hafta/Saat entries. Page_Load
 * fills the tabs and then the course list, and choosing a course loads the node tree and the
 * OgretimProgramiIliskiOzellikleri list into ViewState. Most edits arrive as AJAX arguments routed
 * by ramOpiOnAjaxRequest. Each edit changes the ViewState list OgretimProgramiIliskiIcerikleri,
 * mirrors it into the IliskiIcerikleriDs table and rebinds the tree from that table. The grids for
 * linked features and time entries read the item whose id equals the selected tree node's value,
 * and btnTumunuKaydet passes the whole list to OgretimProgramiIliskiIcerikleriBLL.Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Data;
using BelteRio.KA.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.Web.ToolboxControls.Component.Editor;
using System.Web.UI.WebControls;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.KA.Business;
using System.Globalization;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.KA
{
    public class OgretimProgramiIliskilendirme : GNL.Business.PortalModuleControl
    {
        #region Controls

        protected bLoadingPanel pnlTabs;
        protected bTabStript dhTabs;
        protected bDropDownList ddlDersler;
        protected bLabel lblTanimlama;
        protected bLabel lblAlanOzellik;
        protected bGrid grdAlanlar;
        protected bLabel lblAlanKayit;
        protected bLabel lblAlanIptal;
        protected bLabel lblAlanAdi;
        protected bTextBox txtAlanAdi;
        protected bRequiredFieldValidator rfvtxtAlanAdi;
        protected bButton btnAlanKaydet;
        protected bGrid grdOzellikler;
        protected bLabel lblOzellikKayit;
        protected bLabel lblOzellikIptal;
        protected bLinkButton lblIliskilendir;
        protected bLabel lblOzellikAdi;
        protected bTextBox txtOzellikAdi;
        protected bRequiredFieldValidator rfvtxtOzellikAdi;
        protected bLabel lblSembol;
        protected bUpload fileUploader;
        protected bButton btnOzellikKaydet;
        protected bLabel lblOgrProg;
        protected bLabel lblOgretimProgrami;
        protected bLabel lblAlanOzellikBilgileri;
        protected bTreeView tvOgretimProgrami;
        protected bLegendLabel lblOgretimProgramiIcerikBilgisi;
        protected bTreeView tvIliskiIcerikleri;
        /// <summary>
        /// Editor container whose child control "IcerikViever" supplies the item text read by
        /// NewNode, AddSelectedNode and IcerikKaydet.
        /// </summary>
        protected Icerik icerik;
        protected bLinkButton btnYeniNodeEkle;
        protected bLinkButton btnSeciliNodeEkle;
        protected bLinkButton btnZamanIliskilendir;
        protected bLinkButton btnKaydet;
        protected bLinkButton btnSeciliNodeSil;
        protected bLinkButton btnTumunuKaydet;
        protected bGrid grdIliskiIcerikZamanlari;
        protected bLabel lblZamanKayit;
        protected bLabel lblZamanIptal;
        protected bLabel lblZamanSil;
        protected bLabel lblAy;
        protected bDropDownList ddlAy;
        protected bLabel lblHafta;
        protected bDropDownList ddlHafta;
        protected bLabel lblSaat;
        protected bDropDownList ddlSaat;
        protected bButton btnZamanKaydet;
        protected bGrid grdOgretimProgramiAlanlari;
        protected bGrid grdOgretimProgramiAlanOzellikleri;
        protected bGrid grdSeciliAlanOzellikleri;
        protected RadProgressManager radProgressManager;
        protected bRadProgressArea radProgressArea;
        /// <summary>
        /// AJAX manager: its AjaxRequest event feeds ramOpiOnAjaxRequest, and its ResponseScripts
        /// carry success and error messages back to the browser after an AJAX call.
        /// </summary>
        protected RadAjaxManager ramOpi;

        #endregion

        #region Properties

        /// <summary>
        /// OgretimProgramiIliskiOzellikleriBLL rows for the chosen course, with their descriptions,
        /// kept in ViewState; ddlDersler_SelectedIndexChanged sets it, and the getter returns null
        /// until then.
        /// </summary>
        private List<OgretimProgramiIliskiOzellikleriBLL> OgretimProgramiIliskiOzellikleri
        {
            get
            {
                if (ViewState["OgretimProgramiIliskiOzellikleri"] != null)
                {
                    return (List<OgretimProgramiIliskiOzellikleriBLL>)
                           ViewState["OgretimProgramiIliskiOzellikleri"];
                }
                return null;
            }

            set
            {
                ViewState["OgretimProgramiIliskiOzellikleri"] = value;
            }
        }

        /// <summary>
        /// The in-memory item tree as a flat list, where ParentIliskiIcerikId links a child to its
        /// parent. The getter creates and stores an empty list on first use, so callers never get
        /// null, and because the same object sits in ViewState, changes made to the returned list
        /// are kept for the next postback.
        /// </summary>
        private List<OgretimProgramiIliskiIcerikleriBLL> OgretimProgramiIliskiIcerikleri
        {
            get
            {
                if (ViewState["OgretimProgramiIliskiIcerikleri"] == null)
                {
                    ViewState["OgretimProgramiIliskiIcerikleri"] = new List<OgretimProgramiIliskiIcerikleriBLL>();
                }

                return (List<OgretimProgramiIliskiIcerikleriBLL>)
                       ViewState["OgretimProgramiIliskiIcerikleri"];
            }
        }

        /// <summary>
        /// Table form of the item list that tvIliskiIcerikleri binds to, with one row per item
        /// holding id, parent id, order and content; the getter builds this schema and stores the
        /// empty DataSet in ViewState on first access.
        /// </summary>
        private DataSet IliskiIcerikleriDs
        {
            get
            {
                if (ViewState["IliskiIcerikleriDs"] == null)
                {
                    DataSet ds = new DataSet("IliskiIcerikleriDs");
                    DataTable dtIliskiIcerikleri = new DataTable("IliskiIcerikleriDt");
                    dtIliskiIcerikleri.Columns.Add(OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID, typeof(Guid));
                    // Rows for items with an empty or null ParentIliskiIcerikId get DBNull in this
                    // column, as written in OgretimProgramiIliskiIcerikleriSetDetails and
                    // DeleteNode.
                    dtIliskiIcerikleri.Columns.Add(OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_PARENTILISKIICERIKID, typeof(Guid));
                    dtIliskiIcerikleri.Columns.Add(OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKSIRA, typeof(int));
                    dtIliskiIcerikleri.Columns.Add(OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK, typeof(Byte[]));
                    ds.Tables.Add(dtIliskiIcerikleri);

                    ViewState["IliskiIcerikleriDs"] = ds;
                }
                return (DataSet)ViewState["IliskiIcerikleriDs"];
            }

            set
            {
                ViewState["IliskiIcerikleriDs"] = value;
            }
        }

        #endregion

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack == false)
            {
                // Tabs must exist first, because DerslerBind reads dhTabs.SelectedTab, which
                // CreateSeviyeTabs sets.
                CreateSeviyeTabs();
                DerslerBind();
                // Tab clicks skip page validation, so the required-field validators on txtAlanAdi
                // and txtOzellikAdi do not block switching levels.
                dhTabs.CausesValidation = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one tab per Seviyeler value from a start level to an end level, both included. The
        /// tab text is the enum description and the tab value is the enum's integer as a string,
        /// which DerslerBind parses back. The last tab ends up selected.
        /// </summary>
        private void CreateSeviyeTabs()
        {
            // Ilkogretim schools start at Sinif1; every other school group starts at Hazirlik.
            Seviyeler seviyeler = currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.Sinif1 : Seviyeler.Hazirlik;
            Seviyeler ilkOgretimSonSinif;

            if (currentUser.OkulGrubu == OkulGrup.Ilkogretim)
            {
                ilkOgretimSonSinif = Seviyeler.Sinif12;
            }
            else
            {
                OkulBLL okulBll = new OkulBLL();
                okulBll.ConvertToEntity(OkulBLL.Get(currentUser.OkulID));
                // For other school groups the end level is the school's OgretimSuresi plus 10,
                // cast to Seviyeler; for example an OgretimSuresi of 4 gives the enum value 14.
                ilkOgretimSonSinif = (Seviyeler)((int)okulBll.OgretimSuresi + 10);
            }

            // The loop steps by one integer value, so every integer between the two bounds becomes
            // a tab.
            for (Seviyeler sinif = seviyeler; sinif <= ilkOgretimSonSinif; sinif++)
            {
                Telerik.WebControls.Tab tab = new Telerik.WebControls.Tab(ResourceManager.GetEnumDescription(typeof(Seviyeler), sinif), Convert.ToInt32(sinif).ToString());
                dhTabs.Tabs.Add(tab);
            }

            // Because the loop includes the end level, its tab always exists and this selects the
            // last tab added.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(ilkOgretimSonSinif).ToString()).Index;
        }

        private void DerslerBind()
        {
            ddlDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            ddlDersler.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;

            // The courses are filtered by the user's school, the education year and the level
            // parsed from the selected tab's value.
            ddlDersler.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili, (Seviyeler)int.Parse(dhTabs.SelectedTab.Value));
            ddlDersler.DataBind();
            // Items.Insert(int, string) gives the prompt item the same text and value. The
            // NeedDataSource handlers for grdOgretimProgramiAlanlari and
            // grdOgretimProgramiAlanOzellikleri compare SelectedValue with this resource string to
            // detect that no course is chosen.
            ddlDersler.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"));
            ddlDersler.SelectedIndex = 0;
        }

        private void AlanKaydet()
        {
            try
            {
                // A new Alan record gets a fresh Guid string as its id and the text of txtAlanAdi.
                OgretimProgramiIliskileriBLL ogretimProgramiIliskileri = new OgretimProgramiIliskileriBLL(Guid.NewGuid().ToString(), txtAlanAdi.Text);
                ogretimProgramiIliskileri.Save();

                // Rebind makes grdAlanlar call grdAlanlarNeedDataSource again, so the new record
                // appears.
                grdAlanlar.Rebind();
            }
            catch (Exception ex)
            {
                // Errors are not thrown on; the exception's message is sent back as a client
                // script message box.
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        private void OzellikIliskilendir()
        {
            try
            {
                // Builds one link record for each checked row of grdOzellikler. Each record pairs
                // the chosen course, the first selected row of grdAlanlar and that row's
                // OZELLIKID, and all records go to the business layer in one call.
                List<OgretimProgramiIliskiOzellikleriBLL> ogretimProgramiIliskiOzellikleri = new List<OgretimProgramiIliskiOzellikleriBLL>();

                foreach (GridDataItem dataItem in grdOzellikler.Items)
                {
                    if (((bCheckBox)dataItem["checkbox"].FindControl("chkSec")).Checked)
                    {
                        OgretimProgramiIliskiOzellikleriBLL ogretimProgramiIliskiOzelligi = new OgretimProgramiIliskiOzellikleriBLL();
                        ogretimProgramiIliskiOzelligi.IliskiOzellikId = Guid.NewGuid().ToString();
                        ogretimProgramiIliskiOzelligi.DersHavuzuId = ddlDersler.SelectedValue;
                        // Only the first selected id of grdAlanlar is used, so every checked
                        // feature is linked to that one Alan.
                        ogretimProgramiIliskiOzelligi.IliskiId = grdAlanlar.SelectedIDs[0].ToString();
                        ogretimProgramiIliskiOzelligi.OzellikId = dataItem[OgretimProgramiIcerikOzellikleriBLL.DAL.FIELD_OZELLIKID].Text;

                        ogretimProgramiIliskiOzellikleri.Add(ogretimProgramiIliskiOzelligi);
                    }
                }

                // The list is turned into XML by KA_XMLConverter and saved in a single Save call.
                OgretimProgramiIliskiOzellikleriBLL.Save(KA_XMLConverter.MakeXmlForOgretimProgramiIliskiOzellikleri(ogretimProgramiIliskiOzellikleri));

                // The per-course Alan grid is refreshed so the new links show up there.
                grdOgretimProgramiAlanlari.Rebind();

                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("OgretimProgramiIliskilendirme_KayitBasarili")));
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        private void DeleteNode()
        {
            try
            {
                // Without a selected node there is nothing to delete, and the method returns
                // quietly.
                if (tvIliskiIcerikleri.SelectedNode == null) return;

                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

                List<OgretimProgramiIliskiIcerikleriBLL> lstIliskiIcerikleri = new List<OgretimProgramiIliskiIcerikleriBLL>();

                // Collects all descendant items of the selected item, following every child at
                // each level.
                FindRecursive(ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId, ref lstIliskiIcerikleri);

                // The selected item goes first, so the list holds the item followed by all its
                // descendants in depth-first order.
                lstIliskiIcerikleri.Insert(0, ogretimProgramiIliskiIcerikleriBll);

                // Reversing puts deeper items before their parents: A with child B and grandchild
                // C gives [A, B, C], which becomes [C, B, A], and that is the order passed to
                // DeleteXml.
                lstIliskiIcerikleri.Reverse();

                foreach (OgretimProgramiIliskiIcerikleriBLL iliskiIcerikleri in lstIliskiIcerikleri)
                {
                    // The node, feature and time link lists of each removed item are emptied
                    // before the item leaves the ViewState list and before DeleteXml receives it.
                    iliskiIcerikleri.OgretimProgramiIliskiIcerikDugumleriBlls.Clear();
                    iliskiIcerikleri.OgretimProgramiIliskiIcerikOzellikleriBlls.Clear();
                    iliskiIcerikleri.OgretimProgramiIliskiIcerikZamanlariBlls.Clear();

                    OgretimProgramiIliskiIcerikleri.Remove(iliskiIcerikleri);
                }

                // The removed items, with their link lists emptied, are handed to the business
                // layer.
                OgretimProgramiIliskiIcerikleriBLL.DeleteXml(lstIliskiIcerikleri);

                // Instead of deleting rows one by one, the table is emptied and refilled from the
                // list that remains, so the tree shows exactly the items still in memory.
                IliskiIcerikleriDs.Tables[0].Rows.Clear();

                foreach (OgretimProgramiIliskiIcerikleriBLL iliskiIcerikleri in OgretimProgramiIliskiIcerikleri)
                {
                    DataRow dr = IliskiIcerikleriDs.Tables[0].NewRow();
                    dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID] = iliskiIcerikleri.IliskiIcerikId;
                    // An empty or null parent id becomes DBNull, the same conversion
                    // OgretimProgramiIliskiIcerikleriSetDetails uses for new rows.
                    dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_PARENTILISKIICERIKID] = !String.IsNullOrEmpty(iliskiIcerikleri.ParentIliskiIcerikId) ? iliskiIcerikleri.ParentIliskiIcerikId : (object)DBNull.Value;
                    dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKSIRA] = iliskiIcerikleri.IliskiIcerikSira;
                    dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK] = iliskiIcerikleri.IliskiIcerik;
                    IliskiIcerikleriDs.Tables[0].Rows.Add(dr);
                }

                tvIliskiIcerikleri.DataSource = IliskiIcerikleriDs;
                tvIliskiIcerikleri.DataBind();

                // These two grids read the selected tree node, so they are fetched again after the
                // tree is rebound.
                grdSeciliAlanOzellikleri.Rebind();
                grdIliskiIcerikZamanlari.Rebind();


                // Check marks in tvOgretimProgrami and selections in the two feature grids, left
                // over from the deleted item, are cleared.
                foreach (RadTreeNode rNode in tvOgretimProgrami.CheckedNodes)
                {
                    rNode.Checked = false;
                }

                foreach (GridDataItem item in grdOgretimProgramiAlanlari.SelectedItems)
                {
                    item.Selected = false;
                }

                foreach (GridDataItem item in grdOgretimProgramiAlanOzellikleri.SelectedItems)
                {
                    item.Selected = false;
                }
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Walks down every branch of children, following each child found at each level, and
        /// appends each child to the list passed in. It stops when an id has no child.
        /// </summary>
        private void FindRecursive(string id, ref List<OgretimProgramiIliskiIcerikleriBLL> lstIliskiIcerikleri)
        {
            // Children are matched by plain string equality of ParentIliskiIcerikId, so items with
            // a null or empty parent (root items) never match a non-empty id.
            List<OgretimProgramiIliskiIcerikleriBLL> iliskiIcerikleri = OgretimProgramiIliskiIcerikleri.FindAll(iliskiIcerikleriBll => iliskiIcerikleriBll.ParentIliskiIcerikId == id);

            foreach (OgretimProgramiIliskiIcerikleriBLL iliskiIcerik in iliskiIcerikleri)
            {
                // Each child is added before its own descendants. If A has children B and D, and B
                // has child C, the call for A yields [B, C, D].
                lstIliskiIcerikleri.Add(iliskiIcerik);

                FindRecursive(iliskiIcerik.IliskiIcerikId, ref lstIliskiIcerikleri);
            }
        }

        private void NewNode()
        {
            try
            {
                // Creates a root item: ParentIliskiIcerikId is left unset, so its table row gets
                // DBNull as parent.
                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = new OgretimProgramiIliskiIcerikleriBLL();
                ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId = Guid.NewGuid().ToString();
                // The order is the current number of top-level tree nodes plus one; with 3 root
                // nodes the new item gets 4.
                ogretimProgramiIliskiIcerikleriBll.IliskiIcerikSira = tvIliskiIcerikleri.Nodes.Count + 1;
                // The item content comes from the IcerikViever editor inside the icerik control.
                ogretimProgramiIliskiIcerikleriBll.IliskiIcerik = ((bViever)icerik.FindControl("IcerikViever")).GetText();


                // Attaches the checked nodes, adds the item to the list and the table, and rebinds
                // the tree.
                OgretimProgramiIliskiIcerikleriSetDetails(ogretimProgramiIliskiIcerikleriBll);

                grdOgretimProgramiAlanlari.Rebind();
                grdOgretimProgramiAlanOzellikleri.Rebind();
                grdSeciliAlanOzellikleri.Rebind();
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        private void AddSelectedNode()
        {
            try
            {
                // Creates a child of the selected tree node, in the same way NewNode creates a
                // root item.
                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBLL = new OgretimProgramiIliskiIcerikleriBLL();
                ogretimProgramiIliskiIcerikleriBLL.IliskiIcerikId = Guid.NewGuid().ToString();
                // The order comes from the count of selected nodes plus one; with a single
                // selected node it is 2.
                ogretimProgramiIliskiIcerikleriBLL.IliskiIcerikSira = tvIliskiIcerikleri.SelectedNodes.Count + 1;
                // The selected node's value is the parent's id. With no selection, SelectedNode is
                // null here, so an exception is raised and the catch shows its message.
                ogretimProgramiIliskiIcerikleriBLL.ParentIliskiIcerikId = tvIliskiIcerikleri.SelectedNode.Value;
                ogretimProgramiIliskiIcerikleriBLL.IliskiIcerik = ((bViever)icerik.FindControl("IcerikViever")).GetText();


                OgretimProgramiIliskiIcerikleriSetDetails(ogretimProgramiIliskiIcerikleriBLL);
                grdOgretimProgramiAlanlari.Rebind();
                grdOgretimProgramiAlanOzellikleri.Rebind();
                grdSeciliAlanOzellikleri.Rebind();
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        private void UnSelectItemsForNewNodeAddSelectedNode()
        {
        }

        /// <summary>
        /// Finishes a new item: links it to the nodes checked in tvOgretimProgrami, appends it to
        /// the ViewState list, adds a matching row to IliskiIcerikleriDs, and rebinds the tree.
        /// Callers set the id, order, parent and content before calling.
        /// </summary>
        private void OgretimProgramiIliskiIcerikleriSetDetails(OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll)
        {
            List<OgretimProgramiIliskiIcerikDugumleriBLL> ogretimProgramiIliskiIcerikDugumleri = new List<OgretimProgramiIliskiIcerikDugumleriBLL>();

            // Each checked node becomes a link record with its own Guid, holding the node's Value
            // as DugumId and the new item's id.
            foreach (RadTreeNode rNode in tvOgretimProgrami.CheckedNodes)
            {
                OgretimProgramiIliskiIcerikDugumleriBLL ogretimProgramiIliskiIcerikDugumleriBll = new OgretimProgramiIliskiIcerikDugumleriBLL();
                ogretimProgramiIliskiIcerikDugumleriBll.IliskiIcerikDugumId = Guid.NewGuid().ToString();
                ogretimProgramiIliskiIcerikDugumleriBll.DugumId = rNode.Value;
                ogretimProgramiIliskiIcerikDugumleriBll.IliskiIcerikId = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId;

                ogretimProgramiIliskiIcerikDugumleri.Add(ogretimProgramiIliskiIcerikDugumleriBll);
            }

            // The item's node links are replaced by the list built from the current checks.
            ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikDugumleriBlls = ogretimProgramiIliskiIcerikDugumleri;

            // The item is added to the list before its row is added to the table, so the list and
            // the table stay in step.
            OgretimProgramiIliskiIcerikleri.Add(ogretimProgramiIliskiIcerikleriBll);

            // Only the new row is appended here; DeleteNode, by contrast, rebuilds the whole
            // table.
            DataRow dr = IliskiIcerikleriDs.Tables[0].NewRow();
            dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID] = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId;
            dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_PARENTILISKIICERIKID] = !String.IsNullOrEmpty(ogretimProgramiIliskiIcerikleriBll.ParentIliskiIcerikId) ? ogretimProgramiIliskiIcerikleriBll.ParentIliskiIcerikId : (object)DBNull.Value;
            dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKSIRA] = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikSira;
            dr[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK] = ogretimProgramiIliskiIcerikleriBll.IliskiIcerik;
            IliskiIcerikleriDs.Tables[0].Rows.Add(dr);

            tvIliskiIcerikleri.DataSource = IliskiIcerikleriDs;
            tvIliskiIcerikleri.DataBind();
            // All nodes are expanded so the new item is visible wherever it sits.
            tvIliskiIcerikleri.ExpandAllNodes();
        }

        private void IcerikOzellikIliskilendir()
        {
            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = new OgretimProgramiIliskiIcerikleriBLL();

            List<OgretimProgramiIliskiIcerikOzellikleriBLL> iliskiIcerikOzellikleri = new List<OgretimProgramiIliskiIcerikOzellikleriBLL>();

            try
            {
                foreach (RadTreeNode node in tvOgretimProgrami.CheckedNodes)
                {
                    OgretimProgramiIliskiIcerikDugumleriBLL iliskiIcerikDugumleriBll = new OgretimProgramiIliskiIcerikDugumleriBLL();
                    iliskiIcerikDugumleriBll.IliskiIcerikDugumId = Guid.NewGuid().ToString();
                    iliskiIcerikDugumleriBll.DugumId = node.Value;
                }

                foreach (GridDataItem item in grdOgretimProgramiAlanOzellikleri.Items)
                {
                    if (((bCheckBox)item["checkbox"].FindControl("chkOzellikSec")).Checked)
                    {
                        OgretimProgramiIliskiIcerikOzellikleriBLL icerikOzelligi = new OgretimProgramiIliskiIcerikOzellikleriBLL();
                        icerikOzelligi.IliskiIcerikOzellikId = Guid.NewGuid().ToString();
                        icerikOzelligi.IliskiOzellikId = item[OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIOZELLIKID].Text;
                        icerikOzelligi.IliskiIcerikId = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId;

                        iliskiIcerikOzellikleri.Add(icerikOzelligi);
                    }
                }
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }
        #endregion

        #region Events

        protected void btnOzellikKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // A new Ozellik record gets a fresh Guid string as its id and the text of
                // txtOzellikAdi.
                OgretimProgramiIcerikOzellikleriBLL ogretimProgramiIcerikOzellikleri = new OgretimProgramiIcerikOzellikleriBLL();
                ogretimProgramiIcerikOzellikleri.OzellikId = Guid.NewGuid().ToString();
                ogretimProgramiIcerikOzellikleri.OzellikAciklama = txtOzellikAdi.Text;
                // Only the first uploaded file is read; without an upload, OzellikImage is not
                // set.
                if (fileUploader.UploadedFiles.Count > 0)
                {
                    UploadedFile file = fileUploader.UploadedFiles[0];

                    // The image bytes are read from the upload stream into a buffer sized from the
                    // stream length.
                    byte[] imgList = new byte[file.InputStream.Length];
                    file.InputStream.Read(imgList, 0, file.ContentLength);

                    ogretimProgramiIcerikOzellikleri.OzellikImage = imgList;
                }

                ogretimProgramiIcerikOzellikleri.Save();

                // Both grids are refreshed after the save so they show the new feature.
                grdOzellikler.Rebind();
                grdAlanlar.Rebind();
            }
            catch (Exception ex)
            {
                // This handler reports errors with showMessage rather than through
                // ramOpi.ResponseScripts.
                new bMessageBox(this).showMessage(new GNL.Business.ExceptionManager(ex).Message);
            }
        }

        protected void dhTabs_TabClick(object sender, Telerik.WebControls.TabStripEventArgs e)
        {
            // The course list is rebuilt for the new level and reset to the prompt item. The node
            // tree belonged to the previous course, so it is cleared.
            DerslerBind();
            tvOgretimProgrami.Nodes.Clear();
        }

        protected void grdAlanlarNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Lists every Alan record, with no filter on course or level.
            grdAlanlar.DataSource = OgretimProgramiIliskileriBLL.Find();
        }

        protected void grdAlanlarOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Header)
            {
                ((GridHeaderItem)item)["IliskiAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Alan");
            }
        }

        protected void grdOzelliklerNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Lists every Ozellik record, with no filter.
            grdOzellikler.DataSource = OgretimProgramiIcerikOzellikleriBLL.Find();
        }

        /// <summary>
        /// Localizes the header texts. For each data row it points the image control at
        /// DownloadImage.aspx, using that row's OzellikID cell text as id, so each image is fetched
        /// by its own request.
        /// </summary>
        protected void grdOzelliklerOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            switch (item.ItemType)
            {
                case GridItemType.Header:
                    ((GridHeaderItem)item)["OzellikAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Ozellik");
                    ((GridHeaderItem)item)["OzellikImage"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikImage");
                    break;
                case GridItemType.AlternatingItem:
                case GridItemType.Item:
                    ((System.Web.UI.WebControls.Image)((GridDataItem)item)["OzellikImage"].FindControl("imgOzellik")).ImageUrl =
                        "~/DesktopModules/KA/DownloadImage.aspx?id=" + ((GridDataItem)item)["OzellikID"].Text;
                    break;
                default:
                    break;
            }
        }

        protected void ddlDersler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the record tied to the chosen DersHavuzu id; only its first row is used
            // below.
            DataSet ds = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersler.SelectedValue);

            // With no matching row, the node tree is cleared and the two per-course grids are
            // rebound, and their NeedDataSource handlers decide what they show.
            if (ds.Tables[0].Rows.Count <= 0)
            {
                tvOgretimProgrami.Nodes.Clear();
                grdOgretimProgramiAlanlari.Rebind();
                grdOgretimProgramiAlanOzellikleri.Rebind();
                return;
            }

            // The node tree is loaded from DugumBLL using the id found in the first row.
            tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID(ds.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString(), false);
            tvOgretimProgrami.DataBind();
            // All nodes are collapsed, then the first root is expanded, so only the top level and
            // its direct children show.
            tvOgretimProgrami.CollapseAllNodes();

            if (tvOgretimProgrami.Nodes.Count >= 1)
            {
                tvOgretimProgrami.Nodes[0].Expanded = true;
            }

            // This list is what grdSeciliAlanOzellikleriOnItemDataBound searches to fill the
            // feature text and image for each linked row.
            OgretimProgramiIliskiOzellikleri = OgretimProgramiIliskiOzellikleriBLL.FindWithIliskiOzellikAciklamaByDersHavuzuId(ddlDersler.SelectedValue);

            grdOgretimProgramiAlanlari.Rebind();
            grdOgretimProgramiAlanOzellikleri.Rebind();
        }

        /// <summary>
        /// Copies the DugumBLL columns of the bound row into node attributes as strings, for use on
        /// the client side. The node text is DUGUMACIKLAMA with DUGUMSURE appended in parentheses
        /// when that value is present.
        /// </summary>
        protected void tvOgretimProgrami_NodeBound(object o, RadTreeNodeEventArgs e)
        {
            DataRowView dataItem = (DataRowView)e.NodeBound.DataItem;
            RadTreeNode node = e.NodeBound;
            node.Attributes[DugumBLL.DAL.FIELD_DUGUMID] = dataItem[DugumBLL.DAL.FIELD_DUGUMID].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_PARENTDUGUMID] = dataItem[DugumBLL.DAL.FIELD_PARENTDUGUMID].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID] = dataItem[DugumBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_KAZANIMID] = dataItem[DugumBLL.DAL.FIELD_KAZANIMID].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_DUGUMSIRA] = dataItem[DugumBLL.DAL.FIELD_DUGUMSIRA].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM] = dataItem[DugumBLL.DAL.FIELD_ISKAZANIM].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_DUZEYID] = dataItem[DugumBLL.DAL.FIELD_DUZEYID].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_ISAKTIF] = dataItem[DugumBLL.DAL.FIELD_ISAKTIF].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_ISBILSA] = dataItem[DugumBLL.DAL.FIELD_ISBILSA].ToString();
            String sNodeText = dataItem[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
            node.Attributes[DugumBLL.DAL.FIELD_DUGUMACIKLAMA] = dataItem[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
            // DBNull converts to an empty string with ToString, so a null DUGUMSURE counts as
            // empty. With DUGUMACIKLAMA "X" and DUGUMSURE 2 the node text becomes "X (2)"; with 0
            // or empty it stays "X", and the attribute is set to "".
            if (dataItem[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "" & dataItem[DugumBLL.DAL.FIELD_DUGUMSURE].ToString() != "0")
            {
                sNodeText += " (" + dataItem[DugumBLL.DAL.FIELD_DUGUMSURE] + ")";
                node.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = dataItem[DugumBLL.DAL.FIELD_DUGUMSURE].ToString();
            }
            else
            {
                node.Attributes[DugumBLL.DAL.FIELD_DUGUMSURE] = "";
            }
            node.Text = sNodeText;
        }

        /// <summary>
        /// The stored content bytes are decoded as UTF-8. In both copies, the
        /// [ServerDownloadPath]/DownloadImage.Aspx placeholder is replaced by an absolute link
        /// built from the current request's scheme and authority plus the resolved SB
        /// DownloadImage.Aspx path.
        /// </summary>
        protected void tvIliskiIcerikleriOnNodeBound(object o, RadTreeNodeEventArgs e)
        {
            DataRowView dataItem = (DataRowView)e.NodeBound.DataItem;
            String sNodeText = SinavOgrenciSoruCevaplariBLL.ByteArrayToString((Byte[])dataItem[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK], SinavOgrenciSoruCevaplariBLL.EncodingType.UTF8).Replace("<p>", "").Replace("</p>", "").Replace(@"[ServerDownloadPath]/DownloadImage.Aspx",
                    Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
            // The visible node text has its paragraph tags removed, while the htmlIcerik attribute
            // keeps the full markup.
            e.NodeBound.Text = sNodeText;
            e.NodeBound.Attributes["htmlIcerik"] = SinavOgrenciSoruCevaplariBLL.ByteArrayToString((Byte[])dataItem[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK], SinavOgrenciSoruCevaplariBLL.EncodingType.UTF8).Replace(@"[ServerDownloadPath]/DownloadImage.Aspx",
                    Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
        }

        protected void tvIliskiIcerikleriOnNodeClick(object o, RadTreeNodeEventArgs e)
        {
            // Nothing is done when the click leaves no node selected.
            if (tvIliskiIcerikleri.SelectedNode == null)
            {
                return;
            }

            // The four grids depend on the selected node or on the current course, so they are
            // refreshed for the new selection.
            grdOgretimProgramiAlanlari.Rebind();

            grdOgretimProgramiAlanOzellikleri.Rebind();

            grdSeciliAlanOzellikleri.Rebind();

            grdIliskiIcerikZamanlari.Rebind();

            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
             iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

            // Checks the node-tree entries that the clicked item is linked to; ids with no
            // matching node in the current tree are skipped. Checks are only added here, so nodes
            // checked earlier stay checked.
            foreach (OgretimProgramiIliskiIcerikDugumleriBLL iliskiIcerikDugumleriBll in ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikDugumleriBlls)
            {
                RadTreeNode node = tvOgretimProgrami.FindNodeByValue(iliskiIcerikDugumleriBll.DugumId);
                if (node != null)
                {
                    node.Checked = true;
                }
            }
        }

        protected void grdIliskiIcerikZamanlariOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            switch (item.ItemType)
            {
                case GridItemType.Header:
                    ((GridHeaderItem)item)["Ay"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Ay");
                    ((GridHeaderItem)item)["Hafta"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Hafta");
                    ((GridHeaderItem)item)["Saat"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Saat");
                    break;
            }
        }

        /// <summary>
        /// Shows the time entries of the selected item, straight from its in-memory list. An empty
        /// ArrayList is bound when no node is selected or no item matches the node's value.
        /// </summary>
        protected void grdIliskiIcerikZamanlariOnNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            if (tvIliskiIcerikleri.SelectedNode == null)
            {
                grdIliskiIcerikZamanlari.DataSource = new ArrayList();
                return;
            }

            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

            grdIliskiIcerikZamanlari.DataSource = ogretimProgramiIliskiIcerikleriBll != null ? (object)ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls : new ArrayList();
        }

        /// <summary>
        /// Adds or updates an Ay/Hafta/Saat entry on the selected item. The change lives in the
        /// ViewState list and is passed to Save by btnTumunuKaydet.
        /// </summary>
        protected void btnZamanKaydetOnClick(object sender, EventArgs e)
        {
            try
            {
                if (tvIliskiIcerikleri.SelectedNode == null)
                {
                    return;
                }

                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                   iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

                // en-US number format makes Saat parse with '.' as the decimal separator whatever
                // the server culture is, so "1.5" becomes 1.5.
                CultureInfo ci = new CultureInfo("en-US");
                NumberFormatInfo nfi = ci.NumberFormat;

                // When a grid row is selected, its first selected id is looked up in the item's
                // list. A match is updated in place; no match, or no selection, appends a new
                // entry with a fresh id.
                if (grdIliskiIcerikZamanlari.SelectedIDs.Count > 0)
                {
                    OgretimProgramiIliskiIcerikZamanlariBLL ogretimProgramiIliskiIcerikZamanlariBll = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls.Find(
         iliskiIcerikZamanlariBll => iliskiIcerikZamanlariBll.IliskiIcerikZamanlariId == grdIliskiIcerikZamanlari.SelectedIDs[0].ToString());

                    if (ogretimProgramiIliskiIcerikZamanlariBll == null)
                    {
                        ogretimProgramiIliskiIcerikZamanlariBll = new OgretimProgramiIliskiIcerikZamanlariBLL();
                        ogretimProgramiIliskiIcerikZamanlariBll.IliskiIcerikZamanlariId = Guid.NewGuid().ToString();
                        ogretimProgramiIliskiIcerikZamanlariBll.IliskiIcerikId = tvIliskiIcerikleri.SelectedNode.Value;

                        // The values are read from the raw posted form fields by UniqueID. A
                        // missing field is a null string, which Convert turns into 0; non-numeric
                        // text raises FormatException, which the catch shows.
                        ogretimProgramiIliskiIcerikZamanlariBll.Ay = Convert.ToInt16(Request[ddlAy.UniqueID]);
                        ogretimProgramiIliskiIcerikZamanlariBll.Hafta = Convert.ToInt16(Request[ddlHafta.UniqueID]);
                        ogretimProgramiIliskiIcerikZamanlariBll.Saat = Convert.ToDecimal(Request[ddlSaat.UniqueID], nfi);

                        ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls.Add(ogretimProgramiIliskiIcerikZamanlariBll);
                    }
                    else
                    {
                        ogretimProgramiIliskiIcerikZamanlariBll.Ay = Convert.ToInt16(Request[ddlAy.UniqueID]);
                        ogretimProgramiIliskiIcerikZamanlariBll.Hafta = Convert.ToInt16(Request[ddlHafta.UniqueID]);
                        ogretimProgramiIliskiIcerikZamanlariBll.Saat = Convert.ToDecimal(Request[ddlSaat.UniqueID], nfi);
                    }

                }
                else
                {
                    OgretimProgramiIliskiIcerikZamanlariBLL ogretimProgramiIliskiIcerikZamanlariBll = new OgretimProgramiIliskiIcerikZamanlariBLL();
                    ogretimProgramiIliskiIcerikZamanlariBll.IliskiIcerikZamanlariId = Guid.NewGuid().ToString();
                    ogretimProgramiIliskiIcerikZamanlariBll.IliskiIcerikId = tvIliskiIcerikleri.SelectedNode.Value;

                    ogretimProgramiIliskiIcerikZamanlariBll.Ay = Convert.ToInt16(Request[ddlAy.UniqueID]);
                    ogretimProgramiIliskiIcerikZamanlariBll.Hafta = Convert.ToInt16(Request[ddlHafta.UniqueID]);
                    ogretimProgramiIliskiIcerikZamanlariBll.Saat = Convert.ToDecimal(Request[ddlSaat.UniqueID], nfi);

                    ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls.Add(ogretimProgramiIliskiIcerikZamanlariBll);
                }

                grdIliskiIcerikZamanlari.Rebind();
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Shows the feature links of the selected item. An empty ArrayList is bound when no node
        /// is selected, no item matches, or the item has no links; the data source is set on the
        /// grid that raised the event.
        /// </summary>
        protected void grdSeciliAlanOzellikleriOnNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            if (tvIliskiIcerikleri.SelectedNode == null)
            {
                ((bGrid)source).DataSource = new ArrayList();
                return;
            }

            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

            if (ogretimProgramiIliskiIcerikleriBll == null)
            {
                ((bGrid)source).DataSource = new ArrayList();
                return;
            }

            ((bGrid)source).DataSource = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Count > 0 ? (object)ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls : new ArrayList();
        }

        /// <summary>
        /// For each data row, finds the row's link in the selected item by IliskiIcerikOzellikId.
        /// It then takes the OgretimProgramiIliskiOzellikleriBLL with the same IliskiOzellikId and
        /// fills the image link and the Alan and Ozellik texts from it.
        /// </summary>
        protected void grdSeciliAlanOzellikleriOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            switch (item.ItemType)
            {
                case GridItemType.Header:
                    ((GridHeaderItem)item)["IliskiAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Alan");
                    ((GridHeaderItem)item)["OzellikAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Ozellik");
                    ((GridHeaderItem)item)["OzellikImage"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikImage");
                    break;
                case GridItemType.AlternatingItem:
                case GridItemType.Item:
                    // Returning here ends the whole handler, leaving the row's cells as bound.
                    if (tvIliskiIcerikleri.SelectedNode == null) return;

                    OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

                    OgretimProgramiIliskiIcerikOzellikleriBLL iliskiIcerikOzellikleriBll = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Find(
                        icerikOzellikleriBll => icerikOzellikleriBll.IliskiIcerikOzellikId == ((GridDataItem)item)[OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIICERIKOZELLIKID].Text);

                    // This lookup needs OgretimProgramiIliskiOzellikleri to have been loaded by
                    // ddlDersler_SelectedIndexChanged, since its getter returns null before that.
                    OgretimProgramiIliskiOzellikleriBLL iliskiOzellikleriBll = OgretimProgramiIliskiOzellikleri.Find(
                    iliskiOzellikleri => iliskiOzellikleri.IliskiOzellikId == iliskiIcerikOzellikleriBll.IliskiOzellikId);

                    ((System.Web.UI.WebControls.Image)((GridDataItem)item)["OzellikImage"].FindControl("imgSeciliAlan")).ImageUrl =
            "~/DesktopModules/KA/DownloadImage.aspx?id=" + iliskiOzellikleriBll.OzellikId;

                    ((GridDataItem)item)["IliskiAciklama"].Text = iliskiOzellikleriBll.SpIliskiAciklama;
                    ((GridDataItem)item)["OzellikAciklama"].Text = iliskiOzellikleriBll.SpOzellikAciklama;
                    ((GridDataItem)item)["IliskiIcerikOzellikID"].Text = iliskiIcerikOzellikleriBll.IliskiIcerikOzellikId;
                    break;

            }
        }

        /// <summary>
        /// Removes the selected rows' links from the selected item, matching each row's
        /// IliskiIcerikOzellikId. Rows with no match are ignored, and the change stays in memory
        /// until btnTumunuKaydet.
        /// </summary>
        protected void grdSeciliAlanOzellikleriOnItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName != "DeleteSelectedRows")
            {
                return;
            }

            // Nothing happens when no row is selected.
            if (grdSeciliAlanOzellikleri.SelectedIndexes.Count == 0)
            {
                return;
            }

            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

            foreach (GridDataItem gridItem in grdSeciliAlanOzellikleri.SelectedItems)
            {
                GridDataItem dataItem = gridItem;
                OgretimProgramiIliskiIcerikOzellikleriBLL iliskiIcerikOzellikleriBll = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Find(
                         icerikOzellikleriBll => icerikOzellikleriBll.IliskiIcerikOzellikId == dataItem[OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIICERIKOZELLIKID].Text);

                if (iliskiIcerikOzellikleriBll != null)
                {
                    ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Remove(iliskiIcerikOzellikleriBll);
                }
            }

            grdSeciliAlanOzellikleri.Rebind();
        }

        /// <summary>
        /// Links each selected row of grdOgretimProgramiAlanOzellikleri to the selected item, once
        /// per IliskiOzellikId. A feature that is already linked is skipped, so adding the same row
        /// twice leaves one link.
        /// </summary>
        protected void grdOgretimProgramiAlanOzellikleriOnItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName != "AddSelectedRows")
            {
                return;
            }

            if (grdOgretimProgramiAlanOzellikleri.SelectedIndexes.Count == 0)
            {
                return;
            }

            // A target item is needed, so nothing is added without a selected node.
            if (tvIliskiIcerikleri.SelectedNode == null)
            {
                return;
            }

            OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(
                iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

            foreach (GridDataItem gridItem in grdOgretimProgramiAlanOzellikleri.SelectedItems)
            {
                GridDataItem dataItem = gridItem;
                OgretimProgramiIliskiIcerikOzellikleriBLL iliskiIcerikOzellikleriBll = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Find(
                         icerikOzellikleriBll => icerikOzellikleriBll.IliskiOzellikId == dataItem[OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIOZELLIKID].Text);

                if (iliskiIcerikOzellikleriBll == null)
                {
                    // The new link gets its own Guid, the row's IliskiOzellikId and the selected
                    // item's id.
                    iliskiIcerikOzellikleriBll = new OgretimProgramiIliskiIcerikOzellikleriBLL();
                    iliskiIcerikOzellikleriBll.IliskiIcerikOzellikId = Guid.NewGuid().ToString();
                    iliskiIcerikOzellikleriBll.IliskiOzellikId = gridItem[OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIOZELLIKID].Text;
                    iliskiIcerikOzellikleriBll.IliskiIcerikId = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId;

                    ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikOzellikleriBlls.Add(iliskiIcerikOzellikleriBll);
                }
            }

            grdSeciliAlanOzellikleri.Rebind();
        }

        /// <summary>
        /// Sends the whole in-memory item list, with its node, feature and time links, to the
        /// business layer in one call. Items removed by DeleteNode are no longer in this list.
        /// </summary>
        protected void btnTumunuKaydetOnClick(object sender, EventArgs e)
        {
            try
            {
                OgretimProgramiIliskiIcerikleriBLL.Save(OgretimProgramiIliskiIcerikleri);
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("OgretimProgramiIliskilendirme_KayitBasarili")));
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Routes the client's AJAX argument string to an action. Unknown arguments do nothing, and
        /// each called method wraps its main work in its own try block that reports errors through
        /// ramOpi.
        /// </summary>
        protected void ramOpiOnAjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            switch (e.Argument)
            {
                case "Alan":
                    AlanKaydet();
                    break;
                case "Iliskilendirme":
                    OzellikIliskilendir();
                    break;
                case "NewNode":
                    NewNode();
                    break;
                case "AddSelectedNode":
                    AddSelectedNode();
                    break;
                case "IcerikKaydet":
                    IcerikKaydet();
                    break;
                case "DeleteNode":
                    DeleteNode();
                    break;
                case "SeciliZamanSil":
                    SeciliZamanSil();
                    break;
                case "YeniIcerikOzellikIliskilendir":
                    IcerikOzellikIliskilendir();
                    break;
            }
        }
        /// <summary>
        /// Removes the first selected time entry from the selected item. It returns early without a
        /// selected node, without a selected grid row, or when the node value is empty.
        /// </summary>
        private void SeciliZamanSil()
        {
            try
            {
                if (tvIliskiIcerikleri.SelectedNode == null)
                {
                    return;
                }

                if (grdIliskiIcerikZamanlari.SelectedIDs.Count == 0)
                {
                    return;
                }

                if (String.IsNullOrEmpty(tvIliskiIcerikleri.SelectedNode.Value))
                {
                    return;
                }

                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

                OgretimProgramiIliskiIcerikZamanlariBLL ogretimProgramiIliskiIcerikZamanlariBll = ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls.Find(
                    icerikZamanlariBll => icerikZamanlariBll.IliskiIcerikZamanlariId == grdIliskiIcerikZamanlari.SelectedIDs[0].ToString());

                // If no entry has the selected id, Remove gets null and returns false, so the list
                // is left unchanged.
                ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikZamanlariBlls.Remove(ogretimProgramiIliskiIcerikZamanlariBll);

                grdIliskiIcerikZamanlari.Rebind();
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        /// <summary>
        /// Writes the editor's current text and the current node checks back into the selected
        /// item. The item's feature and time links are left as they are.
        /// </summary>
        private void IcerikKaydet()
        {
            try
            {
                if (tvIliskiIcerikleri.SelectedNode == null)
                {
                    return;
                }

                if (String.IsNullOrEmpty(tvIliskiIcerikleri.SelectedNode.Value))
                {
                    return;
                }

                OgretimProgramiIliskiIcerikleriBLL ogretimProgramiIliskiIcerikleriBll = OgretimProgramiIliskiIcerikleri.Find(iliskiIcerikleriBll => iliskiIcerikleriBll.IliskiIcerikId == tvIliskiIcerikleri.SelectedNode.Value);

                ogretimProgramiIliskiIcerikleriBll.IliskiIcerik = ((bViever)icerik.FindControl("IcerikViever")).GetText();

                // The item's node links are cleared and rebuilt from the current checks, so
                // unchecking a node here removes its link.
                ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikDugumleriBlls.Clear();

                foreach (RadTreeNode rNode in tvOgretimProgrami.CheckedNodes)
                {
                    OgretimProgramiIliskiIcerikDugumleriBLL ogretimProgramiIliskiIcerikDugumleriBll = new OgretimProgramiIliskiIcerikDugumleriBLL();
                    ogretimProgramiIliskiIcerikDugumleriBll.IliskiIcerikDugumId = Guid.NewGuid().ToString();
                    ogretimProgramiIliskiIcerikDugumleriBll.DugumId = rNode.Value;
                    ogretimProgramiIliskiIcerikDugumleriBll.IliskiIcerikId = ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId;
                    ogretimProgramiIliskiIcerikleriBll.OgretimProgramiIliskiIcerikDugumleriBlls.Add(ogretimProgramiIliskiIcerikDugumleriBll);
                }

                // Only the matching table row's content column is updated, and the loop stops at
                // the first match because ids are fresh Guids.
                foreach (DataRow row in IliskiIcerikleriDs.Tables[0].Rows)
                {
                    if (row[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID].ToString() != ogretimProgramiIliskiIcerikleriBll.IliskiIcerikId)
                        continue;

                    row[OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIK] = ogretimProgramiIliskiIcerikleriBll.IliskiIcerik;
                    break;
                }

                tvIliskiIcerikleri.DataSource = IliskiIcerikleriDs;
                tvIliskiIcerikleri.DataBind();
            }
            catch (Exception ex)
            {
                ramOpi.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new GNL.Business.ExceptionManager(ex).Message));
            }
        }

        protected void grdOgretimProgramiAlanlariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // An empty selection or the prompt item, whose value equals the prompt text, binds an
            // empty list instead of querying.
            if (String.IsNullOrEmpty(ddlDersler.SelectedValue) ||
                   ddlDersler.SelectedValue == ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"))
            {
                grdOgretimProgramiAlanlari.DataSource = new ArrayList();
                return;
            }

            // Shows the Alan link rows stored for the chosen course.
            grdOgretimProgramiAlanlari.DataSource = OgretimProgramiIliskiOzellikleriBLL.FindByDersHavuzuId(ddlDersler.SelectedValue);
        }

        protected void grdOgretimProgramiAlanlariOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            if (item.ItemType != GridItemType.Header)
            {
                return;
            }

            ((GridHeaderItem)item)["IliskiAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Alan");
        }

        protected void grdOgretimProgramiAlanOzellikleriNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The same no-course check as in grdOgretimProgramiAlanlariNeedDataSource.
            if (String.IsNullOrEmpty(ddlDersler.SelectedValue) ||
                                  ddlDersler.SelectedValue == ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"))
            {
                grdOgretimProgramiAlanOzellikleri.DataSource = new ArrayList();
                return;
            }

            if (grdOgretimProgramiAlanlari.SelectedIDs.Capacity == 0)
            {
                grdOgretimProgramiAlanOzellikleri.DataSource = new ArrayList();
                return;
            }

            // Features are filtered by the chosen course and the first selected row of
            // grdOgretimProgramiAlanlari.
            grdOgretimProgramiAlanOzellikleri.DataSource = OgretimProgramiIliskiOzellikleriBLL.FindByDersHavuzuIdIliskiId(ddlDersler.SelectedValue, grdOgretimProgramiAlanlari.SelectedIDs[0].ToString());
        }

        /// <summary>
        /// Localizes the header texts and points each data row's imgAlanOzellik image at
        /// DownloadImage.aspx with that row's OzellikID as id.
        /// </summary>
        protected void grdOgretimProgramiAlanOzellikleriOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            switch (item.ItemType)
            {
                case GridItemType.Header:
                    ((GridHeaderItem)item)["OzellikAciklama"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_Ozellik");
                    ((GridHeaderItem)item)["OzellikImage"].Text = ResourceManager.GetString("OgretimProgramiIliskilendirme_OzellikImage");
                    break;
                case GridItemType.AlternatingItem:
                case GridItemType.Item:
                    ((System.Web.UI.WebControls.Image)((GridDataItem)item)["OzellikImage"].FindControl("imgAlanOzellik")).ImageUrl =
                        "~/DesktopModules/KA/DownloadImage.aspx?id=" + ((GridDataItem)item)["OzellikID"].Text;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A row click marks that Alan row as selected, then refetches the feature grid so its
        /// NeedDataSource reads the row now selected.
        /// </summary>
        protected void grdOgretimProgramiAlanlariOnItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName != "RowClick")
            {
                return;
            }

            e.Item.Selected = true;

            grdOgretimProgramiAlanOzellikleri.Rebind();
        }

        #endregion
    }
}
