// Stand-in for Simple MAPI mail (the SimpleMAPIdotNET sample's Win32Mapi.Mapi wrapper over MAPI32.DLL, which this machine
// can't have). Same calls (Reset, AddRecip, Attach, Send, Error); Send writes the message with its attachments as a .eml
// file into the outbox folder instead of handing it to the mail client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace SimpleMAPIdotNET
{
    public class Mapi
    {
        /// <summary>Environment variable naming the outbox folder when OutboxFolder is not set.</summary>
        public const string OutboxVariable = "DFPRO_MAIL_OUTBOX";

        private readonly List<MailAddress> to = new List<MailAddress>();
        private readonly List<MailAddress> cc = new List<MailAddress>();
        private readonly List<string> attachments = new List<string>();
        private string error = "";

        /// <summary>
        /// Where Send writes messages: set by the program (from its settings), else the folder the DFPRO_MAIL_OUTBOX
        /// variable names, else "DFPro/Outbox" under the user's application data.
        /// </summary>
        public static string OutboxFolder { get; set; }

        public static string Outbox
        {
            get
            {
                if (!string.IsNullOrEmpty(OutboxFolder))
                    return OutboxFolder;
                string fromEnvironment = Environment.GetEnvironmentVariable(OutboxVariable);
                if (!string.IsNullOrEmpty(fromEnvironment))
                    return fromEnvironment;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DFPro", "Outbox");
            }
        }

        /// <summary>Forgets the recipients and attachments of the last message.</summary>
        public void Reset()
        {
            to.Clear();
            cc.Clear();
            attachments.Clear();
            error = "";
        }

        /// <summary>
        /// Adds a recipient: addr when given, else name taken as the address (several may be separated by ';' or ',');
        /// cc true for a copy. False (see Error) when an address is not valid.
        /// </summary>
        public bool AddRecip(string name, string addr, bool cc)
        {
            try
            {
                if (!string.IsNullOrEmpty(addr))
                    (cc ? this.cc : to).Add(new MailAddress(addr, name ?? ""));
                else
                    foreach (string one in (name ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        (cc ? this.cc : to).Add(new MailAddress(one.Trim()));
                return true;
            }
            catch (FormatException ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public void Attach(string filepath)
        {
            attachments.Add(filepath);
        }

        /// <summary>Writes the message (subject, text, recipients, attachments) to the outbox; false (see Error) on failure.</summary>
        public bool Send(string sub, string txt)
        {
            error = "";
            try
            {
                if (to.Count == 0)
                    throw new InvalidOperationException("No recipient.");
                string outbox = Outbox;
                Directory.CreateDirectory(outbox);
                using (MailMessage message = new MailMessage())
                {
                    message.From = new MailAddress(Environment.UserName + "@localhost"); // MAPI takes the sender from the mail profile
                    to.ForEach(message.To.Add);
                    cc.ForEach(message.CC.Add);
                    message.Subject = sub ?? "";
                    message.Body = txt ?? "";
                    foreach (string file in attachments)
                        message.Attachments.Add(new Attachment(file));
                    SmtpClient writer = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = outbox };
                    writer.Send(message);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>Why the last AddRecip or Send failed ("" when it did not).</summary>
        public string Error()
        {
            return error;
        }
    }
}
