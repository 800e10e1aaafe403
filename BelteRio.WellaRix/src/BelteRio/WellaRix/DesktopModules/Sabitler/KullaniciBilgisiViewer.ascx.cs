/*
 * Shows a portal user's profile summary and a paged grid of that person's session log entries. A
 * caller passes a user id to Load. Load saves the user id and the linked person id in ViewState.
 * It fills the name, identity number, e-mail and role list, and adds branch or class-and-number
 * details for teacher or student roles. Page_Load rebuilds the log grid on every request and wires
 * its NeedDataSource handler, which reads the person id that Load saved. Clicking the name
 * redirects to the user-info edit page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.SB.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Sabitler
{
    public class KullaniciBilgisiViewer : PortalModuleControl
    {
        /// <summary>
        /// The ids live in ViewState so they survive postbacks, letting the grid handler query logs
        /// without Load running again.
        /// </summary>
        private const string ViewstatekeyUserkey = "KullaniciBilgisiViewer_UserID";
        private const string ViewstatekeyKisikey = "KullaniciBilgisiViewer_KisiID";
        
        /// <summary>
        /// Passed as the header argument of the first three log columns; the platform, browser and
        /// log id columns get an empty header.
        /// </summary>
        private const string HeaderIp = "KullaniciBilgisiViewer_IP";
        private const string HeaderSessionstart = "KullaniciBilgisiViewer_SessionStart";
        private const string HeaderSessionend = "KullaniciBilgisiViewer_SessionEnd";

        protected bLabel blabel1;
        protected bLinkButton bLinkButton_Adi;
        protected bLabel blabel2;
        protected bLegendLabel bLegendLabel_TCKimlikNo;
        protected bLabel blabel3;
        protected bLegendLabel bLegendLabel_EMail;
        protected bLabel blabel5;
        protected bLegendLabel bLegendLabel_Yetkiler;
        protected bLabel blabel_Custom1;
        protected bLegendLabel bLegendLabel_Custom1;
        protected bLegendLabel bLegendLabel;
        protected bWindow BWindow1;
        protected bGrid bGrid_OgrenciLog;

        private string UserId
        {
            // Yields an empty string rather than null when Load has not stored a value yet.
            get
            {
                if (ViewState[ViewstatekeyUserkey] != null)
                    return ViewState[ViewstatekeyUserkey].ToString();
                else
                    return string.Empty;
            }
            set { ViewState[ViewstatekeyUserkey] = value; }
        }
        private string KisiId
        {
            get
            {
                if (ViewState[ViewstatekeyKisikey] != null)
                    return ViewState[ViewstatekeyKisikey].ToString();
                else
                    return string.Empty;
            }
            set { ViewState[ViewstatekeyKisikey] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateGrid();

        }
        /// <summary>
        /// Nothing on the labels is filled until a caller invokes this, because Page_Load only
        /// builds the grid.
        /// </summary>
        public void Load(string userId)
        {

            var isOgretmen = false;
            var isOgrenci = false;
            
            UserId = userId;
            var user = new PortalUsersBLL();
            // ConvertToEntity copies the fetched record into this instance, so user.KisiID below
            // holds the person id of that user.
            user.ConvertToEntity(PortalUsersBLL.Get(userId));
            KisiId = user.KisiID;
            var roles = user.GetRolesByUserID(userId);

            var rolstring = "";

            foreach (var rol in roles)
            {
                // Each role gets a trailing ';'. For roles A and B the string becomes "A;B;" and
                // the split below yields ["A","B"], with RemoveEmptyEntries dropping the empty
                // piece after the last ';'.
                rolstring += rol;
                rolstring += ";";
                // Enum.Parse throws ArgumentException for a role string that is not a Roller
                // member.
                var entityrole = (BelteRio.GNL.Enumeration.Roller)Enum.Parse(typeof(BelteRio.GNL.Enumeration.Roller), rol);
                if (entityrole == BelteRio.GNL.Enumeration.Roller.Ogretmen)
                    isOgretmen = true;
                if (entityrole == BelteRio.GNL.Enumeration.Roller.Ogrenci)
                    isOgrenci = true;
            }
            var roles2 = rolstring.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);


            // The first four names are joined with " - ", then a line break precedes the fifth, so
            // five roles A..E give "A - B - C - D<br>E". Nine roles add a second break before the
            // ninth. With zero or more than nine roles no case matches and the label keeps its
            // earlier text.
            switch (roles2.Length)
            {
                case 1:
                    this.bLegendLabel_Yetkiler.Text = roles2[0];
                    break;
                case 2:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1];
                    break;
                case 3:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2];
                    break;
                case 4:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3];
                    break;
                case 5:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3] + "<br>" + roles2[4];
                    break;
                case 6:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3] + "<br>" + roles2[4] + " - " + roles2[5];
                    break;
                case 7:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3] + "<br>" + roles2[4] + " - " + roles2[5] + " - " + roles2[6];
                    break;
                case 8:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3] + "<br>" + roles2[4] + " - " + roles2[5] + " - " + roles2[6] + " - " + roles2[7];
                    break;
                case 9:
                    this.bLegendLabel_Yetkiler.Text = roles2[0] + " - " + roles2[1] + " - " + roles2[2] + " - " + roles2[3] + "<br>" + roles2[4] + " - " + roles2[5] + " - " + roles2[6] + " - " + roles2[7] + "<br> - " + roles2[8];
                    break;

            }


            var entity = new KisilerBLL();
            // The person record is looked up by the KisiID taken from the user record.
            entity.ConvertToEntity(entity.Get(user.KisiID));

            ((LinkButton)bLinkButton_Adi).Text = entity.Adi + " " + entity.Soyadi;
            ((Label)bLegendLabel_TCKimlikNo).Text = entity.TCKimlikNo.ToString();
            ((Label)bLegendLabel_EMail).Text = entity.EPosta;
            ((Label)blabel_Custom1).Text = "";
            // A user can hold both roles. The student block runs second, so its caption and value
            // overwrite the teacher's.
            if (isOgretmen)
            {
                var ogretmen = new OgretmenBLL();
                ogretmen.Get(user.KisiID);

               ((Label)blabel_Custom1).Text =ResourceManager.GetString("KullaniciBilgisiViewer_Brans");
                var brans = new BransBLL();
                brans.Get(ogretmen.BransID);
               ((Label)bLegendLabel_Custom1).Text = brans.BransKodu + " " + brans.BransAdi;
            }
            if (isOgrenci)
            {
               ((Label)blabel_Custom1).Text = ResourceManager.GetString("KullaniciBilgisiViewer_Sinifi_Numarasi");
                var ogrenci = new OgrencilerBLL();
                // This lookup takes the user id, while the teacher lookup above takes the person
                // id.
                ogrenci.Get(userId,false);
                var sinif = new SiniflarBLL();
                // The class is fetched only when a student record was found. Otherwise sinif stays
                // a fresh instance and the label uses its unfilled SinifKodu.
                if (ogrenci.OgrenciID != "")
                {
                    sinif.Get(ogrenci.SinifID);
                }

               ((Label)bLegendLabel_Custom1).Text = sinif.SinifKodu + " " + ogrenci.OgrenciNumarasi;
            }
        }

        #region bGridOgrenciLog

       
        /// <summary>
        /// Runs on every Page_Load. Clearing ColumnList first keeps columns from piling up across
        /// postbacks. The log id column is registered as the selection key.
        /// </summary>
        private void CreateGrid()
        {
            ((WebControl)this.bGrid_OgrenciLog).Width = Unit.Percentage(100);
            this.bGrid_OgrenciLog.ColumnList.Clear();
            this.bGrid_OgrenciLog.MasterTableView.PageSize = 5;
            // Widths are 15+30+30+15+10, which is 100 percent across the five sized columns.
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, HeaderIp, "", LogsBLL.DAL.FIELD_SESSIONIP,  LogsBLL.DAL.FIELD_SESSIONIP, true, Unit.Percentage(15));
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, HeaderSessionstart, "", LogsBLL.DAL.FIELD_SESSIONSTART,  LogsBLL.DAL.FIELD_SESSIONSTART, true, Unit.Percentage(30));
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, HeaderSessionend, "", LogsBLL.DAL.FIELD_SESSIONEND,  LogsBLL.DAL.FIELD_SESSIONEND, true, Unit.Percentage(30));
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, "", "", LogsBLL.DAL.FIELD_PLATFORM, LogsBLL.DAL.FIELD_PLATFORM, true, Unit.Percentage(15));
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, "", "", LogsBLL.DAL.FIELD_BROWSER, LogsBLL.DAL.FIELD_BROWSER, true, Unit.Percentage(10));
            bGrid_OgrenciLog.ColumnList.Add(bGridColumnType.Normal, "", "", LogsBLL.DAL.FIELD_LOG_ID, LogsBLL.DAL.FIELD_LOG_ID, false, false);
            bGrid_OgrenciLog.ApplyColumns();
            bGrid_OgrenciLog.SelectedIDUniqueName = LogsBLL.DAL.FIELD_LOG_ID;
            
            ((Telerik.WebControls.RadGrid)this.bGrid_OgrenciLog).NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(this.BGridOgrenciLogNeedDataSource);
        }        

        /// <summary>
        /// Fills the grid from LogsBLL.Find with the person id, not the user id.
        /// </summary>
        private void BGridOgrenciLogNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            if (UserId != null)
            {
                ((BaseDataBoundControl)this.bGrid_OgrenciLog).DataSource = LogsBLL.Find(KisiId);//ARAMA BURAYA GÖRE YAPILIYOR.
            }
        }

        #endregion

       

        protected void bLinkButton_Adi_Click(object sender, EventArgs e)
        {
            string Url = redirect.URL(Redirect.Sabitler.Menu_KullaniciBilgisiEdit);
            // Passing false keeps the current request running instead of ending the response at
            // once.
            Response.Redirect(Url, false);
        }
    }
}
