/*
 * Portal module whose page load does nothing; its panel, tree view and close button are declared
 * as fields of the partial class.
 */
using System;


using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;

using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;

using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;

using Telerik.WebControls;

public partial class DesktopModules_KA_OgretimProgramiGosterme : PortalModuleControl
{    
    protected void Page_Load(object sender, EventArgs e)
    {

    }

}
