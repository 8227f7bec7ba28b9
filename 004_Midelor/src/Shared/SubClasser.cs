using System;
using System.Windows.Forms;

namespace Midelor.Shared
{
	/// <summary>
	/// Listens to the messages of a native window (e.g. the list of a combo box) and passes
	/// each to CallBackProc before the window handles it.
	/// </summary>
	public class SubClasser : NativeWindow
	{
		public delegate void CallBackDelegate(ref Message m);

		public event CallBackDelegate CallBackProc;

		private readonly IntPtr hwnd;
		private bool subClassed;

		public SubClasser(IntPtr hwnd)
		{
			this.hwnd = hwnd;
		}

		/// <summary>
		/// True attaches to the window, false releases it.
		/// </summary>
		public bool SubClassed
		{
			get { return subClassed; }
			set
			{
				if (value == subClassed)
					return;
				if (value)
					AssignHandle(hwnd);
				else
					ReleaseHandle();
				subClassed = value;
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (CallBackProc != null)
				CallBackProc(ref m);
			base.WndProc(ref m);
		}
	}
}
