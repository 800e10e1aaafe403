public partial class DesktopModules_SB_KomisyonEkleme {
     
    /// <summary>
    /// lblKomisyonAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKomisyonAdi;
    
    /// <summary>
    /// txtKomisyonAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtKomisyonAdi;
    
    /// <summary>
    /// rfvKomisyonAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator rfvKomisyonAdi;
    
    /// <summary>
    /// actionBar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
}
