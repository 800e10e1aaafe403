using System;
using BelteRio.GNL.Business;
using BelteRio.WellaRix.DesktopModules.Izleme.ScreenParts;

namespace BelteRio.WellaRix.DesktopModules.Izleme
{
    /// <summary>
    /// One exam of the student (Menu_Izleme_KisiselSinavDetay), opened from KisiselSinav: its
    /// performance table, set from the exam and the exam-student record that KisiselSinav sends
    /// before the table's own Page_Load runs.
    /// </summary>
    public partial class KisiselSinavDetay : PortalModuleControl
    {
        protected PerformansTablosu performansTablosu;

        protected void Page_Load(object sender, EventArgs e)
        {
            performansTablosu.SinavID = Request.QueryString["sinavID"];
            performansTablosu.SinavOgrenciID = Request.QueryString["sinavOgrenciid"];
        }
    }
}
