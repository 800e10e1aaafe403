using System.Collections;
using System.Web;
using System.Web.Caching;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Reads the portal configuration. Written from its callers in this part (Redirect): only
    /// GetSiteSettings.
    /// </summary>
    public class Configuration
    {
        private const string CACHE_KEY = "SiteSettings";

        /// <summary>
        /// The SiteConfiguration read from the XML file that the "configFile" app setting names
        /// (a ~/ path), cached until that file changes.
        /// </summary>
        public static SiteConfiguration GetSiteSettings()
        {
            SiteConfiguration siteSettings = (SiteConfiguration)HttpContext.Current.Cache[CACHE_KEY];

            if (siteSettings == null)
            {
                siteSettings = new SiteConfiguration();
                string configFile = HttpContext.Current.Server.MapPath(System.Configuration.ConfigurationManager.AppSettings["configFile"]);
                siteSettings.ReadXml(configFile);
                HttpContext.Current.Cache.Insert(CACHE_KEY, siteSettings, new CacheDependency(configFile));
            }

            return siteSettings;
        }
    }

    /// <summary>
    /// The portal settings of the current request (HttpContext.Items["PortalSettings"]). Written
    /// from its callers in this part (Redirect): only DesktopTabs.
    /// </summary>
    public class PortalSettings
    {
        /// <summary>
        /// The tabs of the desktop, TabStripDetails items in display order.
        /// </summary>
        public ArrayList DesktopTabs = new ArrayList();
    }

    /// <summary>
    /// One desktop tab in PortalSettings.DesktopTabs. Written from its callers in this part
    /// (Redirect): only TabId.
    /// </summary>
    public class TabStripDetails
    {
        public int TabId;
    }
}
