namespace Midelor.Shared.Update
{
    /// <summary>
    /// Result of Updater.DoTheFIUpdate: the codes the registration service sent back, whether a
    /// newer version exists and what the user chose to do.
    /// </summary>
    public class UpdateInfo
    {
        private string siteCode = "";
        private string installCode = "";
        private bool newVersionAvailable;
        private UpdateAction action = UpdateAction.Continue;

        public UpdateInfo()
        {
        }

        /// <summary>
        /// Never null; empty or "0" when the service gave no site code.
        /// </summary>
        public string SiteCode
        {
            get { return siteCode; }
            set { siteCode = value ?? ""; }
        }

        public string InstallCode
        {
            get { return installCode; }
            set { installCode = value ?? ""; }
        }

        public bool NewVersionAvailable
        {
            get { return newVersionAvailable; }
            set { newVersionAvailable = value; }
        }

        public UpdateAction Action
        {
            get { return action; }
            set { action = value; }
        }
    }
}
