/*
 * Shows one student's performance and ranking for one exam in a grid, with a sentence on where the
 * student took it. The host sets TabloTipi, SinavID and SinavOgrenciID. Page_Load loads the exam
 * record, applies the grid columns and, for the SBS per-person type, fills the description label
 * and the performansDS field. The grid's NeedDataSource handler binds that field, and PreRender
 * bolds the last row.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.IZL.Business;
using BelteRio.IZL.Enumeration;
using System.Data;
using BelteRio.SNV.Business.Entities;
using BelteRio.SB.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Izleme.ScreenParts
{
    public partial class PerformansTablosu : PortalModuleControl
    {
        SinavlarBLL sinavInfo;
        /// <summary>
        /// Filled only in the SBS per-person branch of Page_Load; for any other table type it is
        /// still null when the grid asks for data.
        /// </summary>
        DataSet performansDS;
        private PerformansTabloTipi tabloTipi;
        public PerformansTabloTipi TabloTipi
        {
            get { return tabloTipi; }
            set { tabloTipi = value; }
        }

        private string sinavID;
        public string SinavID
        {
            get { return sinavID; }
            set { sinavID = value; }
        }

        private string sinavOgrenciID;
        public string SinavOgrenciID
        {
            get { return sinavOgrenciID; }
            set { sinavOgrenciID = value; }
        }

        /// <summary>
        /// Runs on every request and reads SinavID and SinavOgrenciID, which are plain fields, so
        /// the host must set them before this control loads each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            sinavInfo = new SinavlarBLL();
            sinavInfo.ConvertToEntity(SinavlarBLL.DAL.Get(SinavID));
            BGrid1.ApplyColumns();
            switch (TabloTipi)
            {
                case PerformansTabloTipi.SBS_Kisi:
                    preparePageLoad_for_SBS_Kisi();
                    break;
            }
        }

        protected void BGrid1_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            BGrid1.DataSource = performansDS;
        }

        protected void BGrid1_PreRender(object sender, EventArgs e)
        {
            if (BGrid1.Items.Count > 0)
            {
                // Items[Count - 1] is the last row; the count check above keeps an empty grid from
                // being indexed.
                foreach (TableCell c in BGrid1.Items[BGrid1.Items.Count - 1].Cells)
                {
                    c.Font.Bold = true;
                }
            }
        }

        private void preparePageLoad_for_SBS_Kisi()
        {
            BGrid1.HeaderColumnList.Add("", 1);
            BGrid1.HeaderColumnList.Add(ResourceManager.GetString("KisiselSinavDetay_HeaderDegerlendirme"), 5);
            BGrid1.HeaderColumnList.Add(ResourceManager.GetString("KisiselSinavDetay_HeaderSiralama"), 6);

            DataSet ds_katilimDetay = (new KisiselSinavBLL().OgrenciSinav_KatilimDetay_Find(SinavID, SinavOgrenciID));
            // The label is filled only when the first table has a row, and all five values come
            // from that first row.
            if (ds_katilimDetay.Tables.Count > 0 && ds_katilimDetay.Tables[0].Rows.Count > 0)
            {
                aciklamaLbl.Text = String.Format(ResourceManager.GetString("KisiselSinavDetay_KatilimAciklama"), ds_katilimDetay.Tables[0].Rows[0]["Sinif"].ToString(), ds_katilimDetay.Tables[0].Rows[0]["Okul"].ToString(), ds_katilimDetay.Tables[0].Rows[0]["Ilce"].ToString(), ds_katilimDetay.Tables[0].Rows[0]["Il"].ToString(), ds_katilimDetay.Tables[0].Rows[0]["Genel"].ToString());
            }

            performansDS = (new KisiselSinavBLL().KisiselSinav_PerformansVeSiralama_Find(SinavID, SinavOgrenciID));
        }
    }
}
