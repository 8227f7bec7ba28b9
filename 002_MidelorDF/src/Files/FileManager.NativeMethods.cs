using System;
using System.Text;

namespace Midelor.DF.Files
{
	/// <summary>
	/// The native calls FileManager makes, answered by the managed stand-ins in stubs/.
	/// </summary>
	public static partial class FileManager
	{
		private static int ReadDFFile(string strFileName, int nSize, StringBuilder outSB)
		{
			return DFIIFileLoader.Loader.ReadDFFile(strFileName, nSize, outSB);
		}

		private static uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string pszExtra, StringBuilder pszOut, ref uint pcchOut)
		{
			return Shlwapi.NativeMethods.AssocQueryString((uint)flags, (uint)str, pszAssoc, pszExtra, pszOut, ref pcchOut);
		}
	}

	/// <summary>
	/// The Win32 ASSOCF flags AssocQueryString takes (only the ones used here).
	/// </summary>
	[Flags]
	public enum AssocF : uint
	{
		Verify = 0x40
	}

	/// <summary>
	/// The Win32 ASSOCSTR kinds of string AssocQueryString returns (only the ones used here).
	/// </summary>
	public enum AssocStr : uint
	{
		Executable = 2
	}

	/// <summary>
	/// File-name conventions of survey documents.
	/// </summary>
	public static class SErrorHelp
	{
		/// <summary>
		/// Extension (with the dot) of the batch-scan survey files GetSurveyList collects.
		/// </summary>
		public const string Survey_FileNameExtension = ".df2go";
	}
}
