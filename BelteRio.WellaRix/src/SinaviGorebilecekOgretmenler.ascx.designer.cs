using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;

using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business.Entities;

public partial class SinaviGorebilecekOgretmenler 
{
    /// <summary>
    /// label1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel label1;
    
    /// <summary>
    /// aspPanelOgretmenler control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel aspPanelOgretmenler;
    
    /// <summary>
    /// btnEkle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnEkle;
    
    /// <summary>
    /// btnCikar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnCikar;
    
    /// <summary>
    /// label2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel label2;
    
    /// <summary>
    /// aspPanelSinavOgretmenler control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel aspPanelSinavOgretmenler;
    
    /// <summary>
    /// abSinaviGorebilecekOgretmenler control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar abSinaviGorebilecekOgretmenler;
}
