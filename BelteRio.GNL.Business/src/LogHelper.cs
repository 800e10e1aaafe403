/*
 * Thin static wrappers that read app settings and forward log calls to ExceptionAttribute, so
 * callers need not build exceptions or know the file layout.
 */
using System.Configuration;
using BelteRio.GNL.Business;

namespace BelteRio.GNL.Business
{
    public static class LogHelper
    {

        #region Methods
        public static string GetAppSettingsValue(string key)
        {
            return ConfigurationManager.AppSettings[key];

        }

        public static void WriteErrorLog(string logSource)
        {
            // Passes an empty, unthrown exception, so the entry holds the source text followed by
            // an empty message line and an empty stack-trace line.
            ExceptionAttribute.WriteError(logSource,new System.Exception(""));
        }

        public static void WriteInformationLog(string message)
        {
            ExceptionAttribute.WriteInformation(message);
        }

        public static void WriteWarningLog(string message)
        {
            ExceptionAttribute.WriteWarning(message);
        }

        #endregion



    }
}
