/*
 * Loads a table of success ranges from BasariAraliklari.xml, which sits next to the page, into a
 * grid each time the grid asks for data, and handles the action bar, whose Back button returns to
 * the portal home page.
 */
using System;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class BasariAraliklari : PortalModuleControl
    {
        protected bGrid grdBasariAraliklari;
        protected bActionBar abBasariAraliklari;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void grdBasariAraliklariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
           DataSet DSOgrenciAlanYonlendirmeTabloDoldur = new DataSet();

            DSOgrenciAlanYonlendirmeTabloDoldur.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/BasariAraliklari.xml"));
            // Only the table named Alanlar is bound; if the XML has no element by that name,
            // Tables returns null and the grid gets no source.
            grdBasariAraliklari.DataSource = DSOgrenciAlanYonlendirmeTabloDoldur.Tables["Alanlar"];
        }

        protected void abBasariAraliklariActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Back:
                    // Passing false lets the current request finish instead of ending it with a
                    // ThreadAbortException.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                    break;
                case ActionBarButtonType.Delete:
                    break;
                case ActionBarButtonType.Save:
                    break;
            }

        }
    }
}
