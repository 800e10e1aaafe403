/*
 * Shows the questions of one exam booklet in a grid and lets the user reorder them, delete them,
 * save the order, export the booklet as a Word or zip file, and preview a single question in a
 * popup. The booklet comes from the dropdown, which LoadSinavKitapciklari fills from SinavID, so
 * SinavID must be set before that call. A move copies every grid row into KitapcikSorulari
 * objects, swaps two Sira values and sorts the list. It then keeps the list in view state with
 * UpDown set, so the next NeedDataSource binds that list once instead of the database rows.
 * Nothing reaches the database until saveKitapcikSorulariXML sends the grid's current rows as XML.
 * The preview is served by RAM_AjaxRequest, whose argument starts with the two ids that
 * ItemDataBound writes into each row's preview image click handler.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using BelteRio.SNV.Business.Entities;
using Telerik.WebControls;
using System.Text;
using System.Xml;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Business;
using System.IO;
using System.Web.UI.HtmlControls;
using System.Drawing;
using MIL.Html;
using BelteRio.Web.ToolboxControls.Component;
using System.Net;
using Ionic.Zip;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    using SB = global::BelteRio.SB;
    public partial class SinavKitapcigiOlusturma_KitapcikSorulari : BelteRio.GNL.Business.PortalModuleControl
    {

        #region Properties

        /// <summary>
        /// Number of answer options. A read with nothing in view state stores and returns 4, but
        /// Page_Load overwrites the value on every request, so only reads made before Page_Load see
        /// that default.
        /// </summary>
        public int CevapSikSayisi
        {
            get
            {
                if (ViewState["CevapSikSayisi"] == null)
                {
                    ViewState["CevapSikSayisi"] = 4;
                }

                return Convert.ToInt32(ViewState["CevapSikSayisi"]);
            }
            set { ViewState["CevapSikSayisi"] = value; }
        }

        /// <summary>
        /// Exam whose booklets LoadSinavKitapciklari lists; reads as an empty string until it is
        /// set.
        /// </summary>
        public string SinavID
        {
            get
            {
                if (ViewState["SinavID"] == null)
                    return string.Empty;

                return ViewState["SinavID"].ToString();
            }
            set { ViewState["SinavID"] = value; }
        }

        /// <summary>
        /// Read live from the dropdown rather than from view state, so it follows whichever booklet
        /// is selected on the current request.
        /// </summary>
        public string SinavKitapcikID
        {
            get { return ddlSinavKitapciklari.SelectedValue; }
        }

        /// <summary>
        /// When true, saveKitapcikSorulariXML writes nothing and still reports success; an absent
        /// view-state entry reads as false.
        /// </summary>
        public bool IsDegerlendirildi
        {
            get
            {
                return ViewState["IsDegerlendirildi"] != null ? Convert.ToBoolean(ViewState["IsDegerlendirildi"].ToString()) : false;
            }
            set
            {
                ViewState["IsDegerlendirildi"] = value;
            }
        }

        /// <summary>
        /// Snapshot of one grid row, built by the move buttons, with Sira holding the position
        /// after the move. It is marked serializable because lists of it are stored in view state
        /// through KitapcikSorulariList.
        /// </summary>
        [Serializable]
        protected class KitapcikSorulari
        {
            public KitapcikSorulari(string sinavKitapcikSoruID, string sinavSoruID, string soruID, int sira, string soruKodu, string dersAdi, decimal zorlukDerecesi, decimal ayirtEtmeGuclugu, string tasnifNo, string dugumKoken, int sinavDersSabitID, double soruPuani)
            {
                this.SinavKitapcikSoruID = sinavKitapcikSoruID;
                this.SinavSoruID = sinavSoruID;
                this.SoruID = soruID;
                this.Sira = sira;
                this.SoruKodu = soruKodu;
                this.DersAdi = dersAdi;
                this.ZorlukDerecesi = zorlukDerecesi;
                this.AyirtEtmeGuclugu = ayirtEtmeGuclugu;
                this.TasnifNo = tasnifNo;
                this.DugumKoken = dugumKoken;
                this.SinavDersSabitID = sinavDersSabitID;
                this.SoruPuani = soruPuani;
            }

            private string _SinavKitapcikSoruID;

            public string SinavKitapcikSoruID
            {
                get { return _SinavKitapcikSoruID; }
                set { _SinavKitapcikSoruID = value; }
            }

            private string _SinavSoruID;

            public string SinavSoruID
            {
                get { return _SinavSoruID; }
                set { _SinavSoruID = value; }
            }

            private string _SoruID;

            public string SoruID
            {
                get { return _SoruID; }
                set { _SoruID = value; }
            }

            private int _Sira;

            public int Sira
            {
                get { return _Sira; }
                set { _Sira = value; }
            }

            private string _SoruKodu;

            public string SoruKodu
            {
                get { return _SoruKodu; }
                set { _SoruKodu = value; }
            }
            private string _DersAdi;

            public string DersAdi
            {
                get { return _DersAdi; }
                set { _DersAdi = value; }
            }
            private decimal _ZorlukDerecesi;

            public decimal ZorlukDerecesi
            {
                get { return _ZorlukDerecesi; }
                set { _ZorlukDerecesi = value; }
            }
            private decimal _AyirtEtmeGuclugu;

            public decimal AyirtEtmeGuclugu
            {
                get { return _AyirtEtmeGuclugu; }
                set { _AyirtEtmeGuclugu = value; }
            }
            private string _TasnifNo;

            public string TasnifNo
            {
                get { return _TasnifNo; }
                set { _TasnifNo = value; }
            }

            private string _DugumKoken;

            public string DugumKoken
            {
                get { return _DugumKoken; }
                set { _DugumKoken = value; }
            }

            private int _SinavDersSabitID;

            public int SinavDersSabitID
            {
                get { return _SinavDersSabitID; }
                set { _SinavDersSabitID = value; }
            }

            private double _SoruPuani;

            public double SoruPuani
            {
                get { return _SoruPuani; }
                set { _SoruPuani = value; }
            }
        }

        /// <summary>
        /// Reordered rows kept between a move and the rebind that shows them. A missing entry reads
        /// as a new empty list that is not stored, so items added to it are lost. A stored value of
        /// another type fails the cast, and then the entry is cleared and an empty list is
        /// returned.
        /// </summary>
        protected IList<KitapcikSorulari> KitapcikSorulariList
        {
            get
            {
                try
                {
                    object o = ViewState["KitapcikSorulari"];
                    return (o != null ? (IList<KitapcikSorulari>)o : new List<KitapcikSorulari>());
                }
                catch
                {
                    ViewState["KitapcikSorulari"] = null;
                }
                return new List<KitapcikSorulari>();
            }
            set { ViewState["KitapcikSorulari"] = value; }
        }

        /// <summary>
        /// Question numbering style, sent to the Word viewer page as SNB. It is kept in view state
        /// as the enum's integer text and read back through Convert.ToInt32, and it reads as
        /// GenelSiraNo when unset.
        /// </summary>
        public BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri SoruNumaralandirmaBicimi
        {
            get
            {
                if (ViewState["SoruNumaralandirmaBicimi"] == null)
                {
                    return BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri.GenelSiraNo;
                }

                return (BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri)Convert.ToInt32(ViewState["SoruNumaralandirmaBicimi"].ToString());
            }
            set { ViewState["SoruNumaralandirmaBicimi"] = Convert.ToInt32(value).ToString(); }
        }

        /// <summary>
        /// Set by the move buttons just before Rebind so that NeedDataSource binds
        /// KitapcikSorulariList once. NeedDataSource and a booklet change clear it, so every later
        /// bind reads the database again.
        /// </summary>
        public bool UpDown
        {
            get
            {
                if (ViewState["UpDown"] == null)
                {
                    return false;
                }

                return Convert.ToBoolean(ViewState["UpDown"]);
            }
            set { ViewState["UpDown"] = value; }
        }

        /// <summary>
        /// Grid index of the row to show selected after a rebind, stored under the key
        /// KitapcikSoruIndex. The value -1 (unset) means no row is reselected and NeedDataSource
        /// ignores UpDown.
        /// </summary>
        public int AktifRowIndex
        {
            get
            {
                if (ViewState["KitapcikSoruIndex"] != null)
                {
                    return Convert.ToInt32(ViewState["KitapcikSoruIndex"].ToString());
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                ViewState["KitapcikSoruIndex"] = value;
            }
        }

        #endregion Properties

        #region Control Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                setDipNot();
            }
            // High schools get five answer options and every other school group gets four; this
            // runs on each request and replaces whatever view state held.
            CevapSikSayisi = base.currentUser.OkulGrubu == BelteRio.GNL.Enumeration.OkulGrup.LiseOkulu ? 5 : 4;
        }

        protected void grdKitapcikSorulari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {

            // Database rows are used unless a move has just happened and produced a valid active
            // row; only then is the reordered view-state list bound.
            if (!UpDown || AktifRowIndex < 0)
            {
                grdKitapcikSorulari.DataSource = new SinavKitapcikSorulariBLL().Find(ddlSinavKitapciklari.SelectedValue);
            }
            else
            {
                grdKitapcikSorulari.DataSource = this.KitapcikSorulariList;
                // Cleared at once so that any later rebind, not caused by a move, goes back to the
                // rows stored in the database.
                this.UpDown = false;
            }
        }

        /// <summary>
        /// Localizes the header texts and replaces each data row's numeric difficulty and
        /// discrimination values with their enum descriptions. That replacement is why the move
        /// buttons read difficulty from the hidden ZorlukDerecesiInt column and cannot reuse the
        /// visible numbers.
        /// </summary>
        protected void grdKitapcikSorulari_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Header)
            {
                GridHeaderItem header = (GridHeaderItem)item;
                header[SorularBLL.DAL.FIELD_SORUKODU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu");
                header[SorularBLL.DAL.FIELD_ZORLUKDERECESI].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma");
                header[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma");
                header[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersAdi");
                header["SoruKokeni"].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni");
                header["SoruGoster"].Text = ResourceManager.GetString("SinavKitapcikOlusturma_Goster");
                header["TasnifNo"].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_TasnifNo");
                header["SoruPuani"].Text = ResourceManager.GetString("SinavKitapcikOlusturma_PuanDegeri");
            }
            // Convert.ToInt32 on a decimal rounds to the nearest integer with halves going to the
            // even one, so a difficulty of 2.5 is looked up as 2 and 3.5 as 4. The preview image's
            // click handler receives 'SoruID||SinavKitapcikSoruID', the first two fields
            // RAM_AjaxRequest splits off its argument.
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                ((bLabel)((GridDataItem)item)["SoruKokeni"].FindControl("lblKitapcikSoruKokeni")).Text = ((GridDataItem)item)["DugumKoken"].Text;
                ((GridDataItem)item)["ZorlukDerecesi"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.ZorlukDereceleri), BelteRio.SB.Enumeration.
                    ZorlukDerecesiConverter.GetZorlukDerecesi(Convert.ToInt32(Convert.ToDecimal(((GridDataItem)item)["ZorlukDerecesi"].Text))));

                ((GridDataItem)item)["AyirtEtmeGuclugu"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.AyirtEtmeGuclugu), BelteRio.SB.Enumeration.
                    AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(Convert.ToDecimal(Convert.ToDecimal(((GridDataItem)item)["AyirtEtmeGuclugu"].Text))));
                ((System.Web.UI.WebControls.Image)((GridDataItem)item)["SoruGoster"].FindControl("imgKitapcikSoruGoster")).Attributes.Add
                    ("onclick", "MouseOver('" + ((GridDataItem)item)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].Text + "||" + ((GridDataItem)item)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text + "',event);");
            }
            // Runs for every item, headers included. After a move, the row at AktifRowIndex is
            // reselected, so repeated clicks keep moving the same question.
            if (AktifRowIndex < 0)
            {
                return;
            }
            if (item.ItemIndex == this.AktifRowIndex)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// A newly chosen booklet must come from the database, so the pending reordered list is
        /// bypassed before the rebind.
        /// </summary>
        protected void ddlSinavKitapciklari_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpDown = false;
            grdKitapcikSorulari.Rebind();
        }

        /// <summary>
        /// The button sits in a grid cell, so its parent's parent is the row that holds the
        /// SinavSoruID. The delete goes through SinavSorulariBLL by that id, and an empty id skips
        /// it. Any exception shows a localized message, and the grid is rebound in every case.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string sinavSoruID = string.Empty;
                LinkButton btndelete = (LinkButton)sender;
                sinavSoruID = ((GridDataItem)btndelete.Parent.Parent)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text;
                if (sinavSoruID != string.Empty)
                {

                    SinavSorulariBLL sinavKitapcikSorulari = new SinavSorulariBLL();
                    sinavKitapcikSorulari.Delete(sinavSoruID);
                }
            }
            catch
            {
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavSorusuSilmeHataMsg"));
            }
            grdKitapcikSorulari.Rebind();
        }

        /// <summary>
        /// Moves the selected question one place up, but only within its course group. Every row is
        /// copied with its Sira. If the selected row and the row above share a SinavDersSabitID,
        /// their two Sira values are swapped; otherwise every row keeps its Sira and the selection
        /// stays put.
        /// </summary>
        protected void btnYukari_Click(object sender, EventArgs e)
        {
            if (grdKitapcikSorulari.SelectedItems.Count > 0)
            {
                this.UpDown = true;
                IList<KitapcikSorulari> list = new List<KitapcikSorulari>();
                // moveDirection holds the selected row's Sira, not a direction. Example: rows with
                // Sira 1, 2, 3 in one course and row 3 selected. Row 2 becomes 3 and row 3 becomes
                // 2, AktifRowIndex becomes 1, and after sorting the two questions have exchanged
                // places.
                int moveDirection = Convert.ToInt32(((GridDataItem)grdKitapcikSorulari.SelectedItems[0])["Sira"].Text), currentRowID = -1;
                // For the first row no list is built and AktifRowIndex is left as it was, although
                // UpDown has already been set above.
                if (grdKitapcikSorulari.SelectedItems[0].ItemIndex > 0)
                {
                    AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) - 1;
                    for (int i = 0; i < grdKitapcikSorulari.Items.Count; i++)
                    {
                        GridDataItem lastitem = grdKitapcikSorulari.Items[i];
                        currentRowID = Convert.ToInt32(((GridDataItem)lastitem)["Sira"].Text);
                        // The course-group test compares the selected row with the row above it
                        // and gives the same answer on every pass; only the Sira rewrite depends
                        // on the current row.
                        if (((GridDataItem)grdKitapcikSorulari.Items[grdKitapcikSorulari.SelectedIndexes[0]])[BelteRio.SNV.Business.Entities.SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text ==
                            ((GridDataItem)grdKitapcikSorulari.Items[Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) - 1])[BelteRio.SNV.Business.Entities.SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text)
                        {
                            // The row whose Sira is one less than the selected row's takes the
                            // selected Sira, and the selected row takes the value one less.
                            if (currentRowID + 1 == moveDirection)
                            {
                                currentRowID++;
                            }
                            else if (currentRowID == moveDirection)
                            {
                                currentRowID--;
                            }
                        }
                        else
                        {
                            // Across a course boundary nothing moves, so the selection stays on
                            // the same row.
                            AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]);
                        }
                        // Enum.IsDefined matches enum names case-sensitively, so cell text that is
                        // not exactly a name falls back to CokIyi. GetMaximum then turns the band
                        // back into a number, so the list carries that band value rather than the
                        // original figure.
                        BelteRio.SB.Enumeration.AyirtEtmeGuclugu ayirtetmeGuclugu = BelteRio.SB.Enumeration.AyirtEtmeGuclugu.CokIyi;
                        if (Enum.IsDefined(typeof(SB.Enumeration.AyirtEtmeGuclugu), ((GridDataItem)lastitem)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text))
                        {
                            ayirtetmeGuclugu = (BelteRio.SB.Enumeration.AyirtEtmeGuclugu)Enum.Parse(typeof(SB.Enumeration.AyirtEtmeGuclugu), ((GridDataItem)lastitem)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text, true);
                        }
                        // For the score, the raw cell text is parsed unless its HTML-decoded,
                        // trimmed form is empty, as with a cell holding only &nbsp;; in that case
                        // 0 is used.
                        KitapcikSorulari n = new KitapcikSorulari(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text, ((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text, 
                            ((GridDataItem)lastitem)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].Text, currentRowID,
                            ((GridDataItem)lastitem)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUKODU].Text, ((GridDataItem)lastitem)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text,
                            Convert.ToDecimal(((GridDataItem)lastitem)["ZorlukDerecesiInt"].Text),
                            BelteRio.SB.Enumeration.AyirtEtmeGucluguConverter.GetMaximum(ayirtetmeGuclugu),
                            ((GridDataItem)lastitem)["TasnifNo"].Text,
                            ((bLabel)((GridDataItem)lastitem)["DugumKoken"].FindControl("lblKitapcikSoruKokeni")).Text, Convert.ToInt32(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text),
                            Convert.ToDouble(Server.HtmlDecode(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text).Trim() != string.Empty ? ((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text : "0"));

                        list.Add(n);
                    }
                    // Sorting by Sira puts the two swapped rows back into display order before the
                    // list is stored and bound.
                    this.KitapcikSorulariList = orderKitapcikSorulariList(list);
                }
            }
            grdKitapcikSorulari.Rebind();
        }

        /// <summary>
        /// Mirror of btnYukari_Click: the selected row swaps Sira with the next row when both share
        /// a course group, and the last row cannot move.
        /// </summary>
        protected void btnAsagi_Click(object sender, EventArgs e)
        {
            if (grdKitapcikSorulari.SelectedItems.Count > 0)
            {
                this.UpDown = true;
                IList<KitapcikSorulari> list = new List<KitapcikSorulari>();
                // Example: Sira 4 and 5 in one course with 4 selected. Row 5 becomes 4, row 4
                // becomes 5, and AktifRowIndex moves to the next index so the moved question stays
                // selected.
                int moveDirection = Convert.ToInt32(((GridDataItem)grdKitapcikSorulari.SelectedItems[0])["Sira"].Text), currentRowID = -1;
                // The last row has nothing below it, so no list is built, even though UpDown has
                // already been set.
                if (grdKitapcikSorulari.SelectedItems[0].ItemIndex < grdKitapcikSorulari.Items.Count - 1)
                {
                    AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) + 1;
                    for (int i = 0; i < grdKitapcikSorulari.Items.Count; i++)
                    {
                        GridDataItem lastitem = grdKitapcikSorulari.Items[i];
                        currentRowID = Convert.ToInt32(((GridDataItem)lastitem)["Sira"].Text);
                        if (((GridDataItem)grdKitapcikSorulari.Items[grdKitapcikSorulari.SelectedIndexes[0]])[BelteRio.SNV.Business.Entities.SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text ==
                             ((GridDataItem)grdKitapcikSorulari.Items[Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) + 1])[BelteRio.SNV.Business.Entities.SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text)
                        {
                            // The row just after the selected one by Sira takes the selected Sira,
                            // and the selected row takes the value one higher.
                            if (currentRowID - 1 == moveDirection)
                            {
                                currentRowID--;
                            }
                            else if (currentRowID == moveDirection)
                            {
                                currentRowID++;
                            }
                        }
                        else
                        {
                            AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]);
                        }
                        BelteRio.SB.Enumeration.AyirtEtmeGuclugu ayirtetmeGuclugu = BelteRio.SB.Enumeration.AyirtEtmeGuclugu.CokIyi;
                        if (Enum.IsDefined(typeof(SB.Enumeration.AyirtEtmeGuclugu), ((GridDataItem)lastitem)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text))
                        {
                            ayirtetmeGuclugu = (BelteRio.SB.Enumeration.AyirtEtmeGuclugu)Enum.Parse(typeof(SB.Enumeration.AyirtEtmeGuclugu), ((GridDataItem)lastitem)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text, true);
                        }
                        KitapcikSorulari n = new KitapcikSorulari(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text, 
                            ((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text,
                            ((GridDataItem)lastitem)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].Text, currentRowID,
                            ((GridDataItem)lastitem)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUKODU].Text, ((GridDataItem)lastitem)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text,
                            Convert.ToDecimal(((GridDataItem)lastitem)["ZorlukDerecesiInt"].Text),
                            BelteRio.SB.Enumeration.AyirtEtmeGucluguConverter.GetMaximum(ayirtetmeGuclugu),
                            ((GridDataItem)lastitem)["TasnifNo"].Text,
                            ((bLabel)((GridDataItem)lastitem)["DugumKoken"].FindControl("lblKitapcikSoruKokeni")).Text, Convert.ToInt32(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text),
                            Convert.ToDouble(Server.HtmlDecode(((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text).Trim() != string.Empty ? ((GridDataItem)lastitem)[BelteRio.SNV.Business.Entities.SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text : "0"));

                        list.Add(n);
                    }
                    // The sorted list replaces any earlier reordered list in view state.
                    this.KitapcikSorulariList = orderKitapcikSorulariList(list);
                }
            }
            grdKitapcikSorulari.Rebind();
        }

        #endregion Control Events

        #region Methods

        /// <summary>
        /// Builds the footnote that spells out the two column-header abbreviations, in the form
        /// "abbreviation = meaning, abbreviation = meaning".
        /// </summary>
        private void setDipNot()
        {
            lblDipNot.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma") + " = " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesi");

            lblDipNot.Text += ", " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma") + " = " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGuclugu");
        }

        /// <summary>
        /// Seçilen sınava ait tüm kitapçıklari getirir.
        /// </summary>
        public void LoadSinavKitapciklari()
        {
            // The grid is rebound after the dropdown so that its rows follow the booklet selected
            // once binding has run; SinavID must be set before this call.
            SinavKitapciklariBLL sk = new SinavKitapciklariBLL();

            ddlSinavKitapciklari.DataTextField = SinavKitapciklariBLL.DAL.FIELD_KITAPCIKADI;
            ddlSinavKitapciklari.DataValueField = SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID;
            ddlSinavKitapciklari.DataSource = sk.Find(SinavID);
            ddlSinavKitapciklari.DataBind();
            grdKitapcikSorulari.Rebind();
        }

        /// <summary>
        /// Sınav kitapçığı sorularını kaydeder.
        /// </summary>
        /// <returns></returns>
        public bool saveKitapcikSorulariXML()
        {
            // The return value is true when saving threw and false otherwise. It is also false
            // when nothing was saved because the booklet is already marked as evaluated.
            bool res = false;

            try
            {
                if (!IsDegerlendirildi)
                {
                    bool isSeceneklerKaristirilsin;

                    // Option shuffling comes from the checkbox, except for a booklet whose id is
                    // exactly "1", which is always saved without shuffling.
                    if (ddlSinavKitapciklari.SelectedValue != "1")
                    {
                        isSeceneklerKaristirilsin = chkSeceneklerKaristirilsinMi.Checked;
                    }
                    else
                    {
                        isSeceneklerKaristirilsin = false;
                    }
                    SinavKitapcikSorulariBLL bll = new SinavKitapcikSorulariBLL();
                    // The XML is built from the rows the grid currently holds, so the saved Sira
                    // values are the ones on screen, including any moves.
                    bll.SaveXML(this.createSinavKitapcikSorulariXML(), isSeceneklerKaristirilsin);
                    grdKitapcikSorulari.Rebind();
                }
            }
            catch
            {
                // Any exception, whether from building the XML or from saving it, is turned into a
                // true return value instead of propagating.
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Sınav kitapçığı soru ilişkisini kaydetmek için XML String üretir.
        /// </summary>
        /// <returns></returns>
        private string createSinavKitapcikSorulariXML()
        {
            // Writes one Soru element per grid row under a SinavKitapcikSorulari root, with
            // attribute names taken from the DAL field constants. An empty grid gives an empty
            // root element.
            StringBuilder sb = new StringBuilder();
            XmlWriter xmlWrt = XmlWriter.Create(sb);

            xmlWrt.WriteStartElement("SinavKitapcikSorulari");
            for (int i = 0, j = grdKitapcikSorulari.Items.Count; i < j; i++)
            {
                GridDataItem item = grdKitapcikSorulari.Items[i];
                xmlWrt.WriteStartElement("Soru");
                xmlWrt.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID, ((GridDataItem)item)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text);
                // Every row carries the dropdown's booklet id, so the whole document targets the
                // booklet that is currently selected.
                xmlWrt.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKID, ddlSinavKitapciklari.SelectedValue);
                xmlWrt.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridDataItem)item)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
                xmlWrt.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SIRA, ((GridDataItem)item)[BelteRio.SNV.Business.Entities.SinavKitapcikSorulariBLL.DAL.FIELD_SIRA].Text);
                xmlWrt.WriteEndElement();
            }
            xmlWrt.WriteEndElement();
            // Close flushes the writer into the StringBuilder, so it must run before ToString or
            // the text would be incomplete.
            xmlWrt.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Sınav Kitapçık sorularını, ders sıralarına göre yukarı aşağı oynanan soruları 
        /// bir üst ya da bir alt ders altında kalmayacak şekilde dönüştürür.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private IList<KitapcikSorulari> orderKitapcikSorulariList(IList<KitapcikSorulari> list)
        {
            // Orders the list by Sira with a selection-style pass. At each position, a later item
            // replaces the current pick when its course id is not greater and its Sira is smaller,
            // and the displaced pick is written back into that later slot. The input list is
            // changed in place, and it must not be empty because its last item is appended after
            // the loop.
            IList<KitapcikSorulari> result = new List<KitapcikSorulari>();
            for (int i = 0; i < list.Count - 1; i++)
            {
                KitapcikSorulari item1 = list[i];
                for (int j = i + 1; j < list.Count; j++)
                {
                    KitapcikSorulari item2 = list[j];
                    // Example with Sira 1, 3, 2 in one course: the first pass picks 1; the second
                    // picks 2 and moves 3 into the last slot; then 3 is appended, giving 1, 2, 3.
                    if (item2.SinavDersSabitID <= item1.SinavDersSabitID && item2.Sira < item1.Sira)
                    {
                        KitapcikSorulari itemTemp = item1;
                        item1 = item2;
                        list[j] = itemTemp;
                    }
                }
                result.Add(item1);
            }
            // The last slot is never chosen by the loop, so it is added here; by then it holds the
            // largest remaining Sira.
            result.Add(list[list.Count - 1]);
            return result;
        }

        /// <summary>
        /// Builds the booklet as a Word file. It fetches the viewer page's HTML for the booklet,
        /// fills a template with it, optionally zips the output folder, stores the file bytes and a
        /// timestamp on the booklet record, and sends the file to the browser.
        /// </summary>
        public void PrepairWordFile(string sinavKitapcikID)
        {
            // The base address is everything in the current URL, at the address the request came in
            // on (not the host the client names), before "DesktopDefault.". The
            // viewer page is requested on the same site using the server's own credentials.
            string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
            // Everything up to "DesktopDefault." is kept and the viewer page path appended, so
            // this must run from a request whose URL contains that text; otherwise IndexOf gives
            // -1 and Substring throws.
            string url = adres.Substring(0, adres.IndexOf("DesktopDefault.")) +
                @"DesktopModules/Sinav/SinavKitapcikSoruViewerWord.aspx?ID=";

            string OkulGrubu = ((int)base.currentUser.OkulGrubu).ToString();
            int SoruNumaralaB = 0;
            // None is sent as 0; every other numbering style is sent as its integer value.
            if (this.SoruNumaralandirmaBicimi != BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri.None)
            {
                SoruNumaralaB = Convert.ToInt32(this.SoruNumaralandirmaBicimi);
            }
            string urlPart = "";
            //word dosyasını oluştururken gerekli 
            Guid id = Guid.NewGuid();
            // Each export gets its own folder under ~/WordDocs, named by a new GUID, so exports
            // running at the same time do not share files; the folder is left in place afterwards.
            string guIdfolder = id.ToString();
            string tempFolderPath = Path.Combine(Server.MapPath("~/WordDocs"), guIdfolder);
            Directory.CreateDirectory(tempFolderPath);
            if (this.bCheckbox_ZipFile.Checked)
            {
                // Only for a zip export is the folder's physical path passed to the viewer page,
                // URL-encoded, as the R parameter.
                urlPart = urlPart + "&R=" + Server.UrlEncode(tempFolderPath);
            }
            // The query carries the booklet id, the school group as its integer value, the
            // numbering style and the optional folder. The request is sent with the application's
            // default credentials.
            WebRequest request = WebRequest.Create(url + sinavKitapcikID + "&OG=" + OkulGrubu + "&SNB=" + SoruNumaralaB + urlPart);
            request.Credentials = CredentialCache.DefaultCredentials;
            WebResponse response = request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string htmlDocument = reader.ReadToEnd();

            Dictionary<string, string> tagreplaceValues = new Dictionary<string, string>();
            Dictionary<string, string> tagreplaceValuesJustHeader = new Dictionary<string, string>();
            Dictionary<string, string> htmlValues = new Dictionary<string, string>();

            SinavKitapciklariBLL sk = new SinavKitapciklariBLL();

            // The booklet record is loaded for its name, which fills the BASLIK tag in the
            // template header, and so that Save below updates that same record.
            sk.Get(sinavKitapcikID);
            htmlValues.Add("HtmlContent", htmlDocument);
            tagreplaceValuesJustHeader.Add("BASLIK", sk.KitapcikAdi);
            // The viewer HTML is passed as the HtmlContent value, and the body tag dictionary is
            // passed empty. The returned path is the .docx that is sent unless zipping is on.
            string wordURL = WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/Template1.dotx"),
                tempFolderPath, tagreplaceValues, tagreplaceValuesJustHeader, htmlValues);

            string filePath = wordURL;
            if (this.bCheckbox_ZipFile.Checked)
            {
                // The zip path is the .docx path with its extension swapped, and the archive holds
                // the whole export folder.
                filePath = wordURL.Replace(".docx", ".zip");
                //paketleme
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(tempFolderPath);
                    zip.Save(filePath);
                }
            }

            // The file that is sent, the zip when zipping is on, is read back in full and stored
            // as the booklet content.
            FileStream fs = File.OpenRead(filePath);
            BinaryReader br = new BinaryReader(fs);

            sk.KitapcikIcerigi = br.ReadBytes((int)fs.Length);
            sk.OlusturulmaTarihi = DateTime.Now;
            sk.Save();
            // The file stays on disk after sending. The viewer response is closed only after the
            // download has been written.
            ReturnStream(filePath, false);


            reader.Close();
            response.Close();
        }

        /// <summary>
        /// Inlines the first image of an HTML string. It takes the first "&lt;img ... /&gt;" tag,
        /// reads its src attribute text and its fileid= value, loads that file's bytes and
        /// re-encodes the image. Every occurrence of that src text is then replaced with a data
        /// URI. The input must contain such a tag with both src and fileid= inside it.
        /// </summary>
        private string ChangeHtmlDocumentContent(string htmlDocument)
        {
            int srcBaslangicIndex = htmlDocument.IndexOf("<img");
            int srcBitisIndex = htmlDocument.IndexOf("/>", srcBaslangicIndex);
            string replaceString = htmlDocument.Substring(srcBaslangicIndex, srcBitisIndex - srcBaslangicIndex + 2);
            int srcbaslangicIndex = replaceString.IndexOf("src");
            // The closing quote is searched from five characters past "src", that is past src="
            // and the value's first character.
            int srcbitisIndex = replaceString.IndexOf("\"", srcbaslangicIndex + 5);
            string srcTagValue = replaceString.Substring(srcbaslangicIndex, srcbitisIndex - srcbaslangicIndex + 1);
            int fileIDbaslangicIndex = replaceString.IndexOf("fileid=");
            int fileIDbitisIndex = replaceString.IndexOf("\"", fileIDbaslangicIndex + 8);
            // The id is the text between fileid= (seven characters) and the next quote.
            string fileID = replaceString.Substring(fileIDbaslangicIndex + 7, fileIDbitisIndex - fileIDbaslangicIndex - 7);
            //get image from database by fileid
            System.Drawing.Image img;
            System.Drawing.Imaging.ImageFormat frmt = System.Drawing.Imaging.ImageFormat.Png;
            BelteRio.GNL.Business.ImageConverter.ImageBLL imageItem = new BelteRio.GNL.Business.ImageConverter.ImageBLL();
            imageItem = new BelteRio.GNL.Business.ImageConverter().GetImage(fileID);
            MemoryStream mStream = new MemoryStream(imageItem.FileData);
            img = System.Drawing.Image.FromStream(mStream);

            // The extension is everything after the first dot of the stored name. A name with
            // several dots, such as a.b.png, gives b.png, which matches no case, so the document
            // is returned unchanged, as it is for any unknown extension.
            string fileExtension = imageItem.FileName.Substring(imageItem.FileName.IndexOf(".") + 1, imageItem.FileName.Length - imageItem.FileName.IndexOf(".") - 1);
            switch (fileExtension.ToUpper())
            {
                case "BMP":
                    frmt = System.Drawing.Imaging.ImageFormat.Bmp;
                    break;
                case "GIF":
                    frmt = System.Drawing.Imaging.ImageFormat.Gif;
                    break;
                case "ICO":
                    frmt = System.Drawing.Imaging.ImageFormat.Icon;
                    break;
                case "JPG":
                case "JPEG":
                    frmt = System.Drawing.Imaging.ImageFormat.Jpeg;
                    break;
                case "PNG":
                    frmt = System.Drawing.Imaging.ImageFormat.Png;
                    break;
            }
            string base64string = new BelteRio.GNL.Business.ImageConverter().ImageToBase64(img, frmt); ;
            string s = string.Empty;
            switch (fileExtension.ToUpper())
            {
                case "BMP":
                    s = "src=\"data:image/bmp;base64," + base64string;
                    break;
                case "GIF":
                    s = "src=\"data:image/gif;base64," + base64string;
                    break;
                case "ICO":
                    s = "src=\"data:image/ico;base64," + base64string;
                    break;
                case "JPG":
                case "JPEG":
                    s = "src=\"data:image/jpeg;base64," + base64string;
                    break;
                case "PNG":
                    s = "src=\"data:image/png;base64," + base64string;
                    break;
            }
            if (s != string.Empty)
            {
                // String.Replace changes every occurrence of the src text, so other tags with the
                // same src are inlined as well.
                htmlDocument = htmlDocument.Replace(srcTagValue, s + "\"");
                return htmlDocument;
            }
            return htmlDocument;
        }

        /// <summary>
        /// Sends a file as an attachment named after its file name, with the Word content type
        /// whatever the file's extension is. Any error while writing is swallowed. The file is
        /// deleted afterwards only when DeleteFileAfter is true, even if the write failed.
        /// </summary>
        private void ReturnStream(string filepath, bool DeleteFileAfter)
        {
            string fileName = Path.GetFileName(filepath);
            try
            {
                Response.Clear();
                Response.ContentType = "application/vnd.ms-word.document.12";
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
                Response.WriteFile(filepath);
                Response.Flush();
                Response.Close();
            }
            catch
            {
            }
            finally
            {
                if (DeleteFileAfter)
                {
                    FileInfo fi = new FileInfo(filepath);
                    fi.Delete();
                }
            }

        }

        #endregion Methods

        /// <summary>
        /// Opens the question preview from an argument of four ||-separated fields: question id,
        /// booklet question id, then the x and y values used to place the popup. If the question
        /// has no stored content, a message is shown. Otherwise the popup is filled with the text,
        /// the options in the question's layout and the learning outcomes, then shown.
        /// </summary>
        protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

            string argument = e.Argument;
            string SoruIDArgument = string.Empty;
            // Example: 12||34||600||300 gives sSoruID 12 and SoruIDArgument 34, and argument is
            // left as 34||600||300 for the position parsing further down.
            string sSoruID = argument.Substring(0, argument.IndexOf("||"));
            argument = argument.Substring(argument.IndexOf("||") + 2);
            SoruIDArgument = argument.Substring(0, argument.IndexOf("||"));

            SoruIcerikleriBLL soruIcerik = new SoruIcerikleriBLL();
            SorularBLL soru = new SorularBLL();
            soruIcerik.get(sSoruID);
            soru.GetByID(sSoruID);
            if (soruIcerik.SoruIcerik != null)
            {
                this.tdSoruMetni.InnerHtml = encoding.GetString(soruIcerik.SoruIcerik);
                string s = encoding.GetString(soruIcerik.SoruIcerik);
                // The image placeholder path is replaced with the absolute address of
                // DownloadImage.Aspx on the current site. Both layout branches below overwrite the
                // InnerHtml set above with this version.
                s = s.Replace(@"[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

                // All four option panels are hidden and the column placeholder is emptied first,
                // so nothing from an earlier preview stays visible.
                PanelCevapSiklariAltAlta.Visible = false;
                PanelCevapSiklariIkili.Visible = false;
                PanelCevapSiklariYanYana.Visible = false;
                PanelCevapSiklariSutunlu.Visible = false;

                this.sutunluPH.Controls.Clear();

                // A layout without its own case keeps this default, so its options are written
                // into the AltAlta cells while every option panel stays hidden.
                string tdCevapID = "tdCevapAltAlta";

                switch (soru.CevapYerlesimSekili)
                {
                    case SB.Enumeration.CevapYerlesimSekilleri.AltAlta:
                        {
                            loadSecenekNoTexts(SB.Enumeration.CevapYerlesimSekilleri.AltAlta);
                            PanelCevapSiklariAltAlta.Visible = true;
                            tdCevapID = "tdCevapAltAlta";
                            break;
                        }
                    case SB.Enumeration.CevapYerlesimSekilleri.Ikili:
                        {
                            loadSecenekNoTexts(SB.Enumeration.CevapYerlesimSekilleri.Ikili);
                            PanelCevapSiklariIkili.Visible = true;
                            tdCevapID = "tdCevapIkili";
                            break;
                        }
                    case SB.Enumeration.CevapYerlesimSekilleri.YanYana:
                        {
                            loadSecenekNoTexts(SB.Enumeration.CevapYerlesimSekilleri.YanYana);
                            PanelCevapSiklariYanYana.Visible = true;
                            // Side-by-side options get a fixed 64px width on each of the five
                            // cells.
                            tdWidth = "64px";
                            tdCevapID = "tdCevapYanYana";
                            for (int i = 1; i <= 5; i++)
                            {
                                ((HtmlTableCell)this.FindControl(tdCevapID + i)).Style.Add(HtmlTextWriterStyle.Width, tdWidth);
                            }
                            break;
                        }
                    case SB.Enumeration.CevapYerlesimSekilleri.Sutunlu1:
                    case SB.Enumeration.CevapYerlesimSekilleri.Sutunlu2:
                    case SB.Enumeration.CevapYerlesimSekilleri.Sutunlu3:
                    case SB.Enumeration.CevapYerlesimSekilleri.Sutunlu4:
                        {
                            PanelCevapSiklariSutunlu.Visible = true;
                            break;
                        }
                }

                SoruCevaplariBLL soruCevaplarBLL = new SoruCevaplariBLL();
                // Options are fetched by the booklet question id, not by the bare question id.
                System.Data.DataSet ds = soruCevaplarBLL.FindBySinavKitapcikSoruID(SoruIDArgument);
                if (!PanelCevapSiklariSutunlu.Visible)
                {
                    tdSoruMetni.InnerHtml = s;
                    // The i-th option goes into the cell whose id ends in i + 1, and cells exist
                    // only for positions 1 to 5. An option with null content is skipped.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {

                        var tdCevapID2 = tdCevapID + (i + 1);
                        if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                        {
                            s = encoding.GetString((byte[])ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            s = s.Replace(@"[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                            ((HtmlTableCell)this.FindControl(tdCevapID2)).InnerHtml = s;
                        };
                    }
                }
                else
                {
                    // For column layouts, the options table embedded in the question text is
                    // removed, matched by an id that ends in the layout's numeric value or enum
                    // name, either quoted style. The options are then shown from the rebuilt table instead.
                    tdSoruMetni.InnerHtml = System.Text.RegularExpressions.Regex.Replace(s, @"<table(\w|\W)+?id=('CevapYerlesimSekilleri(" + (int)soru.CevapYerlesimSekili + "|" + soru.CevapYerlesimSekili.ToString() +
                        ")'|\"CevapYerlesimSekilleri(" + ((int)soru.CevapYerlesimSekili).ToString() + "|" + soru.CevapYerlesimSekili.ToString() + ")\")(\\w|\\W)+?</table>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    // Rebuilds the options as one table. The first row has an empty label cell
                    // plus the cells of the first row of the layout table found in the question
                    // text. Each following row holds one option's letter and the cells of the
                    // layout table in that option's content.
                    string sCevaplar = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"pbrk\">";
                    MIL.Html.HtmlDocument doc = MIL.Html.HtmlDocument.Create(s);
                    sCevaplar += "<tr class=\"pbrk\">" +
                        "   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'></p></td>" +
                        getTableRow(soru.CevapYerlesimSekili, doc.Nodes) + "</tr>";

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        s = string.Empty;
                        // An option with null content is parsed from an empty string, so its row
                        // holds only the letter.
                        if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                        {
                            s = encoding.GetString((byte[])ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            s = s.Replace(@"[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                        }

                        doc = MIL.Html.HtmlDocument.Create(s);

                        // The letter is character code 65 + i, so the first option is labelled A),
                        // the second B), and so on.
                        sCevaplar += "<tr class=\"pbrk\">" +
                            "   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'>" + Convert.ToChar(i + 65) + ")</p></td>" +
                            getTableRow(soru.CevapYerlesimSekili, doc.Nodes) + "</tr>";

                    }
                    sCevaplar += "</table>";

                    sutunluPH.Controls.Add(new LiteralControl(sCevaplar));

                }

                // Only outcomes whose isSelected value is a nonzero integer are added. With no
                // table or no rows, the label is cleared.
                DataSet dsKazanimlar = soru.FindSoruKazanimlari(sSoruID, base.currentUser.EgitimYili);
                if (dsKazanimlar.Tables.Count > 0)
                {
                    if (dsKazanimlar.Tables[0].Rows.Count > 0)
                    {
                        lblSoruKazanimlari.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari") + ": ";
                        for (int i = 0; i < dsKazanimlar.Tables[0].Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(Convert.ToInt32(dsKazanimlar.Tables[0].Rows[i]["isSelected"].ToString())))
                            {
                                if (lblSoruKazanimlari.Text != string.Empty)
                                {
                                    lblSoruKazanimlari.Text += ", " + dsKazanimlar.Tables[0].Rows[i][BelteRio.KA.Business.KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA];
                                }
                                else
                                {
                                    lblSoruKazanimlari.Text += dsKazanimlar.Tables[0].Rows[i][BelteRio.KA.Business.KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        lblSoruKazanimlari.Text = string.Empty;
                    }
                }
                else
                {
                    lblSoruKazanimlari.Text = string.Empty;
                }

                // The last two fields are parsed only when content exists. The popup is placed 450
                // to the left of and 50 above the given point; for example, 600||300 gives left
                // 150 and top 250.
                string argument2 = argument.Substring(argument.IndexOf("||") + 2);

                string leftX = argument2.Substring(0, argument2.IndexOf("||"));

                string topY = argument2.Substring(argument2.IndexOf("||") + 2);

                int ieLeftX = int.Parse(leftX);
                int ieTopY = int.Parse(topY);

                divSoru.Style[HtmlTextWriterStyle.Left] = (ieLeftX - 450).ToString();
                divSoru.Style[HtmlTextWriterStyle.Top] = (ieTopY - 50).ToString();
                divSoru.Style[HtmlTextWriterStyle.Display] = "block";
            }
            else
            {
                new bMessageBox(this).showMessage("SinavKitapcikViewer_BosSoruMsg");
            }

        }
        /// <summary>
        /// Width applied to the side-by-side option cells; it is set only in the YanYana branch of
        /// RAM_AjaxRequest.
        /// </summary>
        private string tdWidth = string.Empty;

        /// <summary>
        /// Writes the labels A) to E) into the five label cells of the given layout; any other
        /// layout leaves every cell untouched.
        /// </summary>
        private void loadSecenekNoTexts(SB.Enumeration.CevapYerlesimSekilleri cys)
        {
            switch (cys)
            {
                case SB.Enumeration.CevapYerlesimSekilleri.AltAlta:
                    {
                        this.secenekNoTdAltAlta1.InnerHtml = "A)";
                        this.secenekNoTdAltAlta2.InnerHtml = "B)";
                        this.secenekNoTdAltAlta3.InnerHtml = "C)";
                        this.secenekNoTdAltAlta4.InnerHtml = "D)";
                        this.secenekNoTdAltAlta5.InnerHtml = "E)";
                        break;

                    }
                case SB.Enumeration.CevapYerlesimSekilleri.Ikili:
                    {
                        this.secenekNoTdIkili1.InnerHtml = "A)";
                        this.secenekNoTdIkili2.InnerHtml = "B)";
                        this.secenekNoTdIkili3.InnerHtml = "C)";
                        this.secenekNoTdIkili4.InnerHtml = "D)";
                        this.secenekNoTdIkili5.InnerHtml = "E)";
                        break;
                    }
                case SB.Enumeration.CevapYerlesimSekilleri.YanYana:
                    {
                        this.secenekNoTdYanYana1.InnerHtml = "A)";
                        this.secenekNoTdYanYana2.InnerHtml = "B)";
                        this.secenekNoTdYanYana3.InnerHtml = "C)";
                        this.secenekNoTdYanYana4.InnerHtml = "D)";
                        this.secenekNoTdYanYana5.InnerHtml = "E)";
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the concatenated HTML of the children of the first tr inside the layout table,
        /// which is that row's cells. If either the table or a row is missing, it returns an empty
        /// string.
        /// </summary>
        private string getTableRow(BelteRio.SB.Enumeration.CevapYerlesimSekilleri cevapYerlesimSekli, MIL.Html.HtmlNodeCollection nodes)
        {
            string r = string.Empty;
            MIL.Html.HtmlNode node = findTable(cevapYerlesimSekli, nodes);
            if (node != null)
            {
                MIL.Html.HtmlNode node2 = findRowNode(((MIL.Html.HtmlElement)node).Nodes);
                if (node2 != null)
                {
                    foreach (MIL.Html.HtmlNode item in ((MIL.Html.HtmlElement)node2).Nodes)
                    {
                        r += item.HTML;
                    }
                    return r;
                }
            }
            return r;
        }

        /// <summary>
        /// Depth-first search for the first element whose id marks the given answer layout; returns
        /// null when nothing matches.
        /// </summary>
        private MIL.Html.HtmlNode findTable(BelteRio.SB.Enumeration.CevapYerlesimSekilleri cevapYerlesimSekli, MIL.Html.HtmlNodeCollection nodes)
        {
            MIL.Html.HtmlNode r = null;
            foreach (MIL.Html.HtmlNode item in nodes)
            {
                if (item is MIL.Html.HtmlElement)
                {
                    if (((MIL.Html.HtmlElement)item).Attributes["id"] != null)
                    {
                        // A matching element is one whose id is the layout's resource key without
                        // its "_" (as the question editor writes it) or "CevapYerlesimSekilleri" and
                        // its numeric value. An element that has an id but does not match is not
                        // searched further down.
                        if (((MIL.Html.HtmlElement)item).Attributes["id"].Value == BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", "") ||
                            ((MIL.Html.HtmlElement)item).Attributes["id"].Value == "CevapYerlesimSekilleri" + ((int)cevapYerlesimSekli).ToString())
                        {
                            return item;
                        }
                        continue;
                    }
                    // Elements without an id are searched through their children, and the first
                    // match found there ends the whole search.
                    r = findTable(cevapYerlesimSekli, ((MIL.Html.HtmlElement)item).Nodes);
                    if (r != null)
                    {
                        return r;
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Depth-first search for the first element named exactly "tr", descending through other
        /// elements such as tbody and skipping non-element nodes; returns null if none is found.
        /// </summary>
        private MIL.Html.HtmlNode findRowNode(MIL.Html.HtmlNodeCollection nodes)
        {
            MIL.Html.HtmlNode r = null;

            foreach (MIL.Html.HtmlNode item in nodes)
            {
                if (!(item is MIL.Html.HtmlElement))
                {
                    continue;
                }
                if (((MIL.Html.HtmlElement)item).Name == "tr")
                {
                    return item;
                }
                else
                {
                    r = findRowNode(((MIL.Html.HtmlElement)item).Nodes);
                    if (r != null)
                    {
                        return r;
                    }
                }
            }
                return r;
        }

    }
}
