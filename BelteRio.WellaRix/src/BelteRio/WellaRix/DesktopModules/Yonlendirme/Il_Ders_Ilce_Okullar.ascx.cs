/*
 * Lists schools in a district for the courses and levels checked in two checkbox lists, reading
 * rows from XML files under the module folder. On the first request, Page_Load copies the course,
 * district and level from the query string into view state, fills both lists with that course and
 * level preselected, and rebinds the main grid. Each grid's NeedDataSource handler turns the
 * checked items into quoted IN lists and filters a DataView of the XML. The detail handlers filter
 * a second XML file by the parent row. A checkbox change rebinds both grids, and selecting a row
 * or the back button redirects with the stored values appended.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;



namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class Il_Ders_Ilce_Okullar : PortalModuleControl
    {
        #region Kontroller
        protected bPanel bpanel;
        protected bGrid bGrid;
        protected bLinkButton btnGeri;
        protected bCheckBoxList chkDersler;
        protected bCheckBoxList chkSeviyeler;
        protected bPanel bpanelKazanim;
        protected bGrid bGridKazanim;
        #endregion

        #region Tanimlamalar

        /// <summary>
        /// The district is kept in ViewState, so it survives postbacks after Page_Load first reads
        /// it from the query string; when nothing is stored the getter returns an empty string, and
        /// the filters then look for rows with Ilce = ''.
        /// </summary>
        private string Ilce
        {
            get
            {
                if (ViewState["Ilce"] != null)
                    return ViewState["Ilce"].ToString();
                else
                    return string.Empty;
            }
            set
            {
                ViewState["Ilce"] = value;
            }

        }

        /// <summary>
        /// Holds the course from the query string in ViewState; it only preselects the course
        /// checkbox and travels on in both redirects, while the grid filters use the checkbox
        /// selection instead.
        /// </summary>
        private string DersAdi
        {
            get
            {
                if (ViewState["DersAdi"] != null)
                    return ViewState["DersAdi"].ToString();
                else
                    return string.Empty;
            }
            set
            {
                ViewState["DersAdi"] = value;
            }

        }

        /// <summary>
        /// Holds the level code from the query string; it preselects the level checkbox and is sent
        /// back by btnGeri, but the filters read the checked levels, not this value.
        /// </summary>
        private string SeviyeKodu
        {
            get
            {
                if (ViewState["SeviyeKodu"] != null)
                    return ViewState["SeviyeKodu"].ToString();
                else
                    return string.Empty;
            }
            set
            {
                ViewState["SeviyeKodu"] = value;
            }

        }
        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The query string is read only on the first request; on later postbacks the values
            // come from view state and the checked items from the posted list state.
            if (!Page.IsPostBack)
            {
                if (Request.QueryString["Ders"] != null)
                    DersAdi = Request.QueryString["Ders"];
                if (Request.QueryString["Ilce"] != null)
                    Ilce = Request.QueryString["Ilce"];
                if (Request.QueryString["Seviye"] != null)
                    SeviyeKodu = Request.QueryString["Seviye"];
                // loadItems has to run before Rebind, because NeedDataSource reads the checkbox
                // selections that loadItems preselects; in the reverse order both lists would be
                // empty and no data source would be set.
                loadItems();
                bGrid.Rebind();
            }

        }

        #region bGrid

        protected void bGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            string DersAdlari = string.Empty;
            string Seviyeler = string.Empty;

            // Builds a comma-separated list of quoted course names, e.g. checked values A and B'C
            // give "'A', 'B''C'", with FiltreDegeri doubling the embedded quote.
            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (DersAdlari != string.Empty)
                        DersAdlari = DersAdlari + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        DersAdlari = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                }
            }
            // Builds the level list the same way, e.g. checked 9 and 10 give "'9', '10'"; these
            // values are inserted without going through FiltreDegeri.
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (Seviyeler != string.Empty)
                        Seviyeler = Seviyeler + ", '" + chkSeviyeler.Items[i].Value + "'";
                    else
                        Seviyeler = "'" + chkSeviyeler.Items[i].Value + "'";
                }
            }
            // Both lists must have at least one entry, because each is placed inside IN (...); if
            // either is empty, DataSource is left unset.
            if (DersAdlari != string.Empty && Seviyeler != string.Empty)
            {
                DataSet ds = new DataSet();
                XmlTextReader xmlFile;
                xmlFile = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/OkullarDersData.xml"));
                ds.ReadXml(xmlFile);
                // Only the first table that ReadXml loads is used; the grid binds to its
                // DefaultView, so only rows passing RowFilter appear.
                DataTable dt = ds.Tables[0];
                dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + DersAdlari + ") AND Seviye IN(" + Seviyeler + ")";

                bGrid.DataSource = dt.DefaultView;

                // ReadXml has already copied all rows into the DataSet, so the reader can be
                // closed after binding without affecting the view.
                xmlFile.Close();
            }
        }

        /// <summary>
        /// Supplies the detail rows for one school in bGrid from a different XML file, using the
        /// same course and level lists plus the school name from the parent row, sorted by Basari.
        /// </summary>
        protected void bGrid_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem GridItem = e.DetailTableView.ParentItem;
            string DersAdlari = string.Empty;
            string Seviyeler = string.Empty;

            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (DersAdlari != string.Empty)
                        DersAdlari = DersAdlari + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        DersAdlari = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                }

            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (Seviyeler != string.Empty)
                        Seviyeler = Seviyeler + ", '" + chkSeviyeler.Items[i].Value + "'";
                    else
                        Seviyeler = "'" + chkSeviyeler.Items[i].Value + "'";
                }
            }

            DataSet ds = new DataSet();
            XmlTextReader xmlFile;
            xmlFile = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/OkullarDersKonuData.xml"));
            ds.ReadXml(xmlFile);
            DataTable dt = ds.Tables[0];
            // OkulAdi is read from the parent row's cell text and, like Ilce, goes through
            // FiltreDegeri.
            dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + DersAdlari + ") AND Seviye IN(" + Seviyeler + ") AND OkulAdi='" + FiltreDegeri(((GridEditableItem)GridItem)["OkulAdi"].Text) + "'";
            // Sorts ascending by Basari; if the XML carries no schema, ReadXml infers string
            // columns, so the values then compare as text.
            dt.DefaultView.Sort = "Basari";

            e.DetailTableView.DataSource = dt.DefaultView;

            xmlFile.Close();
        }
        #endregion

        #region bGridKazanim
        /// <summary>
        /// Uses the same source file and the same district, course and level filter as
        /// bGrid_NeedDataSource; the two grids differ only in how their detail tables are bound.
        /// </summary>
        protected void bGridKazanim_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            string DersAdlari = string.Empty;
            string Seviyeler = string.Empty;

            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (DersAdlari != string.Empty)
                        DersAdlari = DersAdlari + ", '" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                    else
                        DersAdlari = "'" + FiltreDegeri(chkDersler.Items[i].Value) + "'";
                }
            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (Seviyeler != string.Empty)
                        Seviyeler = Seviyeler + ", '" + chkSeviyeler.Items[i].Value + "'";
                    else
                        Seviyeler = "'" + chkSeviyeler.Items[i].Value + "'";
                }
            }
            if (DersAdlari != string.Empty && Seviyeler != string.Empty)
            {
                DataSet ds = new DataSet();
                XmlTextReader xmlFile;
                xmlFile = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/OkullarDersData.xml"));
                ds.ReadXml(xmlFile);
                DataTable dt = ds.Tables[0];
                dt.DefaultView.RowFilter = "Ilce = '" + FiltreDegeri(Ilce) + "' AND DersAdi IN (" + DersAdlari + ") AND Seviye IN(" + Seviyeler + ")";

                bGridKazanim.DataSource = dt.DefaultView;
                xmlFile.Close();
            }
        }

        /// <summary>
        /// Fills the detail table of a bGridKazanim row from a third XML file, sorted by Basari.
        /// </summary>
        protected void bGridKazanim_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem GridItem = e.DetailTableView.ParentItem;
            string DersAdlari = string.Empty;
            string Seviyeler = string.Empty;

            for (int i = 0; i < chkDersler.Items.Count; i++)
            {
                if (chkDersler.Items[i].Selected)
                {
                    if (DersAdlari != string.Empty)
                        DersAdlari = DersAdlari + ", '" + chkDersler.Items[i].Value + "'";
                    else
                        DersAdlari = "'" + chkDersler.Items[i].Value + "'";
                }

            }
            for (int i = 0; i < chkSeviyeler.Items.Count; i++)
            {
                if (chkSeviyeler.Items[i].Selected)
                {
                    if (Seviyeler != string.Empty)
                        Seviyeler = Seviyeler + ", '" + chkSeviyeler.Items[i].Value + "'";
                    else
                        Seviyeler = "'" + chkSeviyeler.Items[i].Value + "'";
                }
            }

            DataSet ds = new DataSet();
            XmlTextReader xmlFile;
            xmlFile = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/OkullarDersKazanimData.xml"));
            ds.ReadXml(xmlFile);
            DataTable dt = ds.Tables[0];
            // The filter matches only the parent row's Seviye, OkulAdi and DersAdi cell texts,
            // e.g. cells 9, X'Y and A give "Seviye = '9' AND OkulAdi='X''Y' AND DersAdi='A'".
            dt.DefaultView.RowFilter = "Seviye = '" + FiltreDegeri(((GridEditableItem)GridItem)["Seviye"].Text) + "' AND OkulAdi='" + FiltreDegeri(((GridEditableItem)GridItem)["OkulAdi"].Text) + "' AND DersAdi='" + FiltreDegeri(((GridEditableItem)GridItem)["DersAdi"].Text) + "'";
            dt.DefaultView.Sort = "Basari";

            e.DetailTableView.DataSource = dt.DefaultView;

            xmlFile.Close();
        }
        #endregion

        #region checkboxlist events

        /// <summary>
        /// Rebinding makes both grids run NeedDataSource again, so they re-read the current checked
        /// levels.
        /// </summary>
        protected void chkSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
        {
            bGrid.Rebind();
            bGridKazanim.Rebind();
        }

        /// <summary>
        /// A change in the course selection rebinds both grids for the same reason.
        /// </summary>
        protected void chkDersler_SelectedIndexChanged(object sender, EventArgs e)
        {
            bGrid.Rebind();
            bGridKazanim.Rebind();
        }
        #endregion

        /// <summary>
        /// Moves to the class-level page for the first selected row, passing the stored course and
        /// district plus that row's school and level cell texts; the false argument lets the page
        /// finish its lifecycle instead of ending the response at once.
        /// </summary>
        protected void bGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bGrid.SelectedItems.Count > 0)
                Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar) + "&Ders=" + DersAdi + "&Ilce=" + Ilce + "&OkulAdi=" + ((GridEditableItem)(GridDataItem)bGrid.SelectedItems[0])["OkulAdi"].Text + "&Seviye=" + ((GridEditableItem)(GridDataItem)bGrid.SelectedItems[0])["Seviye"].Text, false);
        }

        #region Butonlar Clicked
        /// <summary>
        /// Returns to the district page with the course and level kept in view state; this Redirect
        /// overload ends the response.
        /// </summary>
        protected void btnGeri_Click(object sender, EventArgs e)
        {
            Response.Redirect(redirect.URL(Redirect.Yonlendirme.Menu_Yonlendirme_IlDers_Ilce) + "&Ders=" + DersAdi + "&Seviye=" + SeviyeKodu);
        }


        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Derslerin ve Seviyelerin Checkboxlarını Doldur
        /// </summary>
        protected void loadItems()
        {
            // The course list takes its text and value from the DersAdi column of the first table
            // in DerslerData.xml.
            DataSet ds = new DataSet();
            XmlTextReader xmlFile = new XmlTextReader(Server.MapPath("~/DesktopModules/Yonlendirme/DerslerData.xml"));
            ds.ReadXml(xmlFile);
            DataTable dt = ds.Tables[0];
            chkDersler.DataTextField = "DersAdi";
            chkDersler.DataValueField = "DersAdi";
            chkDersler.DataSource = dt;
            chkDersler.DataBind();
            // Preselects the course passed in the query string, so the first bind of the grids has
            // a course to filter on.
            chkDersler.SelectedValue = DersAdi;

            chkSeviyeler.DataTextField = "SeviyeKodu";
            chkSeviyeler.DataValueField = "SeviyeKodu";
            // Levels come from SeviyeBLL.Find(), with SeviyeKodu used as both the shown text and
            // the value.
            chkSeviyeler.DataSource = SeviyeBLL.Find();
            chkSeviyeler.DataBind();
            chkSeviyeler.SelectedValue = SeviyeKodu;

        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted RowFilter string literal,
        /// e.g. O'K becomes O''K; null or empty input returns an empty string.
        /// </summary>
        private static string FiltreDegeri(string deger)
        {
            if (string.IsNullOrEmpty(deger))
                return string.Empty;
            return deger.Replace("'", "''");
        }
        #endregion
    }
}
