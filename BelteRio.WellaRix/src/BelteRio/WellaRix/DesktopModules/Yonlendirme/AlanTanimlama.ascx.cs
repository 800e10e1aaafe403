/*
 * Shows a two-level list read from the XML file AlanTanimlama.xml: the upper grid lists the
 * "Alanlar" table, and the lower grid lists "AlanDersleri" rows for the selected one. When a row
 * in the upper grid is selected, its AlanID is stored in ViewState and the lower grid is rebound.
 * On that rebind the lower grid's data-source handler reads the stored id back and filters on it.
 * The action bar's Close button returns to the home page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class AlanTanimlama : PortalModuleControl
    {
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;
        protected BelteRio.Web.ToolboxControls.Component.bGrid grdAlanlar;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel2;
        protected BelteRio.Web.ToolboxControls.Component.bGrid grdAlanDersleri;
        protected BelteRio.Web.ToolboxControls.Component.bActionBar abAlanTanimlama;
        protected Telerik.WebControls.RadAjaxManager RAM;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The selected AlanID is kept in ViewState so it survives postbacks. It reads as an empty
        /// string until a row has been selected.
        /// </summary>
        private string AlanId
        {
            get
            {
                if (ViewState["AlanId"] == null) return string.Empty;

                return ViewState["AlanId"].ToString();
            }
            set
            {
                ViewState["AlanId"] = value;
            }
        }


        /// <summary>
        /// The XML file is read again on every call, so each bind reflects the file as it is on
        /// disk at that moment.
        /// </summary>
        protected void grdAlanlarNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            DataSet dsAlanTanimlama = new System.Data.DataSet();
            dsAlanTanimlama.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/AlanTanimlama.xml"));

            grdAlanlar.DataSource = dsAlanTanimlama.Tables["Alanlar"];
        }

        protected void grdAlanDersleriNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Before any row is selected, the lower grid is bound to an empty list so it renders
            // no rows.
            if (AlanId == string.Empty)
            {
                grdAlanDersleri.DataSource = new System.Collections.ArrayList();
                return;
            }

            DataSet dsAlanTanimlama = new System.Data.DataSet();
            dsAlanTanimlama.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/AlanTanimlama.xml"));
            // The stored id is put into the filter as it stands, without quotes. For example,
            // AlanId "3" gives the filter "AlanID = 3".
            dsAlanTanimlama.Tables["AlanDersleri"].DefaultView.RowFilter = "AlanID = " + AlanId;

            grdAlanDersleri.DataSource = dsAlanTanimlama.Tables["AlanDersleri"].DefaultView;
        }
     

        protected void grdAlanlarSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected item is used, even if more than one is selected.
            if (grdAlanlar.SelectedItems.Count > 0)
            {
                GridDataItem item = (GridDataItem)grdAlanlar.SelectedItems[0];
                this.AlanId = ((GridEditableItem)item)["AlanID"].Text;

                // Rebind raises grdAlanDersleriNeedDataSource, which now sees the new AlanId.
                grdAlanDersleri.Rebind();
            }
        }

        protected void abAlanTanimlamaActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Close:
                    // Passing false lets the current request finish instead of ending the response
                    // at once.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                    break;
                case ActionBarButtonType.Save:
                    break;
                case ActionBarButtonType.Delete:
                    break;
                case ActionBarButtonType.Copy:
                    break;
                case ActionBarButtonType.Duplicate:
                    break;
                case ActionBarButtonType.Cancel:
                    break;
                case ActionBarButtonType.Add:
                    break;
            }
        }

    }
}
