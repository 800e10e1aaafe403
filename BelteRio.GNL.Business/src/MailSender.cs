/*
 * Sends an e-mail through SmtpClient. The message is a MailMessage subclass that also carries the
 * SMTP host, port, credentials, SSL flag and delivery method. Callers fill it through a
 * constructor or properties and add attachments to a separate list, then call Send. Send fills in
 * UTF-8 where no encoding was set, builds the client from the stored settings, moves the
 * attachments onto the underlying message and sends it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Text;

namespace BelteRio.GNL.Business
{
    public class MailSender : MailMessage
    {
        /// <summary>
        /// Numbered from 1, unlike System.Net.Mail.SmtpDeliveryMethod, so Send maps the values in a
        /// switch instead of casting.
        /// </summary>
        public enum SmtpDeliveryMethodType
        {
            Network = 1,
            PickupDirectoryFromIis = 2,
            SpecifiedPickupDirectory = 3
        }

        private string _host;
        private int _port;
        private string _userName;
        private string _password;
        private bool _enableSsl;
        private SmtpDeliveryMethodType _deliveryMethod;
        private List<Attachment> _attachments;

        /// <summary>
        /// Hides MailMessage.Attachments with a list that is created on first access; items added
        /// here reach the sent message only when Send copies them across.
        /// </summary>
        public List<Attachment> Attachments
        {
            get { if (_attachments == null) { _attachments = new List<Attachment>(); } return _attachments; }
            set { _attachments = value; }
        }

        public string Host { get { return _host; } set { _host = value; } }
        public int Port { get { return _port; } set { _port = value; } }
        public string UserName { get { return _userName; } set { _userName = value; } }
        public string Password { get { return _password; } set { _password = value; } }
        public bool EnableSsl { get { return _enableSsl; } set { _enableSsl = value; } }
        public SmtpDeliveryMethodType DeliveryMethod { get { return _deliveryMethod; } set { _deliveryMethod = value; } }

        public void AddAttachment(Stream contentStream, string name, string mediaType)
        {
            // The stream is read when the message is sent, so it must stay open until Send has
            // run.
            this.Attachments.Add(new Attachment(contentStream, name, mediaType));
        }

        public MailSender()
        {
        }

        public MailSender(string from, string to, string subject, string body,
            Encoding bodyEncoding, Encoding subjectEncoding, string host,
            int port, string userName, string password, bool enableSsl,
            SmtpDeliveryMethodType deliveryMethod)
        {
            // MailAddress throws when the from string is not a valid address.
            this.From = new MailAddress(from);
            // MailAddressCollection.Add accepts several comma-separated addresses in one string.
            this.To.Add(to);
            this.Subject = subject;
            this.Body = body;
            this.BodyEncoding = bodyEncoding;
            this.SubjectEncoding = subjectEncoding;

            _host = host;
            _port = port;
            _userName = userName;
            _password = password;
            _enableSsl = enableSsl;
            _deliveryMethod = deliveryMethod;

        }

        /// <summary>
        /// Sets no recipient, so To, CC or Bcc must be filled before Send.
        /// </summary>
        public MailSender(string subject, string body,
                        Encoding bodyEncoding, Encoding subjectEncoding, string from,
                     string host, int port, string userName, string password, bool enableSsl,
                     SmtpDeliveryMethodType deliveryMethod)
        {
            this.From = new MailAddress(from);
            this.Subject = subject;
            this.Body = body;
            this.BodyEncoding = bodyEncoding;
            this.SubjectEncoding = subjectEncoding;

            _host = host;
            _port = port;
            _userName = userName;
            _password = password;
            _enableSsl = enableSsl;
            _deliveryMethod = deliveryMethod;

        }

        public void Send()
        {
            // A null body or subject encoding falls back to UTF-8; an encoding passed to a
            // constructor is kept.
            if (this.BodyEncoding == null)
            {
                this.BodyEncoding = System.Text.Encoding.UTF8;
            }

            if (this.SubjectEncoding == null)
            {
                this.SubjectEncoding = System.Text.Encoding.UTF8;
            }


            SmtpClient smptClient = new SmtpClient(_host, _port);

            // Credentials are always set from the stored user name and password, even when these
            // were never assigned.
            smptClient.Credentials = new NetworkCredential(_userName, _password);

            smptClient.EnableSsl = _enableSsl;

            // Any other value, such as the 0 left by the parameterless constructor, hits default
            // and keeps SmtpClient's own delivery method.
            switch (_deliveryMethod)
            {
                case (SmtpDeliveryMethodType.Network):
                    {
                        smptClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        break;
                    }
                case (SmtpDeliveryMethodType.PickupDirectoryFromIis):
                    {
                        smptClient.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;
                        break;
                    }
                case (SmtpDeliveryMethodType.SpecifiedPickupDirectory):
                    {
                        smptClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        break;
                    }
                default: break;
            }

            foreach (Attachment attachment in Attachments)
            {
                base.Attachments.Add(attachment);
            }

            smptClient.Send(this);
        }
    }
}
