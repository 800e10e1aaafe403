namespace BelteRio.WellaRix.DesktopModules.Reports.Sabit {
    
    
    public partial class AltKurumKullanimRaporu {
        
        /// <summary>
        /// MainPanel control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel MainPanel;
        
        /// <summary>
        /// altKurumSelector control.
        /// </summary>
        protected global::BelteRio.WellaRix.DesktopModules.Components.AltKurumSelector altKurumSelector;
        
        /// <summary>
        /// bcheckBoxSadeceAdmin control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bcheckBoxSadeceAdmin;
        
        /// <summary>
        /// bcheckBoxKurumSayfaBasi control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bcheckBoxKurumSayfaBasi;
        
        /// <summary>
        /// bButton1 control.
        /// </summary>
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton1;
    }
}
