/*
 * Loads the Midelor.DataMgmt.dll assembly from a shared folder under Program Files. It then
 * registers an AssemblyResolve handler, so later requests for that assembly get the copy already
 * loaded.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Midelor.Shared
{
    public static class SharedLibraries
    {
        private static Assembly sharedDataMgmt;

        public static string SharedPath
        {
            get
            {
                var pf = Environment.SpecialFolder.ProgramFiles;
                // On a 64-bit OS the 32-bit Program Files folder is used instead.
                if (Environment.Is64BitOperatingSystem)
                    pf = Environment.SpecialFolder.ProgramFilesX86;
                return System.IO.Path.Combine(Environment.GetFolderPath(pf), "Midelor Corporation", "Shared");
            }
        }

        public static void LoadSharedLibraries()
        {
            sharedDataMgmt = Assembly.LoadFrom(System.IO.Path.Combine(SharedPath, "Midelor.DataMgmt.dll"));

            // The handler is added only after LoadFrom succeeds, so it never returns an unset
            // field. Each call adds another handler.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => {
                if (e.Name.Contains("Midelor.DataMgmt"))
                    return sharedDataMgmt;
                else
                    return null;
            };
        }
    }
}
