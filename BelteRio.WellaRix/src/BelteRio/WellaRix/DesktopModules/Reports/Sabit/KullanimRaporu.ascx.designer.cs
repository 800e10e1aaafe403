namespace BelteRio.WellaRix.DesktopModules.Reports.Sabit {
    
    
    /// <summary>
    /// KullanimRaporu class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class KullanimRaporu {
        
        /// <summary>
        /// MainPanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel MainPanel;
        
        /// <summary>
        /// bLabel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel1;
        
        /// <summary>
        /// bButtonSonKullanimRaporu control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButtonSonKullanimRaporu;
    }
}
