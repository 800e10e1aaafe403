// Stand-in for Microsoft.Reporting.WebForms.IReportServerCredentials (ReportViewer library, not
// served by any registry): the credentials that a viewer hands to its report server.
using System.Net;
using System.Security.Principal;

namespace Microsoft.Reporting.WebForms
{
    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }
        ICredentials NetworkCredentials { get; }
        bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
    }
}
