using System.Collections;
using System.Web;
using System.Web.Caching;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Reads the portal configuration. Written from its callers (Redirect, Main.Master,
    /// DesktopPortalBanner, baseLoader, Global): only GetSiteSettings.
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
    /// The portal settings of the current request (HttpContext.Items["PortalSettings"], set by
    /// Global at the start of each request from its tabid and tabIndex query values).
    /// </summary>
    public class PortalSettings
    {
        /// <summary>
        /// The tabs of the desktop, TabStripDetails items in TabOrder.
        /// </summary>
        public ArrayList DesktopTabs = new ArrayList();

        /// <summary>
        /// The requested tab; its Modules are the modules of that tab whose TabIndex is the
        /// requested tabIndex, the ones a page loads into its panes.
        /// </summary>
        public TabSettings ActiveTab = new TabSettings();

        /// <summary>
        /// tabId 0 (no tabid in the query) stands for the first tab in TabOrder.
        /// </summary>
        public PortalSettings(int tabIndex, int tabId)
        {
            SiteConfiguration siteSettings = Configuration.GetSiteSettings();

            foreach (SiteConfiguration.TabRow tabRow in siteSettings.Tab.Select("", "TabOrder"))
            {
                TabStripDetails tabDetails = new TabStripDetails();
                tabDetails.TabId = tabRow.TabId;
                tabDetails.TabName = tabRow.TabName;
                tabDetails.TabOrder = tabRow.TabOrder;
                tabDetails.AuthorizedRoles = tabRow.AccessRoles;
                tabDetails.Icon = tabRow.Icon;
                tabDetails.ShowInMenu = tabRow.ShowInMenu;
                tabDetails.LisansTipleri = tabRow.LisansTipleri;
                DesktopTabs.Add(tabDetails);
            }

            if (tabId == 0 && DesktopTabs.Count > 0)
                tabId = ((TabStripDetails)DesktopTabs[0]).TabId;

            SiteConfiguration.TabRow activeTabRow = siteSettings.Tab.FindByTabId(tabId);
            if (activeTabRow == null)
                return;

            ActiveTab.TabId = tabId;
            ActiveTab.TabIndex = tabIndex;
            ActiveTab.TabName = activeTabRow.TabName;
            ActiveTab.AuthorizedRoles = activeTabRow.AccessRoles;

            foreach (SiteConfiguration.ModuleRow moduleRow in activeTabRow.GetModuleRows())
            {
                if (moduleRow.TabIndex != tabIndex)
                    continue;

                ModuleSettings moduleSettings = new ModuleSettings();
                moduleSettings.ModuleId = moduleRow.ModuleId;
                moduleSettings.ModuleTitle = moduleRow.ModuleTitle;
                moduleSettings.TabId = tabId;
                moduleSettings.TabIndex = moduleRow.TabIndex;
                moduleSettings.PaneName = moduleRow.PaneName;
                moduleSettings.DesktopSrc = moduleRow.DesktopSrc;
                moduleSettings.VisibleRoles = moduleRow.VisibleRoles;
                moduleSettings.ShowInMenu = moduleRow.ShowInMenu;
                ActiveTab.Modules.Add(moduleSettings);
            }
        }
    }

    /// <summary>
    /// One desktop tab in PortalSettings.DesktopTabs.
    /// </summary>
    public class TabStripDetails
    {
        public int TabId;
        public string TabName;
        public int TabOrder;
        public string AuthorizedRoles;
        public string Icon;
        public bool ShowInMenu;
        public string LisansTipleri;
    }

    /// <summary>
    /// The active tab of a request (PortalSettings.ActiveTab): Modules holds ModuleSettings items.
    /// </summary>
    public class TabSettings
    {
        public int TabId;
        public int TabIndex;
        public string TabName = string.Empty;
        public string AuthorizedRoles = string.Empty;
        public ArrayList Modules = new ArrayList();
    }

    /// <summary>
    /// One module of a tab: DesktopSrc is the ~/ path of its .ascx, loaded into the pane that
    /// PaneName names.
    /// </summary>
    public class ModuleSettings
    {
        public int ModuleId;
        public string ModuleTitle;
        public int TabId;
        public int TabIndex;
        public string PaneName;
        public string DesktopSrc;
        public string VisibleRoles;
        public bool ShowInMenu;
    }
}
