/*
 * Shows one user's records from OgrenciYoneltmeBLL in a nested grid, headed by that person's
 * identity number and full name. ActiveUserID picks whose records are read, and every query in the
 * file goes through it. Page_Load calls Load only on the first request. Load clears and rebinds
 * the grid, so NeedDataSource fetches the top level for the current user's EgitimYili. Each child
 * level opened under a row is filled by C2_DetailTableDataBind, which takes key values from the
 * parent row and queries the next level, keyed EgitimYiliID, KonuID, DugumID or KazanimID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Data;
using BelteRio.YNL.Business;
using BelteRio.Web.ToolboxControls.Component;


namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class OgrenciYonlendirme : PortalModuleControl
    {
        protected bPanel bPanel;
        protected bGrid C2;

        /// <summary>
        /// Kullanıcının farklı modüllerden yönlendirme ile geldiği durumda hangi kullanıcının bilgilerini örneğin(öğretmen)
        /// çekeceğimizi belirlemek amacı ile oluşturulmuştur..
        /// Default Kullanıcı ile giriş yapmış olan kişinin id'si geliyor
        /// </summary>
        public string ActiveUserID
        {
            // A user in the ogrenci role always gets their own ID, so a stored ID cannot switch
            // that user to someone else's records. Any other user gets the ID held in ViewState,
            // or their own when none was set.
            get
            {
                if (this.currentUser.Kullanici.isInRole(Roller.ogrenci))
                {
                    return currentUser.Kullanici.UserID;
                }
                else
                {
                    if (ViewState["ID"] == null)
                    {
                        return currentUser.Kullanici.UserID;
                    }
                    return ViewState["ID"].ToString();
                }
            }
            set
            {
                // The value lives in ViewState, so it survives postbacks of this page but not a
                // fresh request.
                ViewState["ID"] = value;
            }
        }



        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                Load();
            }
        }
        #endregion


        #region RadGrid Events

        /// <summary>
        /// The top level is keyed by the user and the current user's EgitimYili; it holds no course
        /// key yet.
        /// </summary>
        protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            C2.DataSource = new OgrenciYoneltmeBLL().FindOgrenciDersleri_ByUserIDEgitimYiliID(this.ActiveUserID, this.currentUser.EgitimYili);
        }


        protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            System.Data.DataSet ds = null;

            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            // The child table's first data key name tells which level is being opened. Each branch
            // reads only the columns that the parent row at that level is expected to carry.
            if (e.DetailTableView.DataKeyNames[0] == "EgitimYiliID")
            {
                string dersID = "";

                // The first level under a course still uses the current user's EgitimYili, not a
                // value taken from a row.
                dersID = ((GridEditableItem)dataItem)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID].Text;
                ds = new OgrenciYoneltmeBLL().FindOgrenciDersEgitimYillari_ByUserIDEgitimYiliIDDersID(this.ActiveUserID, this.currentUser.EgitimYili, dersID);
            }
            else if (e.DetailTableView.DataKeyNames[0] == "KonuID")
            {
                string dersID = "";
                short egitimYiliID = 0;

                dersID = ((GridEditableItem)dataItem)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID].Text;
                // From this level down, the year comes from the parent row's text. Convert.ToInt16
                // throws on text that is not a whole number in the Int16 range, and the result is
                // cast straight to EgitimYillari without any check.
                egitimYiliID = Convert.ToInt16(((GridEditableItem)dataItem)[BelteRio.GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                ds = new OgrenciYoneltmeBLL().FindOgrenciDersEgitimYilliKonulariRoot_ByUserIDEgitimYiliIDDersID(this.ActiveUserID, (EgitimYillari)egitimYiliID, dersID);
            }
            else if (e.DetailTableView.DataKeyNames[0] == "DugumID")
            {
                string dersID = "";
                short egitimYiliID = 0;
                string konuId = "";

                dersID = ((GridEditableItem)dataItem)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID].Text;
                egitimYiliID = Convert.ToInt16(((GridEditableItem)dataItem)[BelteRio.GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                // A DugumID row needs three keys copied down from its ancestors: course, year and
                // topic.
                konuId = ((GridEditableItem)dataItem)[BelteRio.YNL.Business.OgrenciYoneltmeBLL.DAL.FIELD_KONUID].Text;
                ds = new OgrenciYoneltmeBLL().FindOgrenciDersEgitimYilliKonulari_ByUserIDEgitimYiliIDDersIDKonuID(this.ActiveUserID, (EgitimYillari)egitimYiliID, dersID, konuId);
            }
            else if (e.DetailTableView.DataKeyNames[0] == "KazanimID")
            {
                short egitimYiliID = 0;
                string dugumID = "";

                egitimYiliID = Convert.ToInt16(((GridEditableItem)dataItem)[BelteRio.GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                // The KazanimID level is keyed by year and node only; no course ID is passed.
                dugumID = ((GridEditableItem)dataItem)[BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMID].Text;
                ds = new OgrenciYoneltmeBLL().FindOgrenciDersEgitimYiliKonuKazanimlari_ByUserIDEgitimYiliIDDugumID(this.ActiveUserID, (EgitimYillari)egitimYiliID, dugumID);
            }
            // If the key name matched none of the four branches, ds is still null and the child
            // table gets a null source.
            e.DetailTableView.DataSource = ds;
        }

        #endregion


        #region Custom Events
        /// <summary>
        /// Runs only on the first request, from Page_Load.
        /// </summary>
        public void Load()
        {
            PortalUsersDAL pu = new PortalUsersDAL();
            // When no portal user row matches ActiveUserID, the panel title is left unchanged, but
            // the grid is still reset.
            DataRow dr = pu.GetByID(this.ActiveUserID);
            if (dr != null)
            {
                string kisiID = dr[PortalUsersBLL.DAL.FIELD_KISIID].ToString();
                KisilerBLL kis = new KisilerBLL();
                kis.ConvertToEntity(kis.Get(kisiID));
                // The title is built as "identity number - first name last name".
                bPanel.Text = kis.TCKimlikNo.ToString() + " - " + kis.Adi + " " + kis.Soyadi;
            }
            // Setting the source to null and then rebinding makes the grid raise NeedDataSource,
            // so rows are always fetched for the current ActiveUserID.
            C2.DataSource = null;
            C2.Rebind();
        }
        #endregion
    }
}
