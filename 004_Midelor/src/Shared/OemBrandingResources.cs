using System;
using System.Drawing;
using System.IO;
using System.Resources;

namespace Midelor.Shared
{
	/// <summary>
	/// OEM branding read from the optional resource file OEMResources\OEMBranding.resources next
	/// to the program. Without the file every key is absent and the program uses its own names.
	/// </summary>
	public static class OemBrandingResources
	{
		private static ResourceSet brandingSet;
		private static bool loaded;

		private static ResourceSet BrandingSet
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OEMResources"), "OEMBranding.resources");
					if (File.Exists(file))
						brandingSet = new ResourceSet(file);
				}
				return brandingSet;
			}
		}

		public static bool BrandingFileExists
		{
			get { return BrandingSet != null; }
		}

		/// <summary>
		/// The branded value of the key; null when there is no branding file or no such key.
		/// </summary>
		public static object GetObject(string key)
		{
			return BrandingFileExists ? BrandingSet.GetObject(key) : null;
		}

		public static string GetString(string key)
		{
			return GetObject(key) as string;
		}

		/// <summary>
		/// The branded program icon (key ProgramIcon), else the default application icon.
		/// </summary>
		public static Icon ProgramIcon
		{
			get { return (GetObject("ProgramIcon") as Icon) ?? SystemIcons.Application; }
		}
	}
}
