/*
 * Edits a committee name in a popup window. On the first request it copies the KomisyonlarPRM
 * object from Session into ViewState and shows its name. Save builds a KomisyonBLL from the stored
 * IDs and the typed name, then writes the returned ID back into that ViewState object. Cancel is
 * handled in the browser.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;

public partial class DesktopModules_SB_KomisyonEkleme : PortalModuleControl
{

    /// <summary>
    /// ViewState keeps the object across postbacks; it uses the same key as the Session entry it is
    /// copied from.
    /// </summary>
    private KomisyonlarPRM KomisyonPRM
    {
        get { return (KomisyonlarPRM)ViewState[KomisyonlarPRM.SESSION_KEY]; }
        set { ViewState[KomisyonlarPRM.SESSION_KEY] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip setup and rely on ViewState and the controls' own state.
        if (Page.IsPostBack) return;

        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Save);
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Cancel);

        // Index 1 is Cancel, because it was added second.
        actionBar.ButtonList[1].ClientOnClick += "radCloseWindow()";
        

        // If the Session has no entry under this key, the property holds null and loadKomisyon
        // throws a NullReferenceException.
        KomisyonPRM = (KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY];

        loadKomisyon();
    }

    #region FORM EVENTS

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Save: saveKomisyon(); break;
            // Cancel does no server work; the window is closed by its client script.
            case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Cancel: break;
            default: break;
        }
    }

    #endregion

    #region MANAGEMENT

    private void loadKomisyon()
    {
        txtKomisyonAdi.Text = KomisyonPRM.KomisyonAdi;
    }

    private void saveKomisyon()
    {
        KomisyonBLL _komisyon = new KomisyonBLL(KomisyonPRM.KomisyonID,     //ID
                                                KomisyonPRM.OkulSoruBankaID,//OkulSoruBankaID
                                                txtKomisyonAdi.Text);       //Adi

        // Because the returned ID is stored, a later Save in the same window passes that ID
        // instead of the original one.
        KomisyonPRM.KomisyonID = _komisyon.Save();
    }

    #endregion
}
