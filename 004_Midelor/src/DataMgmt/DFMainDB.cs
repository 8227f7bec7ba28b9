/*
 * Loads a belt-drive catalogue from a database connection into memory and answers queries over it.
 * ReadInfo fills the header fields from the DBInfo row, and Serialize clears and rebuilds the
 * product lines, bushing lines, user list, bold parts and countries. Every query on a single
 * product line goes through Find, a linear search on line, cross section and market. The results
 * are copied into DSProductLine tables, a DiameterConversionConstants object or plain lists. Until
 * Serialize has run, the queries return empty, false, 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Midelor.DataMgmt.Catalog;
using Midelor.Shared.Extensions;
using Midelor.Shared.Units;
using Midelor.WWDFService;

namespace Midelor.DataMgmt
{
    /// <summary>
    /// The whole catalogue in memory: the header (DBInfo), the product lines with their belt and
    /// pulley lines and engineering data, the bushing lines, the per-user product-line list, the
    /// bold parts and the countries. A product line names its lines in the ProductLines table:
    /// BeltLineName/BeltEngName, and PulleyLineName/PulleyEngName as ';'-separated lists in the
    /// same order (pulley catalogue number = position in the list). VSFlag "V" is a V-belt line,
    /// "S" a synchronous line and "R" a roller chain.
    /// </summary>
    class DFMainDB
    {
        /// <summary>
        /// The header fields keep these defaults until ReadInfo succeeds, so the GetDB getters
        /// return empty text and DateTime.MinValue before it does.
        /// </summary>
        private string mysDBVersion = "";
        private string mysDBName = "";
        private string mysReqDLLVersion = "";
        private string mysReqEXEVersion = "";
        private string mysReqWebEXEVersion = "";
        private DateTime mydtExpireDate = DateTime.MinValue;
        private bool mybUseBoldParts = false;

        /// <summary>
        /// Held in the order the ProductLines rows are read. Find returns the first match, so a
        /// later duplicate key can never be reached.
        /// </summary>
        private List<DFProductLine> myProductLines = new List<DFProductLine>();
        private PLBushingCollection myBushingLines = new PLBushingCollection();
        private UserPLListCollection myUserPLList = new UserPLListCollection();
        /// <summary>
        /// Filled before any line is built, because every belt, pulley and bushing line's Serialize
        /// receives this list.
        /// </summary>
        private List<string> myBoldParts = new List<string>();
        private CountriesDataset myCountries = new CountriesDataset();

        public DFMainDB()
        {
        }

        public string GetDBVersion() { return mysDBVersion; }

        public string GetDBName() { return mysDBName; }

        public string GetDBRequiredDLLVersion() { return mysReqDLLVersion; }

        /// <summary>
        /// bWeb picks the web executable's required version instead of the desktop one.
        /// </summary>
        public string GetDBRequiredEXEVersion(bool bWeb) { return bWeb ? mysReqWebEXEVersion : mysReqEXEVersion; }

        public DateTime GetDBExpireDate() { return mydtExpireDate; }

        public bool GetUseBoldParts() { return mybUseBoldParts; }

        /// <summary>
        /// Reads the catalogue header. Throws when the DBInfo table or its row is missing, or the
        /// expiry date is not a date.
        /// </summary>
        public void ReadInfo(DbConnection con)
        {
            // Only the first DBInfo row is read; any further rows are ignored.
            using (DbDataReader rdr = Util.GetDBDataReader(con, "SELECT * FROM DBInfo;"))
            {
                if (!rdr.Read())
                    throw new InvalidOperationException("DBInfo holds no row");
                mysDBVersion = rdr.Field<string>("DBVersion");
                mysDBName = rdr.Field<string>("DBName");
                mysReqDLLVersion = rdr.Field<string>("RequiredDLLVersion");
                mysReqEXEVersion = rdr.Field<string>("RequiredEXEVersion");
                mysReqWebEXEVersion = rdr.Field<string>("RequiredWebEXEVersion");
                // ExpireDate is stored as text and parsed with the invariant culture. Text that is
                // not a date throws FormatException.
                mydtExpireDate = DateTime.Parse(rdr.Field<string>("ExpireDate"), CultureInfo.InvariantCulture);
                // Any positive integer turns bold parts on; zero or a negative value turns them
                // off.
                mybUseBoldParts = rdr.Field<int>("UseBoldParts") > 0;
            }
        }

        /// <summary>
        /// Loads the catalogue. Returns "ReadEverything" when all of it is read, or a text holding
        /// "Missing K Tables" when the EngConst_K table is absent. A missing table or a bad value
        /// elsewhere throws.
        /// </summary>
        public string Serialize(DbConnection con, string sDBPath, bool bReadAll)
        {
            // Probes for EngConst_K before anything is cleared, so a failed probe leaves the
            // previously loaded catalogue intact. Only DbException is caught here.
            try
            {
                Util.GetDBDataReader(con, "SELECT * FROM EngConst_K;").Close();
            }
            catch (DbException ex)
            {
                return "Missing K Tables: " + ex.Message;
            }

            // Clearing starts only after the probe passes. If a later step throws, the catalogue
            // is left partly filled.
            myProductLines.Clear();
            myBushingLines.Clear();
            // The user list and the countries get new objects rather than being cleared, so a
            // dataset returned earlier by GetCountryStates keeps its old rows.
            myUserPLList = new UserPLListCollection();
            myBoldParts.Clear();
            myCountries = new CountriesDataset();

            DataTable boldTable = Util.GetDBDataTable(con, "SELECT * FROM BoldParts;");
            foreach (DataRow row in boldTable.Rows)
                myBoldParts.Add(row.Field<string>("ProductNumber"));

            // The belt and pulley line tables are read whole, so FindRow searches them in memory
            // for each product line instead of querying once per row.
            DataTable beltLines = Util.GetDBDataTable(con, "SELECT * FROM PLBelts;");
            DataTable pulleyLines = Util.GetDBDataTable(con, "SELECT * FROM PLPulleys;");
            using (DbDataReader rdr = Util.GetDBDataReader(con, "SELECT * FROM ProductLines;"))
            {
                while (rdr.Read())
                {
                    PLBelts belts = new PLBelts();
                    // FindRow throws KeyNotFoundException when BeltLineName matches no PLBelts
                    // row, which aborts the whole load.
                    belts.Serialize(FindRow(beltLines, rdr.Field<string>("BeltLineName")), con, myBoldParts);
                    belts.SetLengths();
                    belts.SetWidths();

                    DFBeltEng beltEng = new DFBeltEng();
                    beltEng.Load(rdr.Field<string>("BeltEngName"), con);

                    PLPulleyCollection pulleys = new PLPulleyCollection();
                    DFPulleyEngCollection pulleyEngs = new DFPulleyEngCollection();
                    // Both lists are paired by position. Index i becomes the pulley catalogue
                    // number that GetPLSizes takes as ipcat. With "A;B" and "EA;EB", line A gets
                    // EA as catalogue 0. If PulleyEngName has fewer entries than PulleyLineName,
                    // pulleyEngNames[i] throws IndexOutOfRangeException.
                    string[] pulleyNames = SplitNames(rdr.Field<string>("PulleyLineName"));
                    string[] pulleyEngNames = SplitNames(rdr.Field<string>("PulleyEngName"));
                    for (int i = 0; i < pulleyNames.Length; i++)
                    {
                        PLPulleys pulleyLine = new PLPulleys();
                        pulleyLine.Serialize(FindRow(pulleyLines, pulleyNames[i]), con, myBoldParts);
                        pulleyLine.SetDiameters();
                        pulleyLine.SetWidths();
                        pulleyLine.SetLargestFlanged();
                        pulleys.Add(pulleyLine);

                        DFPulleyEng pulleyEng = new DFPulleyEng();
                        pulleyEng.Load(pulleyEngNames[i], con);
                        pulleyEngs.Add(pulleyEng);
                    }

                    DFProductLine pl = new DFProductLine();
                    // The line is built from the reader's current row plus the parts assembled
                    // above; the tab name is set afterwards from the same row.
                    pl.Serialize(rdr, belts, beltEng, pulleys, pulleyEngs);
                    pl.Tab_Name = rdr.Field<string>("TabName");
                    myProductLines.Add(pl);
                }
            }

            // Bushing lines are read independently of product lines, each from its own PLBushings
            // row.
            DataTable bushingLines = Util.GetDBDataTable(con, "SELECT * FROM PLBushings;");
            foreach (DataRow row in bushingLines.Rows)
            {
                PLBushing bushingLine = new PLBushing();
                bushingLine.Serialize(row, con, myBoldParts);
                bushingLine.SetMinMaxBore();
                bushingLine.SetBoltTorque();
                myBushingLines.Add(bushingLine);
            }

            using (DbDataReader rdr = Util.GetDBDataReader(con, "SELECT * FROM UserPLList;"))
            {
                while (rdr.Read())
                    myUserPLList.Add(UserPLListRec.FromDataReader(rdr));
            }

            // Each country row is added straight from the reader with four text columns.
            using (DbDataReader rdr = Util.GetDBDataReader(con, "SELECT * FROM Countries;"))
            {
                while (rdr.Read())
                    myCountries.Countries.AddCountriesRow(rdr.Field<string>("CountryCode"), rdr.Field<string>("EnglishName"),
                                                          rdr.Field<string>("LocalName"), rdr.Field<string>("Market"));
            }
            // State rows go into the same CountriesDataset as the countries, built field by field
            // before being added.
            using (DbDataReader rdr = Util.GetDBDataReader(con, "SELECT * FROM States;"))
            {
                while (rdr.Read())
                {
                    CountriesDataset.StatesRow state = myCountries.States.NewStatesRow();
                    state.CountryCode = rdr.Field<string>("CountryCode");
                    state.StateCode = rdr.Field<string>("StateCode");
                    state.LocalName = rdr.Field<string>("LocalName");
                    myCountries.States.AddStatesRow(state);
                }
            }

            // Reached only when every table was read without an exception.
            return "ReadEverything";
        }

        /// <summary>
        /// Returns the first row whose Name equals name, using case-sensitive ordinal string
        /// comparison; no match throws.
        /// </summary>
        private static DataRow FindRow(DataTable table, string name)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.Field<string>("Name") == name)
                    return row;
            }
            throw new KeyNotFoundException("No catalogue line named " + name + " in " + table.TableName);
        }

        /// <summary>
        /// Empty entries are dropped before trimming. "P1; P2;;" gives ["P1", "P2"], but a
        /// whitespace-only entry such as " " survives and becomes "". A null input throws.
        /// </summary>
        private static string[] SplitNames(string names)
        {
            return names.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToArray();
        }

        /// <summary>
        /// All three keys must match exactly, and the first loaded line that matches wins.
        /// </summary>
        private DFProductLine Find(string pl, string xs, string pm)
        {
            foreach (DFProductLine dfpl in myProductLines)
            {
                if (dfpl.PSNT.Product_Line == pl && dfpl.PSNT.XSect == xs && dfpl.PSNT.Product_Market == pm)
                    return dfpl;
            }
            return null;
        }

        public bool TestProductLine(string pl, string xs, string pm)
        {
            return Find(pl, xs, pm) != null;
        }

        /// <summary>
        /// The loaded product line itself (not a copy), or null.
        /// </summary>
        public DFProductLine GetProductLine(string pl, string xs, string pm)
        {
            // The returned object is the cached one, so changes made to it affect every later
            // query.
            return Find(pl, xs, pm);
        }

        internal List<PLBushing> GetBushingArray()
        {
            // Returns a new list, but the PLBushing objects in it are the loaded ones.
            return myBushingLines.ToList();
        }

        /// <summary>
        /// One CrossSections row per product line of the market: European lines when bIsEurope,
        /// the others otherwise; roller chains are left out when bNoChain. The catalogue marks no
        /// line as COM or OEM only, so bIsCom and bIsOEM leave every line in.
        /// </summary>
        public int GetProductLines(DSProductLine ds, bool bIsEurope, bool bIsCom, bool bIsOEM, bool bNoChain)
        {
            // Counts the rows added, which can be fewer than the loaded lines after the market and
            // chain filters.
            int count = 0;
            foreach (DFProductLine dfpl in myProductLines)
            {
                if (dfpl.IsEuropean() != bIsEurope)
                    continue;
                if (bNoChain && dfpl.PSNT.V_S_Flag == "R")
                    continue;

                // The belt constants are indexed by several constant groups (StrConst, HPConst,
                // GenConst) to fill the row's text, numeric and flag columns.
                Belt_Constants bc = dfpl.BeltEngFile.EngData.Constants;
                DSProductLine.CrossSectionsRow row = ds.CrossSections.NewCrossSectionsRow();
                row.sProductLine = dfpl.PSNT.Product_Line;
                row.sCrossSection = dfpl.PSNT.XSect;
                row.sProductMarket = dfpl.PSNT.Product_Market;
                row.sVSFlag = dfpl.PSNT.V_S_Flag;
                row.sTabName = dfpl.Tab_Name;
                row.sNickName = bc[StrConst.P_NickName];
                row.sWebSite = bc[StrConst.P_WebSite];
                row.sImageFile = bc[StrConst.P_ImageFile];
                row.dPitch = bc[HPConst.P_Pitch];
                // The cast truncates: a stored 1750.9 becomes 1750.
                row.iMinRPM = (int)bc[GenConst.P_MinRPMAllowed];
                row.iNumPulleySets = dfpl.PulleyLines.Count;
                row.bIsMetric = dfpl.IsMetric();
                row.bIsRollerChain = dfpl.PSNT.V_S_Flag == "R";
                row.bHasSingles = dfpl.ContainsNonBanded();
                row.bHasPowerBands = dfpl.ContainsBanded();
                row.bHasVBVariablePitch = dfpl.NumberofVPPulleys > 0;
                row.bHasVBLightDuty = dfpl.NumberofLDPulleys > 0;
                // Each of these flags is true only when its constant is positive.
                row.bIsPreferred = bc[GenConst.P_Preferred] > 0;
                row.bIsPAOnly = bc[GenConst.P_PAOnly] > 0;
                row.bNotForNewDesign = bc[GenConst.P_NotForNewDesign] > 0;
                row.bCanUseMechatronics = bc[GenConst.P_CanUseMechatronics] > 0;
                // Alternate life is offered when either the 12K1 or the 6K1 constant is positive.
                row.bHasAlternateLife = bc[HPConst.P_12K1] > 0 || bc[HPConst.P_6K1] > 0;
                row.bHasHVAC = bc[HPConst.P_HVAC_K1] > 0;
                // Tracks the largest groove or tooth count across every pulley in every pulley
                // line of the product line.
                int maxGrooves = 0;
                for (int i = 0; i < dfpl.PulleyLines.Count; i++)
                {
                    PLPulleys line = dfpl.PulleyLines[i];
                    // The QD, TL and NOBUSH flags are ORed over all pulley lines, so one line that
                    // has the feature sets the flag.
                    row.bHasQD |= dfpl.ContainsQD(line.PulleyName);
                    row.bHasTL |= dfpl.ContainsTL(line.PulleyName);
                    row.bHasNOBUSH |= dfpl.ContainsNOBUSH(line.PulleyName);
                    foreach (PULLEY_TYPE pulley in line.Pulleys)
                        maxGrooves = Math.Max(maxGrooves, (int)pulley.Number_Of_Teeth_Or_Grooves);
                }
                // Only V-belt lines report a groove count. Pulleys with 1, 3 and 6 grooves give 6
                // on a "V" line and 0 on any other line.
                row.iMaxGrooves = dfpl.PSNT.V_S_Flag == "V" ? maxGrooves : 0;
                // The datum and pitch-preference flags come from the first pulley engineering file
                // only. Without any such file these columns are not set here.
                if (dfpl.PulleyEngFiles.Count > 0)
                {
                    row.bUseDatumDiameters = dfpl.PulleyEngFiles[0].EngData[PulConst.P_UseDatum] > 0;
                    row.bUsePitchAsPreferredDiameter = dfpl.PulleyEngFiles[0].EngData[PulConst.P_PitchPreferred] > 0;
                }
                ds.CrossSections.AddCrossSectionsRow(row);
                count++;
            }
            return count;
        }

        /// <summary>
        /// Adds the line's belt lengths, belt widths (strands for V-belts) and the sizes (datum
        /// diameters or teeth) of pulley line ipcat (-1 = the first), and sets diaconst.
        /// </summary>
        public bool GetPLSizes(DSProductLine ds, string pl, string xs, string pm, DiameterConversionConstants diaconst, int ipcat)
        {
            DFProductLine dfpl = Find(pl, xs, pm);
            if (dfpl == null)
                return false;

            // One BeltLengths row is added per catalogue length, and one BeltWidths row per width
            // or strand count.
            for (int i = 0; i < dfpl.BeltLine.NumLengths; i++)
                ds.BeltLengths.AddBeltLengthsRow(pl, xs, pm, dfpl.BeltLine.Lengths[i]);
            for (int i = 0; i < dfpl.BeltLine.NumWidthsStrands; i++)
                ds.BeltWidths.AddBeltWidthsRow(pl, xs, pm, dfpl.BeltLine.Widths_Strands[i]);

            // A negative ipcat means catalogue 0. An ipcat past the last pulley line adds no size
            // rows, yet the method still returns true.
            int cat = ipcat < 0 ? 0 : ipcat;
            if (cat < dfpl.PulleyLines.Count)
            {
                PLPulleys line = dfpl.PulleyLines[cat];
                for (int i = 0; i < line.NumDiameterTeeth; i++)
                    ds.PulleySizes.AddPulleySizesRow(pl, xs, pm, cat, line.Size_Diameter_Teeth[i]);
            }

            // A null diaconst skips the constants; otherwise GetDiaConstants' result is not
            // checked.
            if (diaconst != null)
                GetDiaConstants(pl, xs, pm, ref diaconst);
            return true;
        }

        /// <summary>
        /// Sets the fields of the given object (the caller keeps its reference) from the belt
        /// pitch and the first pulley line's engineering data, in inches.
        /// </summary>
        public bool GetDiaConstants(string pl, string xs, string pm, ref DiameterConversionConstants diaconst)
        {
            // Returns false and leaves diaconst unchanged when the line is unknown or has no
            // pulley engineering file.
            DFProductLine dfpl = Find(pl, xs, pm);
            if (dfpl == null || dfpl.PulleyEngFiles.Count == 0 || diaconst == null)
                return false;

            PULLEY_DATA_TYPE pd = dfpl.PulleyEngFiles[0].EngData;
            // Every stored value is wrapped as inches, and the pulley values come from the first
            // pulley engineering file only.
            diaconst.Std_DDOD = new Length(pd[PulConst.P_DDOD], LengthUnitType.inch);
            diaconst.Std_DDPD = new Length(pd[PulConst.P_DDPD], LengthUnitType.inch);
            diaconst.Synch_PDOD = new Length(pd[PulConst.P_PDOD], LengthUnitType.inch);
            diaconst.BeltPitch = new Length(dfpl.BeltEngFile.EngData.Constants[HPConst.P_Pitch], LengthUnitType.inch);
            diaconst.A_PD_Adj = new Length(pd[PulConst.P_A_PD_Adj], LengthUnitType.inch);
            diaconst.A_OD_Adj = new Length(pd[PulConst.P_A_OD_Adj], LengthUnitType.inch);
            diaconst.Adj_At = new Length(pd[PulConst.P_A_Adj_At], LengthUnitType.inch);
            diaconst.Abs_Std_DDOD = new Length(pd[PulConst.P_ABStdDDOD], LengthUnitType.inch);
            diaconst.Abs_Std_DDPD = new Length(pd[PulConst.P_ABStdDDPD], LengthUnitType.inch);
            return true;
        }

        /// <summary>
        /// The pulley-line names of the product line, indexed by pulley catalogue number.
        /// </summary>
        public Array GetPulleySets(string pl, string xs, string pm)
        {
            DFProductLine dfpl = Find(pl, xs, pm);
            // An unknown line gives an empty array rather than null.
            if (dfpl == null)
                return new string[0];
            string[] names = new string[dfpl.PulleyLines.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dfpl.PulleyLines[i].PulleyName;
            return names;
        }

        public int GetMinRPM(string pl, string xs, string pm)
        {
            DFProductLine dfpl = Find(pl, xs, pm);
            // An unknown line gives 0 rather than throwing.
            if (dfpl == null)
                return 0;
            // The allowed minimum RPM is truncated to an int, the same way as in GetProductLines.
            return (int)dfpl.BeltEngFile.EngData.Constants[GenConst.P_MinRPMAllowed];
        }

        public CountriesDataset GetCountryStates()
        {
            // Returns the live dataset, not a copy, so changes made by callers are seen by later
            // calls.
            return myCountries;
        }

        // The catalogue holds no price-product table yet: the price lists are empty.
        public Array GetPriceProducts(string market)
        {
            return new string[0];
        }

        public List<List<string>> GetPriceProductsList(string market)
        {
            return new List<List<string>>();
        }

        public List<List<string>> GetTBWPriceProductsList(string market)
        {
            return new List<List<string>>();
        }

        public string GetPulleyPriceProductKey(string productLine, string crossSection, string bushProdLine, string bushCrossSection)
        {
            return "";
        }

        /// <summary>
        /// The product markets of the loaded product lines, in catalogue order.
        /// </summary>
        public List<string> GetDBMarkets()
        {
            // Distinct keeps first-seen order, so lines in markets "US", "EU", "US" give ["US",
            // "EU"].
            return myProductLines.Select(p => p.PSNT.Product_Market).Distinct().ToList();
        }

        /// <summary>
        /// The cross sections of product line pl in market pm, when the user may see that line.
        /// </summary>
        public List<string> GetXSs(string useremail, string pl, string pm)
        {
            // A user who may not see the line gets an empty list, whether or not the line exists.
            if (!IsUserAllowedPL(useremail, pl, pm))
                return new List<string>();
            // Cross sections come in catalogue order, with duplicates removed.
            return myProductLines.Where(p => p.PSNT.Product_Line == pl && p.PSNT.Product_Market == pm)
                                 .Select(p => p.PSNT.XSect).Distinct().ToList();
        }

        public bool IsUserAllowedPL(string user, string PL, string PM)
        {
            // The permission check is left entirely to the user product-line list loaded by
            // Serialize.
            return myUserPLList.IsUserAllowedPL(user, PL, PM);
        }
    }
}
