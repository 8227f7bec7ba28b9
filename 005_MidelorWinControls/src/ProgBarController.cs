using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using Midelor.Shared;

namespace Midelor.WinControls
{
    /// <summary>
    /// Used to show progress bar without blocking main GUI
    /// </summary>
    public class ProgBarController
    {
        /// <summary>
        /// Static state allows one progress window per process at a time. Close resets it so Show
        /// can run again.
        /// </summary>
        private static Form m_ProgBar;
        private static IProgBar m_ProgInterface;	//  performs callbacks on form
        private static Thread m_ProgThread;

        public static void Show(string label, int step, int total)
        {
            Type progBarType = typeof(ProgBar);

            // A second Show while a window is running is ignored, including its label and totals.
            if (m_ProgThread != null) return; //prog bar already running

            if (progBarType == null)
            {
                throw new Exception("ProgBarType is null");
            }

            // create thread to hold progress bar
            ManualResetEvent shown = new ManualResetEvent(false);
            m_ProgThread = new Thread(() =>
            {
                // create instance of ProgBarType class
                CreateInstance(progBarType, label, step, total);
                m_ProgBar.Shown += delegate { shown.Set(); };

                // run this instance (progBar) on the appropriate thread
                Application.Run(m_ProgBar);
            });

            // A background thread, so an open progress window does not keep the process alive on
            // exit.
            m_ProgThread.IsBackground = true;

            m_ProgThread.Priority = ThreadPriority.BelowNormal;

            // use single-threaded apartment model
            m_ProgThread.SetApartmentState(ApartmentState.STA);

            // The form is created on the new thread; Show returns once it is on screen, so the
            // Increment, SetMessage and Close calls that follow reach it.
            m_ProgThread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// True only once the progress thread has created the form and both references are set.
        /// </summary>
        public static bool IsActive
        {
            get
            {
                return m_ProgBar != null && m_ProgInterface != null;
            }
        }

        delegate void IncrementHandler();

        /// <summary>
        /// Calls progBar.Increment() on form's thread (required to affect the GUI)
        /// Any exceptions on this call are caught and dealt with appropriately.
        /// </summary>
        public static void Increment()
        {
            if (m_ProgBar == null) return;

            // call Increment on the progBar thread
            try
            {
                if (m_ProgInterface != null)
                {
                    // Invoke runs the call on the form's thread and blocks the caller until it
                    // finishes.
                    m_ProgBar.Invoke(new IncrementHandler(
                        () =>
                        {
                            m_ProgInterface.Increment();
                        }
                        ), null);
                }
            }
            catch (Exception)
            {
                // even though progBar was checked to be not null, this function won't catch all instances
                // in which the progress bar is closed.  Hence, we let Invoke throw an exception and catch it here.
            }
        }
        public static void Increment(string msg)
        {
            if (m_ProgBar == null) return;

            // call Increment on the progBar thread
            try
            {
                if (m_ProgInterface != null)
                {
                    m_ProgBar.Invoke(new IncrementHandler(
                        () =>
                        {
                            m_ProgInterface.Increment(msg);
                        }
                        ), null);
                }
            }
            catch (Exception)
            {
                // even though progBar was checked to be not null, this function won't catch all instances
                // in which the progress bar is closed.  Hence, we let Invoke throw an exception and catch it here.
            }
        }
        public static void SetMessage(string msg)
        {
            if (m_ProgBar == null) return;

            // call Message on the progBar thread
            try
            {
                if (m_ProgInterface != null)
                {
                    m_ProgBar.Invoke(new IncrementHandler(
                        () =>
                        {
                            m_ProgInterface.Message(msg);
                        }
                        ), null);
                }
            }
            catch (Exception)
            {
                // even though progBar was checked to be not null, this function won't catch all instances
                // in which the progress bar is closed.  Hence, we let Invoke throw an exception and catch it here.
            }
        }

        delegate void CloseHandler();

        /// <summary>
        /// Calls progBar.Close() on form's thread (required to affect the GUI)
        /// Any exceptions on this call are caught and dealt with appropriately.
        /// </summary>
        public static void Close()
        {
            if (m_ProgBar == null) return;

            // call Close() on the progBar thread
            try
            {
                if (m_ProgInterface != null)
                {
                    m_ProgBar.Invoke(new CloseHandler(
                        () =>
                        {
                            m_ProgInterface.Close();
                        }
                        ), null);
                }
                else
                {
                    // Without the interface, the form is closed directly on its own thread.
                    m_ProgBar.Invoke(new MethodInvoker(m_ProgBar.Close));
                }
            }
            catch (Exception)
            {
                // note: even though progBar was checked to be not null, this function won't catch all instances
                // in which the progress bar is closed.  Hence, we let Invoke throw an exception and catch it here.
            }

            // Cleared even when Invoke threw, so a later Show starts a fresh thread.
            m_ProgThread = null;
            m_ProgBar = null;
            m_ProgInterface = null;
        }

        /// <summary>
        /// This function creates an instance of a form of the given type and initializes it with the 
        /// parameters of the function.  The new form is stored in the local variable m_ProgBar.
        /// 
        /// All forms that will be used to instantiate a progress bar must require the same initialization
        /// parameters, inherit from Form and implement IProgBar.
        /// 
        /// Since our objective is to instantiate an object, we call InvokeMember
        /// </summary>
        /// <param name="FormType">Type of the Form in which we want to instantiate</param>
        /// <param name="label"></param>
        /// <param name="step"></param>
        /// <param name="total"></param>
        private static void CreateInstance(Type FormType, string label, int step, int total)
        {
            // The type needs a constructor taking (string, int, int), which may be non-public. Any
            // exception here or in the checks below is raised on the progress thread, not in the
            // caller of Show.
            object prgbarInstance = FormType.InvokeMember(
                null,
                BindingFlags.DeclaredOnly |
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.CreateInstance, null,
                null, new object[] { label, step, total });

            m_ProgBar = prgbarInstance as Form;

            m_ProgInterface = prgbarInstance as IProgBar;

            if (m_ProgBar == null)
            {
                throw new Exception("ProgBar must inherit from System.Windows.Forms.Form");
            }

            if (m_ProgInterface == null)
            {
                throw new Exception("must implement interface IProgBar");
            }

        }
    }
}
