namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public partial class OgrenciHedefTanimlama
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableSinif;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdOgrenciSelector;
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel bPanel1;
        protected global::BelteRio.WellaRix.DesktopModules.Yonlendirme.Selectors.GenelOgrenciSelector OgrenciSelector;
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel bPanelOgrenci;
        protected global::BelteRio.Web.ToolboxControls.Component.bTabStript RadTabStrip1;
        protected global::System.Web.UI.WebControls.Panel aspPanel_HedefTanimlama;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid C2;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionbar;
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel aspPanel_YeniHedef;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Il;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_OkulTuru;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trMeslek;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel8;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Meslek;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_HedefOkul;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trFakulte;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel9;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Fakulte;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel4;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_HedefBolum;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel7;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox bTextBox_HedefBolumPuani;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel5;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SinavTuru;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPuanTipi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel6;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_PuanTuru;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar_HedefSave;
        protected global::System.Web.UI.WebControls.Panel aspPanel_HedefIzleme;
        protected global::BelteRio.Web.ToolboxControls.Component.bRadioButtonList bRadioButtonList_SBSOptions;
        protected global::System.Web.UI.WebControls.Panel aspPanel_IO;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid CIO;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel_SBSAciklama;
        protected global::System.Web.UI.WebControls.Panel aspPanel_LISE;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid CL;
        protected global::System.Web.UI.WebControls.Panel aspPanel_HedefGrafik;
    }
}
