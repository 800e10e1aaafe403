/*
 * Lets a user pick an education year, loads that school's term records into the date pickers and
 * week-count boxes, and saves them in one database transaction together with the year's
 * lesson-year and school-level records. Below that form, a grid built in code during OnInit lists
 * course pools for the selected year and for the level chosen in a tab strip, and the Add, Edit,
 * Delete and Back buttons act on that grid. Add and Edit place a parameter object in Session and
 * open an edit window by queuing a client script on the RadAjaxManager RAM. The two term record
 * ids are kept in ViewState between postbacks, so each save passes them back to the business
 * layer. Dropdowns, buttons and tabs are filled only on the first load; later postbacks rebind the
 * grid from the current year dropdown and the selected tab.
 */
namespace BelteRio.WellaRix
{
    #region Using Directives
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Telerik.WebControls;
    using BelteRio.GNL.Enumeration;
    using BelteRio.Web.ToolboxControls.Component;
    using BelteRio.GNL.Data;
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Business.Entities;
    using System.Data;
    using System.Data.Common;
    #endregion

    public partial class DesktopModules_Sabitler_EgitimYiliBilgisi : PortalModuleControl
    {

        #region Fields

        /// <summary>
        /// Unique name of the row-number column; DersHavuzuBGridItemDataBound looks the cell up by
        /// this name to write each row's number.
        /// </summary>
        private const string SiraValue = "Sira";
        private const string HeaderSira = "#";
        private const string HeaderDarsadi = "DersHavuzuBilgisi_DersAdi";
        private const string HeaderSeviye = "DersHavuzuBilgisi_Seviye";
        private const string HeaderHds = "DersHavuzuBilgisi_HDS";
        /// <summary>
        /// Unlike the other header constants, this one is resolved through
        /// ResourceManager.GetString before it is used as a header.
        /// </summary>
        private const string HeaderWsg = "DersHavuzuBilgisi_WSG";

        /// <summary>
        /// Built in code on every request by CreateGridStructure rather than declared in markup, so
        /// every handler that touches the grid depends on OnInit having run first.
        /// </summary>
        private bGrid DersHavuzuBGrid;

        #endregion

        #region Properties

        /// <summary>
        /// Id of the first-term record, kept in ViewState so it survives postbacks; it reads as an
        /// empty string until LoadEgitimDonemleri or SaveEgitimYili assigns it.
        /// </summary>
        private string EgitimDonem1Id
        {
            get
            {
                if (ViewState["EgitimDonem1Id"] == null)
                    return string.Empty;
                return ViewState["EgitimDonem1Id"].ToString();
            }
            set
            {
                ViewState["EgitimDonem1Id"] = value;
            }
        }

        /// <summary>
        /// Second-term counterpart of EgitimDonem1Id, with the same ViewState storage and the same
        /// empty-string default.
        /// </summary>
        private string EgitimDonem2Id
        {
            get
            {
                if (ViewState["EgitimDonem2Id"] == null)
                    return string.Empty;
                return ViewState["EgitimDonem2Id"].ToString();
            }
            set
            {
                ViewState["EgitimDonem2Id"] = value;
            }
        }

        #endregion

        #region Base Method Overrides

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // A control created in code has to be rebuilt on every request before view state and
            // postback events are processed, so the grid is created here and not inside the
            // !IsPostBack block.
            CreateGridStructure();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            bMessageBox _Msg = new bMessageBox(this);

