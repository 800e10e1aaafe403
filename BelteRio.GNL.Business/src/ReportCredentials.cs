using System;
using System.Net;
using System.Security.Principal;
using Microsoft.Reporting.WebForms;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Report server login given by the caller (user name, password, domain), as
    /// MyReportServerCredentials does from web.config. Written from its callers (RaporGosterme,
    /// ReportExporter, ReportExport): the constructor and the IReportServerCredentials members.
    /// </summary>
    [Serializable]
    public sealed class ReportCredentials : IReportServerCredentials
    {
        private string _userName;
        private string _password;
        private string _domain;

        public ReportCredentials(string userName, string password, string domain)
        {
            _userName = userName;
            _password = password;
            _domain = domain;
        }

        public WindowsIdentity ImpersonationUser
        {
            get { return null; }
        }

        public ICredentials NetworkCredentials
        {
            get { return new NetworkCredential(_userName, _password, _domain); }
        }

        public bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority)
        {
            authCookie = null;
            userName = password = authority = null;
            return false;
        }
    }
}
