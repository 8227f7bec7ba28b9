/*
 * Opens a product database file over SQLite, checks it against version and expiry rules, loads it
 * into one shared DFMainDB, and then answers lookups from that loaded object. Both InitDB
 * overloads pick the file for the requested type, read its header values, compare versions and
 * dates, and run the full load through Serialize only when every check passes. The outcome is kept
 * in shared fields: a numeric status, a read-status text and a combined version string, which the
 * simple Get methods return afterwards. The remaining public methods pass their arguments straight
 * to the same DFMainDB, or hand it to Equations for problem solving, so their results reflect
 * whatever the last InitDB loaded. Failures and the start and end of each InitDB run are written
 * through Logging and Trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Midelor.Shared;
using Midelor.DataMgmt.Catalog;
using Midelor.Shared.Units;
using Midelor.DataMgmt.Extensions;
using Midelor.DataMgmt;

using System.Windows.Forms;
using System.Diagnostics;


namespace Midelor.WWDFService
{
    class DFDataBaseController
    {
        /// <summary>
        /// The single database object used by every lookup and problem method; it is created once
        /// in the constructor and filled again by each InitDB call.
        /// </summary>
        private DFMainDB myDesignFlexDB;
        private String pmysDLLVersion;
        private string pmysDBName;
        private string pmysEXEVersion;
        private string pmysEXEFullVersion;
        private string pmysDFVersion;
        private string pmysDBVersion;
        private string pmysExpireDate;
        private string pmysDBPath;
        private string pmysReqDBVer;
        private string pmysDBRequiredDLLVersion;
        private string pmysDBRequiredEXEVersion;
        /// <summary>
        /// Text saying how far the last InitDB got; on a full load it holds the string Serialize
        /// returned, which must equal ReadEverything for the call to succeed.
        /// </summary>
        private string pmysDBReadRetStatus;
        private String RootUserConfigPath = Midelor.Shared.Util.GetRootApplicationDataPath("Midelor Corporation");
        private Equations myEquations;
        /// <summary>
        /// Set to true only when bOEM is passed and the type is not COM; InitDB never sets it back
        /// to false.
        /// </summary>
        private Boolean mybOEM;
        /// <summary>
        /// Status code: -99 until InitDB runs, 0 while it runs, negative after a failure, and 10,
        /// 20 or 30 when the database expires within that many days.
        /// </summary>
        private int myiStatus=-99;
        private bool listenerUp;




        /// <summary>
        /// Constructor
        /// </summary>
        public DFDataBaseController()
        {
            myDesignFlexDB = new DFMainDB();
            myEquations = new Equations();
            mybOEM = false;
            pmysDLLVersion = "";
            pmysDBName="";
            pmysEXEVersion = "";
            pmysEXEFullVersion = "";
            pmysDFVersion = "";
            pmysDBVersion = "";
            pmysReqDBVer = "";
            pmysDBPath = "";
            pmysExpireDate = "";
            // This is what GetDBStatus reports before any InitDB call.
            pmysDBReadRetStatus = "Not Read Yet";
            pmysDBRequiredDLLVersion = "";
            pmysDBRequiredEXEVersion = "";
            myiStatus = -99;
        }


        /*****************************************************DB Section of Code**************************************************/


        public bool InitDB(string sDBPath, string sDBCode, string sEXEVer, string sDLLVer, 
                    string sReqDBVer, string sDFType, bool bWeb, bool bOEM)
        {
            int iEXEVer, iDLLVer, iReqDLLVer, iReqEXEVer, iReqDBVer, iDBVer;
            string sDFVer;
            string sDBLookup;
            sDBLookup = sDBPath;
            pmysDBReadRetStatus = "New InitDB Call";
            // The marker code xxx makes StartLogErrors write the start entry in its two-line error
            // layout.
            StartLogErrors("xxx", RootUserConfigPath, pmysDBReadRetStatus, "Routine Started");
            myiStatus = 0;


            pmysDBPath = sDBPath;
            pmysDBVersion = myDesignFlexDB.GetDBVersion();
            pmysDLLVersion = sDLLVer;
            pmysDBName = myDesignFlexDB.GetDBName();

            // COM is tested before the OEM flag, so a COM call with bOEM true still opens the COM
            // file and leaves mybOEM unchanged.
            if (sDFType == "COM")
            {
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFCOMDB.DFX");
            }
            else if (bOEM)
            {
                mybOEM = true;
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFOEMDB.DFX");
            }
            else
            {
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFDB.DFX");
            }

            pmysEXEVersion = sEXEVer;
            // Placeholder text, so GetDFVersion shows where the call stopped if it returns early;
            // it is replaced as each later stage succeeds.
            pmysDFVersion = pmysEXEVersion + "/Database Not Opened Successfully!";
            pmysDBVersion = "Database Not Read Successfully!";



            // The connection string is built from the chosen file and GetPW; the same connection
            // serves ReadInfo and Serialize.
            System.Data.Common.DbConnection myConnection = new Mono.Data.Sqlite.SqliteConnection(Midelor.DataMgmt.Util.BuildDBConnectionString(sDBLookup, GetPW()));
            try
            {
                myConnection.Open();
            }
            catch (Exception ex)
            {
                pmysDBReadRetStatus = "Cant Open File";
                LogErrors("-98", RootUserConfigPath, pmysDBReadRetStatus, ex.Message);
                // Open failure: status -98, and the method returns before any header value is
                // read.
                myiStatus = -98;
                return false;
            }

            pmysDFVersion = pmysEXEVersion + "/Database Not Read Successfully!";

            try
            {
                // Reads only the values fetched by the Get calls below; the full load waits until
                // the checks pass.
                myDesignFlexDB.ReadInfo(myConnection);
            }
            catch (Exception exInfo)
            {
                pmysDBReadRetStatus = "Cant Read File Info";
                LogErrors("-97", RootUserConfigPath, pmysDBReadRetStatus, exInfo.Message);
                myiStatus = -97;
                myConnection.Close();
                return false;
            }

            pmysDBVersion = myDesignFlexDB.GetDBVersion();
            pmysDLLVersion = sDLLVer;
            pmysReqDBVer = sReqDBVer;
            pmysDBName = myDesignFlexDB.GetDBName();
            pmysDBRequiredDLLVersion = myDesignFlexDB.GetDBRequiredDLLVersion();
            // bWeb selects which required EXE version the database reports.
            pmysDBRequiredEXEVersion = myDesignFlexDB.GetDBRequiredEXEVersion(bWeb);

            // Each version string becomes an integer so the checks can use plain less-than
            // comparisons; see ConvertVersion for the weighting.
            iEXEVer = ConvertVersion(pmysEXEVersion);
            iDLLVer = ConvertVersion(pmysDLLVersion);
            iReqDLLVer = ConvertVersion(pmysDBRequiredDLLVersion);
            iReqEXEVer = ConvertVersion(pmysDBRequiredEXEVersion);
            iReqDBVer = ConvertVersion(pmysReqDBVer);
            iDBVer = ConvertVersion(pmysDBVersion);


            sDFVer = sDFType;
            // Combined EXE/DLL/DB version and type text returned by GetDFVersion; a status suffix
            // is added later when the status is not zero.
            pmysDFVersion = pmysEXEVersion + "/" + pmysDLLVersion + "/" + pmysDBVersion + "/ " + sDFVer;

            System.DateTime dBeginDate;
            System.DateTime dmaxDate;
            System.DateTime dDateExpire;
            System.DateTime dDateVersion;
            String sCode;


            // The expiry must fall inside this fixed window, otherwise the status is -88 before
            // any version is compared.
            dBeginDate = new System.DateTime(2009, 1, 1, 0, 0, 0);
            dmaxDate = new System.DateTime(2030, 1, 1, 0, 0, 0);
            dDateExpire = myDesignFlexDB.GetDBExpireDate();
            pmysExpireDate = dDateExpire.ToShortDateString();
            dDateVersion = DateTime.Now;
            sCode = sDBCode;



            // The first matching rule wins. A database that is both below the required version and
            // expired reports -78, not -75. The EXE check is skipped for COM. Example: all
            // versions met and expiry 15 days ahead gives status 20, a warning that still lets the
            // load go on.
            if ((dDateExpire < dBeginDate) || (dDateExpire > dmaxDate))
            {
                myiStatus = -88;
            }
            else if (iDBVer < iReqDBVer)
            {
                myiStatus = -78;
            }
            else if (iDLLVer < iReqDLLVer)
            {
                myiStatus = -77;
            }
            else if ((iEXEVer < iReqEXEVer) && (!(sDFType == "COM")))
            {
                myiStatus = -76;
            }
            else if (dDateVersion > dDateExpire)
            {
                myiStatus = -75;
            }
            else if ((sDFType.Contains("COM")) && (!(pmysDBName.Contains(sCode))))
            {
                // For COM types the supplied code must appear in the database name.
                myiStatus = -74;
            }
            else if ((dDateExpire - dDateVersion).Days <= 10)
            {
                // TimeSpan.Days truncates, so an expiry 10.9 days ahead counts as 10 and lands
                // here.
                myiStatus = 10;
            }
            else if ((dDateExpire - dDateVersion).Days <= 20)
            {
                myiStatus = 20;
            }
            else if ((dDateExpire - dDateVersion).Days <= 30)
            {
                myiStatus = 30;
            }

            // Any rule failure stops before the full load, and the code is appended to the version
            // text so callers can see it through GetDFVersion.
            if (myiStatus < 0)
            {
                pmysDBReadRetStatus = "Date/Type Checks Failed";
                LogErrors(myiStatus.ToString(), RootUserConfigPath, pmysDBReadRetStatus, pmysDFVersion);
                sDFVer=myiStatus.ToString();
                pmysDFVersion = pmysDFVersion + " / Status = " + sDFVer;
                return false;
            }

            try
            {
                // Full load of the database. Its returned text, not an exception, decides the -95
                // and -96 outcomes below.
                pmysDBReadRetStatus = myDesignFlexDB.Serialize(myConnection, sDBPath, true);
            }
            catch (Exception exDB)
            {
                pmysDBReadRetStatus = exDB.Message;
                LogErrors("-96",RootUserConfigPath, pmysDBReadRetStatus, exDB.Message);
                myiStatus = -96;
                myConnection.Close();
                return false;
            }

            // Reached after Serialize returns normally, whether its text reports success or not.
            myConnection.Close();

            // Missing K tables is its own failure, -95. It is tested before the general
            // comparison, which would otherwise report it as -96.
            if (pmysDBReadRetStatus.Contains("Missing K Tables"))
            {
                myiStatus = -95;
                LogErrors("-95", RootUserConfigPath, pmysDBReadRetStatus, "Read did not complete");
                return false;
            }


            if (pmysDBReadRetStatus != "ReadEverything")
            {
                myiStatus = -96;
                LogErrors("-96", RootUserConfigPath, pmysDBReadRetStatus, "Read did not complete");
                return false;
            }

            // Only an expiry warning can reach here with a non-zero status, giving text ending in
            // " / Status = 30", for example.
            if (myiStatus != 0)
            {
                sDFVer = myiStatus.ToString();
                pmysDFVersion = pmysDFVersion + " / Status = " + sDFVer;
            }

            LogErrors(myiStatus.ToString(), RootUserConfigPath, pmysDFVersion, "Routine Finished");
            // True for 0 and for the warnings 10, 20 and 30.
            if (myiStatus > -1)
                return true;
            return false;
        }


        /// <summary>
        /// Runs the same sequence and status codes as the eight-argument InitDB and also stores
        /// sEXEFullVer; each overload keeps its own copy of the checks.
        /// </summary>
        public bool InitDB(string sDBPath, string sDBCode, string sEXEVer, string sDLLVer,
            string sReqDBVer, string sDFType, bool bWeb, bool bOEM, String sEXEFullVer)
        {
            int iEXEVer, iDLLVer, iReqDLLVer, iReqEXEVer, iReqDBVer, iDBVer;
            string sDFVer;
            string sDBLookup;
            sDBLookup = sDBPath;
            pmysDBReadRetStatus = "New InitDB Call";
            StartLogErrors("xxx", RootUserConfigPath, pmysDBReadRetStatus, "Routine Started");
            myiStatus = 0;


            pmysDBPath = sDBPath;
            pmysDBVersion = myDesignFlexDB.GetDBVersion();
            pmysDLLVersion = sDLLVer;
            pmysDBName = myDesignFlexDB.GetDBName();

            if (sDFType == "COM")
            {
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFCOMDB.DFX");
            }
            else if (bOEM)
            {
                mybOEM = true;
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFOEMDB.DFX");
            }
            else
            {
                sDBLookup = System.IO.Path.Combine(sDBLookup, "WWDFDB.DFX");
            }

            // Only this overload sets the full EXE version. After the other overload runs,
            // GetEXEFullVersion returns what an earlier call of this one stored, or empty.
            pmysEXEFullVersion = sEXEFullVer;
            pmysEXEVersion = sEXEVer;
            pmysDFVersion = pmysEXEVersion + "/Database Not Opened Successfully!";
            pmysDBVersion = "Database Not Read Successfully!";



            System.Data.Common.DbConnection myConnection = new Mono.Data.Sqlite.SqliteConnection(Midelor.DataMgmt.Util.BuildDBConnectionString(sDBLookup, GetPW()));
            try
            {
                myConnection.Open();
            }
            catch (Exception ex)
            {
                pmysDBReadRetStatus = "Cant Open File";
                LogErrors("-98", RootUserConfigPath, pmysDBReadRetStatus, ex.Message);
                myiStatus = -98;
                return false;
            }

            pmysDFVersion = pmysEXEVersion + "/Database Not Read Successfully!";

            try
            {
                myDesignFlexDB.ReadInfo(myConnection);
            }
            catch (Exception exInfo)
            {
                pmysDBReadRetStatus = "Cant Read File Info";
                LogErrors("-97", RootUserConfigPath, pmysDBReadRetStatus, exInfo.Message);
                myiStatus = -97;
                myConnection.Close();
                return false;
            }

            pmysDBVersion = myDesignFlexDB.GetDBVersion();
            pmysDLLVersion = sDLLVer;
            pmysReqDBVer = sReqDBVer;
            pmysDBName = myDesignFlexDB.GetDBName();
            pmysDBRequiredDLLVersion = myDesignFlexDB.GetDBRequiredDLLVersion();
            pmysDBRequiredEXEVersion = myDesignFlexDB.GetDBRequiredEXEVersion(bWeb);

            iEXEVer = ConvertVersion(pmysEXEVersion);
            iDLLVer = ConvertVersion(pmysDLLVersion);
            iReqDLLVer = ConvertVersion(pmysDBRequiredDLLVersion);
            iReqEXEVer = ConvertVersion(pmysDBRequiredEXEVersion);
            iReqDBVer = ConvertVersion(pmysReqDBVer);
            iDBVer = ConvertVersion(pmysDBVersion);


            sDFVer = sDFType;
            pmysDFVersion = pmysEXEVersion + "/" + pmysDLLVersion + "/" + pmysDBVersion + "/ " + sDFVer;

            System.DateTime dBeginDate;
            System.DateTime dmaxDate;
            System.DateTime dDateExpire;
            System.DateTime dDateVersion;
            String sCode;


            dBeginDate = new System.DateTime(2009, 1, 1, 0, 0, 0);
            dmaxDate = new System.DateTime(2030, 1, 1, 0, 0, 0);
            dDateExpire = myDesignFlexDB.GetDBExpireDate();
            pmysExpireDate = dDateExpire.ToShortDateString();
            dDateVersion = DateTime.Now;
            sCode = sDBCode;



            // Same ordered rules as the other overload: range, DB, DLL, EXE (not for COM),
            // expired, COM code, then the 10, 20 and 30-day warnings.
            if ((dDateExpire < dBeginDate) || (dDateExpire > dmaxDate))
            {
                myiStatus = -88;
            }
            else if (iDBVer < iReqDBVer)
            {
                myiStatus = -78;
            }
            else if (iDLLVer < iReqDLLVer)
            {
                myiStatus = -77;
            }
            else if ((iEXEVer < iReqEXEVer) && (!(sDFType == "COM")))
            {
                myiStatus = -76;
            }
            else if (dDateVersion > dDateExpire)
            {
                myiStatus = -75;
            }
            else if ((sDFType.Contains("COM")) && (!(pmysDBName.Contains(sCode))))
            {
                myiStatus = -74;
            }
            else if ((dDateExpire - dDateVersion).Days <= 10)
            {
                myiStatus = 10;
            }
            else if ((dDateExpire - dDateVersion).Days <= 20)
            {
                myiStatus = 20;
            }
            else if ((dDateExpire - dDateVersion).Days <= 30)
            {
                myiStatus = 30;
            }

            if (myiStatus < 0)
            {
                pmysDBReadRetStatus = "Date/Type Checks Failed";
                LogErrors(myiStatus.ToString(), RootUserConfigPath, pmysDBReadRetStatus, pmysDFVersion);
                sDFVer = myiStatus.ToString();
                pmysDFVersion = pmysDFVersion + " / Status = " + sDFVer;
                return false;
            }

            try
            {
                pmysDBReadRetStatus = myDesignFlexDB.Serialize(myConnection, sDBPath, true);
            }
            catch (Exception exDB)
            {
                pmysDBReadRetStatus = exDB.Message;
                LogErrors("-96", RootUserConfigPath, pmysDBReadRetStatus, exDB.Message);
                myiStatus = -96;
                myConnection.Close();
                return false;
            }

            myConnection.Close();

            // As in the other overload, this is tested before the ReadEverything comparison.
            if (pmysDBReadRetStatus.Contains("Missing K Tables"))
            {
                myiStatus = -95;
                LogErrors("-95", RootUserConfigPath, pmysDBReadRetStatus, "Read did not complete");
                return false;
            }


            if (pmysDBReadRetStatus != "ReadEverything")
            {
                myiStatus = -96;
                LogErrors("-96", RootUserConfigPath, pmysDBReadRetStatus, "Read did not complete");
                return false;
            }

            if (myiStatus != 0)
            {
                sDFVer = myiStatus.ToString();
                pmysDFVersion = pmysDFVersion + " / Status = " + sDFVer;
            }

            LogErrors(myiStatus.ToString(), RootUserConfigPath, pmysDFVersion, "Routine Finished");
            if (myiStatus > -1)
                return true;
            return false;
        }

        /// <summary>
        /// Supplies the password both InitDB overloads pass to the connection string builder.
        /// </summary>
        private string GetPW()
        {
            return (@"DATABASE_PASSWORD_PLACEHOLDER");
        }
        /************************************************************
         *  Convert EXE Version to integer
         ************************************************************/


        private int ConvertVersion(string pver)
        {

            String ver1, ver2, ver3, ver4;
            
            int iConvertedVersion = 0;

            // Splits at the first dot: the text before it is the leading number, and the rest is
            // searched for further dots to choose the weighting.
            ver1 = pver.Left(pver.IndexOf("."));
            ver2 = pver.Mid(pver.IndexOf(".") + 1);


            if (ver2.FindOneOf(".") > 0)
            {
                ver3 = ver2.Left(ver2.IndexOf("."));
                ver2 = ver2.Mid(ver2.IndexOf(".") + 1);
                if (ver2.FindOneOf(".") > 0)
                {
                    ver4 = ver2.Left(ver2.IndexOf("."));
                    ver2 = ver2.Mid(ver2.IndexOf(".") + 1);
                    iConvertedVersion = Convert.ToInt32(ver1) * 1000 + Convert.ToInt32(ver3) * 100 + Convert.ToInt32(ver4) * 10 + Convert.ToInt32(ver2);
                }
                else
                {
                    // Three parts: a*100 + b*10 + c; 1.2.3 gives 100+20+3 = 123.
                    iConvertedVersion = Convert.ToInt32(ver1) * 100 + Convert.ToInt32(ver3) * 10 + Convert.ToInt32(ver2);
                }
            }
            else
            {
                // Two parts: major*100 + minor; 5.2 gives 502.
                iConvertedVersion = Convert.ToInt32(ver1) * 100 + Convert.ToInt32(ver2);
            }


            return iConvertedVersion;

        }

        /************************************************************
         *  Log any Errors with Minimum Information
         ************************************************************/

        private void LogErrors(String errorcode, String sDBPath, String retmsg, String errormsg)
        {
            System.DateTime Dtoday = DateTime.Now;
            // Each error becomes two log lines, the date, code and return message first and the
            // indented detail second; the detail also goes to Trace.
            Logging.Log(Dtoday.ToShortDateString() + " :: Error " + errorcode + " :: " + retmsg, false, false);
            Logging.Log("  ::  " + errormsg, false, false);
            System.Diagnostics.Trace.WriteLine(errormsg);
        }

        /************************************************************
         *  Start Log Errors with Minimum Information
         ************************************************************/

        private void StartLogErrors(String errorcode, String sDBPath, String retmsg, String errormsg)
        {
            System.DateTime Dtoday = DateTime.Now;

            // With xxx it writes the error layout and passes true to Logging.Log on the first
            // line. Any other code writes one line with retmsg labelled as DBCode.
            if (errorcode == "xxx")
            {
                Logging.Log(Dtoday.ToShortDateString() + " :: Error " + errorcode + " :: " + retmsg, false, true);
                Logging.Log("  ::  " + errormsg, false, false);

            }
            else
            {
                Logging.Log(Dtoday.ToShortDateString() + " :: " + errormsg + " :: DBCode = " + retmsg, false, true);
            }

            System.Diagnostics.Trace.WriteLine(errormsg);
        }

        /*************************************** GET DF DB Info Section of functions **************************************************/

        public int GetStatus()
        {
            // Read after InitDB to tell a hard failure (negative) from an expiry warning (10, 20
            // or 30).
            return myiStatus;
        }

        public string GetDBStatus()
        {
            // ReadEverything after a full load; otherwise the stage text, or the exception message
            // from a failed Serialize.
            return pmysDBReadRetStatus;
        }


        public int GetProductLines(DSProductLine ds, bool bIsEurope, bool bIsCom, bool bIsOEM, bool bNoChain)
        {
            // From here the Get methods delegate straight to the DFMainDB filled by InitDB and do
            // not check the status first.
            return myDesignFlexDB.GetProductLines(ds, bIsEurope, bIsCom, bIsOEM, bNoChain);
        }

        public CountriesDataset GetCountryStates()
        {
            return myDesignFlexDB.GetCountryStates();
        }

        public Array GetPriceProducts(String market)
        {
            return myDesignFlexDB.GetPriceProducts(market);
        }

        public string GetPulleyPriceProductKey(string productLine, string crossSection, string bushProdLine, string bushCrossSection)
        {
            return myDesignFlexDB.GetPulleyPriceProductKey(productLine, crossSection, bushProdLine, bushCrossSection);
        }

        public List<List<string>> GetTBWPriceProductsList(string market)
        {
            return myDesignFlexDB.GetTBWPriceProductsList(market);
        }

        public List<List<string>> GetPriceProductsList(String market)
        {
            return myDesignFlexDB.GetPriceProductsList(market);
        }

        public Array GetPulleySets(string pl, string xs, string pm)
        {
            return myDesignFlexDB.GetPulleySets(pl, xs, pm);
        }

        public int GetMinRPM(string pl, string xs, string pm)
        {
            return myDesignFlexDB.GetMinRPM(pl, xs, pm);
        }

        public DFProductLine GetProductLine(string pl, string xs, string pm)
        {
            return myDesignFlexDB.GetProductLine(pl, xs, pm);
        }

        public bool GetPLSizes(Midelor.WWDFService.DSProductLine ds, string pl, string xs, string pm, DiameterConversionConstants diaconst, int ipcat)
        {
            return myDesignFlexDB.GetPLSizes(ds, pl, xs, pm, diaconst, ipcat);
        }

        public bool GetDiaConstants(string pl, string xs, string pm, DiameterConversionConstants diaconst)
        {
            // The inner call takes diaconst by ref, but this wrapper receives it by value, so the
            // caller's own variable is never reassigned by the callee.
            return myDesignFlexDB.GetDiaConstants(pl, xs, pm, ref diaconst);
        }

        public string GetDFVersion()
        {
            // Shows how far the last InitDB got, including any status suffix.
            return pmysDFVersion;
        }

        public bool GetUseBoldParts()
        {
            return myDesignFlexDB.GetUseBoldParts();
        }

        public List<string> GetDBMarkets()
        {
            return myDesignFlexDB.GetDBMarkets();
        }

        public List<string> GetXSs(string useremail, string pl, string pm)
        {
            return myDesignFlexDB.GetXSs(useremail, pl, pm);
        }

        public string GetEXEVersion()
        {
            return pmysEXEVersion;
        }

        public string GetEXEFullVersion()
        {
            return pmysEXEFullVersion;
        }

        public string GetDBVersion()
        {
            return pmysDBVersion;
        }

        public string GetDLLVersion()
        {
            return pmysDLLVersion;
        }

        public String GetExpireDate()
        {
            // Short date text of the expiry; it is set only after the header values have been
            // read.
            return pmysExpireDate;
        }



        /*************************************** END GET DF DB Info Section of functions **************************************************/

        /*************************************** PROBLEM SOLUTION Section of functions **************************************************/

        public int ProcessProblem(DSProblemSolution dsps)
        {
            // Always returns 0, whatever ProcessProblemSet does with dsps.
            myEquations.ProcessProblemSet(dsps,myDesignFlexDB);
            return 0;
        }

        public string ProcessProblemWS(DSProblemSolution dsps)
        {
            // Returns the text from ProcessProblemSetWS, which receives the same shared database.
            return myEquations.ProcessProblemSetWS(dsps, myDesignFlexDB);
        }


        /*************************************** END PROBLEM SOLUTION Section of functions **************************************************/

        /*************************************** Security Section of Code *************************************************/
        public Boolean IsUserAllowedPL(string user, string PL, string PM)
        {
            // The access check is answered by the loaded database for this user, product line and
            // PM.
            return myDesignFlexDB.IsUserAllowedPL(user, PL, PM);
        }

        /*************************************** END Security Section of Code *************************************************/

    }
}
