/*
 * Shows a grade grid for one class chosen from a dropdown. On the first request it sets the grid's
 * grouped header labels and fills the dropdown with distinct class names. The grid's data request
 * then queries OgretmenDersNotBLL with the selected class name, and changing the class rebinds the
 * grid so that the query runs again.
 */
using System;


using System.Linq;


using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

using System.Data;

using BelteRio.IZL.Business;

using Telerik.WebControls;



public partial class DesktopModules_Izleme_SinifDersNot : BelteRio.GNL.Business.PortalModuleControl

{

    #region EVENTS

    protected void Page_Load(object sender, EventArgs e)

    {

        // Sayfa tarafından ilk kez çağrıldığında gerçekleşir.

        if (Page.IsPostBack == false)

        {

            this.grdOgrenciler.HeaderColumnList.Add("ÖĞRENCİ", 2);

            this.grdOgrenciler.HeaderColumnList.Add("YAZILI", 6);

            this.grdOgrenciler.HeaderColumnList.Add("SÖZLÜ", 6);

            this.grdOgrenciler.HeaderColumnList.Add("&nbsp;", 3);

            fillSiniflar();

            // Selects the first class so that the grid's first data request has a class to filter
            // by.
            this.bDDLSiniflar.SelectedIndex = 0;

        }

    }

    protected void grdOgrenciler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)

    {

        DataSet ds =    new OgretmenDersNotBLL().Find(bDDLSiniflar.SelectedItem.Text);

        this.grdOgrenciler.DataSource = ds;

    }

    protected void bDDLSiniflar_SelectedIndexChanged(object sender, EventArgs e)

    {

        grdOgrenciler.Rebind();

    }

    #endregion

    #region METHODS

    /// <summary>

    /// Dropdown için sınıfları yükler.

    /// </summary>

    private void fillSiniflar()

    {

        DataSet ds = new OgretmenDersNotBLL().FindSinif();

        bDDLSiniflar.Items.Clear();

        ListItem item;

        foreach (DataRow dr in ds.Tables[0].Rows)

        {

            item = new ListItem();

            item.Text = dr["Sinif"].ToString();

            // ListItem equality compares text and value, and an unset value reads as the text, so
            // each repeated class name is added once: rows "9A", "9A", "9B" give two items.
            if (!bDDLSiniflar.Items.Contains(item))

            {

               bDDLSiniflar.Items.Add(item);

            }

        }

    }

    #endregion

}