            // Dropdowns, buttons and tabs are set up only on the first request; on later postbacks
            // they keep their state and just the grid is rebound.
            if (!Page.IsPostBack)
            {
                FillDropDownLists();

                // Button indexes follow the order of Add calls: actionBar has Save at 0, and
                // actionBarDersHavuzlari has Add at 0, Edit at 1, Delete at 2 and Back at 3.
                actionBar.ButtonList.Add(ActionBarButtonType.Save);
                actionBarDersHavuzlari.ButtonList.Add(ActionBarButtonType.Add);
                actionBarDersHavuzlari.ButtonList.Add(ActionBarButtonType.Edit);
                actionBarDersHavuzlari.ButtonList.Add(ActionBarButtonType.Delete);
                actionBarDersHavuzlari.ButtonList.Add(ActionBarButtonType.Back);

                // A user who is not an Admin gets Save, Add, Edit and Delete disabled; only Back
                // stays usable.
                if (!currentUser.Kullanici.isInRole(Roller.Admin))
                {
                    actionBar.ButtonList[0].Enabled = false;
                    actionBarDersHavuzlari.ButtonList[0].Enabled = false;
                    actionBarDersHavuzlari.ButtonList[1].Enabled = false;
                    actionBarDersHavuzlari.ButtonList[2].Enabled = false;
                }

                // The client-side check stops Edit from posting back when no row is selected in
                // the client grid object BGrid, and shows an information message instead.
                actionBarDersHavuzlari.ButtonList[1].ClientOnClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" + _Msg.getInformationMessage("DersHavuzuBilgisi_DersHavuzuSecimiMsg") + " return false;}";

                // Delete uses the same no-selection guard and adds a confirmation prompt before it
                // posts back.
                actionBarDersHavuzlari.ButtonList[2].ClientOnClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" + _Msg.getInformationMessage("DersHavuzuBilgisi_DersHavuzuSecimiMsg") + " return false;} else {" + _Msg.getConfirmMessage("Silme_Msg", "Silme_Hdr") + "}";

