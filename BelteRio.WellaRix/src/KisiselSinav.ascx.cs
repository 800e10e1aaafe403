/*
 * Code-behind for a user control that lists the current user's exams in a grid, filtered by exam
 * type. On the first load the drop-down is filled with exam types for the user's school group,
 * plus a leading "all" item whose value is "0". The grid's data source reads the selected type on
 * each rebind. Selecting a row redirects to the detail page with the exam-student and exam ids.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.IZL.Business;
using BelteRio.SNV.Business.Entities;
using Telerik.WebControls;


public partial class DesktopModules_Izleme_KisiselSinav : PortalModuleControl
{
    private int _sinavTuru;


    private int SinavTuru
    {
        get
        {
            return _sinavTuru;
        }
        set
        {
            _sinavTuru = value;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Applied on every request, before the postback check.
        BGrid1.ApplyColumns();

        if (!Page.IsPostBack)
        {
            byte kullaniciOkulGrubu = 0;

            // Primary gives 0 and secondary gives 1; any other school group keeps the initial 0.
            if (currentUser.OkulGrubu == OkulGrup.Ilkogretim)
            {
                kullaniciOkulGrubu = 0;
            }
            else if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
            {
                kullaniciOkulGrubu = 1;
            }

            DataSet ds = SinavTurleriBLL.DAL.Find_forRequest(Convert.ToByte(kullaniciOkulGrubu));

            SinavTurleriBLL ent = new SinavTurleriBLL();
            ListItem li = new ListItem();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ent = new SinavTurleriBLL();
                ent.ConvertToEntity(dr);

                // Each item shows "description (name)" and carries the type id as its value.
                li = new ListItem(ent.SinavTurAciklama+" ("+ent.SinavTurAdi+")", ent.SinavTurID.ToString());
                sinavTuruDDL.Items.Add(li);

            }

            li = new ListItem(ResourceManager.GetString("KisiselSinav_Tumu"), "0");
            sinavTuruDDL.Items.Insert(0, li);


            sinavTuruDDL.SelectedIndex = 0;
        }

    }

    protected void BGrid1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (BGrid1.SelectedItems.Count > 0)
        {
            GridDataItem dataItem = (GridDataItem)BGrid1.SelectedItems[0];

            string redirectPath = redirect.URL(Redirect.Izleme.Menu_Izleme_KisiselSinavDetay);
            // Both ids are read from the row's cell text and appended to the query string.
            redirectPath += "&sinavOgrenciid=" + ((GridEditableItem)dataItem)["SinavOgrenciID"].Text;

            redirectPath += "&sinavID=" + ((GridEditableItem)dataItem)["SinavID"].Text;
            Response.Redirect(redirectPath);

        }
    }

    protected void BGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        KisiselSinavBLL ent = new KisiselSinavBLL();

        // A selected value of "0" is passed on as is for the "all" item.
        BGrid1.DataSource = ent.KisiselSinav_Find(currentUser.Kullanici.UserID, Convert.ToInt32(sinavTuruDDL.SelectedItem.Value));

    }

    protected void sinavTuruDDL_SelectedIndexChanged(object sender, EventArgs e)
    {
        SinavTuru = Convert.ToInt32(sinavTuruDDL.SelectedItem.Value);
        BGrid1.Rebind();
    }

}
