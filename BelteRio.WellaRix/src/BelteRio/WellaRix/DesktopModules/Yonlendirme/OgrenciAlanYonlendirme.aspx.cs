/*
 * Shows a student's averages per field next to the overall field averages, loaded from
 * OgrenciAlanYonlendirme.xml. As each row is bound, the student's value is coloured red when it
 * falls below the field average and green otherwise. The Back action returns to the home page.
 */
using System;
using System.Data;
using System.Drawing;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class OgrenciAlanYonlendirme : PortalModuleControl
    {
        protected bLegendLabel bLegendLabel1;
        protected bGrid grdOgrenciAlanYonlendirme;
        protected bActionBar abOgrenciAlanYonlendirme;
        protected RadAjaxManager RAM;

        protected void Page_Load(object sender, EventArgs e)
        {
         
        }
        protected void abOgrenciAlanYonlendirmeActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Back:
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                    break;
            }
        }
        protected void grdOgrenciAlanYonlendirmeNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataSet DSOgrenciAlanYonlendirmeTabloDoldur = new DataSet();

            DSOgrenciAlanYonlendirmeTabloDoldur.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciAlanYonlendirme.xml"));
            grdOgrenciAlanYonlendirme.DataSource = DSOgrenciAlanYonlendirmeTabloDoldur.Tables["Alanlar"];
        }
        protected void grdOgrenciAlanYonlendirmeItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            // Header, footer and other non-data items have no cells to compare, so they are
            // skipped.
            if(!(item is GridDataItem))
                return;

            // Both cells are parsed with the current culture, and empty or non-numeric text
            // throws. For example, 60 against 55 turns the student's value red, while 60 against
            // 60 leaves it green because the test is strictly greater.
            if (Convert.ToDecimal(((GridDataItem)item)["AlanOrtalamasi"].Text) > Convert.ToDecimal(((GridDataItem)item)["OgrenciAlanOrtalamasi"].Text))
                ((GridDataItem)item)["OgrenciAlanOrtalamasi"].ForeColor = Color.Red;
            else
                ((GridDataItem)item)["OgrenciAlanOrtalamasi"].ForeColor = Color.Green;
        }
    }
}
