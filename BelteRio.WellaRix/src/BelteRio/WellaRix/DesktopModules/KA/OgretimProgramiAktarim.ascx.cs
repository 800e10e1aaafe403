/*
 * Runs a four-step wizard inside a portal module. The user picks a sub-institution, ticks
 * course-pool entries per level tab and source year, reviews the ticked entries, then sends them
 * for transfer and sees a result per course. The active view of multiView decides what
 * btnIleriClick and btnGeriClick do. The ticked entries live in ListDersHavuzlari in ViewState,
 * which the checkbox handler, the SelectAll/DeselectAll command and grid binding all read and
 * change. grdNeedDataSource supplies each grid's rows, and grdItemDataBound formats cells and
 * restores ticks from that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.IO;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class OgretimProgramiAktarim : BelteRio.GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// The numeric values (viewKurumlar = 0 to viewIslemSonucu = 3) must follow the order of
        /// the View controls in multiView, because both button handlers compare them with
        /// ActiveViewIndex.
        /// </summary>
        private enum Views
        {
            viewKurumlar,
            viewDersler,
            viewSecilenDersler,
            viewIslemSonucu
        }

        /// <summary>
        /// The values 0 to 3 are matched against the integer in each result row's IslemSonucu cell
        /// in grdItemDataBound, so reordering them changes which message a row shows.
        /// </summary>
        private enum IslemSonucu
        {
	        IslemBasarisiz,
            SadeceDersHavuzuBasarili,   
		    SadeceDersHavuzuAktarildi,  
		    DersHavuzuOgretimProgramiBasarili 
        }

        /// <summary>
        /// Empty until the first Next from viewKurumlar stores the chosen ID, so that first step
        /// normally counts as a change of institution and runs the setup.
        /// </summary>
        private String SelectedOkulId
        {
            get
            {
                if (ViewState["SelectedOkulId"] == null)
                    return String.Empty;
                else 
                    return ViewState["SelectedOkulId"].ToString();
            }
            set { ViewState["SelectedOkulId"] = value; }
        }

        /// <summary>
        /// Created lazily and kept in ViewState so the ticked entries survive postbacks; callers
        /// change the returned list in place with Add, Remove and Clear.
        /// </summary>
        private List<DersHavuzlariPRM> ListDersHavuzlari
        {
            get
            {
                if (ViewState["ListDersHavuzlari"] == null)
                    ViewState["ListDersHavuzlari"] = new List<DersHavuzlariPRM>();                
                return (List<DersHavuzlariPRM>)ViewState["ListDersHavuzlari"];
            }
            set { ViewState["ListDersHavuzlari"] = value; }
        }

        /// <summary>
        /// An empty DataSet until the transfer in btnIleriClick replaces it with the rows parsed
        /// from the returned XML.
        /// </summary>
        private DataSet IslemSonuclari
        {
            get
            {
                if (ViewState["IslemSonuclari"] == null)
                    ViewState["IslemSonuclari"] = new DataSet();
                return (DataSet)ViewState["IslemSonuclari"];
            }
            set { ViewState["IslemSonuclari"] = value; }        
        }

        protected override void OnInit(System.EventArgs e)
        {
            // call base class
            base.OnInit(e);

            // Ensure ViewState is preserved on each page request
            this.EnableServerSideViewState = true;
        }

        /// <summary>
        /// Setup runs only on the first request; later requests keep the view, button styles and
        /// checkbox states from the previous round trip.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) 
        {
            if (Page.IsPostBack)
                return;

            multiView.SetActiveView(viewKurumlar);

            // With no education year set, Next and the whole multiView are hidden and the message
            // is shown, so the wizard cannot start; grdKurumlar also binds an empty list in this
            // case.
            if (base.currentUser.EgitimYili == EgitimYillari.BelirlenmemisYil)
            {
                lblEgitimYiliBilgileriEksikMsg.Style.Add(HtmlTextWriterStyle.Display, "block");                
                btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                multiView.Visible = false;
            }

            btnGeri.Style.Add(HtmlTextWriterStyle.Display, "none");
            
            // For the main institution the question-copy box is unticked and locked, so the
            // SaveAllSoruFromAnaKurum step in btnIleriClick does not run for it.
            if (base.currentUser.isAnaKurum)
                bcheckBoxSorulariAktar.Checked = bcheckBoxSorulariAktar.Enabled = false;
        }

        protected void grdNeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Dispatches on the grid's ID, so these strings must match the IDs of the grids
            // declared for the page.
            switch (((bGrid)source).ID)
            {
                case "grdKurumlar":
                    grdKurumlar.DataSource =
                        (base.currentUser.EgitimYili != EgitimYillari.BelirlenmemisYil)
                            ? new BagliKurumBLL().FindAltKurumlarByKurumId(base.currentUser.KurumID)
                            : new ArrayList();
                    break;
                case "grdDersHavuzu":
                    // The tab's Value holds the integer level that CreateSeviyeTabs stored, so it
                    // casts straight back to Seviyeler.
                    Seviyeler seviyeId = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);
                    // Takes the first selected row of grdKurumlar as the source institution and
                    // the year chosen in ddlEgitimYili as the source year, together with the
                    // user's current year.
                    grdDersHavuzu.DataSource = DersHavuzlariBLL.FindForOgretimProgramiAktarim(grdKurumlar.SelectedIDs[0].ToString(),
                                                                                              (EgitimYillari)Convert.ToInt32(ddlEgitimYili.SelectedValue),
                                                                                              seviyeId, base.currentUser.EgitimYili);
                    break;
                case "grdSecilenDersler":
                    // Regroups the selection in tab order and sorts each group by DersAdi with the
                    // default string comparer. Example: tabs 1 and 2 with entries (2,B), (1,Z),
                    // (1,A) give (1,A), (1,Z), (2,B).
                    List<List<DersHavuzlariPRM>> prmListSeviyeli = new List<List<DersHavuzlariPRM>>();
                    foreach (Tab tab in dhTabs.Tabs)
                    {
                        List<DersHavuzlariPRM> prmListTemp = ListDersHavuzlari.FindAll(dhPrm => dhPrm.SeviyeID == Convert.ToInt32(tab.Value));
                        if (prmListTemp.Count != 0)
                        {
                            prmListTemp.Sort((prm1, prm2) => Comparer<string>.Default.Compare(prm1.DersAdi, prm2.DersAdi));
                            prmListSeviyeli.Add(prmListTemp);
                        }
                    }
                    List<DersHavuzlariPRM> prmListSorted = new List<DersHavuzlariPRM>();
                    for (Int32 i = 0; i < prmListSeviyeli.Count; i++)
                        prmListSorted.AddRange(prmListSeviyeli[i]);

                    // Writes the sorted list back, so entries whose SeviyeID matches no current
                    // tab drop out of the stored selection, not only out of this grid.
                    ListDersHavuzlari = prmListSorted;

                    grdSecilenDersler.DataSource = ListDersHavuzlari;
                    break;
                case "grdIslemSonucu":
                    grdIslemSonucu.DataSource = IslemSonuclari;
                    break;
            }
        }

        protected void grdItemCreated(object sender, GridItemEventArgs e)
        {
            // Only header rows are handled; their column captions are set from resource strings by
            // column unique name.
            if (!(e.Item is GridHeaderItem))
                return;
            
            GridHeaderItem hItem = e.Item as GridHeaderItem;

            switch (((bGrid)sender).ID)
            {
                case "grdKurumlar":
                    hItem["IlAdi"].Text = ResourceManager.GetString("KurumTanimlama_IlAdi");
                    hItem["IlceAdi"].Text = ResourceManager.GetString("KurumTanimlama_IlceAdi");
                    hItem["ALRINIAKodu"].Text = ResourceManager.GetString("KurumTanimlama_AlriniaKodu");
                    hItem["KurumAdi"].Text = ResourceManager.GetString("KurumTanimlama_KurumAdi");
                    break;
                case "grdDersHavuzu":
                    hItem["Sira"].Text = "#";
                    hItem["DersAdi"].Text = ResourceManager.GetString("DersHavuzuBilgisi_DersAdi");
                    hItem["SeviyeID"].Text = ResourceManager.GetString("DersHavuzuBilgisi_Seviye");
                    hItem["HaftalikDersSaati"].Text = ResourceManager.GetString("DersHavuzuBilgisi_HDS");
                    hItem["Aciklama"].Text = ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuAciklama");
                    break;
                case "grdSecilenDersler":
                    hItem["Sira"].Text = "#";
                    hItem["DersAdi"].Text = ResourceManager.GetString("DersHavuzuBilgisi_DersAdi");
                    hItem["SeviyeID"].Text = ResourceManager.GetString("DersHavuzuBilgisi_Seviye");
                    hItem["HaftalikDersSaati"].Text = ResourceManager.GetString("DersHavuzuBilgisi_HDS");                    
                    break;
                case "grdIslemSonucu":
                    hItem["Sira"].Text = "#";
                    hItem["SeviyeID"].Text = ResourceManager.GetString("DersHavuzuBilgisi_Seviye");
                    hItem["DersAdi"].Text = ResourceManager.GetString("DersHavuzuBilgisi_DersAdi");
                    hItem["IslemSonucu"].Text = ResourceManager.GetString("OgretimProgramiAktarim_IslemSonucu");
                    break;
            }
        }

        protected void grdItemDataBound(object sender, GridItemEventArgs e)
        {
            if (!(e.Item is GridDataItem))
                return;

            GridDataItem item = (GridDataItem)e.Item;

            // Row number = rows already in the grid plus one, which relies on rows being added in
            // order during binding. Example: the third row sees Items.Count 2 and shows 3.
            item["Sira"].Text = (((bGrid)sender).Items.Count + 1).ToString();

            // IDs are compared as Guids, so case or formatting differences between the cell and
            // the stored string still match; a value that is not a valid Guid throws
            // FormatException.
            DersHavuzlariPRM prm = ListDersHavuzlari.Find(dhPrm =>
            {
                Guid dhID = new Guid(item[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text);
                Guid dhPrmID = new Guid(dhPrm.dersHavuzuID);
                return dhID == dhPrmID;
            });

            // Result rows carry only the ID and a code, so name and level come from the selection;
            // every result ID must therefore be in ListDersHavuzlari, or prm is null here.
            if (((bGrid)sender).ID == "grdIslemSonucu")
            {
                item[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text = prm.DersAdi;
                item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text = ((Seviyeler)Convert.ToInt32(prm.SeviyeID)).ToString();
                // The numeric code is swapped for its localized message; a code outside 0 to 3
                // stays as the bare number.
                Int32 islemSonucu = Convert.ToInt32(item["IslemSonucu"].Text);
                switch (islemSonucu)
                { 
                    case (Int32)IslemSonucu.IslemBasarisiz:
                        item["IslemSonucu"].Text = ResourceManager.GetString("OgretimProgramiAktarim_IslemBasarisiz");
                        break;
                    case (Int32)IslemSonucu.SadeceDersHavuzuBasarili:   
                        item["IslemSonucu"].Text = ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuBasarili");
                        break;
                    case (Int32)IslemSonucu.SadeceDersHavuzuAktarildi:
                        item["IslemSonucu"].Text = ResourceManager.GetString("OgretimProgramiAktarim_SadeceDersHavuzuAktarildi");
                        break;
                    case (Int32)IslemSonucu.DersHavuzuOgretimProgramiBasarili:
                        item["IslemSonucu"].Text = ResourceManager.GetString("OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili");
                        break;
                } 
                return;
            }

            // The level number becomes its enum name, the form that ChkCheckedChanged and
            // grdItemCommand later pass to Enum.IsDefined and Enum.Parse.
            item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text = ((Seviyeler)Convert.ToInt32(item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text)).ToString();

            TableCell hd = item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI];
            // Convert.ToInt32 on a decimal rounds half to even, so 2.5 shows as 2 and 3.5 as 4;
            // the checkbox handlers read this rounded text back into haftalikDersSaati.
            hd.Text = Convert.ToInt32(Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text)).ToString();

            String controlsID = String.Empty;
            switch (((bGrid)sender).ID)
            {
                case "grdDersHavuzu":
                    controlsID = "chkSec";
                    // The decoded cell must parse as an integer; any non-zero count is shown in
                    // green as defined, zero in red as not defined.
                    if (Convert.ToInt32(Server.HtmlDecode(item["DugumSayisi"].Text)) != 0)
                    {
                        item["Aciklama"].Text = ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimli");
                        item["Aciklama"].Style.Add(HtmlTextWriterStyle.Color, "#00FF00");
                    }
                    else
                    {
                        item["Aciklama"].Text = ResourceManager.GetString("OgretimProgramiAktarim_OgretimProgramiTanimsiz");
                        item["Aciklama"].Style.Add(HtmlTextWriterStyle.Color, "#FF0000");
                    }
                    break;
                case "grdSecilenDersler":
                    controlsID = "chkSdSec";
                    break;
            }
            
            // Ticks the box exactly when the row is in the selection, so ticks are restored after
            // tab switches and rebinds.
            bCheckBox chk = (bCheckBox) item["checkbox"].FindControl(controlsID);
            chk.Checked = (prm == null) ? false : true;
        }

        protected void grdItemCommand(object source, GridCommandEventArgs e)
        {
            // True for SelectAll and false for DeselectAll; every other command has returned
            // before the loop.
            Boolean hepsiniSecVeyaBirakVeyaNone = false;
            switch (e.CommandName)
            {
                // Only SelectAll and DeselectAll change the boxes; other commands leave the
                // selection as it is.
                case "SelectAll":
                    hepsiniSecVeyaBirakVeyaNone = true;
                    break;
                case "DeselectAll":
                    break;
                default:
                    return;
            }
            // Acts only on rows now in the grid, so on grdDersHavuzu this covers the visible level
            // tab alone.
            foreach (GridDataItem item in ((bGrid)source).Items)
            {
                String controlsID = String.Empty;
                switch (((bGrid)source).ID)
                {
                    case "grdDersHavuzu":
                        controlsID = "chkSec";
                        break;
                    case "grdSecilenDersler":
                        controlsID = "chkSdSec";
                        break;
                }

                bCheckBox chk = (bCheckBox)item["checkbox"].FindControl(controlsID);
                chk.Checked = hepsiniSecVeyaBirakVeyaNone;

                if (hepsiniSecVeyaBirakVeyaNone) //seç
                {
                    GridDataItem dataItem = item;
                    // Adds a row only if no entry has the same ID string, so repeated SelectAll
                    // does not create duplicates; this match is exact text, unlike the Guid
                    // comparison in grdItemDataBound.
                    DersHavuzlariPRM prm = ListDersHavuzlari.Find(dhPrm => dhPrm.dersHavuzuID == dataItem[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text);
                    if (prm == null)
                    {
                        DersHavuzlariPRM prmN = new DersHavuzlariPRM();
                        prmN.dersHavuzuID = item[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text;
                        prmN.okulSeviyeID = item[DersHavuzlariBLL.DAL.FIELD_OKULSEVIYEID].Text;
                        prmN.okulDersID = item[DersHavuzlariBLL.DAL.FIELD_OKULDERSID].Text;
                        prmN.haftalikDersSaati = Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);
                        prmN.DersAdi = item[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;
                        // The level cell holds an enum name after data binding; SeviyeID is set
                        // only when that name is a defined Seviyeler member.
                        if (Enum.IsDefined(typeof(BelteRio.GNL.Enumeration.Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text))
                        {
                            BelteRio.GNL.Enumeration.Seviyeler seviye = (Seviyeler)Enum.Parse(typeof(BelteRio.GNL.Enumeration.Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text, true);
                            prmN.SeviyeID = (Int32)seviye;
                        }
                        ListDersHavuzlari.Add(prmN);
                    }
                }
                else
                {
                    GridDataItem dataItem = item;
                    DersHavuzlariPRM prm = ListDersHavuzlari.Find(dhPrm => dhPrm.dersHavuzuID == dataItem[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text);
                    // Removes the matching entry; when the row was not selected, Find returns null
                    // and Remove changes nothing.
                    ListDersHavuzlari.Remove(prm);
                }
            }
        }

        protected void btnGeriClick(object sender, EventArgs e)
        {
            // Each case steps back one view. Going back to viewKurumlar keeps the selection, which
            // is cleared only if Next later finds a different institution.
            switch (multiView.ActiveViewIndex)
            {
                case (int)Views.viewDersler:
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "none");
                    multiView.SetActiveView(viewKurumlar);
                    break;
                case (int)Views.viewSecilenDersler:
                    multiView.SetActiveView(viewDersler);
                    grdDersHavuzu.Rebind();
                    // Removes the confirmation script added on the way to viewSecilenDersler, so
                    // Next on the course view moves on without a prompt.
                    btnIleri.OnClientClick = "";
                    break;
                case (int)Views.viewIslemSonucu:
                    multiView.SetActiveView(viewSecilenDersler);
                    // Shows Next again, since the transfer step hid it.
                    btnIleri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    break;
            }
        }

        protected void btnIleriClick(object sender, EventArgs e)
        {
            switch (multiView.ActiveViewIndex)
            {
                case (int)Views.viewKurumlar:
                    // Without a selected institution nothing happens and the view stays.
                    if (grdKurumlar.SelectedIDs.Count <= 0)
                        return;
                    // A changed institution clears the old selection, then fills the years and
                    // tabs before the rebind, because grdNeedDataSource reads ddlEgitimYili and
                    // dhTabs.SelectedTab.
                    if (SelectedOkulId != grdKurumlar.SelectedIDs[0].ToString())
                    {
                        ListDersHavuzlari.Clear();
                       
                        SelectedOkulId = grdKurumlar.SelectedIDs[0].ToString();
                        FillEgitimYillari();
                        CreateSeviyeTabs();
                        grdDersHavuzu.Rebind();                        
                    }

                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    multiView.SetActiveView(viewDersler);
                    break;

                case (int)Views.viewDersler:
                    multiView.SetActiveView(viewSecilenDersler);
                    grdSecilenDersler.Rebind();
                    // From now on Next asks for client-side confirmation before the transfer
                    // postback.
                    btnIleri.OnClientClick = new BelteRio.Web.ToolboxControls.Component.bMessageBox(this).getConfirmMessage("OgretimProgramiAktarim_AktarimMsg", "OgretimProgramiAktarim_AktarimTtl");
                    break;

                case (int)Views.viewSecilenDersler:
                    try 
	                {
                        // Empties the rows of an earlier run so its results do not mix with the
                        // new ones.
                        if (IslemSonuclari.Tables.Count != 0)
                            IslemSonuclari.Tables[0].Clear();

                        // The selection is serialized to XML and sent with the user's own school
                        // ID, the current year and the flag for transferring only course pools;
                        // the reply is an XML result document.
                        XmlDocument sonuclar =
                            DersHavuzlariBLL.DersHavuzuAktarWithOgretimProgrami(base.currentUser.RealOkulID,
                                                                                XMLConverter.MakeXmlForDersHavuzlari(
                                                                                    ListDersHavuzlari),
                                                                                base.currentUser.EgitimYili,
                                                                                chkSadeceDersHavuzlari.Checked);
                        // Question copying from the main institution runs after the transfer and
                        // only when its box is ticked.
                        if (bcheckBoxSorulariAktar.Checked)
                        {
                            SorularBLL sb = new SorularBLL();
                            sb.SaveAllSoruFromAnaKurum(currentUser.AnaKurumID, currentUser.KurumID);
                        }

                        // Parses the reply into a fresh DataSet that becomes grdIslemSonucu's
                        // source; grdItemDataBound then turns its codes into messages.
                        DataSet ds = new DataSet();
                        StringReader stringReader = new StringReader(sonuclar.InnerXml);
                        ds.ReadXml(stringReader);

                        IslemSonuclari = ds;

                        multiView.SetActiveView(viewIslemSonucu);
                        grdIslemSonucu.Rebind();
                        // Hides Next, because the result view is the last step.
                        btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
	                }
	                catch (Exception)
	                {
                        throw;
	                }
                    break;
            }
        }

        protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
        {
            // Rebinding loads the clicked level's rows, and grdItemDataBound re-ticks those
            // already selected.
            grdDersHavuzu.Rebind();
        }

        private void FillEgitimYillari()
        {
            // Binds every EgitimYillari value before a selection is chosen.
            ddlEgitimYili.DataSourceEnum = typeof(EgitimYillari);
            ddlEgitimYili.DataBind();
            // For the user's own school the current year is removed and the entry before it is
            // selected. Example: items Y1, Y2, Y3 with Y2 current at index 1 leave Y1, Y3, and
            // index 0 selects Y1.
            if (grdKurumlar.SelectedIDs[0].ToString() == base.currentUser.RealOkulID)
            {
                ddlEgitimYili.SelectedValue = ((Int32)base.currentUser.EgitimYili).ToString();
                Int32 index = ddlEgitimYili.SelectedIndex;

                ddlEgitimYili.Items.Remove(ddlEgitimYili.SelectedItem);
            
                ddlEgitimYili.SelectedIndex = index - 1;
            }
            else
            {
                // Any other institution starts on the user's current year, which stays in the
                // list.
                ddlEgitimYili.SelectedValue = ((Int32)base.currentUser.EgitimYili).ToString();
            }
        }
        
        private void CreateSeviyeTabs()
        {
            dhTabs.Tabs.Clear();
            // IlkokulOrtaokul schools get tabs from Sinif1 to Sinif9; other schools start at
            // OgrenciTakibiGirisKura and end at the school's OgretimSuresi plus 10, so
            // OgretimSuresi 4 ends at enum value 14.
            Seviyeler baslangicSeviyesi =
                (base.currentUser.OkulGrubu == OkulGrup.IlkokulOrtaokul)
                    ? Seviyeler.Sinif1
                    : Seviyeler.OgrenciTakibiGirisKura;
            Seviyeler OgretimSuresi;

            if (base.currentUser.OkulGrubu == OkulGrup.IlkokulOrtaokul)
            {
                OgretimSuresi = Seviyeler.Sinif9;
            }
            else
            {
                OkulBLL bllOkul = new OkulBLL();
                bllOkul.ConvertToEntity(OkulBLL.Get(base.currentUser.RealOkulID));
                OgretimSuresi = (Seviyeler)(bllOkul.OgretimSuresi + 10);
            }
            // GS_Kurum licences override both bounds with Siniflandirilmamis to Sinif12.
            if (base.currentUser.LisansTipi == LisansTipleri.GS_Kurum)
            {
                baslangicSeviyesi = Seviyeler.Siniflandirilmamis;
                OgretimSuresi = Seviyeler.Sinif12;
            }
            // Adds one tab per integer in the inclusive range, with the integer as Value and the
            // enum description as text.
            for (Int32 i = Convert.ToInt32(baslangicSeviyesi); i <= Convert.ToInt32(OgretimSuresi); i++)
            {
                Tab tab = new Tab(BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)i),
                                  i.ToString());
                dhTabs.Tabs.Add(tab);
            }
            // Selects the end level's tab, which exists whenever the start is not above the end;
            // if it were missing, FindTabByValue would give no tab to take Index from.
            dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(OgretimSuresi).ToString()).Index;
        }

        protected void ddlEgitimYili_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new source year invalidates the ticked entries, so the selection is cleared before
            // the rows are reloaded.
            ListDersHavuzlari.Clear();
            grdDersHavuzu.Rebind();
        }

        protected void ChkCheckedChanged(object sender, EventArgs e)
        {
            if (((bCheckBox) sender).Checked)
            {
                // The checkbox sits in a cell inside the row, so two Parent steps reach the
                // GridDataItem.
                GridDataItem item = (GridDataItem) ((Control) sender).Parent.Parent;
                DersHavuzlariPRM prm = new DersHavuzlariPRM();
                prm.dersHavuzuID = item[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text;
                prm.okulSeviyeID = item[DersHavuzlariBLL.DAL.FIELD_OKULSEVIYEID].Text;
                prm.okulDersID = item[DersHavuzlariBLL.DAL.FIELD_OKULDERSID].Text;
                prm.haftalikDersSaati = Convert.ToDecimal(item[DersHavuzlariBLL.DAL.FIELD_HAFTALIKDERSSAATI].Text);
                prm.DersAdi = item[DersHavuzlariBLL.DAL.FIELD_DERSADI].Text;
                if (Enum.IsDefined(typeof (Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text))
                {
                    Seviyeler seviye =
                        (Seviyeler) Enum.Parse(typeof (Seviyeler), item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text, true);
                    prm.SeviyeID = (int) seviye;
                }
                // Adds without a duplicate check; this relies on grdItemDataBound having ticked
                // the box for any row already selected, so a tick event only comes from an
                // unselected row.
                ListDersHavuzlari.Add(prm);
            }
            else
            {
                // Unticking removes the entry with the same ID string; if none exists, Remove
                // finds nothing and the list stays unchanged.
                DersHavuzlariPRM prm =
                    ListDersHavuzlari.Find(
                        dhPrm =>
                        dhPrm.dersHavuzuID ==
                        ((GridDataItem) ((Control) sender).Parent.Parent)[DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID].Text);
                ListDersHavuzlari.Remove(prm);
            }
        }
    }
}
