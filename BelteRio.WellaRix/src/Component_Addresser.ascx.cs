/*
 * A user control that edits one address through a province list, a district list filtered by the
 * chosen province, text boxes for address, postal code and neighbourhood, an ID box and an
 * optional contact checkbox. The Adres property copies data both ways between an AdresBLL entity
 * and these controls, and save writes the rebuilt entity inside the caller's transaction.
 * Provinces are bound on the first load. Districts are bound again whenever a province is
 * selected, whether the user selects it or the IlceID setter does.
 */
#region Using Directives
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using System.Data.SqlClient;
using BelteRio.GNL.Business.Entities;
using System.Data.Common;
#endregion
public partial class Component_Addresser : PortalModuleControl
{
    private AdresBLL _Adres;
    
    public AdresBLL Adres 
    {
        // One cached entity is reused, and its fields are overwritten from the current control
        // values on each read, so edits made after the last set are included.
        get
        {
            if (_Adres == null) { _Adres = new AdresBLL(); }
            _Adres.AdresID = AdresID;
            _Adres.IlceID = IlceID;
            _Adres.Adres = Adresi;
            _Adres.PostaKodu = PostaKodu;
            _Adres.Semt = Semt;
            _Adres.Irtibat = Irtibat;
            return _Adres;
        }
        // Keeps the given entity and copies each field into the controls; the district goes
        // through IlceID, so the province and district lists are bound and selected to match it.
        set
        {
            _Adres = value;
            AdresIDTextBox.Text = AdresID = _Adres.AdresID;
            IlceID = _Adres.IlceID;
            AdresTextBox.Text = Adresi = _Adres.Adres;
            PostaKoduTextBox.Text = PostaKodu = _Adres.PostaKodu;
            SemtTextBox.Text = Semt = _Adres.Semt;
            IrtibatBCheckBox.Checked = Irtibat =  _Adres.Irtibat;
        }
    }
    public string AdresID
    {
        get { return AdresIDTextBox.Text; }
        set { AdresIDTextBox.Text = value; }
    }
    public int IlceID
    {
        get { return bdropdownlist_Ilce.SelectedValueInt32; }
        // Looks up the district row to find its province. If the province ID is 0, the province
        // list is set to 0 and no district is selected. Otherwise provinces are bound if the list
        // is still empty, the province is selected, its districts are bound and only then is the
        // district selected, because the district list must be filled first.
        set
        {
            DataRow dr = IlceBLL.Get(value.ToString());
            int ilID = (int)dr[IlBLL.DAL.FIELD_IL_ID];
            if (ilID == 0)
            {
                bdropdownlist_Il.SelectedValueInt32 = 0;
                return;
            }
            else
            {
                if (bdropdownlist_Il.Items.Count <= 0)
                { FillIller(); }
                bdropdownlist_Il.SelectedValueInt32 = ilID;
                FillIlceler();
                bdropdownlist_Ilce.SelectedValueInt32 = value;
            }
        }
    }
    public string Adresi
    {
        get { return AdresTextBox.Text; }
        set { AdresTextBox.Text = value; }
    }
    public string PostaKodu
    {
        get { return PostaKoduTextBox.Text; }
        set { PostaKoduTextBox.Text = value; }
    }
    public string Semt
    {
        get { return SemtTextBox.Text; }
        set { SemtTextBox.Text = value; }
    }
    public bool Irtibat
    {
        get
        {
            // When the contact row is hidden, the address counts as a contact address whatever the
            // checkbox holds.
            if (!IrtibatVisible)
                return true;
            else
                return IrtibatBCheckBox.Checked;
        }
        set { IrtibatBCheckBox.Checked = value; }
    }

    #region Properties
    /// <summary>
    /// Label alaninin genisligi.(Ekranda hizayi saglayabilmek icin)
    /// </summary>
    [System.ComponentModel.Category("Misc"),
    System.ComponentModel.Description("Label alaninin genisligi.(Ekranda hizayi saglayabilmek icin)")]
    public string LabelCellWidth
    {
        set { this.ViewState["LabelCellWidth"] = value; }
        get
        {
            // Defaults to 150px and writes that default into ViewState on the first read.
            if (this.ViewState["LabelCellWidth"] == null)
                this.ViewState["LabelCellWidth"] = "150px";
            return this.ViewState["LabelCellWidth"].ToString();
        }
    }
    /// <summary>
    /// Irtibat gosterilsin
    /// </summary>
    [System.ComponentModel.Category("Misc"),
    System.ComponentModel.Description("Irtibat gosterilsin")]
    public bool IrtibatVisible
    {
        set
        {
            this.ViewState["IrtibatVisible"] = value;
            IrtibatRow.Visible = value;
        }
        get
        {
            if (this.ViewState["IrtibatVisible"] == null)
                this.ViewState["IrtibatVisible"] = true;
            return (bool)this.ViewState["IrtibatVisible"];
        }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the lists are not bound again.
        if (Page.IsPostBack) return;
        FillIller();
    }
    private void FillIller()
    {
        // Returns when the list already has items, so calls from Page_Load and from the IlceID
        // setter bind provinces only once.
        if (bdropdownlist_Il.Items.Count > 0) return;
        bdropdownlist_Il.DataValueField = IlBLL.DAL.FIELD_IL_ID;
        bdropdownlist_Il.DataTextField = IlBLL.DAL.FIELD_ILADI;
        bdropdownlist_Il.DataSource = IlBLL.Find();

        bdropdownlist_Il.DataBind();
        bdropdownlist_Il.SelectedIndex = 0;
    }
    private void FillIlceler()
    {
        // A province value of -1 empties the district list instead of querying districts.
        if (bdropdownlist_Il.SelectedValueInt32 == -1)
        {
            bdropdownlist_Ilce.Items.Clear();
            return;
        }

        bdropdownlist_Ilce.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
        bdropdownlist_Ilce.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;
        bdropdownlist_Ilce.DataSource = IlceBLL.Find_ByIlID(bdropdownlist_Il.SelectedValueInt32);
        bdropdownlist_Ilce.DataBind();
    }
    public string save(DbTransaction transaction)
    {
        // A district of -1 means none is chosen, so nothing is saved and an empty string is
        // returned; otherwise the result of AdresBLL.Save is passed on.
        if (Adres.IlceID == -1)
            return string.Empty;
        else
            return Adres.Save(transaction);
    }

    protected void bdropdownlist_Il_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillIlceler();
    }
}
