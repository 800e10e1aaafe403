/*
 * Lists a school's exams in a grid, filtered by an exam-type dropdown, and sends the user to a
 * detail page for the exam they pick. On the first request, Page_Load fills the dropdown with exam
 * types for the user's school group and puts an entry with value "0" at the top. The grid gets its
 * rows in NeedDataSource from the user's RealOkulID and the dropdown's current value. Changing the
 * dropdown calls Rebind, which runs that lookup again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik;
using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.IZL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Enumeration;

public partial class DesktopModules_Izleme_OkulSinav : PortalModuleControl 
{
    #region PROPERTIES
    //sınav türü
    private int _sinavTuru;

    private int SinavTuru
    {
        get { return _sinavTuru; }
        set { _sinavTuru = value; }
    }
    #endregion

    #region EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            /* Sınav türlerini Okul Grubuna göre filtrelemek için aşağıdaki bölüm eklendi. */
            byte oorGrup = 0;

            // Ilkokul maps to 0 and Lise to 1; any other group keeps the starting value 0.
            if (currentUser.OkulGrubu == OkulGrup.Ilkokul)
            {
                oorGrup = 0;
            }
            else if (currentUser.OkulGrubu == OkulGrup.Lise)
            {
                oorGrup = 1;
            }

            DataSet ds = SinavTurleriBLL.DAL.Find_forRequest(oorGrup);

            SinavTurleriBLL barem = new SinavTurleriBLL();
            ListItem item = new ListItem();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                barem = new SinavTurleriBLL();
                barem.ConvertToEntity(row);

                // Each item shows the description with the name in brackets and carries the type
                // id as its value.
                item = new ListItem(barem.SinavTurAciklama + " (" + barem.SinavTurAdi + ")", barem.SinavTurID.ToString());

                sinavTuruDDL.Items.Add(item);
            }

            // Inserted after the loop at index 0, so it heads the list and is the selected
            // default.
            item = new ListItem(ResourceManager.GetString("OkulSinav_Tumu"), "0");
            sinavTuruDDL.Items.Insert(0, item);
            sinavTuruDDL.SelectedIndex = 0;
        }
    }

    #region BGrid
    

    protected void BGrid1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (BGrid1.SelectedItems.Count > 0)
        {
            GridDataItem selectedItem = (GridDataItem)BGrid1.SelectedItems[0];

            string moduleTab = redirect.URL(Redirect.Izleme.Menu_Izleme_OkulSinavDetay);
            // The exam id comes from the SinavID cell of the first selected row and is appended to
            // the detail page URL.
            moduleTab += "&sinavid=" + selectedItem["SinavID"].Text;

            Response.Redirect(moduleTab);
        }
    }

    protected void BGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        BGrid1.DataSource = new OkulSinavBLL().OkulSinav_Find(currentUser.RealOkulID, Convert.ToInt32(sinavTuruDDL.SelectedItem.Value));
    }

    protected void sinavTuruDDL_SelectedIndexChanged(object sender, EventArgs e)
    {
        SinavTuru = Convert.ToInt32(sinavTuruDDL.SelectedItem.Value);
        // Rebind makes the grid raise NeedDataSource again, which reads the newly selected
        // dropdown value.
        BGrid1.Rebind();
    }
    #endregion
    #endregion
}
