/*
 * On every load this control fills a grade drop-down from the "rows" table of an XML file and a
 * question-count drop-down with five fixed entries. The grid asks for its rows through
 * NeedDataSource and gets them from a second XML file. Selecting a grid row sends the browser to
 * another page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public partial class Ogrenci_Ders_DetayEgitimYili : PortalModuleControl
    {
        #region Members

        #endregion
        #region Properties

        #endregion
        #region Event Handler

        protected void Page_Load(object sender, EventArgs e)
        {
           

            DataSet ds = new DataSet();
            // ReadXml infers table names from element names, so the binding below depends on the
            // file having repeated "rows" elements with "text" and "value" children.
            ds.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/BasariDereceleriData.xml"));

            bDropDownList.DataSource = ds.Tables["rows"].DefaultView;
            bDropDownList.DataTextField = "text";
            bDropDownList.DataValueField = "value";
            bDropDownList.DataBind();


            // Page_Load runs on postbacks too, so clearing first keeps the five entries from
            // stacking on top of items already in the list.
            bDropDownListSinav.Items.Clear();
            bDropDownListSinav.Items.Add("10 Soru");
            bDropDownListSinav.Items.Add("20 Soru");
            bDropDownListSinav.Items.Add("30 Soru");
            bDropDownListSinav.Items.Add("40 Soru");
            bDropDownListSinav.Items.Add("50 Soru");


        }

        protected void bGrid_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciDersDetayEgitimYiliData.xml"));

            bGrid.MasterTableView.DataSource = ds.Tables["root"].DefaultView;
        }

        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected; with several rows selected, only the first
            // is read.
            if (bGrid.SelectedItems.Count > 0)
            {
                Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)bGrid.SelectedItems[0];
               

                string redirectUrl = redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_OgrenciDers_DetayKonu);

                // Response.Redirect ends the current response, so nothing after this call runs for
                // the request.
                Response.Redirect(redirectUrl);
            }
        }

        #endregion
    }
}
