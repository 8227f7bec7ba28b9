/*
 * Builds an About dialog that shows program, user and connection details as text grouped under
 * titled sections. The static BuildAboutSections fills an AboutSectionCollection of AboutSection
 * groups holding AboutItem lines, then gives it to an optional DisplayReady handler that can add
 * to or change it. WriteEmailData turns the result into plain text. OnLoad calls both, so the
 * constructor only stores its arguments and lays out the controls, and handlers must be attached
 * before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Users;

namespace Midelor.DFUI
{
    /// <summary>Raised once the About sections are built, so the caller can add to them before they show.</summary>
    public delegate void AboutFormDisplayReadyEventHandler(AboutSectionCollection sections, EventArgs e);

    /// <summary>One line of the About box: a label and its text.</summary>
    public class AboutItem
    {
        public AboutItem(string label, string description)
        {
            Label = label;
            Description = description;
        }

        public string Label { get; private set; }
        public string Description { get; set; }
    }

    /// <summary>A titled group of About lines.</summary>
    public class AboutSection
    {
        public AboutSection(string title) { Title = title; }

        public string Title { get; private set; }
        public readonly List<AboutItem> Items = new List<AboutItem>();

        /// <summary>Adds a line; the two trailing objects (link target, tag) are not shown.</summary>
        public AboutItem AddAboutItem(string label, string description, object link, object tag)
        {
            AboutItem item = new AboutItem(label, description);
            Items.Add(item);
            return item;
        }

        public AboutItem FindAboutItem_ByLabel(string label)
        {
            // Returns the first item whose label matches exactly, or null. AddAboutItem does not
            // reject duplicate labels, so later items with the same label are never found here.
            return Items.Find(i => i.Label == label);
        }
    }

    /// <summary>The About sections by title; an unknown title adds a new section.</summary>
    public class AboutSectionCollection : List<AboutSection>
    {
        public AboutSection this[string title]
        {
            get
            {
                // Titles are compared with ordinal, case-sensitive equality. Sections keep the
                // order of their first lookup, and WriteEmailData prints them in that order.
                AboutSection s = Find(x => x.Title == title);
                if (s == null)
                {
                    s = new AboutSection(title);
                    Add(s);
                }
                return s;
            }
        }
    }

    /// <summary>
    /// About box: program and component versions, the user and registration, connection.
    /// </summary>
    public class AboutForm : Form
    {
        /// <summary>
        /// These constructor arguments are held unchanged until OnLoad passes them to
        /// BuildAboutSections.
        /// </summary>
        private readonly string product;
        private readonly Version exeVersion;
        private readonly Version[] versions;
        private readonly clsUser user;
        private readonly Midelor.Shared.Security.Security security;
        private readonly ProxyInfo proxy;
        private readonly TextBox txtInfo = new TextBox();
        private readonly Label lblAddress = new Label();
        private readonly PictureBox picBug = new PictureBox();
        private readonly LinkLabel lnkEmail = new LinkLabel();
        private readonly Button btnOK = new Button();

        public event AboutFormDisplayReadyEventHandler DisplayReady;

        public AboutForm(string product, Version exeVersion, Version[] versions, clsUser user,
                         Midelor.Shared.Security.Security security, ProxyInfo proxy, string appName)
        {
            this.product = product;
            this.exeVersion = exeVersion;
            this.versions = versions;
            this.user = user;
            this.security = security;
            this.proxy = proxy;

            // The title resource is used as a format string with appName as its first argument.
            Text = String.Format(SharedResources.About_Title, appName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // The layout is fixed in pixels: the picture sits top left with the address label and
            // e-mail link beside it, the text box spans y 104 to 374, and OK sits bottom right.
            ClientSize = new Size(520, 420);
            picBug.SetBounds(10, 10, 115, 68);
            picBug.SizeMode = PictureBoxSizeMode.Zoom;
            lblAddress.SetBounds(140, 10, 370, 68);
            lnkEmail.SetBounds(140, 80, 370, 18);
            lnkEmail.Text = "designsoftwaresupport@vendor.example";
            // Any exception from opening the mailto address is caught and discarded, so a failed
            // click leaves the dialog as it was.
            lnkEmail.LinkClicked += delegate { try { DriveInput.OpenAddress("mailto:" + lnkEmail.Text); } catch (Exception) { } };
            txtInfo.SetBounds(10, 104, 500, 270);
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            btnOK.SetBounds(430, 384, 80, 26);
            btnOK.Text = "OK";
            // The button's DialogResult closes a modal showing with OK, and AcceptButton lets
            // Enter press it.
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { picBug, lblAddress, lnkEmail, txtInfo, btnOK });
        }

        /// <summary>
        /// These properties pass straight through to their controls, so they can be set before or
        /// after the form is shown.
        /// </summary>
        public string Address { get { return lblAddress.Text; } set { lblAddress.Text = value; } }
        public Image Bug { get { return picBug.Image; } set { picBug.Image = value; } }
        public bool EmailLinkVisible { get { return lnkEmail.Visible; } set { lnkEmail.Visible = value; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The sections are built at load rather than in the constructor, so DisplayReady
            // handlers attached after construction still run. The event's current delegate, or
            // null, is passed as the handler.
            txtInfo.Text = WriteEmailData(BuildAboutSections(product, exeVersion, versions, user, security, proxy, DisplayReady));
        }

        /// <summary>
        /// Builds the About sections and lets the handler add to them.
        /// </summary>
        public static AboutSectionCollection BuildAboutSections(string product, Version exeVersion, Version[] versions, clsUser user,
                                                                 Midelor.Shared.Security.Security security, ProxyInfo proxy,
                                                                 AboutFormDisplayReadyEventHandler handler)
        {
            AboutSectionCollection sections = new AboutSectionCollection();
            // The first indexer lookups create the Info, user and connection sections in that
            // order. The connection section is created even when proxy is null and then prints as
            // a title with no lines.
            AboutSection info = sections[SharedResources.FrmAbout_Info];
            info.AddAboutItem(SharedResources.About_labelVersion, product + " " + exeVersion, null, null);
            if (versions != null)
                foreach (Version v in versions)
                    info.AddAboutItem(SharedResources.FrmAbout_CurrentVersion, v.ToString(), null, null);
            info.AddAboutItem(SharedResources.About_labelExp, "", null, null);
            info.AddAboutItem(SharedResources.About_labelProgPath, Application.StartupPath, null, null);

            AboutSection userInfo = sections[SharedResources.FrmAbout_UserInfo];
            if (user != null)
            {
                userInfo.AddAboutItem(SharedResources.About_labelCurrentUser, user.ToString(), null, null);
                // A user without contact info gets no registration line.
                if (user.ContactInfo != null)
                    userInfo.AddAboutItem(SharedResources.About_labelReg, user.ContactInfo.RegistrationEmailAddress, null, null);
            }
            userInfo.AddAboutItem(SharedResources.FrmAbout_UserLevel, "", null, null);
            if (security != null)
            {
                userInfo.AddAboutItem("Install Code", security.InstallCode, null, null);
                userInfo.AddAboutItem("Site Code", security.SiteKey, null, null);
            }

            AboutSection conn = sections[SharedResources.FrmAbout_ConnectionInfo];
            if (proxy != null)
                conn.AddAboutItem(SharedResources.FrmAbout_ConnectionInfo, proxy.UseProxy ? proxy.ProxyHost + ":" + proxy.ProxyPort : "direct", null, null);

            if (handler != null)
                handler(sections, EventArgs.Empty);
            return sections;
        }

        /// <summary>The sections as plain text, one "label: text" line each.</summary>
        public static string WriteEmailData(AboutSectionCollection sections)
        {
            StringBuilder sb = new StringBuilder();
            foreach (AboutSection s in sections)
            {
                sb.AppendLine(s.Title);
                foreach (AboutItem i in s.Items)
                    sb.AppendLine("  " + i.Label + " " + i.Description);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
