/*
 * Shows per-level course success figures read from XML files beside the page. The level dropdown
 * is filled once from SeviyelerData.xml, and its selected value is the shared state that every
 * level filter reads. The main grid lists courses for that level, and expanding a course row
 * brings in its topic rows. A second grid lists all courses, and expanding one shows its
 * achievement rows for the same level. Selecting a course in the main grid redirects to the
 * district page with the course and level added to the URL.
 */
using System;
using System.Data;
using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using DersBLL = BelteRio.GNL.Business.Entities.DersBLL;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Il_Ders : PortalModuleControl
    {
        protected bPanel bpanel;
        protected bLabel lblSeviyeler;
        protected bDropDownList ddlSeviye;
        protected bGrid bGrid;
        protected bPanel bpanelKazanim;
        protected bGrid bGridKazanim;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The dropdown is bound before the first Rebind so that the row filter already has a
            // selected level; on postbacks the list is not reloaded, so the user's choice stands.
            if (!Page.IsPostBack)
            {
                loadSeviyeler();
                bGrid.Rebind();
            }
        }

        #region ||Basari||

        protected void bGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet DS = new DataSet();
            XmlTextReader reader = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlDersData.xml"));
            DS.ReadXml(reader);
            DataTable t = DS.Tables[0];
            // Quotes in the level are doubled so the value stays one string literal in the filter
            // expression; for example O'K becomes 'O''K'. Rows are then ordered by Basari in
            // ascending order.
            t.DefaultView.RowFilter = "Seviye = '" + ddlSeviye.SelectedValue.Replace("'", "''") + "'";
            t.DefaultView.Sort = "Basari";
            bGrid.DataSource = t.DefaultView;
            reader.Close();
        }

        protected void bGrid_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            // ParentItem is the course row being expanded; the text of its DersAdi cell, together
            // with the level, selects the topic rows.
            GridDataItem parentItem = (GridDataItem)e.DetailTableView.ParentItem;
            DataSet DS = new DataSet();
            XmlTextReader reader = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlDersKonuData.xml"));

            DS.ReadXml(reader);
            DataTable t = DS.Tables[0];
            // Both values are escaped the same way as in the main grid, so a course name with an
            // apostrophe still matches.
            t.DefaultView.RowFilter = "Seviye = '" + ddlSeviye.SelectedValue.Replace("'", "''") + "' AND DersAdi='" + parentItem["DersAdi"].Text.Replace("'", "''") + "'";
            t.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = t.DefaultView;
            reader.Close();
        }

        #endregion

        #region ||Kazanim||

        protected void bGridKazanim_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet DS = new DataSet();
            XmlTextReader reader = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/DerslerData.xml"));
            DS.ReadXml(reader);
            DataTable t = DS.Tables[0];
            // Unlike its detail table, this grid binds the whole course table with no level
            // filter.
            bGridKazanim.DataSource = t;
            reader.Close();
        }

        protected void bGridKazanim_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem parentItem = (GridDataItem)e.DetailTableView.ParentItem;
            DataSet DS = new DataSet();
            XmlTextReader reader = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlDersKazanimData.xml"));

            DS.ReadXml(reader);
            DataTable t = DS.Tables[0];
            // The achievement rows come from IlDersKazanimData.xml and are filtered by the level
            // currently chosen in the dropdown, even though the parent grid shows every course.
            t.DefaultView.RowFilter = "Seviye = '" + ddlSeviye.SelectedValue.Replace("'", "''") + "' AND DersAdi='" + parentItem["DersAdi"].Text.Replace("'", "''") + "'";
            t.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = t.DefaultView;
            reader.Close();
        }

        #endregion

         protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bGrid.SelectedItems.Count > 0)
            {
                // Only the first selected item is used.
                GridDataItem dataItem = (GridDataItem)bGrid.SelectedItems[0];
              
                // The course name from the selected row and the current level are appended as the
                // Ders and Seviye parameters, each prefixed with an ampersand; false keeps the
                // request running after the redirect header is set.
                Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce) +
                                    "&Ders=" + dataItem[DersBLL.DAL.FIELD_DERSADI].Text +
                                    "&Seviye=" + ddlSeviye.SelectedValue, false);
            }      
        }

        protected void ddlSeviye_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebind raises NeedDataSource again, which re-reads the XML and applies the filter
            // with the new level.
            bGrid.Rebind();
        }

        private void loadSeviyeler()
        {
            // The dropdown shows SeviyeAciklama, while SeviyeKodu becomes the value that the
            // filters compare against the Seviye column.
            ddlSeviye.DataTextField = "SeviyeAciklama";
            ddlSeviye.DataValueField = "SeviyeKodu";

            DataSet DSSeviyelerTabloDoldur = new DataSet();
            XmlTextReader reader = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/SeviyelerData.xml"));

            DSSeviyelerTabloDoldur.ReadXml(reader);
            DataTable t = DSSeviyelerTabloDoldur.Tables[0];
            ddlSeviye.DataSource = t;
            ddlSeviye.DataBind();            
        }
    }
}
