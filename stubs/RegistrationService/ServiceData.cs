// Stand-in for the registration and update web service: the data it answers from, read from its data folder on every
// call (so the folder can be edited while it runs).
//   releases.xml  <releases><release program="DFPro" version="1.0.0.0" required="false" license="license.rtf"
//                 changelog="changelog.rtf" installer=""/>...</releases>; the highest version of a program is current,
//                 and its files (in the folder) are the licence, the change log and the installer of that program.
//   contacts.xml  <contacts><contact FirstName=".." LastName=".." RegistrationEmailAddress=".." .../>...</contacts>: the
//                 contact records registered by e-mail (the program's Contact.ToXML form); a user sent with
//                 GenerateFISiteCode is registered here.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace RegistrationService
{
    public class ServiceData
    {
        private readonly string folder;
        private readonly object contactsLock = new object();

        public ServiceData(string folder)
        {
            this.folder = Path.GetFullPath(folder);
        }

        private string ContactsFile { get { return Path.Combine(folder, "contacts.xml"); } }

        /// <summary>The release of the program with the highest version, or null.</summary>
        public XmlElement LatestRelease(string program)
        {
            string file = Path.Combine(folder, "releases.xml");
            if (!File.Exists(file))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc.DocumentElement.SelectNodes("release").Cast<XmlElement>()
                .Where(r => string.Equals(r.GetAttribute("program"), program, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(r => new Version(r.GetAttribute("version")))
                .FirstOrDefault();
        }

        /// <summary>A file of the data folder by its plain name, or null when there is none.</summary>
        public string FilePath(string name)
        {
            if (string.IsNullOrEmpty(name) || name != Path.GetFileName(name))
                return null;
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? path : null;
        }

        public string ReadText(string name)
        {
            string path = FilePath(name);
            return path == null ? "" : File.ReadAllText(path, Encoding.Default);
        }

        private XmlDocument LoadContacts()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(ContactsFile))
                doc.Load(ContactsFile);
            else
                doc.AppendChild(doc.CreateElement("contacts"));
            return doc;
        }

        private static XmlElement FindContact(XmlDocument doc, string email)
        {
            return doc.DocumentElement.SelectNodes("contact").Cast<XmlElement>()
                .FirstOrDefault(c => string.Equals(c.GetAttribute("RegistrationEmailAddress"), email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The contact registered under the e-mail address as a &lt;contact/&gt; element, or "".</summary>
        public string ContactXml(string email)
        {
            lock (contactsLock)
            {
                XmlElement contact = FindContact(LoadContacts(), email ?? "");
                return contact == null ? "" : contact.OuterXml;
            }
        }

        /// <summary>
        /// Registers (or replaces) the contact of a &lt;user&gt;&lt;contact/&gt;&lt;/user&gt; sent by the program under the
        /// e-mail address it was sent with. Nothing is registered without an address or a contact.
        /// </summary>
        public void RegisterContact(string email, string userXml)
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(userXml))
                return;
            XmlDocument user = new XmlDocument();
            user.LoadXml(userXml);
            XmlElement sent = user.SelectSingleNode("//contact") as XmlElement;
            if (sent == null)
                return;
            lock (contactsLock)
            {
                XmlDocument doc = LoadContacts();
                XmlElement old = FindContact(doc, email);
                XmlNode contact = doc.ImportNode(sent, true);
                if (old != null)
                    doc.DocumentElement.ReplaceChild(contact, old);
                else
                    doc.DocumentElement.AppendChild(contact);
                doc.Save(ContactsFile);
            }
        }
    }
}
