/*
 * Lets the user choose, for each topic row and difficulty band, how many questions to draw into a
 * new booklet, then saves that booklet and redirects to its record page. The selected topic IDs
 * arrive in Session and are moved into ViewState on the first load. From then on they feed every
 * grid query as an XML ID list. The grid is rebuilt in OnInit on each request, and its
 * NeedDataSource handler loads the author tree, builds a classification pattern from four
 * drop-downs and fetches per-topic counts, which the row templates turn into count drop-downs. On
 * Confirm, the chosen counts are read back from those drop-downs, matching questions are fetched,
 * and their IDs are saved as a new booklet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.YNL.Business.Entities;
using Telerik.WebControls;

public class DesktopModules_SB_KitapcikSorulariSecimi : PortalModuleControl
{
    #region Controls

    protected RadAjaxManager RAM;
    protected bTreeView bTreeview_Users;
    protected bLabel bLabel15;
    protected bDropDownList kullanimYeriDdl1;
    protected bDropDownList uniteDdl1;
    protected bDropDownList testDdl1;
    protected bDropDownList soruNoDdl1;
    protected bButton btnSayfayiYenile;
    protected bButton BButton_SelectAll;
    protected bCheckBox bCheckBox_KullanilanSorularGelmesin;
    protected bCheckBox bCheckBox_SinavdaKullanilanSorularGelmesin;
    protected bLoadingPanel lpKitapcikSorulariSecimi;
    protected Panel pnlKitapcikSorulariSecimi;
    protected bActionBar actionBarKitapcikSorulariSecimi;
    /// <summary>
    /// Created in code by GrdKitapcikSorulariSecimiCreate rather than declared in markup, so it
    /// exists only after OnInit has run.
    /// </summary>
    private bGrid GrdKitapcikSorulariSecimi;

    #endregion

    #region Properties

    /// <summary>
    /// Topic IDs selected on the previous page. They are copied once from Session in Page_Load and
    /// then kept in ViewState, so they survive postbacks after the Session entry is removed. Each
    /// item's ToString() becomes a DugumID attribute in the query XML.
    /// </summary>
    private ArrayList Konular
    {
        get { return (ArrayList)ViewState[SoruKitapciklariBLL.SESSION_KEY_SECILI_KONULAR]; }
        set { ViewState[SoruKitapciklariBLL.SESSION_KEY_SECILI_KONULAR] = value; }
    }

    #endregion

    #region Events
    //**********************************************************
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Built on every request, not only on first load, because a dynamically added grid must
        // exist before postback data and view state are restored. Otherwise the count drop-downs
        // would lose their selections before Confirm reads them.
        GrdKitapcikSorulariSecimiCreate();
    }

    //**********************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // AJAX settings are not kept between requests, so they are added on every load, postbacks
        // included, before the early return below. An action-bar click then refreshes both the
        // grid and the bar while the loading panel shows.
        RAM.AjaxSettings.AddAjaxSetting(actionBarKitapcikSorulariSecimi, GrdKitapcikSorulariSecimi, lpKitapcikSorulariSecimi);
        RAM.AjaxSettings.AddAjaxSetting(actionBarKitapcikSorulariSecimi, actionBarKitapcikSorulariSecimi, lpKitapcikSorulariSecimi);

        if (Page.IsPostBack)
            return;



        // The Session entry is consumed here: it is copied into ViewState, then removed, so later
        // postbacks rely only on ViewState.
        Konular = Session[SoruKitapciklariBLL.SESSION_KEY_SECILI_KONULAR] as ArrayList;
        Session.Remove(SoruKitapciklariBLL.SESSION_KEY_SECILI_KONULAR);


        actionBarKitapcikSorulariSecimi.ButtonList.Add(ActionBarButtonType.Confirm,
            ResourceManager.GetString("KitapcikSorulariSecimi_SorulariGoster"));


        if (!Page.IsPostBack)
        {
            // The usage-place list is filled from the SoruTasnifTuru enum and the other three
            // lists get numbered choices. A selected value of 0 in any of them means no filter and
            // becomes % in the classification pattern.
            kullanimYeriDdl1.Clear();
            kullanimYeriDdl1.DataSourceEnum = typeof(SoruTasnifTuru);
            loadTasnifNoCombos(uniteDdl1);
            loadTasnifNoCombos(testDdl1);
            loadTasnifNoCombos(soruNoDdl1);
        }

    }

    //**********************************************************
    private void loadSoruUsers(string parameter)
    {
        // Fills the author tree with the users returned for the active question bank and the given
        // topic XML. It then checks every node so all authors are included by default, and
        // getSelectedUsers later turns the checked nodes into the author filter.
        bTreeview_Users.DataSource = SoruKitapciklariBLL.Find_KitapcikSoruUsers(currentUser.AktifSoruBankaID, parameter);
        bTreeview_Users.DataFieldID = OgretmenBLL.DAL.FIELD_OGRETMENID;
        bTreeview_Users.DataTextField = KisilerBLL.DAL.SP_FIELD_ADISOYADI;
        bTreeview_Users.DataValueField = OgretmenBLL.DAL.FIELD_OGRETMENID;
        bTreeview_Users.DataBind();

        bTreeview_Users.CheckBoxes = true;
        for (int i = 0; i < bTreeview_Users.Nodes.Count; i++)
        {
            bTreeview_Users.Nodes[i].Checked = true;
        }
    }

    //**********************************************************
    private void loadTasnifNoCombos(bDropDownList bdl)
    {
        // Index 0 is a blank item with value 0, which the pattern builders read as a wildcard.
        // soruNoDdl1 then gets 1 to 199 and the others get 1 to 99, because the loops stop before
        // 200 and 100. The branch matches on control ID, so renaming soruNoDdl1 in markup would
        // give it the shorter range.
        bdl.Clear();
        bdl.Items.Add(new ListItem("", "0"));
        if (bdl.ID == "soruNoDdl1")
        {
            for (int i = 1; i < 200; i++)
            {
                bdl.Items.Add(i.ToString());
            }
        }
        else
            for (int i = 1; i < 100; i++)
            {
                bdl.Items.Add(i.ToString());
            }
    }

    //**********************************************************
    private void GrdKitapcikSorulariSecimiCreate()
    {
        GrdKitapcikSorulariSecimi = new bGrid();
        GrdKitapcikSorulariSecimi.Width = Unit.Percentage(100);
        GrdKitapcikSorulariSecimi.MasterTableView.Width = Unit.Percentage(100);

        // Fixed IDs keep the grid's and its cells' client IDs the same on every request, which the
        // drop-down lookup in FindSoruSayilari depends on.
        GrdKitapcikSorulariSecimi.MasterTableView.ID = "KTPSRSCM";
        GrdKitapcikSorulariSecimi.ID = "KTPSRSCM";
        GrdKitapcikSorulariSecimi.AllowMultiRowSelection = false;
        GrdKitapcikSorulariSecimi.ClientSettings.Selecting.AllowRowSelect = false;

        GrdKitapcikSorulariSecimi.EnableAJAX = true;
        GrdKitapcikSorulariSecimi.AllowPaging = false;

        #region Columns
        // These header-less columns carry the row's question type, topic node, order and total
        // flag, so SetValuesToBll and the row template can read them from the row's cells.
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, "", "", SoruKitapciklariBLL.DAL.SP_FIELD_SORUTURID,
            SoruKitapciklariBLL.DAL.SP_FIELD_SORUTURID, false, false);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, "", "", SoruKitapciklariBLL.DAL.SP_FIELD_DUGUMID,
            SoruKitapciklariBLL.DAL.SP_FIELD_DUGUMID, false, false);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, "", "", SoruKitapciklariBLL.DAL.SP_FIELD_DUGUMSIRA,
             SoruKitapciklariBLL.DAL.SP_FIELD_DUGUMSIRA, false, false);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, "", "", SoruKitapciklariBLL.DAL.SP_FIELD_SIRA,
            SoruKitapciklariBLL.DAL.SP_FIELD_SIRA, false, false);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("KitapcikKonulariSecimi_DersAdi"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_DERSADI,
            SoruKitapciklariBLL.DAL.SP_FIELD_DERSADI, true, Unit.Percentage(20), HorizontalAlign.Left);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("KitapcikKonulariSecimi_Konu"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_KONU,
            SoruKitapciklariBLL.DAL.SP_FIELD_KONU, true, Unit.Percentage(20), HorizontalAlign.Left);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("KitapcikKonulariSecimi_SoruSayisi"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_SORUSAYISI,
            SoruKitapciklariBLL.DAL.SP_FIELD_SORUSAYISI, true, Unit.Percentage(10), HorizontalAlign.Center);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.String, "", "", SoruKitapciklariBLL.DAL.SP_FIELD_ISTOPLAM,
            SoruKitapciklariBLL.DAL.SP_FIELD_ISTOPLAM, false, false);
        // There are five template columns, one per difficulty band labelled 20 to 100, and each
        // holds a ComboBoxItemTemplate bound to that band's available-question count.
        // FindSoruSayilari maps them in order to Cok_Kolay, Kolay, Orta, Zor and Cok_Zor.
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("KitapcikKonulariSecimi_20"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_20, true, Unit.Percentage(10),
            new ComboBoxItemTemplate(SoruKitapciklariBLL.DAL.SP_FIELD_20), HorizontalAlign.Center);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("KitapcikKonulariSecimi_40"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_40, true, Unit.Percentage(10),
             new ComboBoxItemTemplate(SoruKitapciklariBLL.DAL.SP_FIELD_40), HorizontalAlign.Center);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("KitapcikKonulariSecimi_60"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_60, true, Unit.Percentage(10),
             new ComboBoxItemTemplate(SoruKitapciklariBLL.DAL.SP_FIELD_60), HorizontalAlign.Center);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("KitapcikKonulariSecimi_80"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_80, true, Unit.Percentage(10),
             new ComboBoxItemTemplate(SoruKitapciklariBLL.DAL.SP_FIELD_80), HorizontalAlign.Center);
        GrdKitapcikSorulariSecimi.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("KitapcikKonulariSecimi_100"), "",
            SoruKitapciklariBLL.DAL.SP_FIELD_100, true, Unit.Percentage(10),
             new ComboBoxItemTemplate(SoruKitapciklariBLL.DAL.SP_FIELD_100), HorizontalAlign.Center);

        #endregion Columns

        // Columns are applied before NeedDataSource is wired and before the grid is placed in the
        // panel. The panel is cleared first so the grid appears only once.
        GrdKitapcikSorulariSecimi.ApplyColumns();
        GrdKitapcikSorulariSecimi.Columns[0].ItemStyle.CssClass = "GridHeader";
        GrdKitapcikSorulariSecimi.MasterTableView.AllowCustomSorting = false;

        // The initial binding, Rebind and the refresh button all get their data through this
        // handler.
        GrdKitapcikSorulariSecimi.NeedDataSource += GrdKitapcikSorulariSecimiNeedDataSource;

        #region Add to Panel

        pnlKitapcikSorulariSecimi.Controls.Clear();
        pnlKitapcikSorulariSecimi.Controls.Add(GrdKitapcikSorulariSecimi);

        #endregion Add to Panel
    }

    ///<summary>
    ///builds the id of a combo box from its container's client id
    ///</summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        // normalize containerClientId and containerParentClientId
        string controlId = containerClientId.Replace(containerParentClientId + "_", "") + "_t";

        // Strips the parent's client ID prefix, appends _t, then drops every ctl. Example:
        // container X_ctl00_ctl05 under parent X_ctl00 gives ctl05_t, then 05_t. InstantiateIn and
        // FindSoruSayilari both call it for the same cell, so the lookup finds the drop-down
        // created for that cell.
        return controlId.Replace("ctl", "");
    }

    //**********************************************************
    private void GrdKitapcikSorulariSecimiNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Builds the topic ID list with one Dugumler element per Konular item, each carrying a
        // DugumID attribute. The same XML filters both the author tree and the grid query.
        XMLParameter XMLparameter = new XMLParameter(BelteRio.Enumeration.XMLRootTag.IDLIST.ToString());
        for (int i = 0; i < Konular.Count; i++)
        {
            System.Xml.XmlElement xmlNode = XMLparameter.Add("Dugumler", null);
            XMLparameter.AddAttribute(xmlNode, "DugumID", Konular[i].ToString());
        }

        //load users
        if (bTreeview_Users.CheckedNodes.Count <= 0)
        {
            // The tree is (re)loaded only when no node is checked. On the first binding it is
            // empty, and if the user unchecks everyone it is reloaded with all authors checked
            // again, so an empty selection falls back to all authors.
            loadSoruUsers(XMLparameter.ToString());
        }

        // Joins the four filters as usage.unit.test.question, using % for any list left at 0.
        // Example: usage 2, unit blank, test 5, question blank gives 2.%.5.%. SetValuesToBll
        // builds the same string, so the two must stay in step.
        string tasnifNo = (kullanimYeriDdl1.SelectedValueInt32 == 0 ? "%" : kullanimYeriDdl1.SelectedValue) + "." +
                          (uniteDdl1.SelectedValueInt32 == 0 ? "%" : uniteDdl1.SelectedValue) + "." +
                          (testDdl1.SelectedValueInt32 == 0 ? "%" : testDdl1.SelectedValue) + "." +
                          (soruNoDdl1.SelectedValueInt32 == 0 ? "%" : soruNoDdl1.SelectedValue);

        // Passes the bank, topic XML, pattern, checked authors and both check-box states to the
        // business layer. The returned rows hold the per-band counts that the band templates bind
        // to.
        GrdKitapcikSorulariSecimi.DataSource = SoruKitapciklariBLL.Find_KitapcikSorulariSecimi(currentUser.AktifSoruBankaID, XMLparameter.ToString(),
                                                                                                tasnifNo, getSelectedUsers(), bCheckBox_KullanilanSorularGelmesin.Checked,
                                                                                                bCheckBox_SinavdaKullanilanSorularGelmesin.Checked);
    }

    //**********************************************************
    private string getSelectedUsers()
    {
        // Uses the same XML shape as the topic list, with one Ogretmen element per checked tree
        // node. Its OgretmenID attribute is the node's Value, the teacher ID field bound in
        // loadSoruUsers.
        XMLParameter XMLparameter = new XMLParameter(BelteRio.Enumeration.XMLRootTag.IDLIST.ToString());
        for (int i = 0; i < bTreeview_Users.CheckedNodes.Count; i++)
        {
            System.Xml.XmlElement xmlNode = XMLparameter.Add("Ogretmen", null);
            XMLparameter.AddAttribute(xmlNode, "OgretmenID", ((RadTreeNode)bTreeview_Users.CheckedNodes[i]).Value.ToString());
        }
        return XMLparameter.ToString();
    }

    //**********************************************************
    protected void actionBarKitapcikSorulariSecimi_ActionBarClick(ActionBarEventArgs e)
    {
        // Only the Confirm button added in Page_Load is handled, and other button types do
        // nothing.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Confirm:
                try
                {
                    DataSet ds = FindSoruSayilari();
                    // An empty DataSet and an empty first table both mean no question matched the
                    // chosen counts. In either case the user gets the same information message and
                    // nothing is saved.
                    if (ds.Tables.Count == 0)
                    {
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("KitapcikSorulariSecimi_UygunSoruBulunamadi"));
                        return;
                    }
                    else if (ds.Tables[0].Rows.Count == 0)
                    {
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("KitapcikSorulariSecimi_UygunSoruBulunamadi"));
                        return;
                    }

                    // Saves a new booklet holding the matched question IDs and returns its ID,
                    // which is appended to the booklet record page URL as the FIELD_SORUKITAPCIKID
                    // query parameter.
                    string kitapcikId = KitapcikSorulariKaydet(ds);

                    string url = redirect.URL(Redirect.SoruBankasi.Menu_KitapcikSorulariKayit) + "&" + KitapcikSorulariBLL.DAL.FIELD_SORUKITAPCIKID + "=" + kitapcikId;
                    Response.Redirect(url);
                }
                catch (Exception Ex)
                {
                    // A failure in the lookup or the save is shown to the user as an information
                    // message through the AJAX response instead of an error page.
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(Ex).Message));
                }
                break;
        }
    }

    //**********************************************************
    private DataSet FindSoruSayilari()
    {
        List<SoruKitapciklariBLL> soruKitapciklariBLLList = new List<SoruKitapciklariBLL>();
        Control _control;
        // Each grid row is checked in all five bands. A band whose drop-down has no selected value
        // is skipped, which covers hidden lists since they have no items. A selected 0 is dropped
        // in SetValuesToBll, so only positive counts reach the list.
        foreach (GridDataItem editedItem in GrdKitapcikSorulariSecimi.Items)
        {
            _control = editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_20].FindControl(ChangeControlId(editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_20].ClientID,
                                                                                                   editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_20].Parent.ClientID));
            if (((DropDownList)_control).SelectedValue != String.Empty)
            {
                SetValuesToBll(editedItem, _control, ZorlukDereceleri.Cok_Kolay, soruKitapciklariBLLList);
            }
            _control = editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_40].FindControl(ChangeControlId(editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_40].ClientID,
                                                                                                   editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_40].Parent.ClientID));
            if (((DropDownList)_control).SelectedValue != String.Empty)
            {
                SetValuesToBll(editedItem, _control, ZorlukDereceleri.Kolay, soruKitapciklariBLLList);
            }
            _control = editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_60].FindControl(ChangeControlId(editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_60].ClientID,
                                                                                                   editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_60].Parent.ClientID));
            if (((DropDownList)_control).SelectedValue != String.Empty)
            {
                SetValuesToBll(editedItem, _control, ZorlukDereceleri.Orta, soruKitapciklariBLLList);
            }
            _control = editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_80].FindControl(ChangeControlId(editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_80].ClientID,
                                                                                                   editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_80].Parent.ClientID));
            if (((DropDownList)_control).SelectedValue != String.Empty)
            {
                SetValuesToBll(editedItem, _control, ZorlukDereceleri.Zor, soruKitapciklariBLLList);
            }
            _control = editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_100].FindControl(ChangeControlId(editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_100].ClientID,
                                                                                                   editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_100].Parent.ClientID));
            if (((DropDownList)_control).SelectedValue != String.Empty)
            {
                SetValuesToBll(editedItem, _control, ZorlukDereceleri.Cok_Zor, soruKitapciklariBLLList);
            }
        }
        // Every entry gets its pattern from the same four drop-downs in SetValuesToBll, so the
        // first entry's SP_TasnifNo stands for all of them. The entry list itself is converted to
        // XML for the query.
        return SoruKitapciklariBLL.Find_KitapcikSorulari(currentUser.AktifSoruBankaID, SB_XMLConverter.MakeXmlForKitapcikSorulariSecimiFind(soruKitapciklariBLLList), soruKitapciklariBLLList[0].SP_TasnifNo,
            getSelectedUsers(), bCheckBox_KullanilanSorularGelmesin.Checked, bCheckBox_SinavdaKullanilanSorularGelmesin.Checked);
    }

    //**********************************************************
    private string KitapcikSorulariKaydet(DataSet ds)
    {
        string xml = string.Empty;
        List<KitapcikSorulariBLL> _list = new List<KitapcikSorulariBLL>();

        // Creates one entity per returned row, carrying only that row's question ID.
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            KitapcikSorulariBLL _kitapcikSorulariBLL = new KitapcikSorulariBLL();
            _kitapcikSorulariBLL.SoruID = ds.Tables[0].Rows[i][KitapcikSorulariBLL.DAL.FIELD_SORUID].ToString();
            _list.Add(_kitapcikSorulariBLL);
        }
        // An empty result returns an empty ID without saving, though the Confirm handler already
        // stops before this when the table is empty.
        if (_list.Count != 0)
        {
            xml = SB_XMLConverter.MakeXmlForKitapcikSorulariSecimi(_list);
        }
        else
        {
            return string.Empty;
        }

        // The new booklet belongs to the current user and starts with an empty name and
        // description, not marked ready or deleted. Save receives the question XML, and its return
        // value is used as the booklet ID.
        SoruKitapciklariBLL _soruKitapciklariBLL = new SoruKitapciklariBLL() { UserID = currentUser.Kullanici.UserID, KitapcikAdi = String.Empty, Aciklama = String.Empty, isHazir = false, isSilinme = false };
        string Id = _soruKitapciklariBLL.Save(xml);

        return Id;
    }

    //**********************************************************
    private void SetValuesToBll(GridDataItem grdDataItem, Control comboBox, ZorlukDereceleri zorlukDerecesi, List<SoruKitapciklariBLL> soruKitapciklariBllList)
    {
        // The drop-down's value is the chosen count, from 0 up to the band's available total, and
        // 0 adds nothing.
        int _soruSayisi = Convert.ToInt32(((DropDownList)comboBox).SelectedValue);
        if (_soruSayisi <= 0)
            return;

        SoruKitapciklariBLL _soruKitapciklariBLL = new SoruKitapciklariBLL();
        // The topic node and question type come from the row's header-less cells, and the question
        // type cell must hold an integer text for Convert.ToInt32.
        _soruKitapciklariBLL.SP_DugumID = grdDataItem[SoruKitapciklariBLL.DAL.SP_FIELD_DUGUMID].Text;
        _soruKitapciklariBLL.SP_SoruTurID = Convert.ToInt32(grdDataItem[SoruKitapciklariBLL.DAL.SP_FIELD_SORUTURID].Text);
        _soruKitapciklariBLL.SP_ZorlukDerecesi = zorlukDerecesi;
        _soruKitapciklariBLL.SP_SoruSayisi = _soruSayisi;
        // Uses the same pattern as GrdKitapcikSorulariSecimiNeedDataSource, rebuilt from the
        // drop-downs' current values.
        _soruKitapciklariBLL.SP_TasnifNo = (kullanimYeriDdl1.SelectedValueInt32 == 0 ? "%" : kullanimYeriDdl1.SelectedValue) + "." +
                                           (uniteDdl1.SelectedValueInt32 == 0 ? "%" : uniteDdl1.SelectedValue) + "." +
                                           (testDdl1.SelectedValueInt32 == 0 ? "%" : testDdl1.SelectedValue) + "." +
                                           (soruNoDdl1.SelectedValueInt32 == 0 ? "%" : soruNoDdl1.SelectedValue);

        soruKitapciklariBllList.Add(_soruKitapciklariBLL);
    }

    //**********************************************************
    protected void btnSayfayiYenile_Click(object sender, EventArgs e)
    {
        // Clearing the source and rebinding makes the grid raise NeedDataSource again, so the
        // current filters, authors and check boxes are applied.
        GrdKitapcikSorulariSecimi.DataSource = null;
        GrdKitapcikSorulariSecimi.Rebind();
    }

    #endregion Events

    /// <summary>
    /// Cell template for the band columns. Each cell gets a drop-down of selectable counts plus a
    /// label used on total rows.
    /// </summary>
    private class ComboBoxItemTemplate : ITemplate
    {
        private DropDownList ComboBox;
        private readonly string DataField;
        private Label Label;

        public ComboBoxItemTemplate(string dataField)
        {
            DataField = dataField;
        }

        public void InstantiateIn(Control container)
        {
            ComboBox = new DropDownList();

            ComboBox.AutoPostBack = false;
            ComboBox.EnableViewState = true;
            // The ID comes from ChangeControlId on this cell, the same value FindSoruSayilari
            // looks up on postback. With view state on and no auto-postback, a selection travels
            // with the next postback, such as the Confirm click. The click handler calls the page
            // script countAll.
            ComboBox.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);
            ComboBox.DataBinding += ComboBoxDataBinding;
            ComboBox.Attributes.Add("C", "1");
            ComboBox.Attributes.Add("onClick", "countAll();");

            container.Controls.Add(ComboBox);

            Label = new Label();
            container.Controls.Add(Label);
        }
        private void ComboBoxDataBinding(object sender, EventArgs e)
        {
            // Reads the row this cell belongs to, and binding outside a grid data row does
            // nothing.
            GridDataItem editedItem = ComboBox.NamingContainer as GridDataItem;
            if (editedItem == null)
                return;

            object dataValue = DataBinder.Eval(editedItem.DataItem, DataField);
            // A total row (ISTOPLAM text 1) shows the band value as plain text and hides the list.
            // Otherwise a positive value N fills items 0 to N; for example, 3 gives 0, 1, 2 and 3,
            // so the user can pick at most the available number. A zero or negative value hides
            // the list and leaves it without items.
            if (editedItem[SoruKitapciklariBLL.DAL.SP_FIELD_ISTOPLAM].Text == "1")
            {
                Label.Text = dataValue.ToString();
                ComboBox.Visible = false;
            }
            else if (Convert.ToInt16(dataValue) > 0)
            {
                for (int i = 0; i < Convert.ToInt16(dataValue) + 1; i++)
                    ComboBox.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
            else
                ComboBox.Visible = false;

        }


    }
}
