using System;
using System.Reflection;

namespace Midelor.AppInfo
{
    /// <summary>
    /// Version of the running program, read from the entry assembly (four parts, so that its text
    /// parses again as a System.Version).
    /// </summary>
    public class BuildInfo
    {
        public BuildInfo()
        {
        }

        public static Version ApplicationVersion
        {
            get
            {
                Assembly asm = Assembly.GetEntryAssembly() ?? typeof(BuildInfo).Assembly;
                Version v = asm.GetName().Version;
                return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
            }
        }

        public string VersionString
        {
            get { return ApplicationVersion.ToString(); }
        }

        /// <summary>
        /// Major.minor as a number, e.g. 4.2 for version 4.2.x.x.
        /// </summary>
        public static double VersionAsDouble()
        {
            Version v = ApplicationVersion;
            return double.Parse(v.Major + "." + v.Minor, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
