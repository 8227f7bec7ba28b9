using System;
using System.Collections.Generic;
using Midelor.DataMgmt.Catalog;
using Midelor.Shared.Units;

namespace Midelor.WWDFService
{
    /// <summary>
    /// The program's way into the catalogue and the engine: every accessor works on the one
    /// controller that the static InitDB loads.
    /// </summary>
    public class DFDataBaseAccessor
    {
        /// <summary>
        /// Lowest catalogue version this build reads.
        /// </summary>
        public const string RequiredDBVersion = "1.00";

        private static DFDataBaseController myController = new DFDataBaseController();

        /// <summary>
        /// Loads the catalogue beside the program (appPath\WWDFDB.DFX). userInfo is the code the
        /// controller logs; exeVer is "major.minor" ("4.0207"); exeFullVer is the full program
        /// version. The desktop program is never a "COM" build, so no COM code is checked.
        /// </summary>
        public static bool InitDB(string appPath, string exeVer, string userInfo, bool bWeb, bool bOEM,
                                  bool isPowerGrip, bool isTBW, string exeFullVer)
        {
            myController = new DFDataBaseController();
            return myController.InitDB(appPath, userInfo, exeVer, GetOwnVersion(), RequiredDBVersion, "DF",
                                       bWeb, bOEM, exeFullVer);
        }

        /// <summary>
        /// This assembly's version as "major.minor", e.g. "1.00".
        /// </summary>
        private static string GetOwnVersion()
        {
            Version v = typeof(DFDataBaseAccessor).Assembly.GetName().Version;
            return v.Major.ToString() + "." + v.Minor.ToString("00");
        }

        public int GetServiceStatus() { return myController.GetStatus(); }

        public string GetDBReadStatus() { return myController.GetDBStatus(); }

        public bool GetUseBoldParts() { return myController.GetUseBoldParts(); }

        public string GetDFVersion() { return myController.GetDFVersion(); }

        public string GetExpireDate() { return myController.GetExpireDate(); }

        public string GetEXEFullVersion() { return myController.GetEXEFullVersion(); }

        public string GetDLLVersion() { return myController.GetDLLVersion(); }

        public string GetDBVersion() { return myController.GetDBVersion(); }

        public int ProcessProblem(DSProblemSolution dsps) { return myController.ProcessProblem(dsps); }

        public CountriesDataset GetCountries() { return myController.GetCountryStates(); }

        public int GetProductLines(DSProductLine ds, bool bIsEurope, bool bIsCom, bool bIsOEM, bool bNoChain)
        {
            return myController.GetProductLines(ds, bIsEurope, bIsCom, bIsOEM, bNoChain);
        }

        public bool GetPLSizes(DSProductLine ds, string pl, string xs, string pm, DiameterConversionConstants diaconst, int ipcat)
        {
            return myController.GetPLSizes(ds, pl, xs, pm, diaconst, ipcat);
        }

        public Array GetPulleySets(string pl, string xs, string pm) { return myController.GetPulleySets(pl, xs, pm); }

        public int GetMinRPM(string pl, string xs, string pm) { return myController.GetMinRPM(pl, xs, pm); }

        public DFProductLine GetProductLine(string pl, string xs, string pm) { return myController.GetProductLine(pl, xs, pm); }

        public bool GetDiaConstants(string pl, string xs, string pm, DiameterConversionConstants diaconst)
        {
            return myController.GetDiaConstants(pl, xs, pm, diaconst);
        }

        public List<string> GetDBMarkets() { return myController.GetDBMarkets(); }

        public List<string> GetXSs(string useremail, string pl, string pm) { return myController.GetXSs(useremail, pl, pm); }

        public bool IsUserAllowedPL(string user, string pl, string pm) { return myController.IsUserAllowedPL(user, pl, pm); }
    }
}
