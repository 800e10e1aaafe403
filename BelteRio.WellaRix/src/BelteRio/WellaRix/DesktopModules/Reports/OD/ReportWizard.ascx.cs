/*
 * Code-behind for a user control that pairs a tree view with many option panels, each panel
 * holding its own drop-down lists, text boxes and link buttons. On the first request it fills the
 * tree, selects every entry in the category selector and loads the class selector for the
 * signed-in user's active exam, school and user ID; later postbacks skip that and keep what the
 * controls already hold. A click on a tree node hides every panel, then passes the node's value to
 * showActiveDiv unless the value starts with "@". Server-side view state is switched on during
 * Init, before Page_Load and the node-click handler run. checkSinifSelected gives any caller one
 * test for an empty class selection and shows a message box when it fails.
 */
using System;


using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.Enumeration;
using System.Web.UI;
using BelteRio.IZL.Business;
using BelteRio.OD.Business;
using BelteRio.KA.Business;
using BelteRio.GNL.Business;
using FENRARIO.WEBDershane.Business;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : GNL.Business.PortalModuleControl
    {
        #region Kontroller

        /// <summary>
        /// Protected fields whose names match control IDs in the .ascx markup, so ASP.NET assigns
        /// the declared controls to them when the control is built; renaming a field without
        /// renaming the matching markup ID breaks that link.
        /// </summary>
        protected bPanel MainPanel;
        protected RadSplitter Radsplitter;
        protected RadPane radPaneTW;
        protected bLabel bLabelSinav;
        /// <summary>
        /// A HiddenField renders as a hidden input, so whatever value it holds is posted back with
        /// every request and restored on the server.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnSelectedNode;
        /// <summary>
        /// Its NodeClick event is handled by bTRW_NodeClick below, which reads the tree's
        /// SelectedNode rather than the node carried in the event arguments.
        /// </summary>
        protected bTreeView bTRW;
        protected RadPane radpaneSelectors;
        /// <summary>
        /// The two selectors are typed as the classes of other user controls, so Page_Load can call
        /// their public members (SelectAllKategori, isIlceGroup, load) and checkSinifSelected can
        /// read SeletedItemCount directly.
        /// </summary>
        protected DesktopModules_Reports_OD_Selectors_KategoriSelector KategoriSelectorMain;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSinifSelector;
        protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
        protected RadPane radPaneListe;
        /// <summary>
        /// From here the fields are declared in runs: a div, then the legend label, labels,
        /// drop-down lists, text boxes and link button listed after it up to the next div.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divBlank;
        protected bLabel bLabelblank;
        /// <summary>
        /// The div IDs form numbered runs (0 to 6, then 100 to 110, 201 to 204, 301 to 306, 351 to
        /// 356, 400, 451 to 454, 501 to 502, 551, 600, 701 to 703 and 721 to 723); any new panel
        /// needs a markup control with a matching ID as well as a field here.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl div0;
        protected bLegendLabel bLegendLabel3;
        protected bLabel blabel7;
        protected bDropDownList bDropDownList_OkulTurleri_PuanDerslerBazinda;
        protected bLabel blabel8;
        protected bDropDownList bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda;
        protected bLinkButton bLinkButton_OkulTurleri_PuanDerslerBazinda;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected bLegendLabel bLegendLabel6;
        protected bLabel blabel14;
        protected bDropDownList bDropDownList_EnBasariliOgrenci_PuanTuru;
        protected bLabel blabel13;
        protected bTextBox bTextBox_SinavBazindaListe_EnBasariliOgrenci_OgrenciSayisi;
        protected bLinkButton bLinkButton_SinavBazindaListe_EnBasariliOgrenci;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div2;
        protected bLegendLabel bLegendLabel23;
        protected bLinkButton bLinkButton_TumListeler_MaddeAnalizleri;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div3;
        protected bLegendLabel bLegendLabel25;
        protected bLinkButton bLinkButton_TumListeler_Detayli_MaddeAnalizleri;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div4;
        protected bLegendLabel bLegendLabel26;
        protected bLabel blabel34;
        protected bDropDownList bDropDownList_TumListeler_EnBasariliSiniflar;
        protected bLabel blabel35;
        protected bTextBox bTextBox_TumListeler_EnBasariliSiniflar;
        protected bLinkButton bLinkButton1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div5;
        protected bLegendLabel bLegendLabel33;
        protected bLabel blabel41;
        protected bDropDownList bDropDownList_KatilimOraniOrder;
        protected bLinkButton bLinkButton3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div6;
        protected bLegendLabel bLegendLabel36;
        protected bLinkButton bLinkButton5;
        /// <summary>
        /// Second run of panels, numbered from 100; like the first, each div's controls follow it
        /// in declaration order.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl div100;
        protected bLegendLabel bLegendLabel;
        protected bLabel blabel1;
        protected bDropDownList bDropDownList_PuanTuru;
        protected bLabel blabel2;
        protected bDropDownList bDropDownList_SiralamaPuanBazinda;
        protected bLinkButton bLinkButton_PuanBazinda;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div101;
        protected bLegendLabel bLegendLabel1;
        protected bLabel blabel3;
        protected bDropDownList bDropDownList_SinavDersleri;
        protected bLabel blabel4;
        protected bDropDownList bDropDownList_SiralamaDersBazinda;
        protected bLinkButton bLinkButton_DersBazinda;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div102;
        protected bLegendLabel bLegendLabel2;
        protected bLabel blabel5;
        protected bDropDownList bDropDownList_PuanTuru_Dersler;
        protected bLabel blabel6;
        protected bDropDownList bDropDownList_SiralamaPuanBazinda_Dersler;
        protected bLinkButton bLinkButton_PuanTuru_Dersler;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div103;
        protected bLegendLabel bLegendLabel7;
        protected bLabel blabel17;
        protected bDropDownList bDropDownList_IlceListeleri_IlceAdi;
        protected bLabel blabel15;
        protected bDropDownList bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru;
        protected bLabel blabel16;
        protected bTextBox bTextBox_IlceListeleri_EnBasariliOgrenci_OgrenciSayisi;
        protected bLinkButton bLinkButton_IlceListeleri_EnBasariliOgrenci;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div104;
        protected bLegendLabel bLegendLabel34;
        protected bLabel blabel43;
        protected bDropDownList bDropDownList_IlceBazinda_SinavaKatilimOranlari_Ilce;
        protected bLabel blabel42;
        protected bDropDownList bDropDownList_KatilimOraniIlceOrder;
        protected bLinkButton bLinkButton_IlceBazindaListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div105;
        protected bLegendLabel bLegendLabel35;
        protected bLabel blabel44;
        protected bDropDownList bDropDownList_IlceBazindaKonuAnalizi;
        protected bLabel blabel45;
        protected bDropDownList bDropDownList_KonuAnaliziIlce_Ders;
        protected bLinkButton bLinkButton4;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div106;
        protected bLegendLabel bLegendLabel37;
        protected bLabel blabel48;
        protected bDropDownList bDropDownList_KonuBazindaIlceAnalizi_Dersler;
        protected bLinkButton bLinkButton_KonuBazindaIlceAnalizi_Dersler;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div107;
        protected bLegendLabel bLegendLabel38;
        protected bLinkButton bLinkButton_DersBazindaIlceAnalizi;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div108;
        protected bLegendLabel bLegendLabel39;
        protected bLinkButton bLinkButton_DersBazindaIlceAnalizi_Dersler;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div109;
        protected bLegendLabel bLegendLabel45;
        protected bLinkButton bLinkButton11;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div110;
        protected bLegendLabel bLegendLabel46;
        protected bLabel blabel49;
        protected bDropDownList bDropDownList_IlceDersGecmisSinavBasarilari;
        protected bLinkButton bLinkButton12;
        /// <summary>
        /// Third run, numbered from 201.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl div201;
        protected bLegendLabel bLegendLabel4;
        protected bLabel blabel9;
        protected bDropDownList bDropDownList_PuanTuru_Okul;
        protected bLabel blabel10;
        protected bDropDownList bDropDownList_SiralamaPuanBazinda_Okul;
        protected bLinkButton bLinkButton_PuanBazinda_Okul;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div202;
        protected bLegendLabel bLegendLabel5;
        protected bLabel blabel46;
        protected bDropDownList bDropDownList_OkulListeleri_DersBazinda_IlceAdi;
        protected bLabel blabel11;
        protected bDropDownList bDropDownList_SinavDersleri_Okul;
        protected bLabel blabel12;
        protected bDropDownList bDropDownList_SiralamaDersBazinda_Okul;
        protected bLinkButton bLinkButton_DersBazinda_Okul;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div203;
        protected bLegendLabel bLegendLabel29;
        protected bLabel blabel50;
        protected bDropDownList bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru;
        protected bLinkButton bLinkButton_OkulListeleri_GecmisSinavlar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div204;
        protected bLegendLabel bLegendLabel30;
        protected bLabel blabel38;
        protected bDropDownList bDropDownList_GecmisSinavlarDers;
        protected bLinkButton bLinkButton_GecmisSinavlarDers;
        /// <summary>
        /// Fourth run, numbered from 301; div306 is declared between div301 and div302, so
        /// declaration order does not follow the numbers here.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl div301;
        protected bLegendLabel bLegendLabel8;
        protected bLabel blabel19;
        protected bDropDownList bDropDownList_OkulIciListeler_PuanTuru;
        protected bLabel blabel20;
        protected bTextBox bTextBox_OkulIciListeler_OgrenciSayisi;
        protected bLinkButton bLinkButton_OkulIciListeler_EnBasariliOgrenciler;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div306;
        protected bLegendLabel bLegendLabel13;
        protected bLabel blabel27;
        protected bDropDownList bDropDownList_OkulIciListeler_PuanTuru_OkulDahil;
        protected bLabel blabel28;
        protected bTextBox bTextBox_OkulIciListeler_PuanTuru_OkulDahil;
        protected bLinkButton bLinkButton_OkulIciListeler_PuanTuru_OkulDahil;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div302;
        protected bLegendLabel bLegendLabel9;
        protected bLabel blabel18;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleri_SinavSiraliListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div303;
        protected bLegendLabel bLegendLabel11;
        protected bLabel blabel22;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe;
        protected bLabel blabel24;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_SiralamaTuru;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleri_OkulSiraliListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div304;
        protected bLegendLabel bLegendLabel10;
        protected bLabel blabel21;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe;
        protected bLabel blabel25;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Siralama;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div305;
        protected bLegendLabel bLegendLabel12;
        protected bLabel blabel23;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan;
        protected bLabel blabel26;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Siralama;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan;
        /// <summary>
        /// Run numbered from 351.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl div351;
        protected bLegendLabel bLegendLabel14;
        protected bLabel blabel29;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe;
        protected bLabel blabel36;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Siralama;
        protected bLinkButton bLinkButtonb_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div352;
        protected bLegendLabel bLegendLabel15;
        protected bLabel blabel30;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe;
        protected bLabel blabel37;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Siralama;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div353;
        protected bLegendLabel bLegendLabel16;
        protected bLabel blabel31;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok;
        protected bLabel blabel32;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Siralama;
        protected bLinkButton bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div354;
        protected bLegendLabel bLegendLabel28;
        protected bLabel blabel39;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu;
        protected bLinkButton bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div355;
        protected bLegendLabel bLegendLabel31;
        protected bLabel blabel40;
        protected bDropDownList bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim;
        protected bLinkButton bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div356;
        protected bLegendLabel bLegendLabel32;
        protected bLinkButton bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div400;
        protected bLegendLabel bLegendLabel17;
        protected bLabel blabel33;
        /// <summary>
        /// This field's name starts with a capital B, unlike the other drop-down lists, so any code
        /// referring to it must use that exact spelling.
        /// </summary>
        protected bDropDownList BDropDownList_KarneTuru;
        protected bLinkButton bLinkButton_KarneTuru;
        protected bLegendLabel bLegendLabel18;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div451;
        protected bLegendLabel bLegendLabel19;
        protected bLinkButton bLinkButton_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div452;
        protected bLegendLabel bLegendLabel20;
        protected bLinkButton bLinkButton_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div453;
        protected bLegendLabel bLegendLabel21;
        protected bLinkButton bLinkButton_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div454;
        protected bLegendLabel bLegendLabel40;
        protected bLinkButton bLinkButton6;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div501;
        protected bLegendLabel bLegendLabel22;
        protected bLinkButton bLinkButton_OkulIciListeler_MaddeAnalizleri_SinifBazinda;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div502;
        protected bLegendLabel bLegendLabel24;
        protected bLinkButton bLinkButton_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div551;
        protected bLegendLabel bLegendLabel27;
        protected bLinkButton bLinkButton2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div701;
        protected bLegendLabel bLegendLabel42;
        protected bLinkButton bLinkButton8;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div702;
        protected bLegendLabel bLegendLabel43;
        protected bLinkButton bLinkButton9;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div703;
        protected bLegendLabel bLegendLabel44;
        protected bLinkButton bLinkButton10;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div600;
        protected bLegendLabel bLegendLabel41;
        protected bLinkButton bLinkButton7;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div721;
        protected bLegendLabel bLegendLabel47;
        protected bLinkButton bLinkButton13;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div722;
        protected bLegendLabel bLegendLabel48;
        protected bLabel blabel51;
        protected bDropDownList bDropDownList_SinifPuanFrekansListesi_PuanTuru;
        protected bLinkButton bLinkButton14;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div723;
        protected bLegendLabel bLegendLabel49;
        protected bLabel blabel52;
        protected bDropDownList bDropDownList_SinifDers_PuanFrekansListesi;
        /// <summary>
        /// BRadioButton_Net and BRadioButton_Dogru are the only radio buttons declared in the
        /// class; both are declared after div723's drop-down list and before its link button,
        /// bLinkButton15.
        /// </summary>
        protected bRadioButton BRadioButton_Net;
        protected bRadioButton BRadioButton_Dogru;
        protected bLinkButton bLinkButton15;

        #endregion

        #region Page Eventleri

        /// <summary>
        /// The base OnInit runs first, so any setup in the base class sees the previous value of
        /// EnableServerSideViewState; the flag is set only after that.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Setting it during Init puts the flag in place before Page_Load and the postback
            // event handlers such as bTRW_NodeClick run on the same request.
            this.EnableServerSideViewState = true;
        }

        /// <summary>
        /// Runs on every request, but does its work only on the first one.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the tree, category selection and class selector are not rebuilt; they
            // keep the state carried over from the last request, and reloading them here would
            // reset the user's tree selection and chosen classes on every click.
            if (!Page.IsPostBack)
            {
                LoadReportWizardTreeview();
                // Every category starts out selected when the control is first shown.
                KategoriSelectorMain.SelectAllKategori();

                // The flag is set before load, so load sees it as true when it builds the class
                // list.
                SinifSelector.isIlceGroup = true;
                // All three arguments come from currentUser on the base class: its active exam ID,
                // its school ID and the user ID of its Kullanici.
                SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);
            }
        }

        /// <summary>
        /// Handles a click on any tree node; it always clears the panels first, so at most the
        /// panel chosen by showActiveDiv is left visible after a click.
        /// </summary>
        protected void bTRW_NodeClick(object o, RadTreeNodeEventArgs e)
        {

            // This runs before the "@" test, so even a click on an "@" node leaves the panels
            // hidden.
            hideAllDivs();
            // The node's Value, not its text, decides what happens next; the test below reads its
            // first character, so every node value is expected to be at least one character long.
            String sender = bTRW.SelectedNode.Value;
            // Values beginning with "@" show no panel. For example, a node valued "@abc" returns
            // here with all panels hidden, while a node valued "abc" goes on to showActiveDiv.
            if (sender.Substring(0, 1) == "@")
            {
                return;
            }
            // The value is passed unchanged, so a node's value must be the key showActiveDiv
            // expects for the panel it should reveal.
            showActiveDiv(sender);
        }
        #endregion

        #region Custom Methodlar
        /// <summary>
        /// Guard that returns true only when the class selector reports more than zero selected
        /// items (one selected class passes, zero fails). On failure it shows a message box before
        /// returning false, so a caller can simply stop when it gets false without showing a
        /// message of its own.
        /// </summary>
        private bool checkSinifSelected()
        {
            if (SinifSelector.SeletedItemCount > 0)
            {
                return true;
            }
            else
            {
                // The string is passed to showMessage as it stands, and the message box is built
                // with this control as its owner.
                new bMessageBox(this).showMessage("ReportWizard_OkulSeciniz");
                return false;
            }
        }
        #endregion
    }
}
