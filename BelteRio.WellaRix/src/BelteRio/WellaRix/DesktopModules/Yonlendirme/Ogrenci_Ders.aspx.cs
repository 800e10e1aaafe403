/*
 * Shows a student's course grid loaded from OgrenciDersData.xml, together with a dropdown of
 * success degrees from BasariDereceleriData.xml and a fixed list of exam sizes. Selecting a grid
 * row redirects to the education-year detail page.
 */
using System;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Ogrenci_Ders : PortalModuleControl
    {
        protected bPanel bpanel;
        protected bGrid bGrid;
        protected bDropDownList bDropDownList;
        protected bLabel bLabel;
        protected bDropDownList bDropDownListSinav;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, so both dropdowns are rebuilt each
            // time.
            DataSet DSDerelerTabloDoldur = new DataSet();
            DSDerelerTabloDoldur.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/BasariDereceleriData.xml"));
            // The table named rows supplies the text and value columns for the dropdown.
            bDropDownList.DataSource = DSDerelerTabloDoldur.Tables["rows"].DefaultView;
            bDropDownList.DataTextField = "text";
            bDropDownList.DataValueField = "value";
            bDropDownList.DataBind();

            // Clearing first stops the five fixed entries from piling up again on each postback.
            bDropDownListSinav.Items.Clear();
            bDropDownListSinav.Items.Add("10 Soru");
            bDropDownListSinav.Items.Add("20 Soru");
            bDropDownListSinav.Items.Add("30 Soru");
            bDropDownListSinav.Items.Add("40 Soru");
            bDropDownListSinav.Items.Add("50 Soru");            
        }

        protected void bGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataSet DSOgrenciAlanYonlendirmeTabloDoldur = new DataSet();
            DSOgrenciAlanYonlendirmeTabloDoldur.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciDersData.xml"));
            bGrid.MasterTableView.DataSource = DSOgrenciAlanYonlendirmeTabloDoldur.Tables["rows"].DefaultView;
        }
        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bGrid.SelectedItems.Count > 0)
            {
                GridDataItem dataItem = (GridDataItem)bGrid.SelectedItems[0];

                string Url = redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_OgrenciDers_DetayEgitimYili);
                
                // Without a false argument, this redirect ends the response at once, unlike the
                // other redirects in these pages.
                Response.Redirect(Url);
            }
        }    
    }
}
