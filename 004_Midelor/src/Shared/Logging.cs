using System;
using System.Diagnostics;

namespace Midelor.Shared
{
	/// <summary>
	/// Writes log lines to the program's trace, which goes to the trace file when
	/// DisplaySettings.CreateTraceLog has made the program add a trace listener.
	/// </summary>
	public static class Logging
	{
		/// <summary>
		/// True when a listener other than the default debugger output takes the trace.
		/// </summary>
		public static bool IsLogging
		{
			get
			{
				foreach (TraceListener listener in Trace.Listeners)
					if (!(listener is DefaultTraceListener))
						return true;
				return false;
			}
		}

		public static void Log(string message)
		{
			Log(message, true, false);
		}

		public static void Log(string message, bool timeStamp)
		{
			Log(message, timeStamp, false);
		}

		/// <param name="timeStamp">prefix the line with the current date and time</param>
		/// <param name="newSection">write an empty line first, to start a new block of lines</param>
		public static void Log(string message, bool timeStamp, bool newSection)
		{
			if (newSection)
				Trace.WriteLine("");
			Trace.WriteLine(timeStamp ? DateTime.Now.ToString("s") + " " + message : message);
			Trace.Flush();
		}
	}
}
