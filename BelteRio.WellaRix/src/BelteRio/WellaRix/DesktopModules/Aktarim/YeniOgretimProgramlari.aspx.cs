/*
 * Imports new teaching programs from an XML web service into the current school for the user's
 * education year, across the two views of one MultiView. The first view lists the programs the
 * service returns, filtered by a level tab, and check boxes or select-all commands gather choices
 * into a list kept in ViewState with the returned DataSet. The second view shows that list sorted
 * by level and lesson name. Pressing the update button starts a chain: each request emits a client
 * script asking the RadAjaxManager for the next program, while the ajax handler imports the
 * program named in its argument. IslemSirasi is the shared cursor of that chain and
 * PostBackControl records that a chain is running, since the follow-up requests come from the ajax
 * manager rather than the button.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using System.Collections.Generic;
using BelteRio.GNL.Business.Entities;
using BelteRio.KA.Business;


namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    using ws = BelteRio.WellaRix.ws.evrorio.com;
    public class YeniOgretimProgramlari : BelteRio.GNL.Business.PortalModuleControl
    {
        #region Classes
        /// <summary>
        /// One selected program as kept between requests; the attribute lets a list of these be
        /// serialized into ViewState.
        /// </summary>
        [Serializable]
        class OgretimProgrami
        {
            #region Fields

            /// <summary>
            /// Holds the grid cell text; it is compared as a plain string when adding or removing
            /// selections but parsed as a Guid when matching rows during data binding, so both
            /// forms must describe the same Guid.
            /// </summary>
            private string ogretimProgramiId = string.Empty;
            /// <summary>
            /// Numeric value of the Seviyeler level; stays 0 when the grid cell holds no defined
            /// level name, and grdSeciliOgrPrgNeedDataSource then drops the entry unless some tab
            /// has that value.
            /// </summary>
            private int seviyeId = 0;
            private string dersAdi;
            /// <summary>
            /// Filled from the displayed cell, which item binding has already rounded to a whole
            /// number.
            /// </summary>
            private decimal haftalikDersSaati = 0.0m;
            /// <summary>
            /// null means no import has been tried, true a successful one, false a failed one;
            /// Guncelle skips entries that are true and the selected grid colours its result label
            /// from this value.
            /// </summary>
            private bool? guncellemeBasarili = null;
            private string xmlDoc;

            #endregion

            #region Properties

            public string OgretimProgramiId
            {
                get
                {
                    return ogretimProgramiId;
                }
                set
                {
                    ogretimProgramiId = value;
                }
            }
            public int SeviyeId
            {
                get
                {
                    return seviyeId;
                }
                set
                {
                    seviyeId = value;
                }
            }
            public string DersAdi
            {
                get
                {
                    return dersAdi;
                }
                set
                {
                    dersAdi = value;
                }
            }
            public decimal HaftalikDersSaati
            {
                get
                {
                    return haftalikDersSaati;
                }
                set
                {
                    haftalikDersSaati = value;
                }
            }
            public bool? GuncellemeBasarili
            {
                get
                {
                    return guncellemeBasarili;
                }
                set
                {
                    guncellemeBasarili = value;
                }
            }
            public string XmlDoc
            {
                get
                {
                    return xmlDoc;
                }
                set
                {
                    xmlDoc = value;
                }
            }

            #endregion
        }
        #endregion

        #region Constants

        /// <summary>
        /// Must equal the IDs in the markup, because Page_Load compares them with the ID of the
        /// control that caused the postback.
        /// </summary>
        private const string BtnGuncelleId = "btnGuncelle";
        private const string RamId = "ram";
        /// <summary>
        /// Applied as the CSS colour of the result label for succeeded and failed imports
        /// respectively.
        /// </summary>
        private const string ColorIslemBasarili = "#00C500";
        private const string ColorIslemBasarisiz = "#CE0000";

        #endregion

        #region Controls

        protected MultiView mvOgrtPrgs;
        protected View viewOgrPrg;
        protected bTabStript dhTabs;
        protected Panel pnlDersHavuzu;
        protected bGrid grdDersHavuzu;
        protected View viewSeciliOgrPrg;
        protected Panel pnlSeciliOgrPrg;
        protected bGrid grdSeciliOgrPrg;
        protected bButton btnGeri;
        protected bButton btnSorgula;
        protected bButton btnGuncelle;
        protected bButton btnIleri;
        protected bLoadingPanel lpOgrtPrgs;
        protected RadAjaxManager ram;

        #endregion

        #region Fields

        /// <summary>
        /// Read from resources once per control instance; the first message closes an update chain,
        /// the other two label each row's result.
        /// </summary>
        private readonly string statementProcessCompleted = ResourceManager.GetString("OgretimProgramiGuncelleme_IslemTamamlandiMsg"); 
        private readonly string statementUpdateSuccessful = ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarili");
        private readonly string statementUpdateUnsuccessful = ResourceManager.GetString("OgretimProgramiGuncelleme_GuncellemeBasarisiz");
        #endregion

        #region Properties

        /// <summary>
        /// Programs returned by the web service; stays an empty DataSet with no tables until a
        /// query succeeds, which grdDersHavuzuNeedDataSource checks before binding. Kept in
        /// ViewState so later requests can look rows up for the import.
        /// </summary>
        private DataSet DersHavuzlari
        {
            get
            {
                if (ViewState["DersHavuzlari"] == null)
                {
                    ViewState["DersHavuzlari"] = new DataSet();
                }
                return (DataSet)ViewState["DersHavuzlari"];
            }
            set
            {
                ViewState["DersHavuzlari"] = value;
            }
        }
        /// <summary>
        /// The current selection, in the order the update chain walks it. The getter stores a new
        /// empty list on first access, so callers may add to it without a null check.
        /// </summary>
        private List<OgretimProgrami> OgretimProgramlari
        {
            get
            {
                if (ViewState["OgretimProgramlari"] == null)
                {
                    ViewState["OgretimProgramlari"] = new List<OgretimProgrami>();
                }
                return (List<OgretimProgrami>)ViewState["OgretimProgramlari"];
            }
            set
            {
                ViewState["OgretimProgramlari"] = value;
            }
        }
        /// <summary>
        /// Cursor of the update chain: index of the next program whose ajax request Page_Load will
        /// emit. The getter unboxes without a null check, so it must be assigned before it is read;
        /// btnIleriClick seeds it when it is still unset.
        /// </summary>
        private int IslemSirasi
        {
            get
            {
                return (int)ViewState["IslemSirasi"];
            }
            set
            {
                ViewState["IslemSirasi"] = value;
            }
        }
        /// <summary>
        /// Set when the update button posts back and cleared to empty when the chain ends, so
        /// follow-up ajax postbacks, whose control is the ajax manager, keep the chain going.
        /// </summary>
        private string PostBackControl
        {
            get { return (string)ViewState["PostBackControl"]; }
            set { ViewState["PostBackControl"] = value; }
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// Values match the order of the views inside mvOgrtPrgs, because the navigation handlers
        /// compare them with ActiveViewIndex.
        /// </summary>
        private enum Views
        {
            ViewOgretimProgramlari = 0,
            ViewSecilenOgretimProgramlari = 1
        }

        #endregion

        #region Non Event Handlers Methods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.EnableServerSideViewState = true;
        }

        #endregion

        #region Event Handlers
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an education year nothing can be queried or imported, so a message is shown
            // and the rest of the page setup is skipped.
            if (this.currentUser.EgitimYili == EgitimYillari.Hicbiri)
            {
                bMessageBox msg = new bMessageBox(this);
                msg.showMessage("OgretimProgramiGuncelleme_EgitimYiliMSG");
                return;
            }

            // Postbacks skip the first-load setup below and only advance the update chain.
            if (this.Page.IsPostBack)
            {
                Control control = GetPostBackControl(this.Page);

                // Only the update button changes state here; the ajax manager and any other
                // control leave PostBackControl as it was.
                switch (control.ID)
                {
                    case BtnGuncelleId:
                        PostBackControl = BtnGuncelleId;
                        break;
                    case RamId:
                        break;
                    default:
                        break;
                }

                // Page_Load runs before ramAjaxRequest in the same request, so the cursor is
                // already one past the program being imported when Guncelle runs. With two
                // selected programs: the button click emits a request for item 0 and sets the
                // cursor to 1; that ajax request emits item 1, sets 2 and imports item 0; the next
                // emits nothing, sets 3 and imports item 1, and since 3 > 2 Guncelle ends the
                // chain.
                if (control.ID == BtnGuncelleId || control.ID == RamId)
                {
                    switch (PostBackControl)
                    {
                        case BtnGuncelleId:
                            if (IslemSirasi < OgretimProgramlari.Count)
                            {
                                // The program ID travels as the ajax argument and comes back as
                                // e.Argument in ramAjaxRequest.
                                string script = ram.ClientID + ".AjaxRequest('" + OgretimProgramlari[IslemSirasi].OgretimProgramiId + "');";
                                ram.ResponseScripts.Add(script);
                            }
                            // Incremented even past the end so Guncelle can tell the last item was
                            // reached by seeing the cursor greater than Count.
                            this.IslemSirasi++;
                            break;
                        default:
                            break;
                    }
                }           
                return;
            }

            // First-load setup: apply grid columns, show the first view with Back disabled and
            // build the level tabs.
            grdDersHavuzu.ApplyColumns();
            grdSeciliOgrPrg.ApplyColumns();

            mvOgrtPrgs.SetActiveView(viewOgrPrg);
            if (this.currentUser.EgitimYili == EgitimYillari.Hicbiri)
            {
                btnIleri.Enabled = false;
                mvOgrtPrgs.Visible = false;
            }
            btnGeri.Enabled = false;

            CreateSeviyeTabs();
        }
        /// <summary>
        /// Returns the control named in __EVENTTARGET if that field is set; otherwise walks the
        /// posted form keys and returns the first one that resolves to a Button, or whatever the
        /// last key resolved to, which may be null.
        /// </summary>
        public static Control GetPostBackControl(Page page)
        {
            Control control = null;
            // first we will check the "__EVENTTARGET" because if post back made by the controls
            // which used "_doPostBack" function also available in Request.Form collection.
            string controlName = page.Request.Params.Get("__EVENTTARGET");
            if (!String.IsNullOrEmpty(controlName))
            {
                control = page.FindControl(controlName);
            }
            else
            {
                // if __EVENTTARGET is null, the control is a button type and we need to
                // iterate over the form collection to find it
                for (int i = 0; i < page.Request.Form.Keys.Count; i++)
                {
                    control = page.FindControl(page.Request.Form.Keys[i]);
                    // Hidden fields and text boxes also appear as form keys, so only a Button
                    // match ends the search early.
                    if (control is Button)
                    {
                        return control;
                    }
                }
            }
            return control;
        }

        /// <summary>
        /// Builds one tab per level value from the first to the last level the user's school
        /// covers, both inclusive, using the enum description as text and the numeric value as tab
        /// value, then selects the last tab.
        /// </summary>
        private void CreateSeviyeTabs()
        {
            dhTabs.Tabs.Clear();

            // The primary-school group starts at Anasinifi and ends at Sinif8; any other group
            // starts at Sinif9.
            Seviyeler baslangicSeviyesi = currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.Anasinifi : Seviyeler.Sinif9;
            Seviyeler bitisSeviyesi;
            if (currentUser.OkulGrubu == OkulGrup.Ilkogretim)
            {
                bitisSeviyesi = Seviyeler.Sinif8;
            }
            else
            {
                OkulBLL okul = new OkulBLL();
                okul.ConvertToEntity(OkulBLL.Get(currentUser.RealOkulID));
                // The end level is the school's programme length plus 10; a length of 4 gives
                // level value 14.
                bitisSeviyesi = (Seviyeler)(okul.OgretimSuresi + 10);
            }

            // This licence type overrides both ends with Sinif1 to Sinif12 whatever the school
            // group.
            if (currentUser.LisansTipi == LisansTipleri.Dershane)
            {
                baslangicSeviyesi = Seviyeler.Sinif1;
                bitisSeviyesi = Seviyeler.Sinif12;
            }

            for (int i = Convert.ToInt32(baslangicSeviyesi); i <= Convert.ToInt32(bitisSeviyesi); i++)
            {
                Tab tab = new Tab(ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)i), i.ToString());
                dhTabs.Tabs.Add(tab);
            }

            // Looks up the tab holding the end level's value, so the grid first shows the highest
            // level.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(bitisSeviyesi).ToString()).Index;
        }

        /// <summary>
        /// Handles a row check box in either grid: checking adds an entry built from the row's
        /// displayed cells, unchecking removes the entry with the same ID.
        /// </summary>
        protected void ChkCheckedChanged(object sender, EventArgs e)
        {
            // The control five levels above the check box is compared with the selected-programs
            // grid; a change there restarts the update chain from the first item.
            if (((bCheckBox)sender).Parent.Parent.Parent.Parent.Parent.ID == grdSeciliOgrPrg.ID)
            {
                IslemSirasi = 0; 
            }

            if (((bCheckBox)sender).Checked)
            {
                // Two levels above the check box is its grid row.
                var gridItem = (GridDataItem)((bCheckBox)sender).Parent.Parent;
                var ogrPrm = new OgretimProgrami();

                // Unlike the select-all commands, no existing entry is looked up first, so
                // checking a row whose ID is already listed adds it a second time.
                ogrPrm.HaftalikDersSaati = Convert.ToDecimal(gridItem[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);
                ogrPrm.DersAdi = gridItem[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;

                // The level cell holds the enum name written by item binding, so it is checked by
                // name; when it is not a defined name SeviyeId stays 0.
                if (Enum.IsDefined(typeof(Seviyeler), gridItem[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text))
                {
                    Seviyeler seviye = (Seviyeler)Enum.Parse(typeof(Seviyeler), gridItem[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text, true);
                    ogrPrm.SeviyeId = (int) seviye;
                }
 
                
                ogrPrm.OgretimProgramiId = gridItem[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text;

                OgretimProgramlari.Add(ogrPrm);
            }
            else
            {
                OgretimProgrami ogretimProgramiToRemove =
                    OgretimProgramlari.Find(
                        ogrtmPrm =>
                        ogrtmPrm.OgretimProgramiId ==
                        ((GridEditableItem) ((bCheckBox) sender).Parent.Parent)[
                           OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text);
                // List.Remove returns false without changing the list when Find found nothing.
                OgretimProgramlari.Remove(ogretimProgramiToRemove);
            }
        }
        /// <summary>
        /// Switching level re-runs grdDersHavuzuNeedDataSource, which filters by the newly selected
        /// tab.
        /// </summary>
        protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
        {
            this.grdDersHavuzu.Rebind();
        }
        /// <summary>
        /// Target of the client AjaxRequest calls emitted by Page_Load; imports only while
        /// PostBackControl marks an update chain as running.
        /// </summary>
        protected void ramAjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
        {
            switch (PostBackControl)
            {
                case BtnGuncelleId:
                    Guncelle(e.Argument);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fetches the program's new XML from the web service, takes its row from the stored query
        /// result and creates the lesson pool records from both, then records the outcome and ends
        /// the chain once the cursor has passed the last item.
        /// </summary>
        private void Guncelle(string ogretimProgramiId)
        {
            if (OgretimProgramlari.Count == 0) return;

            OgretimProgrami secilenOgrPrm = OgretimProgramlari.Find(
                ogrPrg =>
                ogrPrg.OgretimProgramiId == ogretimProgramiId);

            // An entry already imported successfully is not sent again; the chain is still closed
            // here if this was the last request.
            if (secilenOgrPrm.GuncellemeBasarili != null && secilenOgrPrm.GuncellemeBasarili.Value)
            {
                // The cursor is already past this item, so greater than Count means this was the
                // final request; with three items the closing call sees 4 > 3.
                if (IslemSirasi > OgretimProgramlari.Count)
                {
                    ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(statementProcessCompleted));
                    IslemSirasi = 0;
                    btnGuncelle.Enabled = false;

                    PostBackControl = string.Empty;
                }
                return;
            }

            bool isIslemBasarili = false;
            try
            {
                ws.XmlDocService service = new ws.XmlDocService();
                string newOgretimProgramiXmlDoc = service.FindNewOgretimProgramiBilgileriForXmlWebServices(ogretimProgramiId).OuterXml;
                // Finds the query row by ID; the ID is placed inside quotes in the DataTable
                // filter expression.
                DataRow[] rows = DersHavuzlari.Tables[0].Select(OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID +
                                                                " = '" + ogretimProgramiId + "'");

                // The lesson pool name gets the numeric education year appended, so name X with
                // year value 2 becomes "X - 2".
                DugumBLL.CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices(
                    Convert.ToDecimal(rows[0][DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI]),
                    rows[0][DersHavuzlariBLL.DAL.FIELD_SP_DERSHAVUZUDERSADI].ToString() + " - " +
                    Convert.ToString((Int32)(currentUser.EgitimYili)), (bool)rows[0][DersHavuzlariBLL.DAL.FIELD_ISWEBSERVICEVISIBLE],
                    rows[0][OgretimProgramiBLL.DAL.FIELD_SUREGIRILENDUZEYID].ToString(),
                    Convert.ToDecimal(rows[0][OgretimProgramiBLL.DAL.FIELD_TOPLAMDERSSAATI]),
                    Convert.ToBoolean(rows[0][OgretimProgramiBLL.DAL.FIELD_ISSECMELI]),
                    currentUser.RealOkulID,
                    rows[0][OkulDersleriBLL.DAL.FIELD_DERSID].ToString(),
                    (Int32) (currentUser.EgitimYili),
                    Convert.ToInt32(rows[0][OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID]),
                    rows[0][DersBLL.DAL.FIELD_DERSADI].ToString(),
                    rows[0][DersBLL.DAL.FIELD_DERSACIKLAMA].ToString(),
                    rows[0][DersBLL.DAL.FIELD_DERSKODU].ToString(),
                    newOgretimProgramiXmlDoc);
                // Only reached when the service call, the row lookup and the record creation all
                // finished without an exception.
                isIslemBasarili = true;
            }
            catch (Exception ex)
            {
                secilenOgrPrm.GuncellemeBasarili = false;
                // The failure is reported through the ajax response; the request for the next item
                // was already emitted by Page_Load, so the chain continues.
                ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ex.Message));
            }

            secilenOgrPrm.GuncellemeBasarili = isIslemBasarili;

            // Rebinds so this row's result label shows the new outcome.
            grdSeciliOgrPrg.Rebind();
            
            // After the last import, the query is rerun with the school's current programs, the
            // cursor is reset and the update button disabled.
            if (IslemSirasi > OgretimProgramlari.Count)
            {
                ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(statementProcessCompleted));
                FindNewOgretimProgramlari();
                IslemSirasi = 0;
                btnGuncelle.Enabled = false;
                PostBackControl = string.Empty;
            }
        }
        /// <summary>
        /// Queries the service for the user's year and school group and shows the result on the
        /// current tab; any error is shown as a message in the ajax response.
        /// </summary>
        protected void btnSorgulaClick(object sender, EventArgs e)
        {
            try
            {
                FindNewOgretimProgramlari();
                grdDersHavuzu.Rebind();
            }
            catch (Exception ex)
            {
                ram.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ex.Message));
            }
        }

        /// <summary>
        /// Sends the programs the school already has for the year, as XML, together with the year
        /// and school group, and stores the returned DataSet in DersHavuzlari. Exceptions are
        /// passed on to the caller.
        /// </summary>
        private void FindNewOgretimProgramlari()
        {
            try
            {
                ws.XmlDocService dersHvzService = new ws.XmlDocService();
                List<DugumBLL> yenienOgretimProgramlari =
                    DugumBLL.FindExistOgretimProgramlari(currentUser.RealOkulID, (int)currentUser.EgitimYili);
                String xmlDersHavuzlari =
                    KA_XMLConverter.MakeXmlForNewOgretimProgramlari(yenienOgretimProgramlari);

                DersHavuzlari = dersHvzService.FindNewOgretimProgramlari((int)currentUser.EgitimYili,
                    (int)currentUser.OkulGrubu, xmlDersHavuzlari);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Back from the selected-programs view: restores the first view's buttons, empties the
        /// selection and resets the cursor.
        /// </summary>
        protected void btnGeriClick(object sender, EventArgs e)
        {
            switch (mvOgrtPrgs.ActiveViewIndex)
            {
                case (int)Views.ViewSecilenOgretimProgramlari:
                    btnGeri.Enabled = false;
                    btnIleri.Enabled = true;
                    btnGuncelle.Enabled = false;
                    btnSorgula.Enabled = true;
                    ClearFields();
                    IslemSirasi = 0;
                    // Rebinding clears the first grid's check boxes, since item binding ticks only
                    // rows found in the now empty selection.
                    grdDersHavuzu.Rebind();
                    mvOgrtPrgs.SetActiveView(viewOgrPrg);
                    break;
                default:
                    break;
            }
        }
        private void ClearFields()
        {
            OgretimProgramlari.Clear();
        }
        /// <summary>
        /// Forward to the selected-programs view; enables Update and locks querying while the
        /// selection is shown.
        /// </summary>
        protected void btnIleriClick(object sender, EventArgs e)
        {
            switch (mvOgrtPrgs.ActiveViewIndex)
            {
                case (int)Views.ViewOgretimProgramlari:
                    btnGeri.Enabled = true;
                    btnSorgula.Enabled = false;
                    btnGuncelle.Enabled = true;
                    btnIleri.Enabled = false;
                    // The import order is reset when something is selected or when it has not
                    // been set yet; otherwise IslemSirasi keeps its last value.
                    if (OgretimProgramlari.Count > 0 || ViewState["IslemSirasi"] == null)
                    {
                        IslemSirasi = 0;
                    }
                    // Rebinding runs grdSeciliOgrPrgNeedDataSource, which also reorders the stored
                    // selection into the order the update chain follows.
                    grdSeciliOgrPrg.Rebind();
                    mvOgrtPrgs.SetActiveView(viewSeciliOgrPrg);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Binds the stored query result filtered to the selected tab's level; before any query
        /// there is no table and nothing is bound. A tab value of 9 yields the filter "(&lt;level
        /// column&gt; = 9)".
        /// </summary>
        protected void grdDersHavuzuNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            if (DersHavuzlari.Tables.Count == 0) return;

            DersHavuzlari.Tables[0].DefaultView.RowFilter = '(' + OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID +
                                                            " = " + dhTabs.SelectedTab.Value +
                                                            ')';
            grdDersHavuzu.DataSource = DersHavuzlari.Tables[0].DefaultView;
        }

        /// <summary>
        /// Rewrites the displayed cells after binding: row number, level name instead of level
        /// number, whole-number weekly hours, and the check box state taken from the selection.
        /// </summary>
        protected void grdDersHavuzuItemDataBound(object sender, GridItemEventArgs e)
        {
            if (!(e.Item is GridDataItem)) return;
            var item = (GridDataItem) e.Item;


            // Numbers rows from the count of items already in the grid plus one.
            item["Sira"].Text = (((RadGrid) (bGrid) sender).Items.Count + 1).ToString();

            // The numeric level becomes its enum name; the check-box handlers later parse this
            // name back.
            item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text =
                ((Seviyeler) Convert.ToInt32(item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text)).ToString();

            // Convert.ToInt32 rounds halves to even, so 2.5 shows as 2 and 3.5 as 4; entries built
            // from this cell carry the rounded value.
            item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text =
                Convert.ToInt32(Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text)).ToString();


            // Rows with an empty ID, including an encoded blank cell, get no check-box state
            // because the Guid parse below needs a value.
            if (this.Server.HtmlDecode(item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text).Trim() == string.Empty)
                return;

            // IDs are matched as Guids, so differing letter case or formatting of the same ID
            // still match.
            OgretimProgrami ogrtPrm = OgretimProgramlari.Find(
                ogrPrm => (new Guid(item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text) == new Guid(ogrPrm.OgretimProgramiId)));


            var chkSec = (bCheckBox)item["checkbox"].FindControl("chkSec");
            chkSec.Checked = (ogrtPrm != null);
        }

        /// <summary>
        /// SelectAll or DeselectAll applies to every row in the grid's current Items, adding rows
        /// not yet listed or removing listed ones; other commands are ignored.
        /// </summary>
        protected void grdDersHavuzuItemCommand(object source, GridCommandEventArgs e)
        {
            bool secimDurumu = false;

            switch (e.CommandName)
            {
                case "SelectAll":
                    secimDurumu = true;
                    break;
                case "DeselectAll":
                    break;
                default:
                    return;
            }

            foreach (GridDataItem item in ((RadGrid)(bGrid)source).Items)
            {
                var chkSec = (bCheckBox)item["checkbox"].FindControl("chkSec");
                chkSec.Checked = secimDurumu;

                if (secimDurumu)
                {
                    GridDataItem dataItem = item;
                    // Looked up by ID first, so repeating SelectAll does not add duplicates.
                    OgretimProgrami ogrtmPrm =
                        OgretimProgramlari.Find(
                            ogrPrm =>
                            ogrPrm.OgretimProgramiId ==
                            ((GridEditableItem)dataItem)[
                               OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text);

                    if (ogrtmPrm == null)
                    {
                        var ogrPrm = new OgretimProgrami();
                        ogrPrm.HaftalikDersSaati = Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);
                        ogrPrm.DersAdi = item[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;

                        if (Enum.IsDefined(typeof(Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text))
                        {
                            Seviyeler seviye = (Seviyeler)Enum.Parse(typeof(Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text, true);
                            ogrPrm.SeviyeId = (int)seviye;
                        }

                        ogrPrm.OgretimProgramiId = item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text;

                        OgretimProgramlari.Add(ogrPrm);
                    }
                }
                else
                {
                    GridDataItem item1 = item;
                    OgretimProgrami ogretimProgramiToRemove =
                        OgretimProgramlari.Find(
                            ogrtmPrm =>
                            ogrtmPrm.OgretimProgramiId ==
                            ((GridEditableItem)item1)[
                               OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text);
                    OgretimProgramlari.Remove(ogretimProgramiToRemove);
                }
            }
        }
        /// <summary>
        /// Rebuilds the selection ordered by tab order, then by lesson name within each level, and
        /// stores it back as the selection; entries whose SeviyeId matches no tab value are not
        /// carried over. Tabs 9 and 10 with selections 10/B, 9/Z, 10/A give 9/Z, 10/A, 10/B.
        /// </summary>
        protected void grdSeciliOgrPrgNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            var outerOgrPrms =
                new List<List<OgretimProgrami>>();

            foreach (Tab tb in dhTabs.Tabs)
            {
                Tab tb1 = tb;
                var innerOgrPrms =
                      OgretimProgramlari.FindAll(ogrtmPrm => ogrtmPrm.SeviyeId == Convert.ToInt32(tb1.Value));

                if (innerOgrPrms.Count == 0) continue;

                innerOgrPrms.Sort(
                    delegate(OgretimProgrami prm1, OgretimProgrami prm2)
                    {
                        // The default string comparer orders lesson names by the current culture.
                        return Comparer<String>.Default.Compare(prm1.DersAdi, prm2.DersAdi);
                    });

                outerOgrPrms.Add(innerOgrPrms);
            }

            var outerOgrPrmArr =
                new List<OgretimProgrami>();
                
            for (int i = 0; i < outerOgrPrms.Count; i++)
            {
                outerOgrPrmArr.AddRange(outerOgrPrms[i]);
            }

            // Replacing the list here fixes the order Page_Load uses when it indexes the selection
            // with IslemSirasi.
            OgretimProgramlari = outerOgrPrmArr;
            grdSeciliOgrPrg.DataSource = OgretimProgramlari;
        }
        /// <summary>
        /// Rewrites cells as the first grid does and also colours the result label by the entry's
        /// outcome; rows never imported keep the label as bound.
        /// </summary>
        protected void grdSeciliOgrPrgItemDataBound(object sender, GridItemEventArgs e)
        {
            if (!(e.Item is GridDataItem)) return;
            var item = (GridDataItem) e.Item;


            item["Sira"].Text = (((RadGrid)(bGrid)sender).Items.Count + 1).ToString(); ;

            item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text =
                ((Seviyeler) Convert.ToInt32(item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text)).ToString();

            item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text =
                Convert.ToInt32(Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text)).ToString();
            
            
            if (this.Server.HtmlDecode(item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text).Trim() == string.Empty)
                return;

            OgretimProgrami ogrPrm = OgretimProgramlari.Find(
                ogrtmPrm => (new Guid(item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text) ==
                             new Guid(ogrtmPrm.OgretimProgramiId)));

            var chkSecim = (bCheckBox) item["checkbox"].FindControl("chkSecim");
            chkSecim.Checked = (ogrPrm != null);

            var lblGuncellemeSonucu = (bLabel)item["GuncellemeBilgisi"].FindControl("lblGuncellemeSonuc");
            if (ogrPrm == null) return;

            if (ogrPrm.GuncellemeBasarili != null)
            {
                if (ogrPrm.GuncellemeBasarili.Value)
                {
                    lblGuncellemeSonucu.Text = this.statementUpdateSuccessful;
                    lblGuncellemeSonucu.Style.Add(HtmlTextWriterStyle.Color, ColorIslemBasarili);
                }
                else
                {
                    lblGuncellemeSonucu.Text = this.statementUpdateUnsuccessful;
                    lblGuncellemeSonucu.Style.Add(HtmlTextWriterStyle.Color, ColorIslemBasarisiz);
                }
            }
        }
        /// <summary>
        /// Same selection logic as the first grid's commands, with the cursor reset so the next
        /// update starts from the first item.
        /// </summary>
        protected void grdSeciliOgrPrgItemCommand(object source, GridCommandEventArgs e)
        {
            bool secimDurumu = false;

            switch (e.CommandName)
            {
                case "SelectAll":
                    secimDurumu = true;
                    break;
                case "DeselectAll":
                    break;
                default:
                    return;
            }
            
            if (((bGrid)source).ID == grdSeciliOgrPrg.ID)
            {
                IslemSirasi = 0;
            }
                        
            foreach (GridDataItem item in ((RadGrid)(bGrid)source).Items)
            {
                var chkSecim = (bCheckBox)item["checkbox"].FindControl("chkSecim");
                chkSecim.Checked = secimDurumu;
                
                if (secimDurumu)
                {
                    GridDataItem dataItem = item;

                    OgretimProgrami ogrtmPrm =
                        OgretimProgramlari.Find(
                            ogrPrm =>
                            ogrPrm.OgretimProgramiId ==
                            ((GridEditableItem)dataItem)[
                               OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text);

                    if (ogrtmPrm == null)
                    {
                        var ogrPrm = new OgretimProgrami();
                        ogrPrm.HaftalikDersSaati = Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);
                        ogrPrm.DersAdi = item[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;

                        if (Enum.IsDefined(typeof(Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text))
                        {
                            Seviyeler seviye = (Seviyeler)Enum.Parse(typeof(Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text, true);
                            ogrPrm.SeviyeId = (int)seviye;
                        }

                        ogrPrm.OgretimProgramiId = item[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text;

                        OgretimProgramlari.Add(ogrPrm);
                    }
                }
                else
                {
                    GridDataItem item1 = item;
                    
                    OgretimProgrami ogretimProgramiToRemove =
                        OgretimProgramlari.Find(
                            ogrtmPrm =>
                            ogrtmPrm.OgretimProgramiId ==
                            ((GridEditableItem)item1)[
                               OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].Text);
                    
                    OgretimProgramlari.Remove(ogretimProgramiToRemove);
                }
            }
        }
        
        #endregion
    }
}
