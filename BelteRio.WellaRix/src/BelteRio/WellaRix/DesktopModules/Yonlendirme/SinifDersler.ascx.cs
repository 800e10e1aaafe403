/*
 * Lists the classes of one school, in one district, for the courses and levels ticked in two
 * checkbox lists. The data comes from static XML files filtered through DataView row filters. The
 * district, school, course and level arrive once in the query string and are kept in ViewState for
 * later postbacks. Both grids, bGrid and bGridKazanim, build the same quoted IN lists from the
 * ticked items and bind the same SinifDersData rows; their child tables draw on different XML
 * files. Ticking or clearing an item rebinds both grids. Choosing a class in bGrid redirects to
 * that class's student page. Every value placed inside a filter literal goes through FiltreDegeri
 * first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Il_Ders_Ilce_Okullar_Siniflar : PortalModuleControl
    {
        protected bPanel bpanel;
        protected bGrid bGrid;
        protected bLinkButton btnGeri;
        protected bCheckBoxList chkDersler;
        protected bCheckBoxList chkSeviyeler;
        protected bPanel bpanelKazanim;
        protected bGrid bGridKazanim;

        #region Properties

        /// <summary>
        /// Each of these four properties returns an empty string, never null, when nothing has been
        /// stored. So they can be joined into filters and URLs without a null check.
        /// </summary>
        private string Ilce
        {
            get
            {
                if (ViewState["Ilce"] != null)
                    return ViewState["Ilce"].ToString();
                return string.Empty;
            }
            set { ViewState["Ilce"] = value; }
        }

        private string OkulAdi
        {
            get
            {
                if (ViewState["OkulAdi"] != null)
                    return ViewState["OkulAdi"].ToString();
                return string.Empty;
            }
            set { ViewState["OkulAdi"] = value; }
        }

        private string DersAdi
        {
            get
            {
                if (ViewState["DersAdi"] != null)
                    return ViewState["DersAdi"].ToString();
                return string.Empty;
            }
            set { ViewState["DersAdi"] = value; }
        }

        private string SeviyeKodu
        {
            get
            {
                if (ViewState["SeviyeKodu"] != null)
                    return ViewState["SeviyeKodu"].ToString();
                return string.Empty;
            }
            set { ViewState["SeviyeKodu"] = value; }
        }

        #endregion

        #region Page Events
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Any query string key that is missing leaves its property empty. The filters then
                // look for rows where that column equals an empty string.
                if (Request.QueryString["Ders"] != null)
                {
                    DersAdi = Request.QueryString["Ders"];
                }
                if (Request.QueryString["Ilce"] != null)
                {
                    Ilce = Request.QueryString["Ilce"];
                }
                if (Request.QueryString["OkulAdi"] != null)
                {
                    OkulAdi = Request.QueryString["OkulAdi"];
                }
                if (Request.QueryString["Seviye"] != null)
                {
                    SeviyeKodu = Request.QueryString["Seviye"];
                }
                // The checkbox lists must be filled and preselected before the grids rebind.
                // Otherwise NeedDataSource finds nothing ticked and binds no rows.
                loadItems();
                bGrid.Rebind();
                bGridKazanim.Rebind();
            }
        }
        #endregion

        #region Button Events

        protected void btnGeri_Click(object sender, EventArgs e)
        {
            // OkulAdi is not passed back, so the target page receives only Ders, Seviye and Ilce.
            Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce_Okullar) + "&Ders=" + DersAdi + "&Seviye=" + SeviyeKodu + "&Ilce=" + Ilce);
        }

        #endregion

        #region RadGrid Events

        protected void bGrid_NeedDataSource(Object sender, GridNeedDataSourceEventArgs e)
        {
            // For ticked items Matematik and Fen this builds 'Matematik', 'Fen', which goes inside
            // the IN (...) clause of the row filter.
            string seciliDersler = string.Empty, seciliSeviyeler = string.Empty;
            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (seciliDersler != string.Empty)
                        seciliDersler = seciliDersler + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        seciliDersler = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";

                }
            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (seciliSeviyeler != string.Empty)
                        seciliSeviyeler = seciliSeviyeler + ", '" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                    else
                        seciliSeviyeler = "'" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                }
            }
            // When either list has nothing ticked, no data source is assigned on this call.
            if (seciliDersler != string.Empty && seciliSeviyeler != string.Empty)
            {
                DataSet ds = new DataSet();
                XmlTextReader xmlSR = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/SinifDersData.xml"));
                // A null resolver stops the reader from fetching external DTDs or entities named
                // inside the XML.
                xmlSR.XmlResolver = null;
                ds.ReadXml(xmlSR);
                DataTable dt = ds.Tables[0];
                // For example, with Ilce Merkez, school A and course Fen ticked, the result is
                // Ilce = 'Merkez' AND DersAdi IN ('Fen') AND Seviye IN(...) AND OkulAdi='A'.
                dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + seciliDersler + ") AND Seviye IN(" + seciliSeviyeler + ") AND OkulAdi='" + FiltreDegeri(OkulAdi) + "'";
                bGrid.DataSource = dt.DefaultView;
                // The DataSet already holds all rows, so closing the reader after ReadXml leaves
                // the bound view usable.
                xmlSR.Close();
            }
        }

        /// <summary>
        /// The checkbox lists are read again on each expand, so the child rows follow the current
        /// ticks rather than those in force when the parent was bound.
        /// </summary>
        protected void bGrid_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            string seciliDersler = string.Empty, seciliSeviyeler = string.Empty;
            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (seciliDersler != string.Empty)
                        seciliDersler = seciliDersler + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        seciliDersler = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";

                }
            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (seciliSeviyeler != string.Empty)
                        seciliSeviyeler = seciliSeviyeler + ", '" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                    else
                        seciliSeviyeler = "'" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                }
            }
            DataSet ds = new DataSet();
            XmlTextReader xmlSR = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/SinifDersKonuData.xml"));
            xmlSR.XmlResolver = null;
            ds.ReadXml(xmlSR);
            DataTable dt = ds.Tables[0];
            // This adds the parent row's SinifKodu to the parent grid's filter, so only that
            // class's rows are shown.
            dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + seciliDersler + ") AND Seviye IN(" + seciliSeviyeler + ") AND OkulAdi='" + FiltreDegeri(OkulAdi) + "' AND SinifKodu='" + FiltreDegeri(dataItem["SinifKodu"].Text) + "'";
            // Rows are shown in ascending order of the Basari column.
            dt.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = dt.DefaultView;
            xmlSR.Close();
        }

        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row is used. Its cell texts are placed in the URL as they
            // stand, with no escaping.
            if (bGrid.SelectedItems.Count > 0)
            {
                // Passing false lets the page finish its current request instead of ending the
                // response here.
                Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar_Ogrenciler) + "&Ders=" + DersAdi + "&Ilce=" + Ilce + "&OkulAdi=" + ((GridDataItem)bGrid.SelectedItems[0])["OkulAdi"].Text + "&Seviye=" + ((GridDataItem)bGrid.SelectedItems[0])["Seviye"].Text + "&SinifKodu=" + ((GridDataItem)bGrid.SelectedItems[0])["SinifKodu"].Text, false);
            }
        }


        /// <summary>
        /// Applies the same filter as bGrid_NeedDataSource to the same file. The two grids differ
        /// only in what their child tables show.
        /// </summary>
        protected void bGridKazanim_NeedDataSource(Object sender, GridNeedDataSourceEventArgs e)
        {
            string seciliDersler = string.Empty, seciliSeviyeler = string.Empty;
            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (seciliDersler != string.Empty)
                        seciliDersler = seciliDersler + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        seciliDersler = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";

                }
            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (seciliSeviyeler != string.Empty)
                        seciliSeviyeler = seciliSeviyeler + ", '" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                    else
                        seciliSeviyeler = "'" + FiltreDegeri(chkSeviyeler.Items[i].Value) + "'";
                }
            }
            if (seciliDersler != string.Empty && seciliSeviyeler != string.Empty)
            {
                DataSet ds = new DataSet();
                XmlTextReader xmlSR = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/SinifDersData.xml"));
                xmlSR.XmlResolver = null;
                ds.ReadXml(xmlSR);
                DataTable dt = ds.Tables[0];
                dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + seciliDersler + ") AND Seviye IN(" + seciliSeviyeler + ") AND OkulAdi='" + FiltreDegeri(OkulAdi) + "'";
                bGridKazanim.DataSource = dt.DefaultView;
                xmlSR.Close();
            }
        }

        protected void bGridKazanim_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            string seciliDersler = string.Empty, seciliSeviyeler = string.Empty;
            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (seciliDersler != string.Empty)
                        seciliDersler = seciliDersler + ", '" + chkDersler.Items[i].Value + "'";
                    else
                        seciliDersler = "'" + chkDersler.Items[i].Value + "'";

                }
            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (seciliSeviyeler != string.Empty)
                        seciliSeviyeler = seciliSeviyeler + ", '" + chkSeviyeler.Items[i].Value + "'";
                    else
                        seciliSeviyeler = "'" + chkSeviyeler.Items[i].Value + "'";
                }
            }
            DataSet ds = new DataSet();
            XmlTextReader xmlSR = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/SinifDersKazanimData.xml"));
            xmlSR.XmlResolver = null;
            ds.ReadXml(xmlSR);
            DataTable dt = ds.Tables[0];
            // Child rows are matched only on the parent row's Seviye, OkulAdi and DersAdi.
            dt.DefaultView.RowFilter = "Seviye = '" + FiltreDegeri(dataItem["Seviye"].Text) + "' AND OkulAdi='" + FiltreDegeri(dataItem["OkulAdi"].Text) + "' AND DersAdi='" + FiltreDegeri(dataItem["DersAdi"].Text) + "'";
            dt.DefaultView.Sort = "Basari";
            e.DetailTableView.DataSource = dt.DefaultView;
            xmlSR.Close();
        }

        #endregion

        #region CheckBoxList Events

        /// <summary>
        /// Rebinding raises NeedDataSource on both grids, which rebuilds their filters from the new
        /// ticks.
        /// </summary>
        protected void chkSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
        {
            bGrid.Rebind();
            bGridKazanim.Rebind();
        }

        protected void chkDersler_SelectedIndexChanged(object sender, EventArgs e)
        {
            bGrid.Rebind();
            bGridKazanim.Rebind();
        }
        #endregion

        #region yön metd

        protected void loadItems()
        {
            DataSet ds = new DataSet();
            // The reader is opened and closed here in the same way as in the grid handlers.
            XmlTextReader xmlSR = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/DerslerData.xml"));
            xmlSR.XmlResolver = null;
            ds.ReadXml(xmlSR);
            DataTable table = ds.Tables[0];

            chkDersler.DataTextField = "DersAdi";
            chkDersler.DataValueField = "DersAdi";
            chkDersler.DataSource = table;
            chkDersler.DataBind();
            // This preselects the single course whose value equals the DersAdi from the query
            // string. The text and value of each item are both the course name, so that name is
            // what goes into the filter.
            chkDersler.SelectedValue = DersAdi;

            chkSeviyeler.DataTextField = "SeviyeKodu";
            chkSeviyeler.DataValueField = "SeviyeKodu";
            chkSeviyeler.DataSource = SeviyeBLL.Find();
            chkSeviyeler.DataBind();
            // The level list is filled from SeviyeBLL.Find and preselected with SeviyeKodu in the
            // same way.
            chkSeviyeler.SelectedValue = SeviyeKodu;
        }

        /// <summary>
        /// Row filter string literals are wrapped in single quotes, so each quote inside a value is
        /// doubled. For example, Ali'nin becomes Ali''nin. A null value becomes an empty string.
        /// </summary>
        private static string FiltreDegeri(string deger)
        {
            if (deger == null)
                return string.Empty;
            return deger.Replace("'", "''");
        }

        #endregion
    }
}
