/*
 * Lets the user choose the learning outcomes tied to one question, either from checked nodes in a
 * curriculum tree or from ticked rows in a grid that lists the question's outcomes or keyword
 * search results. On Ok, Save merges both sources without duplicate outcome IDs. In one
 * transaction it replaces the question's outcome links, writes a lifecycle record and the
 * question's keywords. While merging it also tracks which topic node the outcomes fall under. When
 * the active exam picks questions by topic, a single topic is written to the question and more
 * than one raises a warning. The question ID, search flag, active exam and topic node ID live in
 * ViewState across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;


public partial class DesktopModules_SB_SoruKazanimlariSecme : PortalModuleControl
{
    /// <summary>
    /// Plain field, not kept in ViewState, so it is 0 at the start of each request and only counts
    /// topic changes during Save.
    /// </summary>
    private int KonuSayisi;

    #region Properties
    private string CurrentSoruID
    {
        get
        {
            if (ViewState["SoruKazanimlariSecme_currentSoruID"] != null)
                return ViewState["SoruKazanimlariSecme_currentSoruID"].ToString();
            else
                return string.Empty;
        }
        set
        {
            ViewState["SoruKazanimlariSecme_currentSoruID"] = value;
        }
    }
    /// <summary>
    /// Search mode flag; a missing entry reads as false, which selects the plain outcome listing in
    /// NeedDataSource.
    /// </summary>
    private bool IsArama
    {
        get
        {
            if (ViewState["SoruKazanimlariSecme_IsArama"] == null)
                return false;

            return Convert.ToBoolean(ViewState["SoruKazanimlariSecme_IsArama"]);
        }
        set
        {
            ViewState["SoruKazanimlariSecme_IsArama"] = value;
        }
    }
    /// <summary>
    /// The exam is loaded once on first load and then kept in ViewState, so Save can read its
    /// selection type on the Ok postback.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;
            else
                return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set
        {
            ViewState["AktifSinav"] = value;
        }
    }

    /// <summary>
    /// Returns null when nothing was stored, for example when the query string had no node ID.
    /// </summary>
    private string aktifDugumId
    {
        get
        {
            return (string)ViewState["aktifDugumId"];
        }
        set
        {
            ViewState["aktifDugumId"] = value;
        }
    }
    #endregion

    private bGrid GrdSoruKazanimlari;

    #region Event Handling Methods
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        CreateSoruKazanimlariGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;
        this.bActionBarSoruKazanimlari.ButtonList.Add(ActionBarButtonType.Ok);
        this.bActionBarSoruKazanimlari.ButtonList.Add(ActionBarButtonType.Cancel);
        // The query-string key is the question ID field name from the data layer.
        CurrentSoruID = Request.QueryString[SorularBLL.DAL.FIELD_SORUID] as string;

        if (Request.QueryString[DugumBLL.DAL.FIELD_DUGUMID] != null)
        {
            String currentDugum = Request.QueryString[DugumBLL.DAL.FIELD_DUGUMID].ToString();
            this.aktifDugumId = currentDugum;
            SorularBLL oSoru = new SorularBLL();
            oSoru.GetByID(CurrentSoruID);
            if (oSoru.DugumID != currentDugum)
            {
                oSoru.DugumID = currentDugum;
                // Saved at once, outside any transaction, and only when the node actually changed.
                oSoru.Save();
            }
        }

        // Index 1 is Cancel, the second button added above.
        bActionBarSoruKazanimlari.ButtonList[1].ClientOnClick = "radCloseNoReloadWindow();";        
        IsArama = false;
        AktifSinav = new SinavlarBLL().Get(base.currentUser.AktifSinavID);      
    }

    
    protected void GrdSoruKazanimlariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (IsArama)
            GrdSoruKazanimlari.DataSource = new SorularBLL().FindSoruKazanimlariForSoruIdKeyword(CurrentSoruID, txtAranacakKelime.Text);
        else
            GrdSoruKazanimlari.DataSource = new SorularBLL().FindSoruKazanimlari(CurrentSoruID, base.currentUser.EgitimYili);
    }

    protected void bActionBarSoruKazanimlari_ActionBarClick(ActionBarEventArgs e)
    {
        if (e.Button.Type == ActionBarButtonType.Ok)
        {
            Save();
            Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", "radCloseWindowForSoruKazanimGuncelle('" + HttpUtility.JavaScriptStringEncode(this.CurrentSoruID) + "');", true);
        }
        // Any action bar click leaves search mode, so the next rebind shows the plain listing
        // again.
        IsArama = false;
    }

    private void Save()
    {
        List<SoruKazanimlariBLL> soruKazanimlari = new List<SoruKazanimlariBLL>();


        // The tree lives inside the KazanimSecimi child control and is found by its ID there.
        bTreeView KazanimSecimi_btvOgretimProgrami = (bTreeView)KazanimSecimi.FindControl("btvOgretimProgrami");
        if (KazanimSecimi_btvOgretimProgrami.CheckedNodes.Count > 0)
        {
            foreach (RadTreeNode dugum in KazanimSecimi_btvOgretimProgrami.CheckedNodes)
            {
                // Checked nodes that are not outcomes, such as topic nodes, are skipped.
                if (Convert.ToBoolean(dugum.Attributes[DugumBLL.DAL.FIELD_ISKAZANIM]))
                {
                    SoruKazanimlariBLL soruKazanimi = new SoruKazanimlariBLL();
                    soruKazanimi.SoruKazanimID = Guid.NewGuid().ToString();
                    soruKazanimi.SoruID = CurrentSoruID;
                    soruKazanimi.KazanimID = dugum.Attributes[DugumBLL.DAL.FIELD_KAZANIMID];
                    soruKazanimlari.Add(soruKazanimi);

                    // Counts changes of parent topic. For example, with aktifDugumId A and checked
                    // outcomes under A, A, B, only B counts, giving KonuSayisi 1 and aktifDugumId
                    // B; outcomes under A, B, C would give 2.
                    string currentNoteParentId = dugum.Parent.Value;
                    if ((aktifDugumId != currentNoteParentId) && currentNoteParentId != "")
                    {
                        aktifDugumId = currentNoteParentId;
                        KonuSayisi++;
                    }

                }
            }
        }

        foreach (Telerik.WebControls.GridDataItem gridItem in GrdSoruKazanimlari.Items)
        {
            if (((CheckBox)gridItem[SorularBLL.DAL.FIELD_ISSELECTED].Controls[0]).Checked)
            {
                Telerik.WebControls.GridDataItem itemTemp = gridItem;
                // The row's outcome ID is compared with those already taken from the tree, so an
                // outcome chosen in both places is added once.
                if (!soruKazanimlari.Exists(delegate(SoruKazanimlariBLL soruKazanimi)
                {return soruKazanimi.KazanimID == itemTemp[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text;}))
                {
                    SoruKazanimlariBLL soruKazanimi = new SoruKazanimlariBLL();
                    soruKazanimi.SoruKazanimID = Guid.NewGuid().ToString();
                    soruKazanimi.SoruID = CurrentSoruID;
                    soruKazanimi.KazanimID = itemTemp[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text;
                    soruKazanimlari.Add(soruKazanimi);

                    // The topic is looked up from the grid only while the tree has produced no
                    // topic change; after the first change, later grid rows are not looked up.
                    if (KonuSayisi == 0)
                    {
                        DataSet dtTemp = DugumBLL.Find_ByKazanimID(aktifDugumId, soruKazanimi.KazanimID);

                        if (dtTemp.Tables.Count > 0 && dtTemp.Tables[0].Rows.Count > 0)
                        {
                            // The first row returned gives the topic node for this outcome, and it
                            // is counted the same way as a tree parent.
                            string currentKonuId = dtTemp.Tables[0].Rows[0][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                            if ((aktifDugumId != currentKonuId) && currentKonuId != "")
                            {
                                aktifDugumId = currentKonuId;
                                KonuSayisi++;
                            }
                        }
                    }

                }
            }
        }


        using (DbTransaction transaction = SoruKazanimlariBLL.DAL.GetTransaction())
        {
            try
            {

                SoruKazanimlariBLL sks = new SoruKazanimlariBLL();
                // Existing links are deleted and the merged list is inserted in one call from its
                // XML form, so an empty list leaves the question with no outcomes.
                sks.DeleteSoruKazanimlari(CurrentSoruID, transaction);
                SoruKazanimlariBLL.Save(SB_XMLConverter.MakeXmlForSoruKazanimlari(soruKazanimlari), transaction);

                #region Soru Yasam Dongusu Kaydi
                SoruYasamDongusuBLL syd = new SoruYasamDongusuBLL();
                syd.SoruYasamDongusuID = System.Guid.NewGuid().ToString();
                syd.SoruID = CurrentSoruID;

                syd.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.SoruKazanimlarSecimTamamlandi;

                syd.Tarih = System.DateTime.Now;
                syd.Aciklama = ResourceManager.GetString("SoruKazanim_Aciklama");
                syd.UserID = base.currentUser.Kullanici.UserID;


                syd.save(transaction);

                #endregion

                // Keywords are saved within the same transaction, for the user's education year.
                new SoruKelimeleriBLL().save(CurrentSoruID, base.currentUser.EgitimYili, transaction);



                // Topic handling applies only when the active exam picks questions by topic and
                // question type distribution.
                if (AktifSinav.SinavSoruSecimTuru == SinavSoruOlusturmaTurleri.KonuyaGoreSoruTipiDagilimi)
                {
                    // Exactly one topic change means all chosen outcomes point to one topic, so
                    // that node becomes the question's node.
                    if (KonuSayisi == 1 && aktifDugumId != "")
                    {
                        SorularBLL oSoru = new SorularBLL();
                        oSoru.GetByID(CurrentSoruID);
                        if (oSoru != null)
                        {
                            oSoru.DugumID = aktifDugumId;
                            // Saved through the entity's own Save without the open transaction.
                            oSoru.Save();
                        }
                    }

                    if (KonuSayisi > 1)
                    {
                        // Several topics produce a warning only; the outcome links are still
                        // committed.
                        string gecilenKonulariKaydetmediDemeli = ResourceManager.GetString("SoruKazanim_CiftKonuUyari");
                        new bMessageBox(this).showMessage(gecilenKonulariKaydetmediDemeli);
                    }
                }

                
                transaction.Commit();
                // Rebinding queries again, so the grid shows the saved selection.
                GrdSoruKazanimlari.Rebind();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
            }
        }

    }

    private void CreateSoruKazanimlariGrid()
    {
        GrdSoruKazanimlari = new bGrid();
        GrdSoruKazanimlari.Width = Unit.Percentage(100);
        GrdSoruKazanimlari.MasterTableView.Width = Unit.Percentage(100);
        GrdSoruKazanimlari.MasterTableView.ID = "S";
        GrdSoruKazanimlari.ID = "S";
        GrdSoruKazanimlari.AllowMultiRowSelection = false;
        GrdSoruKazanimlari.ClientSettings.Selecting.AllowRowSelect = false;
        GrdSoruKazanimlari.EnableAJAX = false; // Ajax YOK
        // Without paging, Items holds every row, so Save sees each ticked row.
        GrdSoruKazanimlari.AllowPaging = false; // paging YOK
        GrdSoruKazanimlari.PageSize = 10;
        GrdSoruKazanimlari.AllowSorting = true;
        GrdSoruKazanimlari.ColumnList.Add(bGridColumnType.CheckBox, "", "", SorularBLL.DAL.FIELD_ISSELECTED, true, Unit.Percentage(10), new CheckBoxItemTemplate(SorularBLL.DAL.FIELD_ISSELECTED), HorizontalAlign.Center);
        GrdSoruKazanimlari.ColumnList.Add(bGridColumnType.Text, "KazanimSecimi_KazanimKodu", "", KazanimlarBLL.DAL.FIELD_KAZANIMKODU, KazanimlarBLL.DAL.FIELD_KAZANIMKODU, true, Unit.Percentage(20), HorizontalAlign.Left);
        GrdSoruKazanimlari.ColumnList.Add(bGridColumnType.Text, "SoruKazanimlariniSecme_Kazanimlar", "", KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA, KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA, true, Unit.Percentage(70), HorizontalAlign.Left);
        // Hidden outcome ID column whose cell text Save uses to build and deduplicate links.
        GrdSoruKazanimlari.ColumnList.Add(bGridColumnType.Text, "", "", KazanimlarBLL.DAL.FIELD_KAZANIMID, KazanimlarBLL.DAL.FIELD_KAZANIMID, false, Unit.Percentage(0), HorizontalAlign.Center);
        GrdSoruKazanimlari.ApplyColumns();
        GrdSoruKazanimlari.MasterTableView.AllowCustomSorting = false;
        // NeedDataSource decides between the search query and the plain listing.
        GrdSoruKazanimlari.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSoruKazanimlariNeedDataSource);
        panelSoruKazanimlari.Controls.Clear();
        panelSoruKazanimlari.Controls.Add(GrdSoruKazanimlari);
    }

    #endregion
  
    protected void btnAra_Click(object sender, EventArgs e)
    {
        IsArama = true;
        // Rebind raises NeedDataSource, which now runs the keyword search; the flag stays set in
        // ViewState until an action bar click.
        GrdSoruKazanimlari.Rebind();
    }



    #region Nested type: CheckBoxItemTemplate

    [Serializable]
    public class CheckBoxItemTemplate : ITemplate
    {
        protected CheckBox CheckBox;
        private readonly string DataField;

        public CheckBoxItemTemplate(string dataField)
        {
            DataField = dataField;
        }

        #region ITemplate Members

        public void InstantiateIn(Control container)
        {
            CheckBox = new CheckBox();
            CheckBox.DataBinding += new EventHandler(CheckBoxDataBinding);
            container.Controls.Add(CheckBox);
        }

        #endregion

        private void CheckBoxDataBinding(object sender, EventArgs e)
        {

            GridDataItem container = CheckBox.NamingContainer as GridDataItem;
            // Without a grid data item there is no row to read, so the box stays unticked.
            if (container == null)
            {
                return;
            }

            object obj = DataBinder.Eval(container.DataItem, DataField);
            // A value of -1 ticks the box; any other number, for example 0, leaves it unticked.
            CheckBox.Checked = Convert.ToInt16(obj) == -1;
        }
    }
    #endregion
}
