using System;
namespace Midelor.DF.Notes
{
	/// <summary>
	/// These values are stored in the DataBase, so changing the values of DriveNote
	/// could cause the incorrect notes to be printed
	/// </summary>
	[Flags(), Serializable()]
	public enum DriveNoteFlag : ulong
	{
		/// <summary>
		/// Each member holds one distinct bit, so any set of notes combines into a single 64-bit
		/// value; 40 bits are used, up to MTOMinReqd at bit 39.
		/// </summary>
		NonNemaDrive				= 0x0000000000000001,
		SpecialOrder				= 0x0000000000000002,
		BeltHeavy					= 0x0000000000000004,
		Overdesigned				= 0x0000000000000008,
		Noisy						= 0x0000000000000010,
		MatchedBelts				= 0x0000000000000020,
		UnderDHP					= 0x0000000000000040,
		NonNEMAUnderNEMA			= 0x0000000000000080,
		NonStdPowerBand				= 0x0000000000000100,
		LoSpdHiSF					= 0x0000000000000200,
		LoSpdSFTable				= 0x0000000000000400,
		SFLessThanOne				= 0x0000000000000800,
		ManualSF					= 0x0000000000001000,
		BeltLengthUserEntered		= 0x0000000000002000,
		BeltWidthUserEntered		= 0x0000000000004000,
		ManuallySelectedDrive		= 0x0000000000008000,
		ManuallySlctDriveLowHP		= 0x0000000000010000,
		SBNeedTwoFlange				= 0x0000000000020000,
		SBDROverRPM					= 0x0000000000040000,
		VBUsePowerBand				= 0x0000000000080000,
		SavedOldVersion				= 0x0000000000100000,
		LoSpdSFNotUsed				= 0x0000000000200000,
		EnergySavingsNote			= 0x0000000000400000,
		PolyFlexNote				= 0x0000000000800000,
		MinTenUsed					= 0x0000000001000000,
		NoInstall					= 0x0000000002000000,
		MisMatchedBushings			= 0x0000000004000000,
		NonACHEBelt					= 0x0000000008000000,
		PredatorTorqueOverload		= 0x0000000010000000,
		UserRequestedNonPwrBand		= 0x0000000020000000,
		NonACHEBeltWithACHESpkt		= 0x0000000040000000,
		NotRequestedWidth			= 0x0000000080000000,
		UserRequestedPwrBandOnly	= 0x0000000100000000,
		IsPowerBand					= 0x0000000200000000,
		PredatorOK					= 0x0000000400000000,
		PeakValuesUsed				= 0x0000000800000000,
		NoNemaInfo					= 0x0000001000000000,
		AllignmentCritical			= 0x0000002000000000,
		MTO							= 0x0000004000000000,
		MTOMinReqd					= 0x0000008000000000,
		ExcessiveBeltWidth			= 0x0000010000000000,
		CH_InvalidMinAllowedCenterDistanceFlag_active = 0x0000020000000000
	}

	/// <summary>
	/// These values are stored in the DataBase, so changing the values of DriveNote
	/// could cause the incorrect notes to be printed
	/// </summary>
	[Flags(), Serializable()]
	public enum DriveNoteFlagNonVisible : ulong
	{
		/// <summary>
		/// Defined from DriveNoteFlag so the bit stays identical in both sets; a stored value read
		/// as either type marks the same note.
		/// </summary>
		IsPowerBand					= DriveNoteFlag.IsPowerBand,
	}

	/// <summary>
	/// These values are stored in the DataBase, so changing the values of a non printing note
	/// could cause the incorrect notes to be printed
	/// </summary>
	[Flags(), Serializable()]
	public enum NonPrintingNotes : ulong
	{
		/// <summary>
		/// This set reuses bit 0, so it only has meaning when read as NonPrintingNotes, never mixed
		/// with DriveNoteFlag.
		/// </summary>
		NoNote						= 0x0000000000000001
	}

	/// <summary>
	/// These values are stored in the DataBase, so the values should NOT be changed.
	/// </summary>
	[Flags(), Serializable()]
	public enum SolutionFlags : ulong
	{
		/// <summary>
		/// These take the two highest bits (62 and 63); the enum is ulong so DontShowDrivePrice
		/// fits without going negative.
		/// </summary>
		IsEnteredDrive				= 0x4000000000000000,
		DontShowDrivePrice          = 0x8000000000000000
	}
}