                // Must run after FillDropDownLists, because it reads the year dropdown's selected
                // value to choose which term records to load.
                LoadEgitimDonemleri();
                CreateSeviyeTabs();                
            }
        }

        protected void actionBar_Click(ActionBarEventArgs e)
        {

            switch (e.Button.Type)
            {
                case ActionBarButtonType.Save:
                    // All three saves share this one transaction, so a failure in any of them
                    // rolls back the writes the earlier ones made.
                    DbTransaction _transaction = new DAL().GetTransaction();

                    try
                    {
                        SaveEgitimYili(_transaction);
                        SaveDersYili(_transaction);
                        SaveOkulSeviyeleri(_transaction);
                        // The commit happens only after all three saves return; any exception
                        // skips it and jumps to the rollback.
                        _transaction.Commit();
  
                       redirect.RefreshMainPage(Page);
                    }
                    catch (Exception ex)
                    {
                        _transaction.Rollback();
                        // The error is shown as a client-side message script queued on RAM instead
                        // of being rethrown.
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
                    }

                    // Runs after both success and failure, so the form is reloaded from the
                    // database either way; after a rollback, unsaved edits are replaced by the
                    // stored values.
                    LoadEgitimDonemleri();
                    break;
            }

        }

        protected void ddlEgitimYili_SelectedIndexChanged(object sender, EventArgs e)
        {
              // Reloads the term fields for the newly chosen year, then rebinds the grid, whose
              // data source also depends on the year dropdown.
              LoadEgitimDonemleri();            
            DersHavuzuBGrid.Rebind();
        }


        #endregion

        #region Methods

        private void FillDropDownLists()
        {
            FillEgitimYillari();
            FillDonemler();
        }

        private void FillEgitimYillari()
        {
            ddlEgitimYili.DataSourceEnum = typeof(EgitimYillari);
            ddlEgitimYili.DataBind();
            // The dropdown is bound to the EgitimYillari enum, so the selected value is the
            // integer value of the user's current year as a string.
            ddlEgitimYili.SelectedValue = Convert.ToInt32(currentUser.EgitimYili).ToString();
        }
        private void FillDonemler()
        {
            ddlCalisilanAktifDonem.DataSourceEnum = typeof(Donem);
            ddlCalisilanAktifDonem.DataBind();
            ddlCalisilanAktifDonem.SelectedValue = Convert.ToInt32(currentUser.AktifDonem).ToString();

            // With the DersHavuzu license, the active-term list loses the item at index 1 and the
            // three second-term table rows are hidden.
            if (currentUser.LisansTipi == LisansTipleri.DersHavuzu)
            {
                ddlCalisilanAktifDonem.Items.RemoveAt(1);

                //DersHavuzu lisansında 2.dönemi görüntülemeyacağız.
                trikinciDonemBaslangic.Visible = false;
                trikinciDonemBitis.Visible = false;
                trikinciDonemHaftaSayisi.Visible = false;
            }
        }

        private void LoadEgitimDonemleri()
        {
            // Returns the term records for this school and year; each row is turned into an entity
            // and written into either the first-term or the second-term controls.
            DataSet _ds = new EgitimDonemleriBLL().Find_ByOkulIDEgitimYili(currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue));

            if (_ds.Tables.Count > 0)
            {
                if (_ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
                    {
                        EgitimDonemleriBLL _edb = new EgitimDonemleriBLL();
                        _edb.ConvertToEntity(_ds.Tables[0].Rows[i]);

                        // Every row belongs to the requested year, so this only re-selects the
                        // year the query was run with.
                        ddlEgitimYili.SelectedValue = Convert.ToInt32(_edb.EgitimYiliID).ToString();

                        // Only the row flagged Aktif sets the active-term dropdown; if no row has
                        // the flag, the dropdown keeps its earlier value.
                        if (_edb.Aktif)
                        {
                            ddlCalisilanAktifDonem.SelectedValue = Convert.ToInt32(_edb.DonemID).ToString();
                        }

                        // A row with any DonemID other than FirstSemester goes to the second-term
                        // controls in the else branch.
                        if (_edb.DonemID == Donem.FirstSemester)
                        {
                            dtpBirinciDonemBaslangic.SelectedDate = _edb.BaslangicTarihi;
                            dtpBirinciDonemBitis.SelectedDate = _edb.BitisTarihi;
                            txtBirinciDonemHaftaSayisi.Text = _edb.HaftaSayisi.ToString();

                            EgitimDonem1Id = _edb.EgitimDonemID;

                            // When the year has only this one record, the opposite term's controls
                            // and id are cleared so values from a previously viewed year do not
                            // remain.
                            if (_ds.Tables[0].Rows.Count == 1)
                            {
                                EgitimDonem2Id = string.Empty;
                                dtpIkinciDonemBaslangic.SelectedDate = null;
                                dtpIkinciDonemBitis.SelectedDate = null;
                                txtIkinciDonemHaftaSayisi.Text = string.Empty;
                            }
                        }
                        else
                        {
                            dtpIkinciDonemBaslangic.SelectedDate = _edb.BaslangicTarihi;
                            dtpIkinciDonemBitis.SelectedDate = _edb.BitisTarihi;
                            txtIkinciDonemHaftaSayisi.Text = _edb.HaftaSayisi.ToString();

                            EgitimDonem2Id = _edb.EgitimDonemID;

                            if (_ds.Tables[0].Rows.Count == 1)
                            {
                                EgitimDonem1Id = string.Empty;
                                dtpBirinciDonemBaslangic.SelectedDate = null;
                                dtpBirinciDonemBitis.SelectedDate = null;
                                txtBirinciDonemHaftaSayisi.Text = string.Empty;
                            }
                        }
                    }
                }
                else
                {

                    EgitimDonem2Id = string.Empty;
                    dtpIkinciDonemBaslangic.SelectedDate = null;
                    dtpIkinciDonemBitis.SelectedDate = null;
                    txtIkinciDonemHaftaSayisi.Text = string.Empty;

                    EgitimDonem1Id = string.Empty;
                    dtpBirinciDonemBaslangic.SelectedDate = null;
                    dtpBirinciDonemBitis.SelectedDate = null;
                    txtBirinciDonemHaftaSayisi.Text = string.Empty;
                }
            }
        }

        private void SaveEgitimYili(DbTransaction transaction)
        {
            try
            {
                // A term is marked active only when the active-term dropdown holds its enum value;
                // for example, choosing FirstSemester gives true for term 1 and false for term 2.
                bool _donemAktifligi = false;

                if ((int)Donem.FirstSemester == Convert.ToInt32(ddlCalisilanAktifDonem.SelectedValue))
                {
                    _donemAktifligi = true;
                }

                // Convert.ToInt32 on the week-count text throws when the box is empty or not
                // numeric; the exception reaches actionBar_Click, which rolls back the
                // transaction.
                EgitimDonemleriBLL _oDonem1 = new EgitimDonemleriBLL(EgitimDonem1Id, currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue), Donem.FirstSemester,
                                                                     _donemAktifligi, dtpBirinciDonemBaslangic.SelectedDate, dtpBirinciDonemBitis.SelectedDate, Convert.ToInt32(txtBirinciDonemHaftaSayisi.Text));
                // Save returns the record id, which is stored back in ViewState so the next save
                // passes the same id to the constructor.
                EgitimDonem1Id = _oDonem1.Save(transaction);

                // With the DersHavuzu license, the second-term record is always inactive and is
                // written with the first term's dates and week count, because the second-term
                // controls are hidden.
                if (currentUser.LisansTipi == LisansTipleri.DersHavuzu)
                {
                    _donemAktifligi = false;

                    EgitimDonemleriBLL _oDonem2 = new EgitimDonemleriBLL(EgitimDonem2Id, currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue), Donem.SecondSemester,
                                                                         _donemAktifligi, dtpBirinciDonemBaslangic.SelectedDate, dtpBirinciDonemBitis.SelectedDate, Convert.ToInt32(txtBirinciDonemHaftaSayisi.Text));
                    EgitimDonem2Id = _oDonem2.Save(transaction);
                }

                else
                {
                    _donemAktifligi = false;

                    // Without that license, the second term's active flag, dates and week count
                    // all come from its own controls.
                    if ((int)Donem.SecondSemester == Convert.ToInt32(ddlCalisilanAktifDonem.SelectedValue))
                    {
                        _donemAktifligi = true;
                    }

                    EgitimDonemleriBLL _oDonem2 = new EgitimDonemleriBLL(EgitimDonem2Id, currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue), Donem.SecondSemester,
                                                                         _donemAktifligi, dtpIkinciDonemBaslangic.SelectedDate, dtpIkinciDonemBitis.SelectedDate, Convert.ToInt32(txtIkinciDonemHaftaSayisi.Text));
                    EgitimDonem2Id = _oDonem2.Save(transaction);

                }

               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SaveDersYili(DbTransaction transaction)
        {
            try
            {               
                // Always constructed with an empty id, for this school and the selected year, and
                // saved inside the caller's transaction.
                DersYillariBLL _oDersYili = new DersYillariBLL(string.Empty, currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue));
                _oDersYili.Save(transaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SaveOkulSeviyeleri(DbTransaction transaction)
        {
            try
            {
                OkulSeviyeleriBLL _oOkulSeviyeleriBLL = new OkulSeviyeleriBLL();
                // Saves the school's level records for the selected year inside the same
                // transaction as the term records.
                _oOkulSeviyeleriBLL.Save(currentUser.RealOkulID, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue), transaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //DersHavuz Grid
        protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
        {
            // The grid's data source is keyed on the selected tab, so switching tabs needs a
            // rebind to show that level's course pools.
            DersHavuzuBGrid.Rebind();
        }

        protected void actionBarDersHavuzlari_Click(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Back:
                    // Back leaves the module through a redirect; Add and Edit only queue a client
                    // script and stay on the page.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                    break;
                case ActionBarButtonType.Edit:
                    EditDersHavuzu();
                    break;
                case ActionBarButtonType.Add:
                    NewDersHavuzu();
                    break;
                case ActionBarButtonType.Delete:
                    DeleteDersHavuzu();
                    // The rebind runs even when the delete failed, so the grid always shows the
                    // current database state.
                    DersHavuzuBGrid.Rebind();
                    break;

            }
        }

        private void CreateSeviyeTabs()
        {
            Seviyeler _baslangic;
            Seviyeler _bitis;

            // Level range: one school group uses Sinif01 to Sinif08; every other school starts at
            // Sinif09 and ends at OgretimSuresi + 10, so an OgretimSuresi of 4 gives the level
            // with value 14.
            if (currentUser.OkulGrubu == OkulGrup.YaygınÖğretimKurumları)
            {
                _baslangic = Seviyeler.Sinif01;
                _bitis = Seviyeler.Sinif08;

            }
            else
            {
                OkulBLL _oOkul = new OkulBLL();
                _oOkul.ConvertToEntity(OkulBLL.Get(currentUser.RealOkulID));

                _baslangic = Seviyeler.Sinif09;
                _bitis = (Seviyeler)(_oOkul.OgretimSuresi + 10);
            }

            // The DersHavuzu license overrides both range ends, whatever the school group.
            if (currentUser.LisansTipi == LisansTipleri.DersHavuzu)
            {
                _baslangic = Seviyeler.Hazırlık;
                _bitis = Seviyeler.LYS;
            }

            // One tab is added per enum value from start to end, inclusive; the tab's Value holds
            // the level's integer, which the grid and the add/edit handlers convert back to
            // Seviyeler.
            for (int seviye = (int)_baslangic; seviye <= (int)_bitis; seviye++)
            {
                Tab _tab = new Tab(ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)seviye),
                                              seviye.ToString());
                dhTabs.Tabs.Add(_tab);
            }

            // The tab for the last level in the range is selected first.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(((int)_bitis).ToString()).Index;
        }

        private void NewDersHavuzu()
        {
            OkulSeviyeleriBLL _oOkulSeviyeBLL = new OkulSeviyeleriBLL();

            Seviyeler _seviye = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);
            // Looks up the school-level record for the selected tab's level and the selected year;
            // the first row, if one exists, fills the entity.
            DataSet _ds = OkulSeviyeleriBLL.Find_ByOkulIDSeviyeEgitimYili(currentUser.RealOkulID, _seviye, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue));
            if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            {
                _oOkulSeviyeBLL.ConvertToEntity(_ds.Tables[0].Rows[0]);
            }

            string _ajaxResponse;

            // The edit window opens only when a school-level id was found; otherwise the user gets
            // an information message instead.
            if (_oOkulSeviyeBLL.OkulSeviyeID != string.Empty)
            {
                DersHavuzlariPRM _prm = new DersHavuzlariPRM();

                // Empty course-pool and school-course ids, together with YeniDersHavuzu = true,
                // tell the edit window to create a new record.
                _prm.dersHavuzuID = string.Empty;
                _prm.okulDersID = string.Empty;
                _prm.okulSeviyeID = _oOkulSeviyeBLL.OkulSeviyeID;
                _prm.YeniDersHavuzu = true;
                _prm.IsWebServiceVisible = false;               

                // The edit window receives its parameters through Session under
                // DersHavuzlariPRM.SESSION_KEY, not through the URL.
                Session[DersHavuzlariPRM.SESSION_KEY] = _prm;

                string _url = redirect.URLbWindow(Redirect.Sabitler.Menu_DersHavuzuEdit);
                _ajaxResponse = "ShowWindow('" + _url + "');";
            }
            else
            {
                bMessageBox _Msg = new bMessageBox(this);
                _ajaxResponse = _Msg.getInformationMessage("DersHavuzuBilgisi_OkulSeviyeMsg") + ";";
            }

            // The script runs on the client after the AJAX response, which either opens the window
            // or shows the message.
            RAM.ResponseScripts.Add(_ajaxResponse);
        }

        private void EditDersHavuzu()
        {
            OkulSeviyeleriBLL _oOkulSeviyeBLL = new OkulSeviyeleriBLL();

            Seviyeler _seviye = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);
            DataSet _ds = OkulSeviyeleriBLL.Find_ByOkulIDSeviyeEgitimYili(currentUser.RealOkulID, _seviye, (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue));
            if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            {
                _oOkulSeviyeBLL.ConvertToEntity(_ds.Tables[0].Rows[0]);
            }

            string _ajaxResponse;

            if (_oOkulSeviyeBLL.OkulSeviyeID != string.Empty)
            {
                DersHavuzlariPRM _prm = new DersHavuzlariPRM();

                // Uses only the first selected row; the client-side check attached in Page_Load
                // stops the postback when no row is selected.
                _prm.dersHavuzuID = DersHavuzuBGrid.SelectedIDs[0].ToString();
                // Maps the selected item's RowIndex to its position in Items by halving it and
                // subtracting one; for example, RowIndex 2 gives 0 and RowIndex 6 gives 2.
                int _index = DersHavuzuBGrid.SelectedItems[0].RowIndex / 2 - 1;
                // Reads the values from cells whose columns have no header and no width in
                // CreateGridStructure, looked up by their field unique names.
                _prm.okulDersID = DersHavuzuBGrid.Items[_index][OkulDersleriBLL.DAL.FIELD_OKULDERSID].Text;
                _prm.DersAdi = DersHavuzuBGrid.Items[_index][DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;
                _prm.okulSeviyeID = _oOkulSeviyeBLL.OkulSeviyeID;
                _prm.YeniDersHavuzu = false;
                _prm.IsWebServiceVisible = Convert.ToBoolean(DersHavuzuBGrid.Items[_index][DersHavuzlariBLL.DAL.FIELD_ISWEBSERVICEVISIBLE].Text);
                // Repeats the same row-index calculation inline; the parsed weekly hours go to the
                // edit window as a decimal.
                _prm.haftalikDersSaati = decimal.Parse(DersHavuzuBGrid.Items[DersHavuzuBGrid.SelectedItems[0].RowIndex / 2 - 1][DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);

                Session[DersHavuzlariPRM.SESSION_KEY] = _prm;

                string _url = redirect.URLbWindow(Redirect.Sabitler.Menu_DersHavuzuEdit);
                _ajaxResponse = "ShowWindow('" + _url + "');";
            }
            else
            {
                bMessageBox _Msg = new bMessageBox(this);
                _ajaxResponse = _Msg.getInformationMessage("DersHavuzuBilgisi_OkulSeviyeMsg") + ";";
            }

            RAM.ResponseScripts.Add(_ajaxResponse);
        }

        private void DeleteDersHavuzu()
        {
            try
            {
                // Deletes the record for the first selected id; any exception is turned into a
                // client message, so the caller continues and rebinds.
                DersHavuzlariBLL.Delete(DersHavuzuBGrid.SelectedIDs[0].ToString());
            }
            catch (Exception ex)
            {
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
            }
        }

        private  void CreateGridStructure()
        {
            DersHavuzuBGrid = new bGrid();
            DersHavuzuBGrid.ID = "G";
            DersHavuzuBGrid.MasterTableView.ID = "T";
            DersHavuzuBGrid.Width = Unit.Percentage(100);
            DersHavuzuBGrid.MasterTableView.Width = Unit.Percentage(98);
            DersHavuzuBGrid.PageSize = 30;
            DersHavuzuBGrid.AllowSorting = false;
            DersHavuzuBGrid.AllowPaging = false;

            // Column order sets the display order; the row-number column's unique name is
            // SiraValue so that ItemDataBound can fill it.
            DersHavuzuBGrid.ColumnList.Clear();
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, HeaderSira, SiraValue, "", SiraValue, true, Unit.Percentage(3));
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, HeaderDarsadi, "", DersHavuzlariBLL.DAL.FIELD_DERSADI, DersHavuzlariBLL.DAL.FIELD_DERSADI, true, Unit.Percentage(74));
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, HeaderSeviye, "", SeviyeBLL.DAL.FIELD_SEVIYE_ID, SeviyeBLL.DAL.FIELD_SEVIYE_ID, true, Unit.Percentage(15));
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, HeaderHds, "", DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI, DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI, true, Unit.Percentage(3));
            // The image column that shows IsWebServiceVisible appears only when
            // currentUser.isWorkingFenrario is true, while the bound column carrying the same
            // field is always added for EditDersHavuzu to read.
            if (currentUser.isWorkingFenrario)
                DersHavuzuBGrid.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString(HeaderWsg), "", "Gorulebilir", true, Unit.Percentage(5), new ImageItemTemplate(DersHavuzlariBLL.DAL.FIELD_ISWEBSERVICEVISIBLE), HorizontalAlign.Center);
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, "", "", DersHavuzlariBLL.DAL.FIELD_ISWEBSERVICEVISIBLE, DersHavuzlariBLL.DAL.FIELD_ISWEBSERVICEVISIBLE, true, false);
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, "", "", DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID, DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID, true, false);
            DersHavuzuBGrid.ColumnList.Add(bGridColumnType.BoundColumn, "", "", OkulDersleriBLL.DAL.FIELD_OKULDERSID, OkulDersleriBLL.DAL.FIELD_OKULDERSID, true, false);

            // SelectedIDs, which both edit and delete read, returns values from this course-pool
            // id column.
            DersHavuzuBGrid.SelectedIDUniqueName = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;

            // Applied after every column has been added, so the column list must be complete
            // before this call.
            DersHavuzuBGrid.ApplyColumns();

            DersHavuzuBGrid.ClientSettings.Selecting.AllowRowSelect = true;

            DersHavuzuBGrid.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

            // Data comes through NeedDataSource, so every Rebind call re-runs the query with the
            // current year and tab.
            DersHavuzuBGrid.NeedDataSource += new GridNeedDataSourceEventHandler(DersHavuzuBGridNeedDataSource);
            DersHavuzuBGrid.ItemDataBound += new GridItemEventHandler(DersHavuzuBGridItemDataBound);

            grdPanel.Controls.Clear();
            // Clears the panel first so rebuilding the grid on every request leaves exactly one
            // grid in it.
            grdPanel.Controls.Add(DersHavuzuBGrid);
        }

        private  void DersHavuzuBGridNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The selected tab's Value is the level's integer, set in CreateSeviyeTabs.
            Seviyeler _seviye = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);
            // Course pools are filtered by the current user's person id as well as by school, year
            // and level.
            DersHavuzuBGrid.DataSource = DersHavuzlariBLL.FindUsingOgretmenDersYetkileri(currentUser.Kullanici.KisiID,
                                                                                         currentUser.RealOkulID,
                                                                                         (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue),
                                                                                         _seviye);
        }

        private void DersHavuzuBGridItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;

                // Items grows as each row binds, so the row being bound gets the current count
                // plus one: the first row shows 1 and the third shows 3.
                item[SiraValue].Text = (DersHavuzuBGrid.Items.Count + 1).ToString();
                // Replaces the stored level number with the Seviyeler enum member's name.
                item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text = ((Seviyeler)Convert.ToInt32(item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text)).ToString();
                // Weekly hours are shown as a whole number; a stored 2.00 is shown as 2.
                item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text = Convert.ToInt32(Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text)).ToString();
            }
        }
        //DersHavuzu Grid

        protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // Any AJAX request raised on RAM causes a grid rebind.
            DersHavuzuBGrid.Rebind();          
        }

        private static string ChangeControlId(string containerClientId, string containerParentClientId)
        {
            // Strips the parent's client id prefix, appends "_t" and removes every "ctl"; for
            // example, container "X_ctl04_ctl00" with parent "X_ctl04" becomes "ctl00_t", then
            // "00_t".
            string tempIDResult = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
            tempIDResult = tempIDResult.Replace("ctl", "");

            return tempIDResult;
        }

        private class ImageItemTemplate : ITemplate
        {
            #region Fields

            private readonly string _dataField;
            /// <summary>
            /// Holds the image created by the latest InstantiateIn call, and ImageDataBinding reads
            /// its naming container.
            /// </summary>
            private Image _image;

            #endregion

            #region Constructors

            public ImageItemTemplate(string dataField)
            {
                _dataField = dataField;
            }

            #endregion

            #region ITemplate Members

            public void InstantiateIn(Control container)
            {
                _image = new Image();
                // The image id comes from the container's and parent's client ids through
                // ChangeControlId.
                _image.EnableViewState = true;

                _image.ID = DesktopModules_Sabitler_EgitimYiliBilgisi.ChangeControlId(container.ClientID, container.Parent.ClientID);

                _image.DataBinding += ImageDataBinding;
                container.Controls.Add(_image);
            }

            private void ImageDataBinding(object sender, EventArgs e)
            {
                // Stays null when the naming container is not a GridDataItem; null is not DBNull,
                // so it falls through to Convert.ToBoolean, which returns false for null.
                object _value = null;

                using (GridDataItem _dataItem = _image.NamingContainer as GridDataItem)
                {
                    if (_dataItem != null)
                    {
                        _value = DataBinder.Eval(_dataItem.DataItem, _dataField);
                    }
                }

                // A database null shows the off image, true shows the ok image, and false shows
                // the off image.
                if (_value == DBNull.Value)
                {
                    _image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                }

                else if (Convert.ToBoolean(_value))
                {
                    _image.ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                }

                else
                {
                    _image.ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                }
            }

            #endregion
        }

        #endregion


    }
}
