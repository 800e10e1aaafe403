using BelteRio.Web.ToolboxControls.Component;


/// <summary>
/// DesktopModules_SB_SoruKaynakcalariniSecme class.
/// 
/// </summary>
/// <remarks>
/// Auto-generated partial class.
/// </remarks>
public partial class DesktopModules_SB_SoruKaynakcalariniSecme {
    
    /// <summary>
    /// panelSoruKaynakcalari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel panelSoruKaynakcalari;
    
    /// <summary>
    /// bActionBarSoruKaynakcalari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bActionBar bActionBarSoruKaynakcalari;
    
    /// <summary>
    /// KaynakcaPanelID control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableRow KaynakcaPanelID;
    
    /// <summary>
    /// bLabel_KaynakcaAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bLabel bLabel_KaynakcaAdi;
    
    /// <summary>
    /// bTextBox_Kaynakca_Adi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bTextBox bTextBox_Kaynakca_Adi;
    
    /// <summary>
    /// bRequiredFieldValidator_KaynakcaAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bRequiredFieldValidator bRequiredFieldValidator_KaynakcaAdi;
    
    /// <summary>
    /// bActionBarKaynakcaKaydet control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected bActionBar bActionBarKaynakcaKaydet;
}
