using System;
using System.Collections;
using System.Data;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Base of the portal's modules (.ascx user controls), loaded by baseLoader into a page's
    /// ContentPane. Written from its callers in the web part: only the members the modules use.
    /// </summary>
    public class PortalModuleControl : UserControl
    {
        /// <summary>
        /// Builds the portal links of the menu members (Redirect.URL, URLbWindow, URLPopup).
        /// </summary>
        protected Redirect redirect = new Redirect();

        /// <summary>
        /// The signed-in user: the session's CurrentUser, or, when the session has none, the one
        /// rebuilt from the CookieUser cookie and kept in the session from then on (null when
        /// there is no cookie either).
        /// </summary>
        public CurrentUser currentUser
        {
            get
            {
                if (Session[CurrentUser.SESSION_KEY] == null)
                    Session[CurrentUser.SESSION_KEY] = CurrentUser.LoadSessionFromCookie(this.Page);
                return (CurrentUser)Session[CurrentUser.SESSION_KEY];
            }
        }

        /// <summary>
        /// Hands a module loaded by another one the values it works on; a module that takes any
        /// overrides it.
        /// </summary>
        public virtual void SetParameters(string parameter1, string parameter2)
        {
        }

        /// <summary>
        /// Set by modules in OnInit to ask for the page's view state to be kept on the server. The
        /// view state stays in the page: Mono's SessionPageStatePersister is not implemented.
        /// </summary>
        public bool EnableServerSideViewState;

        /// <summary>
        /// Set false by modules that write a file of their own into the response (SinavKitapcikViewer's
        /// Word booklet); the site does not compress its responses.
        /// </summary>
        public bool EnableGZIPCompression = true;

        /// <summary>
        /// Set by the question entry module (Giris_1280x1024) on load: whether the page's form is
        /// checked for unsaved changes, and whether that check is on now. Nothing else reads them.
        /// </summary>
        public bool EnableCheckForm;
        public bool CheckForm;

        /// <summary>
        /// The user's exams, the ones Main.Master lists in its exam menu (the DataSet it keeps in
        /// Session[SESSION_KEY_SINAV_BILGISI]), as an IDLIST of their SinavIDs.
        /// </summary>
        public string getSinavlarXML
        {
            get { return getSinavlarXMLWithAttribute(null); }
        }

        /// <summary>
        /// As getSinavlarXML, but only the exams of the menu group whose caption is attributeName:
        /// ResourceManager's "MENU_GenelSinavlar" (isUserExam 0) or "MENU_OzelSinavlar" (the rest).
        /// </summary>
        public string getSinavlarXMLWithAttribute(string attributeName)
        {
            ArrayList sinavIDs = new ArrayList();
            DataSet ds = (DataSet)Session[CurrentUser.SESSION_KEY_SINAV_BILGISI];

            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string grup = ResourceManager.GetString((int)row["isUserExam"] == 0 ? "MENU_GenelSinavlar" : "MENU_OzelSinavlar", "Menu");
                    if (attributeName == null || attributeName == grup)
                        sinavIDs.Add(row["SinavID"]);
                }
            }

            return XMLList.getIDListAsXML(sinavIDs);
        }
    }
}
