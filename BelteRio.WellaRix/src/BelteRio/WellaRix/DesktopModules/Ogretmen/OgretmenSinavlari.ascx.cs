/*
 * Shows the current user's Sinav records in a Telerik grid. Clearing the DataSource and calling
 * Rebind makes the grid raise NeedDataSource, which picks the source from AktifFenrarioProgramID.
 * ItemDataBound then localizes the header cells and sets each row's status icon and review link.
 * The legend images set on first load use the same three icons as the rows.
 */
using System;

using System.Web.UI.WebControls;

using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using System.Data;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Ogretmen
{
    public partial class OgretmenSinavlari : BelteRio.GNL.Business.PortalModuleControl
    {
        #region PagingVeriables
        /// <summary>
        /// Kept in ViewState so it survives postbacks. When unset it reads as an empty string,
        /// which NeedDataSource treats as no filter.
        /// </summary>
        public string FilterExpression
        {
            get
            {
                if (this.ViewState["FilterExpression"] != null)
                    return this.ViewState["FilterExpression"].ToString();
                else
                    return "";
            }
            set
            {
                this.ViewState["FilterExpression"] = value;
            }
        }

        #endregion

        #region Sayfa Yükleme
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                // Nulling the source before Rebind forces NeedDataSource to run and load the rows.
                bGrid_OgretmenSinavlari.DataSource = null;
                bGrid_OgretmenSinavlari.Rebind();
                imgTamamlandi.ImageUrl = "../../App_Themes/Default/images/Sinav/tamamlandi.gif";
                imgBeklemede.ImageUrl = "../../App_Themes/Default/images/Sinav/beklemede.gif";
                imgEtkin.ImageUrl = "../../App_Themes/Default/images/Sinav/etkin.gif";
            }
        }
        #endregion

        /// <summary>
        /// Only the FenrarioWEB branch returns a DataSet whose default view can take
        /// FilterExpression as a RowFilter. The other branch binds Find_ByUserIDSinavlarXML
        /// directly and ignores FilterExpression.
        /// </summary>
        protected void bGrid_OgretmenSinavlari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (base.currentUser.AktifFenrarioProgramID == FenrarioProgramlari.FenrarioWEB)
            {
                DataSet dsKisitli = new SinavlarBLL().FindByUserIDForKisitliWebModulu(base.currentUser.Kullanici.UserID, base.getSinavlarXML);
                if (FilterExpression != "")
                    dsKisitli.Tables[0].DefaultView.RowFilter = FilterExpression;
                bGrid_OgretmenSinavlari.DataSource = dsKisitli.Tables[0].DefaultView;
            }
            else
                bGrid_OgretmenSinavlari.DataSource = new SinavlarBLL().Find_ByUserIDSinavlarXML(base.currentUser.Kullanici.UserID,base.getSinavlarXML);
        }

        /// <summary>
        /// Uses the same null-then-Rebind sequence as the first load, so NeedDataSource re-reads
        /// the data with the current FilterExpression.
        /// </summary>
        public void reLoad()
        {
            bGrid_OgretmenSinavlari.DataSource = null;
            bGrid_OgretmenSinavlari.Rebind();
        }

        protected void bGrid_OgretmenSinavlari_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            // Header cells are looked up by column unique name and given resource-manager texts.
            if (item.ItemType == GridItemType.Header)
            {
                ((GridHeaderItem)item)["SinavDurumu"].Text = ResourceManager.GetString("Sinavlarim_SinavDurumu");
                ((GridHeaderItem)item)["SinavAdi"].Text = ResourceManager.GetString("Sinavlarim_SinavAdi");
                ((GridHeaderItem)item)[SinavlarBLL.DAL.FIELD_SINAVTARIHI].Text = ResourceManager.GetString("Sinavlarim_SinavTarihi");
                ((GridHeaderItem)item)[SinavlarBLL.DAL.FIELD_SINAVBITISTARIHI].Text = ResourceManager.GetString("Sinavlarim_SinavBitisTarihi");
                ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURADI].Text = ResourceManager.GetString("Sinavlarim_SinavTuru");
            }

            // Header rows and data rows are told apart by ItemType, so each branch touches only
            // its own kind of row.
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                // bool.Parse accepts only "True" or "False", ignoring case. Any other cell text,
                // such as "&nbsp;", throws FormatException.
                bool isDegerlendirildi = bool.Parse((((GridDataItem)item)[SinavlarBLL.DAL.FIELD_ISDEGERLENDIRILDI].Text));
                if (isDegerlendirildi)
                {
                    (((GridEditableItem)item)["SinavDurumu"].FindControl("imgSinavDurum") as Image).ImageUrl = "../../App_Themes/Default/images/Sinav/tamamlandi.gif";

                    bLinkButton btn = ((GridEditableItem)item)["SinavIncele"].FindControl("btnSinav") as bLinkButton;
                    btn.Text = ResourceManager.GetString("Sinavlarim_OgrCevap");
                    // Before the URL goes into the p value, each "&" becomes "{MA}" so the
                    // target's own parameters are not split off as parameters of redirect.aspx.
                    // For example, "...&tab=10&sid=5" becomes "...{MA}tab=10{MA}sid=5", which is
                    // then HTML-encoded.
                    string url = redirect.URL(Redirect.Sinavlar.SinavDegerlendirme) + "&tab=10&sid=" + ((GridEditableItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                    btn.PostBackUrl = "~/DesktopModules/redirect.aspx?p=" + Server.HtmlEncode(url.Replace("&", "{MA}"));
                }
                else
                {
                    // Convert.ToDateTime parses the cell text with the current culture.
                    DateTime SinavTarihi = Convert.ToDateTime(((GridEditableItem)item)["SinavTarihi"].Text);
                    // The grid renders an empty end date as "&nbsp;", so it is treated as an
                    // open-ended 2099-01-01 deadline.
                    DateTime SinavBitisTarihi = ((GridEditableItem)item)["SinavBitisTarihi"].Text == "&nbsp;" ? new DateTime(2099, 1, 1) : Convert.ToDateTime(((GridEditableItem)item)["SinavBitisTarihi"].Text);
                    // A row counts as active when the time is inside the start and end bounds,
                    // both ends included. Before the start or after the end it shows the waiting
                    // icon. With a 10:00 start and 12:00 end, 11:00 shows etkin.gif and 13:00
                    // shows beklemede.gif.
                    if (System.DateTime.Now >= SinavTarihi && System.DateTime.Now <= SinavBitisTarihi)
                        (((GridEditableItem)item)["SinavDurumu"].FindControl("imgSinavDurum") as Image).ImageUrl = "../../App_Themes/Default/images/Sinav/etkin.gif";
                    else
                        (((GridEditableItem)item)["SinavDurumu"].FindControl("imgSinavDurum") as Image).ImageUrl = "../../App_Themes/Default/images/Sinav/beklemede.gif";

                    // The link button gets the same text and target as in the evaluated branch.
                    bLinkButton btn = ((GridEditableItem)item)["SinavIncele"].FindControl("btnSinav") as bLinkButton;
                    btn.Text = ResourceManager.GetString("Sinavlarim_OgrCevap");
                    string url = redirect.URL(Redirect.Sinavlar.SinavDegerlendirme) + "&tab=10&sid=" + ((GridEditableItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                    btn.PostBackUrl = "~/DesktopModules/redirect.aspx?p=" + Server.HtmlEncode(url.Replace("&", "{MA}"));
                }
            }
        }

    }
}
