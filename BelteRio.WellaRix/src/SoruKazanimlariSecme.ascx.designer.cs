using BelteRio.Web.ToolboxControls.Component;


public partial class DesktopModules_SB_SoruKazanimlariSecme {
    
    /// <summary>
    /// KazanimSecimi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.WellaRix.DesktopModules.SB.KazanimSecimi KazanimSecimi;
    
    /// <summary>
    /// txtAranacakKelime control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bTextBox txtAranacakKelime;
    
    /// <summary>
    /// btnAra control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bButton btnAra;
    
    /// <summary>
    /// lblAciklama control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bLabel lblAciklama;
    
    /// <summary>
    /// panelSoruKazanimlari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel panelSoruKazanimlari;
    
    /// <summary>
    /// bActionBarSoruKazanimlari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bActionBar bActionBarSoruKazanimlari;
}
