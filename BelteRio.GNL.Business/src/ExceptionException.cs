/*
 * Appends timestamped warning, information and error entries to a per-day text file under the web
 * application's WordDocs/Log folder, and declares a serializable record of log fields. Each write
 * method checks the EnableLog app setting and then calls
 * CheckDirectoryAndCreateDirectoryWithLogFile so that the folder and today's file exist. It then
 * rebuilds the same file path and appends a header line, the request URL and the message. All
 * paths are resolved through HttpContext.Current, so writes depend on a live request, and failures
 * inside the try blocks go to Trace instead of being thrown.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Globalization;


namespace BelteRio.GNL.Business
{
   /// <summary>
   /// Serializable holder for one log event's fields, each a plain backing field behind a get/set
   /// property with no validation.
   /// </summary>
   [Serializable]
    public class ExceptionLog
    {
        private string _EventType;

        public string EventType
        {
            get { return _EventType; }
            set { _EventType = value; }
        }
        private string _Source;

        public string Source
        {
            get { return _Source; }
            set { _Source = value; }
        }
        private string _Message;

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        private string _StackTrace;

        public string StackTrace
        {
            get { return _StackTrace; }
            set { _StackTrace = value; }
        }
        private string _Module;

        public string Module
        {
            get { return _Module; }
            set { _Module = value; }
        }
        private string _Class;

        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }
        private string _Method;

        public string Method
        {
            get { return _Method; }
            set { _Method = value; }
        }
        private DateTime _LogDateTime;

        public DateTime LogDateTime
        {
            get { return _LogDateTime; }
            set { _LogDateTime = value; }
        }
    }

    /// <summary>
    /// Sealed holder of static methods that write to the daily log file; the methods share one path
    /// scheme and one entry layout.
    /// </summary>
    public sealed class ExceptionAttribute
    {
        #region Methods

        /// <summary>
        /// Ensures the log folder and today's file exist so callers can append to them; it returns
        /// early unless EnableLog is exactly "1", so a missing key (null) or any other value skips
        /// creation.
        /// </summary>
        public static void CheckDirectoryAndCreateDirectoryWithLogFile()
        {
            try
            {
                if (ConfigurationManager.AppSettings["EnableLog"] != "1")
                    return;

                String directoryPath = "~/WordDocs/Log";
                // MapPath resolves the "~" virtual path against the application root and needs
                // HttpContext.Current; outside a request the null context throws and is caught
                // below.
                if (!Directory.Exists(HttpContext.Current.Server.MapPath(directoryPath)))
                {
                    Directory.CreateDirectory(HttpContext.Current.Server.MapPath(directoryPath));
                }

                // The file name is today's date as six digits, two each for year, month and day,
                // so each calendar day gets its own file; the write methods rebuild this same
                // string.
                String LogFilePath = "~/WordDocs/Log/" + DateTime.Today.ToString("yyMMdd") + ".txt";
                if (!File.Exists(HttpContext.Current.Server.MapPath(LogFilePath)))
                {
                    // File.Create returns an open stream; closing it at once releases the handle
                    // so the later File.AppendText can open the file.
                    File.Create(HttpContext.Current.Server.MapPath(LogFilePath)).Close();
                }
            }
            catch (Exception e)
            {
                // Errors here only reach trace listeners, so the caller carries on and its own
                // append may then fail and be traced as well.
                Trace.TraceError(e.Message);
            }
        }

        public static void WriteWarning(String message)
        {
            if (ConfigurationManager.AppSettings["EnableLog"] != "1")
                return;

            try
            {
                CheckDirectoryAndCreateDirectoryWithLogFile();

                String LogFilePath = "~/WordDocs/Log/" + DateTime.Today.ToString("yyMMdd") + ".txt";


                // Create an instance of StreamWriter to write text to the LogFile.
                using (StreamWriter w = File.AppendText(HttpContext.Current.Server.MapPath(LogFilePath)))
                {
                    // The leading \r\n leaves a blank line between entries; the invariant culture
                    // gives the same month-first timestamp layout whatever the server culture is.
                    w.WriteLine("\r\nWarning Log Entry : {0}",
                       DateTime.Now.ToString(CultureInfo.InvariantCulture));

                    // Records the full URL of the current request so each entry shows which page
                    // produced it.
                    String sayfa = "Sayfa: " + HttpContext.Current.Request.Url.ToString();
                    String icerik = "Icerik:" + message;

                    w.WriteLine(sayfa);
                    w.WriteLine(icerik);

                    // Update the underlying file.
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e)
            {
                // Write failures are reported to Trace with message and stack trace instead of
                // being rethrown, so a failed log write does not break the calling page.
                String err = string.Format("{0}\n{1}", e.Message, e.StackTrace);

                Trace.TraceError(err);
            }
        }
        public static void WriteInformation(String message)
        {
            if (ConfigurationManager.AppSettings["EnableLog"] != "1")
                return;
            
            try
            {
                CheckDirectoryAndCreateDirectoryWithLogFile();

                String LogFilePath = "~/WordDocs/Log/" + DateTime.Today.ToString("yyMMdd") + ".txt";


                // Create an instance of StreamWriter to write text to the LogFile.
                using (StreamWriter w = File.AppendText(HttpContext.Current.Server.MapPath(LogFilePath)))
                {
                    w.WriteLine("\r\nInformation Log Entry : {0}",
                       DateTime.Now.ToString(CultureInfo.InvariantCulture));

                    String sayfa = "Sayfa: " + HttpContext.Current.Request.Url.ToString();
                    String icerik = "Icerik:" + message;

                    w.WriteLine(sayfa);
                    w.WriteLine(icerik);

                    // Update the underlying file.
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e)
            {
                String err = string.Format("{0}\n{1}", e.Message, e.StackTrace);

                Trace.TraceError(err);
            }
        }
        /// <summary>
        /// Same flow as WriteWarning but with an Error header; the overload below adds exception
        /// details.
        /// </summary>
        public static void WriteError(String message)
        {

            if (ConfigurationManager.AppSettings["EnableLog"] != "1")
                return;

            try
            {
                CheckDirectoryAndCreateDirectoryWithLogFile();

                String LogFilePath = "~/WordDocs/Log/" + DateTime.Today.ToString("yyMMdd") + ".txt";

                // Create an instance of StreamWriter to write text to the LogFile.
                using (StreamWriter w = File.AppendText(HttpContext.Current.Server.MapPath(LogFilePath)))
                {
                    w.WriteLine("\r\nError Log Entry : {0}",DateTime.Now.ToString(CultureInfo.InvariantCulture));

                    String sayfa = "Sayfa: " + HttpContext.Current.Request.Url.ToString();
                    String icerik = "Icerik:" + message;

                    w.WriteLine(sayfa);
                    w.WriteLine(icerik);

                    // Update the underlying file.
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e)
            {
                String err = string.Format("{0}\n{1}", e.Message, e.StackTrace);
                Trace.TraceError(err);
            }
        }

        /// <summary>
        /// Writes an Error entry whose body is the message, then the exception's Message and
        /// StackTrace on separate lines.
        /// </summary>
        public static void WriteError(String message, Exception e)
        {
            if (ConfigurationManager.AppSettings["EnableLog"] != "1")
                return;
            try
            {
                CheckDirectoryAndCreateDirectoryWithLogFile();

                // An exception that was never thrown has a null StackTrace, which Format renders
                // as empty and leaves a trailing blank line; a null e throws here and is caught
                // below, so nothing is written.
                String err = string.Format("{0}\n{1}\n{2}", message, e.Message, e.StackTrace);
                String LogFilePath = "~/WordDocs/Log/" + DateTime.Today.ToString("yyMMdd") + ".txt";

                // Create an instance of StreamWriter to write text to the LogFile.
                using (StreamWriter w = File.AppendText(HttpContext.Current.Server.MapPath(LogFilePath)))
                {
                    w.WriteLine("\r\nError Log Entry : {0}",
                       DateTime.Now.ToString(CultureInfo.InvariantCulture));

                    String sayfa = "Sayfa: " + HttpContext.Current.Request.Url.ToString();
                    String icerik = "Icerik:" + err;

                    w.WriteLine(sayfa);
                    w.WriteLine(icerik);

                    // Update the underlying file.
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception ex)
            {
                
                String err = string.Format("{0}\n{1}", ex.Message, ex.StackTrace);                
                Trace.TraceError(err);
            }
        }

        #endregion
    }
}
