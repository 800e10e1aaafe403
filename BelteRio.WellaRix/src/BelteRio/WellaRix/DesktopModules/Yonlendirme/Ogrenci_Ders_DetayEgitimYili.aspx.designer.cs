namespace BelteRio.WellaRix.DesktopModules.Yonlendirme {
    
    
    /// <summary>
    /// Ogrenci_Ders_DetayEgitimYili class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class Ogrenci_Ders_DetayEgitimYili {
        
        /// <summary>
        /// bpanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel bpanel;
        
        /// <summary>
        /// bGrid control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid bGrid;
        
        /// <summary>
        /// bDropDownList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList;
        
        /// <summary>
        /// bLabel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel;
        
        /// <summary>
        /// bDropDownListSinav control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownListSinav;
    }
}
