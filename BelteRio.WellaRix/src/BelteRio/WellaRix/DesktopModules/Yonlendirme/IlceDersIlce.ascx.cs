/*
 * Shows per-district results and per-district achievement details for one grade level and course
 * given in the query string, read from static XML files. The query values are copied into view
 * state on the first request. Every grid handler filters its file's rows by them through a
 * DataView row filter. Each main grid expands into a detail table filtered by the parent row's
 * cells, and selecting a district redirects to that district's schools page with the same course
 * and level.
 */
using System;
using System.Data;
using System.Xml;
using Telerik.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Il_Ders_Ilce : PortalModuleControl
    {
        protected bPanel bpanel;
        protected bGrid bGrid;
        protected bLinkButton btnGeri;
        protected bPanel bpanelKazanim;
        protected bGrid bGridKazanim;

        /// <summary>
        /// Both properties return an empty string when absent, so filters built from them then
        /// match only rows whose value is empty.
        /// </summary>
        private string SeviyeKodu
        {
            get
            {
                if (this.ViewState["SeviyeKodu"] != null)
                    return this.ViewState["SeviyeKodu"].ToString();
                return string.Empty;
            }
            set { this.ViewState["SeviyeKodu"] = value; }
        }
        private string DersAdi
        {
            get
            {
                if (this.ViewState["DersAdi"] != null)
                    return this.ViewState["DersAdi"].ToString();
                return string.Empty;
            }
            set { this.ViewState["DersAdi"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!Page.IsPostBack)
            {
                if (Request.QueryString["Ders"] != null)
                {
                    this.DersAdi = Request.QueryString["Ders"];
                }
                if (Request.QueryString["Seviye"] != null)
                {
                    this.SeviyeKodu = Request.QueryString["Seviye"];
                }

                // Query values are HTML-encoded and placed in front of each panel's existing
                // caption, e.g. level 8 and course Fen give "8 sınıflarının Fen " followed by the
                // caption.
                this.bpanel.Text = Server.HtmlEncode(this.SeviyeKodu) + " sınıflarının " + Server.HtmlEncode(this.DersAdi) + " " + bpanel.Text;
                this.bpanelKazanim.Text = Server.HtmlEncode(this.SeviyeKodu) + " sınıflarının " + Server.HtmlEncode(this.DersAdi) + " " + bpanelKazanim.Text;
                // Rebind makes the grid raise bGrid_NeedDataSource now, after the properties above
                // are set.
                this.bGrid.Rebind();
            }
        }
        #region Ýlçe
        protected void bGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet d = new DataSet();
            XmlTextReader reader1 = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlceDersData.xml"));
            d.ReadXml(reader1);
            DataTable d1 = d.Tables[0];
            // Single quotes are doubled so the values stay valid inside the filter's quoted
            // literals; e.g. a'b becomes 'a''b'.
            d1.DefaultView.RowFilter = "Seviye = '" + SeviyeKodu.Replace("'", "''") + "' AND DersAdi='" + DersAdi.Replace("'", "''") + "'";
            bGrid.DataSource = d1.DefaultView;
            reader1.Close();
        }
        /// <summary>
        /// Fills an expanded district's detail table with topic rows matching the level, the course
        /// and the parent row's district cell, sorted ascending by Basari.
        /// </summary>
        protected void bGrid_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem dataItem = e.DetailTableView.ParentItem;
            DataSet d = new DataSet();
            XmlTextReader reader1 = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlceDersKonuData.xml"));
            d.ReadXml(reader1);
            DataTable d1 = d.Tables[0];
            d1.DefaultView.RowFilter = "Seviye = '" + SeviyeKodu.Replace("'", "''") + "' AND DersAdi='" + DersAdi.Replace("'", "''") + "' AND Ilce='" + dataItem["Ilce"].Text.Replace("'", "''") + "'";
            d1.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = d1.DefaultView;
            reader1.Close();
        }
        #endregion
        #region TIKLANABÝLÝR DATA GRID SEÇÝLEN DATAGRID'ÝN BÝLGÝLERÝNÝ BAÞKA SAYFAYA AKTARMA
        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bGrid.SelectedItems.Count > 0)
            {               
                // Passing false as the second argument lets the current request finish instead of
                // ending the response at once.
                Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce_Okullar) + "&Ders=" + this.DersAdi + "&Ilce=" + ((GridDataItem)bGrid.SelectedItems[0])["Ilce"].Text + "&Seviye=" + this.SeviyeKodu, false);
            }
        }
        #endregion
        
        #region Ýlçe Sýnav
        protected void bGridKazanim_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            DataSet d = new DataSet();
            XmlTextReader reader1 = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlceDersSabitleriData.xml"));
            d.ReadXml(reader1);
            DataTable d1 = d.Tables[0];
            d1.DefaultView.RowFilter = "DersAdi = '" + DersAdi.Replace("'", "''") + "'";
            // The table itself is bound, and a DataTable binds through its DefaultView, so the
            // course filter set just above still applies.
            bGridKazanim.DataSource = d1;
            reader1.Close();
        }
      
        protected void bGridKazanim_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem dataItem = e.DetailTableView.ParentItem;
            DataSet d = new DataSet();
            XmlTextReader reader1 = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/IlceDersKazanimData.xml"));
            d.ReadXml(reader1);
            DataTable d1 = d.Tables[0];
            // Unlike the district grid's detail, the course and district come from the parent
            // row's cells, while the level still comes from the query value.
            d1.DefaultView.RowFilter = "Seviye = '" + SeviyeKodu.Replace("'", "''") + "' AND DersAdi='" + dataItem["DersAdi"].Text.Replace("'", "''") + "' AND Ilce='" + dataItem["Ilce"].Text.Replace("'", "''") + "'";
            d1.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = d1.DefaultView;
            reader1.Close();
        }
        #endregion
        protected void btnGeri_Click(object sender, EventArgs e)
        {
            // Returns to the course-level menu with the same course and level, dropping the
            // district.
            Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers) + "&Ders=" + this.DersAdi + "&Seviye=" + this.SeviyeKodu);
        }
    }
}
