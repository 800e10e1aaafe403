/*
 * Shows sample data read from XML files. On every request, including postbacks, it fills a
 * success-level dropdown from one file and rebuilds a fixed list of question-count options. The
 * grid takes its rows from a second file whenever it asks for data, and selecting a grid row
 * leaves the page for the screen given by redirect.URL.
 */
using System;

using System.Data;

using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using Telerik.WebControls;

using BelteRio.GNL.Business;

using BelteRio.Web.ToolboxControls.Component;



namespace BelteRio.WellaRix.DesktopModules.Yonlendirme {

    public partial class Ogrenci_Ders_DetayKonu : PortalModuleControl {

        #region EVENTS

        protected void Page_Load(object sender, EventArgs e) {

            DataSet xmlData = new DataSet();

            xmlData.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/BasariDereceleriData.xml"));



            bDropDownList.DataSource = xmlData.Tables["rows"].DefaultView;

            bDropDownList.DataTextField = "text";

            bDropDownList.DataValueField = "value";

            bDropDownList.DataBind();



            // Cleared first because this runs on every postback; without it the five fixed items
            // would be appended again each time.
            bDropDownListSinav.Items.Clear();

            bDropDownListSinav.Items.Add("10 Soru");

            bDropDownListSinav.Items.Add("20 Soru");

            bDropDownListSinav.Items.Add("30 Soru");

            bDropDownListSinav.Items.Add("40 Soru");

            bDropDownListSinav.Items.Add("50 Soru");

        }



        protected void bGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {

            DataSet xmlData = new DataSet();

            xmlData.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciDersDetayKonuData.xml"));

            bGrid.MasterTableView.DataSource = xmlData.Tables["root"].DefaultView;

        }



        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e) {

            // Redirects only when a row is selected; which row is chosen does not change the
            // target URL.
            if (bGrid.SelectedItems.Count > 0) {

                GridDataItem dr = (GridDataItem)bGrid.SelectedItems[0];

                string url = redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_OgrenciDers_DetayKazanim);

                Response.Redirect(url);

            }

        }

        #endregion

    }

}
