using System;
using System.Net;
using System.Net.Mail;

namespace BelteRio.GNL.Business
{
	public class SendMail
	{
		// Per request thread: each caller sets all four right before MailSend. A thread-static field
		// takes no initializer (it would run on one thread only); a port of 0 falls back to 587 below.
		[ThreadStatic] public static string _host;

		[ThreadStatic] public static string _username;
		[ThreadStatic] public static string _password;
		[ThreadStatic] public static int _port;

		/// <summary>
		/// Returns an empty string when the mail is sent, otherwise the exception message. Errors
		/// before Send, such as a bad address or a missing attachment file, are thrown instead.
		/// </summary>
		public static string MailSend(string To, string From, string Subject, string Body, string AttachmentFile)
		{

			string errorValue = "";

			MailMessage myMail = new MailMessage();
			
			// To is a semicolon-separated list; every part must parse as an address.
			string[] mailsObjs = To.Split(';');
			for (int i = 0; i < mailsObjs.Length; i++)
				myMail.To.Add(mailsObjs[i]);

			myMail.From = new MailAddress(From);
			myMail.Subject = Subject;
			myMail.Body = Body;
			myMail.IsBodyHtml = true;

			if (AttachmentFile != "")
				myMail.Attachments.Add(new Attachment(AttachmentFile));
            SmtpClient mailClient = new SmtpClient();
			mailClient.Host = _host;
            // The Port setter throws on values of zero or below, so such a value falls back to
            // 587.
            try
            {
                mailClient.Port = _port;
            }
            catch
            {
                mailClient.Port = 587;
            }
			mailClient.Credentials = new NetworkCredential(_username, _password);
			// A folder that the "MailPickupDirectory" setting names (site-relative) takes the mail as a
			// file in place of the mail server (Mono's SmtpClient reads no delivery method from mailSettings).
			string pickup = System.Configuration.ConfigurationManager.AppSettings["MailPickupDirectory"];
			if (!string.IsNullOrEmpty(pickup))
			{
				mailClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				mailClient.PickupDirectoryLocation = System.IO.Directory.CreateDirectory(System.Web.Hosting.HostingEnvironment.MapPath(pickup)).FullName;
			}
			try
			{
				mailClient.Send(myMail);
				myMail.Dispose();
				errorValue = "";
			}
			catch (Exception ex)
			{
				errorValue = ex.Message;
			}
				return errorValue;
		}
	}
}
