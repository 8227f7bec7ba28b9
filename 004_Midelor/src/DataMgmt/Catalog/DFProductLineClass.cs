/*
 * Models a catalog product line: a name record, a belt line, pulley lines with engineering data
 * for each line, and cost, price, service-factor and horsepower multipliers.
 * DFProductLine.Serialize copies the scalar fields from a reader row and takes the belt and pulley
 * objects already built by the caller. It then classifies each pulley line as variable pitch,
 * light duty or standard from the engineering record at the same index. The Is and Contains
 * queries answer from that state. PLBushing loads a bushing line's engineering data and bushing
 * rows by name in the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    internal class PLBushing : ICloneable
    {
        private Symbolic_Name_Type myBSNT;
        private DFBushingEng myBushing_Eng_Data;
        private List<BUSHING_TYPE> myBushings;
        /// <summary>
        /// Filled from the EngTableLSName column by FromDataReader; Serialize reads that column
        /// from its row directly and does not use this field.
        /// </summary>
        private string myEngName;

        public String BushingName
        { get { return myBSNT.Name; } }

        public Symbolic_Name_Type BSNT
        { get { return myBSNT; } set { myBSNT = value; } }

        public DFBushingEng BushingEngData
        { get { return myBushing_Eng_Data; } set { myBushing_Eng_Data = value; } }

        public List<BUSHING_TYPE> Bushings
        { get { return myBushings; } set { myBushings = value; } }

        public string EngName
        { get { return myEngName; } set { myEngName = value; } }

        public PLBushing()
        {
            myBSNT = new Symbolic_Name_Type();
            myBushing_Eng_Data = new DFBushingEng();
            myBushings = new List<BUSHING_TYPE>();
        }

        /// <summary>
        /// Chains to this(), then deep-copies the name, engineering data and each bushing.
        /// </summary>
        public PLBushing(PLBushing dfb): this()
        {
            myBSNT = dfb.myBSNT.Clone();
            myEngName = dfb.myEngName;
            myBushing_Eng_Data = dfb.myBushing_Eng_Data.Clone();
            foreach (BUSHING_TYPE bushing in dfb.myBushings)
                myBushings.Add(bushing.Clone());
        }

        /// <summary>
        /// Scans every bushing once, seeding both min and max with the first bore, and writes them
        /// into the engineering data under the catalog bore keys. The list must hold at least one
        /// bushing because index 0 is read first. Example: bores 0.5, 1.25 and 0.75 give min 0.5
        /// and max 1.25.
        /// </summary>
        public void SetMinMaxBore()
        {
            double minBore = myBushings[0].Bore;
            double maxBore = myBushings[0].Bore;

            foreach (BUSHING_TYPE tmp in myBushings)
            {
                minBore = Math.Min(minBore, tmp.Bore);
                maxBore = Math.Max(maxBore, tmp.Bore);
            }

            myBushing_Eng_Data.EngData[BushConst.P_CatalogMinBore] = minBore;
            myBushing_Eng_Data.EngData[BushConst.P_CatalogMaxBore] = maxBore;
        }

        /// <summary>
        /// Copies the one line-wide bolt torque value from the engineering data onto every bushing
        /// and overwrites each bushing's own value, so it belongs after the engineering data is
        /// loaded.
        /// </summary>
        public void SetBoltTorque()
        {
            foreach (BUSHING_TYPE tmp in myBushings)
            {
                tmp.BoltTorque = myBushing_Eng_Data.EngData[BushConst.P_BoltTorque_Lb_In];
            }
        }

        /// <summary>
        /// Fills the line in three steps: the name record from the row, the engineering data found
        /// through the row's EngTableLSName, and the bushing list from the Bushings rows that share
        /// the row's Name.
        /// </summary>
        public void Serialize(DataRow PLBushRow, DbConnection con, List<string> boldParts)
        {
            myBSNT.Serialize(PLBushRow);
            
            String sql = String.Format("SELECT * FROM EngComp WHERE EngComp.Name = '{0}';", (PLBushRow.Field<String>("EngTableLSName") ?? String.Empty).Replace("'", "''"));
            // The EngComp row found through EngTableLSName supplies the name that the engineering
            // data's Load uses below.
            DataRow engRow = Util.GetDBDataRow(con, sql);
            sql = String.Format("SELECT * FROM EngConst WHERE EngConst.Name='{0}' ORDER BY CategoryOrder,ConstOrder;", (engRow.Field<string>("Name") ?? String.Empty).Replace("'", "''"));
            DataTable engTable = Util.GetDBDataTable(con, sql);

            myBushing_Eng_Data.Load(engRow.Field<string>("Name"), con);

            sql = String.Format("SELECT * FROM Bushings WHERE Bushings.Name='{0}';", (PLBushRow.Field<string>("Name") ?? String.Empty).Replace("'", "''"));
            DataTable bushingTable = Util.GetDBDataTable(con, sql);
            // The list is cleared first so that a repeated Serialize replaces the bushings instead
            // of appending to them. boldParts is passed to each bushing's own Serialize.
            myBushings.Clear();
            foreach (DataRow bushingRow in bushingTable.Rows)
            {
                BUSHING_TYPE bt = new BUSHING_TYPE();
                bt.Serialize(bushingRow, boldParts);
                myBushings.Add(bt);
            }
        }

        public override String ToString()
        {
            return myBSNT.Name;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new PLBushing(this);
        }

        #endregion

        public PLBushing Clone()
        {
            return new PLBushing(this);
        }
        /// <summary>
        /// Reads only the name record and the engineering table name from the current row. The
        /// bushing list stays empty and the engineering data stays at its defaults until Serialize
        /// fills them.
        /// </summary>
        public static PLBushing FromDataReader(DbDataReader rdr)
        {
            PLBushing retval = new PLBushing();
            retval.myBSNT = Symbolic_Name_Type.FromDataReader(rdr);
            retval.myEngName = rdr.Field<string>("EngTableLSName");
            return retval;
        }
    }

    [Serializable()]
    public class DFProductLine
    {
        private Symbolic_Name_Type myPSNT;

        private PLBelts myBelts;
        private PLPulleyCollection myPulleyLines;
               
        private DFBeltEng myBeltEng;
        private DFPulleyEngCollection myPulleyEngs;        

        /// <summary>
        /// Service factor, horsepower multiplier, and the cost and price multipliers for belts,
        /// pulleys and bushings; Serialize reads all of them from the product-line row.
        /// </summary>
        private double myBMMS_SF;
        private double myHP_Multiplier;
        private double myBelt_Cost_Multiplier;
        private double myPulley_Cost_Multiplier;
        private double myBushing_Cost_Multiplier;
        private double myBelt_Price_Multiplier;
        private double myPulley_Price_Multiplier;
        private double myBushing_Price_Multiplier;
        private string mysTab_Name;

        /// <summary>
        /// Name records for the driver and driven pulleys and their bushings. The constructor gives
        /// each an empty instance, and within this class only their properties replace them.
        /// </summary>
        private Symbolic_Name_Type mysntdr;
        private Symbolic_Name_Type mysntdrb;
        private Symbolic_Name_Type mysntdn;
        private Symbolic_Name_Type mysntdnb;

        /// <summary>
        /// Counts of pulley lines of each kind. They start at zero and are only incremented by
        /// Serialize; nothing in this class resets them.
        /// </summary>
        private Int32 iNumberofStdPulleys;
        private Int32 iNumberofVPPulleys;
        private Int32 iNumberofLDPulleys;

        public Symbolic_Name_Type PSNT
        { get { return myPSNT; } set { myPSNT = value; } }

        public PLBelts BeltLine
        { get { return myBelts; } set { myBelts = value; } }

        public PLPulleyCollection PulleyLines
        { get { return myPulleyLines; } set { myPulleyLines = value; } }

        public DFBeltEng BeltEngFile
        { get { return myBeltEng; } set { myBeltEng = value; } }

        public DFPulleyEngCollection PulleyEngFiles
        { get { return myPulleyEngs; } set { myPulleyEngs = value; } }
        
        public double BMMS_SF
        { get { return myBMMS_SF; } set { myBMMS_SF = value; } }

        public double HP_Multiplier
        { get { return myHP_Multiplier; } set { myHP_Multiplier = value; } }

        public double Belt_Cost_Multiplier
        { get { return myBelt_Cost_Multiplier; } set { myBelt_Cost_Multiplier = value; } }

        public double Pulley_Cost_Multiplier
        { get { return myPulley_Cost_Multiplier; } set { myPulley_Cost_Multiplier = value; } }

        public double Bushing_Cost_Multiplier
        { get { return myBushing_Cost_Multiplier; } set { myBushing_Cost_Multiplier = value; } }

        public double Belt_Price_Multiplier
        { get { return myBelt_Price_Multiplier; } set { myBelt_Price_Multiplier = value; } }

        public double Pulley_Price_Multiplier
        { get { return myPulley_Price_Multiplier; } set { myPulley_Price_Multiplier = value; } }

        public double Bushing_Price_Multiplier
        { get { return myBushing_Price_Multiplier; } set { myBushing_Price_Multiplier = value; } }

        public string Tab_Name
        { get { return mysTab_Name; } set { mysTab_Name = value; } }

        public Symbolic_Name_Type SNTDriver
        { get { return mysntdr; } set { mysntdr = value; } }

        public Symbolic_Name_Type SNTDriverBush
        { get { return mysntdrb; } set { mysntdrb = value; } }

        public Symbolic_Name_Type SNTDriven
        { get { return mysntdn; } set { mysntdn = value; } }

        public Symbolic_Name_Type SNTDrivenBush
        { get { return mysntdnb; } set { mysntdnb = value; } }

        public Int32 NumberofStdPulleys
        { get { return iNumberofStdPulleys; } set { iNumberofStdPulleys = value; } }
        
        public Int32 NumberofVPPulleys
        { get { return iNumberofVPPulleys; } set { iNumberofVPPulleys = value; } }
        
        public Int32 NumberofLDPulleys
        { get { return iNumberofLDPulleys; } set { iNumberofLDPulleys = value; } }

        public DFProductLine()
        {
            myPSNT = new Symbolic_Name_Type();
            myBelts = new PLBelts();
            myPulleyLines = new PLPulleyCollection();

            myBeltEng = new DFBeltEng();
            myPulleyEngs = new DFPulleyEngCollection();

            mysTab_Name = "";

            mysntdr = new Symbolic_Name_Type();
            mysntdrb = new Symbolic_Name_Type();
            mysntdn = new Symbolic_Name_Type();
            mysntdnb = new Symbolic_Name_Type();
        }

        public Boolean IsMetric()
        {
            // The metric flag is read as a number from the belt engineering constants, and any
            // value above 0.001 counts as set, so 0 or a tiny rounding residue both mean not
            // metric.
            return (myBeltEng.EngData.Constants[GenConst.P_Metric] > 0.001) ? true : false;
        }

        public Boolean IsSynch()
        {
            // Synchronous lines are marked with exactly "S" in V_S_Flag. This comparison is
            // case-sensitive, unlike the lowercased flag checks in the belt and pulley classes.
            return (myPSNT.V_S_Flag == "S") ? true : false;
        }

        public Boolean IsEuropean()
        {
            // Market names are compared exactly, case included, against the name record's
            // Product_Market.
            return (myPSNT.Product_Market == "European")? true : false;
        }

        public Boolean IsTexrope()
        {
            return (myPSNT.Product_Market == "TexRope") ? true : false;
        }

        /// <summary>
        /// A synchronous line always counts as non-banded. Otherwise the line qualifies when any
        /// belt has exactly one strand, and a V line with no belts gives false.
        /// </summary>
        public Boolean ContainsNonBanded()
        {
            if(IsSynch())
            {
                return true;
            }
            else
            {
                foreach (BELT_TYPE belt in myBelts.Belts)
                {
                    if(belt.Number_Of_Strands == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True only for a non-synchronous line with at least one belt of two or more strands. A
        /// line that mixes single-strand and multi-strand belts is both banded and non-banded.
        /// </summary>
        public Boolean ContainsBanded()
        {
            if (!IsSynch())
            {
                foreach (BELT_TYPE belt in myBelts.Belts)
                {
                    if (belt.Number_Of_Strands > 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the pulley line by name and returns true if any pulley's bushing product line
        /// contains the substring "QD". When the collection does not report the name as present,
        /// the result is false.
        /// </summary>
        public Boolean ContainsQD(String PulleyLine)
        {
            if (myPulleyLines.Contains(PulleyLine))
            {
                foreach (PULLEY_TYPE pulley in myPulleyLines[PulleyLine].Pulleys)
                {
                    if (pulley.Bushing_Product_Line.Contains("QD"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same search as ContainsQD with the substring "TL". Because this is a substring test, TL
        /// anywhere in the bushing product line text matches.
        /// </summary>
        public Boolean ContainsTL(String PulleyLine)
        {
            if (myPulleyLines.Contains(PulleyLine))
            {
                foreach (PULLEY_TYPE pulley in myPulleyLines[PulleyLine].Pulleys)
                {
                    if (pulley.Bushing_Product_Line.Contains("TL"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches a pulley whose bushing product line contains "NOBUSH" and whose bushing
        /// cross-section does not contain "SPO". Both checks are case-sensitive substring tests.
        /// </summary>
        public Boolean ContainsNOBUSH(String PulleyLine)
        {
            if (myPulleyLines.Contains(PulleyLine))
            {
                foreach (PULLEY_TYPE pulley in myPulleyLines[PulleyLine].Pulleys)
                {
                    if (pulley.Bushing_Product_Line.Contains("NOBUSH") && !pulley.Bushing_XSect.Contains("SPO"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the scalar fields from the reader's current row. It keeps references to the
        /// passed belt, engineering and pulley objects, not copies, so later changes made through
        /// those objects show here too.
        /// </summary>
        public void Serialize(DbDataReader PLDBRdr, PLBelts belts, DFBeltEng beltEng, PLPulleyCollection pulleyLines, DFPulleyEngCollection pulleyEngs)
        {
            myPSNT = Symbolic_Name_Type.FromDataReader(PLDBRdr);
            myBMMS_SF = PLDBRdr.Field<double>("ServiceFactor");
            myHP_Multiplier = PLDBRdr.Field<double>("HPMultiplier");
            myBelt_Cost_Multiplier = PLDBRdr.Field<double>("BeltCostMultiplier");
            myPulley_Cost_Multiplier = PLDBRdr.Field<double>("PulleyCostMultiplier");
            myBushing_Cost_Multiplier = PLDBRdr.Field<double>("BushingCostMultiplier");
            myBelt_Price_Multiplier = PLDBRdr.Field<double>("BeltPriceMultiplier");
            myPulley_Price_Multiplier = PLDBRdr.Field<double>("PulleyPriceMultiplier");
            myBushing_Price_Multiplier = PLDBRdr.Field<double>("BushingPriceMultiplier");
            myBelts = belts;
            myBeltEng = beltEng;
            myPulleyLines = pulleyLines;
            myPulleyEngs = pulleyEngs;

            //Set Variable Pitch and Light Duty Stuff
            for (int i = 0; i < myPulleyLines.Count; i++)
            {
                // Both flags are cleared first so that an earlier classification of the line does
                // not survive into this one.
                myPulleyLines[i].IsVariablePitch = false;
                myPulleyLines[i].IsVBLightDuty = false;

                if (myPulleyEngs[i].EngData[PulConst.P_VBIsVariablePitch] > 0.0)
                {
                    myPulleyLines[i].IsVariablePitch = true;
                    iNumberofVPPulleys++;
                }

                else if (myPulleyEngs[i].EngData[PulConst.P_VBIsLightDuty] > 0.0)
                {
                    myPulleyLines[i].IsVBLightDuty = true;
                    iNumberofLDPulleys++;
                }

                else
                {
                    iNumberofStdPulleys++;
                }
            }
        }

        public override String ToString()
        {
            return myPSNT.Name;
        }
    }
}
