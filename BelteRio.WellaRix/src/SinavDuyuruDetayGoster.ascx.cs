/*
 * Shows the details of one exam announcement and lets the user deactivate it. On the first
 * request, the announcement ID comes from the sdid query-string value and is kept in ViewState.
 * The title, message, date and sending institution's name are then filled in, and an action bar
 * with a custom, a delete and a close button is built. Only Delete does server work: it marks the
 * announcement inactive and saves it, rather than removing the record.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Enumeration;
using Telerik.WebControls;

public class DesktopModules_Sinav_SinavDuyuruDetayGoster : BelteRio.GNL.Business.PortalModuleControl
{
    protected bLabel lblKimden;
    protected bTextBox txtKimden;
    protected bLabel lblBaslik;
    protected bTextBox txtBaslik;
    protected bLabel lblMesaj;
    protected bTextBox txtMesaj;
    protected bLabel lblDuyuruTarihi;
    protected bDateTimePicker dtpDuyuruTarihi;
    protected bActionBar actionBar;
    protected HiddenField hdnBilgiGirisiURL;

    #region Propeties
    /// <summary>
    /// Empty when neither the query string nor ViewState provides an ID.
    /// </summary>
    public string SinavDuyuruID
    {
        get
        {
            if (ViewState["SinavDuyuruID"] != null)
            {
                return ViewState["SinavDuyuruID"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["SinavDuyuruID"] = value;
        }

    }

    #endregion

    #region PageEvents

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["sdid"] != null)
            {
                SinavDuyuruID = Request.QueryString["sdid"];
            }

            loadSinavDuyuru();

            actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Custom, "SinavDuyuruDetayGoster_OgrenciBilgiGirisi");
            actionBar.ButtonList.Add(ActionBarButtonType.Delete);
            actionBar.ButtonList.Add(ActionBarButtonType.Close);
            // Indices follow the Add order above: 0 is the custom button, 1 is Delete and 2 is
            // Close. The custom and close buttons act in client script.
            actionBar.ButtonList[0].ClientOnClick = "radClosePageRedirectBilgiGirisi();";
            actionBar.ButtonList[2].ClientOnClick = "radClosePage();";

            // The announcement is read a second time here only to check its type; the custom
            // button stays visible only when SinavDuyuruTuruID is 3.
            SinavDuyurulariBLL x = new SinavDuyurulariBLL();
            x.Get(SinavDuyuruID);

            if (x.SinavDuyuruTuruID != 3)
            {
                actionBar.ButtonList[0].Style.Add("display", "none");
            }

            
        }

    }

    protected void actionBar_Click(BelteRio.Web.ToolboxControls.Component.ActionBarEventArgs e)
    {
        // Save, Close and Custom do nothing on the server, and no Save button is added to this
        // bar.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Delete:
                deleteDuyuru();
                break;
            case ActionBarButtonType.Save:
                break;
            case ActionBarButtonType.Close:
                break;
            case ActionBarButtonType.Custom:
                break;
        }
    }

    #endregion

    #region Private Methods
    private void loadSinavDuyuru()
    {
        SinavDuyurulariBLL sdBLL = new SinavDuyurulariBLL();
        sdBLL.Get(SinavDuyuruID);
        txtBaslik.Text = sdBLL.Baslik;
        KurumBLL kbBLL = new KurumBLL();
        // The sender box shows the name of the announcement's institution, looked up by its
        // KurumID.
        kbBLL.ConvertToEntity(KurumBLL.Get(sdBLL.KurumID));
        txtKimden.Text = kbBLL.KurumAdi;
        txtMesaj.Text = sdBLL.Mesaj;
        dtpDuyuruTarihi.SelectedDate = sdBLL.DuyuruTarihi;
    }

    private void deleteDuyuru()
    {
        SinavDuyurulariBLL sdBLL = new SinavDuyurulariBLL();
        sdBLL.Get(SinavDuyuruID);
        sdBLL.IsAktif = false;
        sdBLL.Save();
    }
    #endregion
}
