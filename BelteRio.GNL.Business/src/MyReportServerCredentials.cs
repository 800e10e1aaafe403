/*
 * Supplies ReportViewer with fixed Windows network credentials for a report server, read from app
 * settings, and declines both impersonation and forms authentication.
 */
using System;
using System.Net;
using System.Security.Principal;
using System.Configuration;
using Microsoft.Reporting.WebForms;

namespace BelteRio.GNL.Business
{
    [Serializable]
    public sealed class MyReportServerCredentials : IReportServerCredentials
    {
        public WindowsIdentity ImpersonationUser
        {
            // Returning null supplies no impersonation identity.
            get
            {
                // Use default identity.
                return null; 
            }
        }

        public ICredentials NetworkCredentials
        {
            // The settings are read on each access and checked in the order user, password,
            // domain; the first one that is missing or empty throws an exception naming that
            // setting.
            get
            {
                string userName = ConfigurationManager.AppSettings["ReportServerUser"];
                if (string.IsNullOrEmpty(userName))
                    throw new Exception("Missing user name from web.config file");

                string password = ConfigurationManager.AppSettings["ReportServerPassword"];
                if (string.IsNullOrEmpty(password))
                    throw new Exception("Missing password from web.config file");

                string domain = ConfigurationManager.AppSettings["ReportServerDomain"];
                if (string.IsNullOrEmpty(domain))
                    throw new Exception("Missing domain from web.config file");

                return new NetworkCredential(userName, password, domain);
            }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string userName, 
         out string password, out string authority)
        {
            // Do not use forms credentials to authenticate.
            authCookie = null;
            userName = password = authority = null;
            // Returning false with all outputs null tells the viewer that forms credentials are
            // not used.
            return false;
        }
    }
}
