namespace BelteRio.WellaRix.DesktopModules.Yonlendirme {

    public partial class Ogrenci_Ders_DetayKonu {

        protected global::BelteRio.Web.ToolboxControls.Component.bPanel bpanel;

        protected global::BelteRio.Web.ToolboxControls.Component.bGrid bGrid;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownListSinav;

    }

}
