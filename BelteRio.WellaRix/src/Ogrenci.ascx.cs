/*
 * Lists the students of the user's active exam in a tree and, when one is picked, fills a form
 * with that student's identity number, name, gender, number, booklet and class. Page_Load switches
 * off the embedded student control's own ajax manager, routes the tree's ajax updates through this
 * control's manager, and subscribes to the control's UpdateData event. On the first request it
 * fills the gender, class and booklet lists and loads the tree. SinavOgrencileriUpdateData later
 * selects values in those lists, so they must already hold matching values.
 */
using System;


using System.Data;


using System.Web;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;


using BelteRio.GNL.Enumeration;

using BelteRio.GNL.Business;

using BelteRio.GNL.Business.Entities;

using BelteRio.GNL.Data;

using BelteRio.Enumeration;

using BelteRio.OD.Business.Entities;



using BelteRio.OD.Data;

using BelteRio.OD.Enumeration;

using BelteRio.SNV.Business;


using BelteRio.SNV.Business.Entities;



using BelteRio.SNV.Enumeration;

using BelteRio.SNV.Data;

using BelteRio.Web.ToolboxControls.Component;

using BelteRio.SB.Business;

using BelteRio.SB.Business.Entities;



using BelteRio.SB.Data;

using BelteRio.SB.Enumeration;

using BelteRio.YNL.Business.Entities;



using BelteRio.YNL.Data;

using BelteRio.YNL.Enumaration;

using Telerik.WebControls;

public partial class DesktopModules_OD_Ogrenci : PortalModuleControl

{



    #region Methods

    protected void Page_Load(object sender, EventArgs e)

    {

        // The nested control's ajax manager is emptied and disabled so that only this control's
        // RAM handles requests from the tree.
        RadAjaxManager ram = (RadAjaxManager) this.SinavOgrencileri.FindControl("RAM");



        // Pasif

        ram.Controls.Clear();

        ram.AjaxSettings.Clear();

        ram.EnableAJAX = false;

        ram.EnableOutsideScripts = false;

        ram.EnablePageHeadUpdate = false;

        ram.EnableViewState = false;



        // Event handlers and ajax settings are not kept between requests, so they are attached on
        // every request, before the postback check below.
        this.SinavOgrencileri.UpdateData += new DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventHandler(SinavOgrencileriUpdateData);



        bTreeView bTreeView = (bTreeView)this.SinavOgrencileri.FindControl("bTreeView_SinavOgrencileri");



        // A tree request refreshes the tree itself behind the loading panel, and also both tab
        // pages.
        this.RAM.AjaxSettings.AddAjaxSetting(bTreeView, bTreeView, this.bLoadingPanel);

        this.RAM.AjaxSettings.AddAjaxSetting(bTreeView, this.pvOgrenciBilgisi);

        this.RAM.AjaxSettings.AddAjaxSetting(bTreeView, this.pvOgrenciCevaplari);



        if (Page.IsPostBack == true)

        {

            return;

        }       



        SinavlarBLL o_Sinav = new SinavlarBLL();

        o_Sinav.Get(this.currentUser.AktifSinavID);



        this.LoadCinsiyet();

        this.LoadSinavSiniflari();

        // SinavKitapcikTurID is passed as the number of booklets to list.
        this.LoadSinavKitapciklari((int)o_Sinav.SinavKitapcikTurID);



        this.SinavOgrencileri.SinavID = this.currentUser.AktifSinavID;

        this.SinavOgrencileri.Load();

        this.SinavOgrencileri.TreeViewExpanded = true;



        foreach (Tab t in this.RadTabStrip1.Tabs)

        {

            // Each tab's markup text serves as a resource key and is replaced by its localized
            // string.
            t.Text = ResourceManager.GetString(t.Text);

        }

    }



    private void LoadSinavSiniflari()

    {

        // Adds one item per row, with the class code as both text and value; rows with the same
        // code are not merged.
        DataSet ds = new SinavOgrencileriBLL().FindBySinavIDOkulIDUserID_Rpt(this.currentUser.AktifSinavID, this.currentUser.OkulID, this.currentUser.Kullanici.UserID, KurumNitelikleri.Okul);



        if (ds == null)

        {

            return;

        }



        if (ds.Tables.Count == 0)

        {

            return;

        }



        if (ds.Tables[0].Rows.Count == 0)

        {

            return;

        }



        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)

        {

            this.ddlSinif.Items.Add(new ListItem(ds.Tables[0].Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString(),

                                                 ds.Tables[0].Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString()));

        }

    }



    private void LoadCinsiyet()

    {

        this.ddlCinsiyet.DataSourceEnum = typeof(Cinsiyet);

        this.ddlCinsiyet.DataBind();

    }



    private void LoadSinavKitapciklari(int aktifSinavKitapcikSayisi)

    {

        if (aktifSinavKitapcikSayisi == 0)

        {

            return;

        }



        // Values start at 1 and follow Enum.GetNames order, which is sorted by underlying value.
        // With a count of 2, the first two names are added as "1" and "2"; listItemValue then
        // becomes 3, which exceeds 2, so the method returns. A count above the number of names
        // adds every name.
        int listItemValue = 1;



        string[] aktifSinavKitapcikTurListesi;



        aktifSinavKitapcikTurListesi = Enum.GetNames(typeof(KitapcikTurleri));



        foreach (string kitapcikTuru in aktifSinavKitapcikTurListesi)

        {

            this.ddlKitapcik.Items.Add(new ListItem(ResourceManager.GetString(kitapcikTuru), listItemValue.ToString()));



            listItemValue++;



            if (listItemValue > aktifSinavKitapcikSayisi)

            {

                return;

            }

        }

    }



    private void SinavOgrencileriUpdateData(object sender, DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventArgs e)

    {

        // An empty DataValue leaves the form unchanged, and so does a missing or empty result set
        // below.
        if (e.DataValue == string.Empty)

        {

            return;

        }



        DataSet ds = SinavOgrencileriBLL.FindBySinavOgrenciID(e.DataValue);



        if (ds == null)

        {

            return;

        }



        if (ds.Tables.Count == 0)

        {

            return;

        }



        if (ds.Tables[0].Rows.Count == 0)

        {

            return;

        }



        // Only the first row of the result is used.
        this.txtTcKimlikNo.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString();

        this.txtAdi.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_ADI].ToString();

        this.txtSoyadi.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_SOYADI].ToString();

        this.ddlCinsiyet.SelectedValue = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_CINSIYET_ID].ToString();

        this.txtNo.Text = ds.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].ToString();

        // The stored booklet type ID has to match one of the values "1" to n added by
        // LoadSinavKitapciklari.
        this.ddlKitapcik.SelectedValue = ds.Tables[0].Rows[0][SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID].ToString();

        this.ddlSinif.SelectedValue = ds.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString();

    }

    #endregion

}
