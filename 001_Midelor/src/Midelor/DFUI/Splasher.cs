using System;
using System.Threading;
using System.Windows.Forms;

namespace Midelor.DFUI
{
    /// <summary>
    /// What a splash form shows; Splasher sets it from any thread.
    /// </summary>
    internal interface ISplashForm
    {
        void SetStatus(string text);
        void SetVersion(string text);
        void SetCopyright(string text);
    }

    /// <summary>
    /// Shows a splash form on its own STA thread with its own message loop while the program
    /// loads. Every member may be called before Show or after Close.
    /// </summary>
    internal static class Splasher
    {
        private static Form splashForm;
        private static Thread splashThread;
        private static readonly ManualResetEvent created = new ManualResetEvent(false);
        private static string status = "", version = "", copyright = "", taskBarText = "";

        public static void Show(Type splashFormType)
        {
            // A second Show while a thread exists does nothing; Close clears the thread field, so
            // Show can run again after it.
            if (splashThread != null)
                return;
            created.Reset();
            splashThread = new Thread(delegate()
            {
                Form form = (Form)Activator.CreateInstance(splashFormType);
                form.Text = taskBarText;
                Apply(form);
                // Show blocks on this event, so once the handle exists, later Invoke calls from
                // the loading thread can reach the form.
                form.HandleCreated += delegate { created.Set(); };
                splashForm = form;
                Application.Run(form);
                // Also signalled when the message loop ends, so a form that closes early does not
                // leave Show waiting.
                created.Set();
            });
            splashThread.IsBackground = true;
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.Start();
            // Show waits at most ten seconds and returns even if the form never gets a handle.
            created.WaitOne(10000);
        }

        public static void Close()
        {
            Form form = splashForm;
            // The fields are cleared before the close, so setters called afterwards find no form
            // and only store their text.
            splashForm = null;
            splashThread = null;
            Invoke(form, delegate { form.Close(); });
        }

        public static void ShowHide(bool show)
        {
            Form form = splashForm;
            Invoke(form, delegate { form.Visible = show; });
        }

        public static string Status
        {
            set { status = value; Update(); }
        }

        public static string Version
        {
            set { version = value; Update(); }
        }

        public static string Copyright
        {
            set { copyright = value; Update(); }
        }

        public static string TaskBarText
        {
            // The text is stored first, so a form that Show creates later takes it as its title.
            set { taskBarText = value; Form form = splashForm; Invoke(form, delegate { form.Text = taskBarText; }); }
        }

        private static void Update()
        {
            Form form = splashForm;
            Invoke(form, delegate { Apply(form); });
        }

        private static void Apply(Form form)
        {
            ISplashForm sf = form as ISplashForm;
            if (sf == null)
                return;
            sf.SetStatus(status);
            sf.SetVersion(version);
            sf.SetCopyright(copyright);
        }

        private static void Invoke(Form form, MethodInvoker action)
        {
            try
            {
                // Control.Invoke needs a window handle, so updates are skipped until one exists;
                // the stored text is still kept.
                if (form != null && !form.IsDisposed && form.IsHandleCreated)
                    form.Invoke(action);
            }
            catch (InvalidOperationException)
            {
                // The splash closed meanwhile.
            }
        }
    }
}
