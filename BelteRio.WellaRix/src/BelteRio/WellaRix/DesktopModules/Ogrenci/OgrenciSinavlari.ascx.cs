/*
 * Shows one student's exam results in one of two hierarchical grids: C2 lists exams with a score
 * detail table, and CD lists the same exams with a per-subject detail table. A host calls
 * loadOgrenciSinavlari with the student ID, which is kept in view state so later postbacks query
 * the same student. The three dropdowns then drive the grids: the info-type list picks which grid
 * is visible, and the class and exam-type lists filter the shared master query. During C2's data
 * binding, per-subject rows are summed into instance fields that are written into the footer.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Business.Entities;


namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciSinavlari : GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// Running totals filled by C2_ItemDataBound. Any header item zeroes them, so each footer
        /// shows the sum of the rows bound after the most recent header.
        /// </summary>
        int ToplamSoruSayisi;
        int ToplamDogruSayisi;
        int ToplamYanlisSayisi;
        int ToplamBosSayisi;
        int ToplamNet;
        decimal ToplamNetOndalik;


        #region Instance Variables

        /// <summary>
        /// Falls back to an empty string when nothing is stored, so queries made before load runs
        /// receive an empty student ID.
        /// </summary>
        private string OgrenciID
        {
            get { if (ViewState["OgrenciID"] == null) 
                return string.Empty; 
            else 
                return ViewState["OgrenciID"].ToString();
            }
            set { ViewState["OgrenciID"] = value; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }

      
        /// <summary>
        /// Stores the ID and configures and binds the filter lists, then hides the results block.
        /// Callers that want it shown must make it visible again.
        /// </summary>
        private void load(string ogrenciID)
        {
            OgrenciID = ogrenciID;
            this.bDropDownList_SinavBilgiTuru.DataSourceEnum = typeof(SinavBilgiTurleri);
            // Elementary-school users get the "IO" ambient and all others get "LISE", which
            // filters the exam-type options.
            bDropDownList_Sinavlar.EnumAmbient = (currentUser.OkulGrubu == OkulGrup.Ilkogretim) ? "IO" : "LISE";
            bDropDownList_Sinavlar.addDataSourceWithBlankCategory = true;
            bDropDownList_Sinavlar.EnumCategory = "Admins";
            bDropDownList_Sinavlar.DataSourceEnumCategory = typeof(SinavTurleri);
            bDropDownList_Sinav_Sinif.DataTextField = "YilSinifKodu";
            // The class list shows the year-class code but carries the education-year ID as its
            // value, which the master queries cast to EgitimYillari.
            bDropDownList_Sinav_Sinif.DataValueField = GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID;
            bDropDownList_Sinav_Sinif.DataSource = new OgrencilerBLL().FindSiniflar(OgrenciID);
            bDropDownList_Sinav_Sinif.DataBind();
            divOgrenciSinavlari.Visible = false;
        }

        /// <summary>
        /// Public entry point for the host. Showing the block after load and rebinding C2 makes C2
        /// the grid filled on first display.
        /// </summary>
        public void loadOgrenciSinavlari(string OgrenciID)
        {
            load(OgrenciID);
            divOgrenciSinavlari.Visible = true;
            C2.Rebind();
        }


        #region Events

        /// <summary>
        /// Both grids are hidden first, so exactly one is visible afterwards. Clearing DataSource
        /// before Rebind makes the grid fetch fresh data through its NeedDataSource handler.
        /// </summary>
        protected void bDropDownList_SinavBilgiTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            C2.Style[HtmlTextWriterStyle.Display] = "none";
            CD.Style[HtmlTextWriterStyle.Display] = "none";
            // Value 1 selects the score grid C2; every other value selects the subject grid CD.
            if (bDropDownList_SinavBilgiTuru.SelectedValueInt32 == 1)
            {
                C2.Style[HtmlTextWriterStyle.Display] = "block";
                C2.DataSource = null;
                C2.Rebind();
            }
            else
            {
                CD.Style[HtmlTextWriterStyle.Display] = "block";
                CD.DataSource = null;
                CD.Rebind();
            }

        }

        /// <summary>
        /// Only the visible grid is refreshed. The hidden one keeps its previous data until it is
        /// chosen again.
        /// </summary>
        protected void bDropDownList_Sinav_Sinif_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bDropDownList_SinavBilgiTuru.SelectedValueInt32 == 1)
                C2.Rebind();
            else
                CD.Rebind();
        }

        protected void bDropDownList_Sinavlar_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bDropDownList_SinavBilgiTuru.SelectedValueInt32 == 1)
                C2.Rebind();
            else
                CD.Rebind();
        }

        /// <summary>
        /// Handles both the exam master rows and the subject detail rows, telling them apart by the
        /// first data key name of the owning table.
        /// </summary>
        protected void C2_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Header)
            {
                ToplamSoruSayisi = 0;
                ToplamDogruSayisi = 0;
                ToplamYanlisSayisi = 0;
                ToplamBosSayisi = 0;
                ToplamNetOndalik = 0;
                ToplamNet = 0; 
            }
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                // Exam rows get a client-side handler that opens the online exam view in an
                // 800×600 window for this exam ID and user ID.
                if (e.Item.OwnerTableView.DataKeyNames[0] == SinavlarBLL.DAL.FIELD_SINAVID)
                {
                    LinkButton btnSinavDetay = (((GridDataItem)item)["Incele"].FindControl("btnSinavDetay")) as LinkButton;
                    string url = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_OnlineSinav) + "&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text + "&uid=" + ((GridDataItem)item)[OgrencilerBLL.DAL.FIELD_USERID].Text;
                    
                    // The script is appended to any existing OnClientClick value instead of
                    // replacing it.
                    btnSinavDetay.OnClientClick += "RadShowWindow('" + url + "', 800, 600);";
                    
                }
                // Subject rows add to the totals. For example, rows with 20 questions (15 correct,
                // 3 wrong, 2 blank) and 10 questions (8, 1, 1) give footer values of 30, 23, 4 and
                // 3.
                if (e.Item.OwnerTableView.DataKeyNames[0] == "DersKodu")
                {
                    GridDataItem dataItem = (GridDataItem)item;
                    // Cells are read as rendered text; counts are parsed as whole numbers and net as
                    // a decimal, so an empty or fractional count cell throws here.
                    ToplamSoruSayisi += int.Parse(dataItem["DersSoruSayisi"].Text.Trim());
                    ToplamDogruSayisi += int.Parse(dataItem["DogruSayisi"].Text.Trim());
                    ToplamYanlisSayisi += int.Parse(dataItem["YanlisSayisi"].Text.Trim());
                    ToplamBosSayisi += int.Parse(dataItem["BosSayisi"].Text.Trim());
                    // Net is summed as a decimal, so fractional parts of a subject's net reach
                    // the footer total.
                    ToplamNetOndalik += decimal.Parse(dataItem["Net"].Text.Trim());
                }
        
            }
            // Only footers of subject-keyed tables receive the totals. Net is written from the
            // decimal running sum.
            if (item.ItemType == GridItemType.Footer)
            {
                GridFooterItem footerItem = (GridFooterItem)item;
                if (footerItem.OwnerTableView.DataKeyNames[0] == "DersKodu")
                {
                    footerItem["DersSoruSayisi"].Text = ToplamSoruSayisi.ToString();
                    footerItem["DogruSayisi"].Text = ToplamDogruSayisi.ToString();
                    footerItem["YanlisSayisi"].Text = ToplamYanlisSayisi.ToString();
                    footerItem["BosSayisi"].Text = ToplamBosSayisi.ToString();
                    footerItem["Net"].Text = ToplamNetOndalik.ToString();
                }
            }

        }

        /// <summary>
        /// The selected dropdown integers are cast straight to the enums, so the query depends on
        /// the list values matching the enum values.
        /// </summary>
        protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet dsMaster = new SinavOgrencileriBLL().FindSinavlarByEgitimYiliIDSinavTurID(OgrenciID, (EgitimYillari)bDropDownList_Sinav_Sinif.SelectedValueInt32, (SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);
            C2.DataSource = dsMaster;
        }

        protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem parentItem = e.DetailTableView.ParentItem;
            
            // The exam ID is read from the parent row's rendered cell text, so the SinavID column
            // has to be present in the master table.
            string sinavID = (((GridEditableItem)parentItem)[SinavlarBLL.DAL.FIELD_SINAVID].Text);
            
            DataSet dsDetails = new OgrenciPuanlariBLL().FindSinavPuanlariByOgrenciIDSinavID(OgrenciID, sinavID);
            e.DetailTableView.DataSource = dsDetails;
        }

        /// <summary>
        /// Runs the same master query as C2. The two grids differ only in what their detail tables
        /// load.
        /// </summary>
        protected void CD_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet dsMaster = new SinavOgrencileriBLL().FindSinavlarByEgitimYiliIDSinavTurID(OgrenciID, (EgitimYillari)bDropDownList_Sinav_Sinif.SelectedValueInt32, (SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);
            CD.DataSource = dsMaster;
        }

        protected void CD_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem parentItem = e.DetailTableView.ParentItem;
            string sinavID = (((GridEditableItem)parentItem)[SinavlarBLL.DAL.FIELD_SINAVID].Text);

            // Loads the exam's subject rows for this student, unlike C2, whose detail table loads
            // exam scores.
            DataSet dsDetails = new OgrenciPuanlariBLL().FindSinavDersleriByOgrenciIDSinavID(OgrenciID, sinavID);
            e.DetailTableView.DataSource = dsDetails;
        }

        #endregion

    }
}
