using System;

namespace Midelor.DFUI
{
	/// <summary>
	/// Second set of problem flags (DriveProblems.uiProblemFlags) written by the design doctor, in the
	/// bits DriveProblemFlags leaves free.
	/// </summary>
	[Flags]
	public enum DesignDoctorFlags_uiProblemFlags2 : ulong
	{
		/// <summary>
		/// The problem is one drive of a multi-conveyor design; its detail window then goes back to
		/// the selection.
		/// </summary>
		MultiConveyorExists = 1UL << 63
	}
}
