namespace BelteRio.WellaRix.DesktopModules.Ogrenci {
    
    
    public partial class OnlineSinavSoruCevapSureleri {
        
        /// <summary>
        /// btnSinifBazinda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnSinifBazinda;
        
        /// <summary>
        /// lLblSinifBazinda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSinifBazinda;
        
        /// <summary>
        /// btnOkulBazinda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnOkulBazinda;
        
        /// <summary>
        /// lLblOkulBazinda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblOkulBazinda;
        
        /// <summary>
        /// btnGenelBazda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnGenelBazda;
        
        /// <summary>
        /// lLblGenelBazda control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblGenelBazda;
    }
}
