/*
 * Holds one pulley line: a name record, its pulleys from the Pulleys table, sorted arrays of
 * distinct diameters-or-teeth and widths-or-grooves with their fill counts, and the largest
 * flanged value. It also carries the variable-pitch and light-duty flags that DFProductLine sets.
 * Load reads the line and its pulleys, then runs SetDiameters, SetWidths and SetLargestFlanged in
 * that order; Serialize fills only the list. Which pulley field feeds each array depends on
 * whether V_S_Flag is v or s, compared case-insensitively. The arrays start with 101 and 65 slots
 * of -1 and only grow, so readers must stop at the counts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    public class PLPulleys : ICloneable
    {
        double[] mySize_Diameter_Teeth = new double[101];
        double[] myWidth_Grooves = new double[65];
        /// <summary>
        /// Set from outside by DFProductLine.Serialize. The constructor starts both as false.
        /// </summary>
        private Boolean myisVariablePitch;
        private Boolean myisVBLightDuty;
        private Symbolic_Name_Type myPSNT;
        private List<PULLEY_TYPE> myPulley_Cat_Array;
        private Int32 numDias;
        private Int32 numWidths;
        private double myLargestFlanged;
        
        public bool IsVariablePitch
        { get { return myisVariablePitch;  } set { myisVariablePitch = value; } }
        public bool IsVBLightDuty
        { get { return myisVBLightDuty; } set { myisVBLightDuty = value; } }
        public Symbolic_Name_Type PLPulleySNT
        { get { return myPSNT;  } set { myPSNT = value; } }
        public String PulleyName
        { get { return myPSNT.Name; } }
        public List<PULLEY_TYPE> Pulleys
        { get { return myPulley_Cat_Array; } set { myPulley_Cat_Array = value; } }
        public Int32 NumDiameterTeeth
        { get { return numDias; } set { numDias = value; } }
        public Int32 NumWidthGrooves
        { get { return numWidths; } set { numWidths = value; } }
        public double[] Size_Diameter_Teeth
        { get { return mySize_Diameter_Teeth; } set { mySize_Diameter_Teeth = value; } }
        public double[] Width_Grooves
        { get { return myWidth_Grooves; } set { myWidth_Grooves = value; } }
        public double LargestFlanged
        { get { return myLargestFlanged; } set { myLargestFlanged = value; } }

        public PLPulleys()
        {
            for (int i = 0; i <= 100 ; i++)
            {
                mySize_Diameter_Teeth[i] = -1.0;
            }
            for (int i = 0; i <= 64 ; i++)
            {
                myWidth_Grooves[i] = -1.0;
            }
            myLargestFlanged = 0.0;
            myisVariablePitch = false;
            myisVBLightDuty = false;
            myPSNT = new Symbolic_Name_Type();
            myPulley_Cat_Array = new List<PULLEY_TYPE>();
        }


        /// <summary>
        /// Chains to this() so the list exists, then copies the size arrays (at whatever size
        /// they grew to) and their counts.
        /// </summary>
        public PLPulleys(PLPulleys dfp): this()
        {
            mySize_Diameter_Teeth = (double[])dfp.mySize_Diameter_Teeth.Clone();
            myWidth_Grooves = (double[])dfp.myWidth_Grooves.Clone();
            numDias = dfp.numDias;
            numWidths = dfp.numWidths;
            myLargestFlanged = dfp.myLargestFlanged;
            myisVariablePitch = dfp.myisVariablePitch;
            myisVBLightDuty = dfp.myisVBLightDuty;
            myPSNT = dfp.myPSNT.Clone();
            foreach(PULLEY_TYPE pulley in dfp.myPulley_Cat_Array)
            {
                myPulley_Cat_Array.Add(pulley.Clone());
            }
        }

        /// <summary>
        /// Copies the sorted values from GetDiametersTeeth and grows the array only when the values
        /// outnumber its slots. Entries past NumDiameterTeeth are left as they were.
        /// </summary>
        public void SetDiameters()
        {
            List<double> tmpWidths = GetDiametersTeeth();

            if (tmpWidths.Count > mySize_Diameter_Teeth.Length)
            {
                mySize_Diameter_Teeth = new double[tmpWidths.Count];
            }

            for (int i = 0; i < mySize_Diameter_Teeth.Length && i < tmpWidths.Count; ++i)
            {
                mySize_Diameter_Teeth[i] = tmpWidths[i];
            }

            numDias = Math.Min(mySize_Diameter_Teeth.Length, tmpWidths.Count);
        }

        public void SetWidths()
        {
            List<double> tmpWidths = GetWidthsGrooves();

            if (tmpWidths.Count > myWidth_Grooves.Length)
            {
                myWidth_Grooves = new double[tmpWidths.Count];
            }

            for (int i = 0; i < myWidth_Grooves.Length && i < tmpWidths.Count; ++i)
            {
                myWidth_Grooves[i] = tmpWidths[i];
            }

            numWidths = Math.Min(myWidth_Grooves.Length, tmpWidths.Count);
        }

        /// <summary>
        /// GetLargestFlanged starts from the stored value, so repeated calls can raise it but never
        /// lower it.
        /// </summary>
        public void SetLargestFlanged()
        {
            myLargestFlanged = GetLargestFlanged();
        }

        public void Serialize(DataRow PLPulleyRow, DbConnection con, List<string> boldParts)
        {
            myPSNT.Serialize(PLPulleyRow);

            String sql = String.Format("SELECT * FROM Pulleys WHERE Pulleys.Name='{0}';", (PLPulleyRow.Field<string>("Name") ?? String.Empty).Replace("'", "''"));
            DataTable pulleyTable = Util.GetDBDataTable(con, sql);
            // The list is cleared first so that a repeated call replaces the pulleys. The size
            // arrays and the largest flanged value are not recomputed here.
            myPulley_Cat_Array.Clear();
            foreach (DataRow pulleyRow in pulleyTable.Rows)
            {
                PULLEY_TYPE pt = new PULLEY_TYPE();
                pt.Serialize(pulleyRow, boldParts);
                myPulley_Cat_Array.Add(pt);
            }
        }

        /// <summary>
        /// A V line uses datum diameter and any other line uses tooth count. Duplicates are dropped
        /// and the values are sorted ascending. Example: V pulleys of 3.0, 4.5 and 3.0 give [3.0,
        /// 4.5].
        /// </summary>
        public List<double> GetDiametersTeeth()
        {
            List<double> retval = new List<double>();

            foreach (PULLEY_TYPE pulley in myPulley_Cat_Array)
            {
                double dPlusTeeth = myPSNT.V_S_Flag.ToLower() == "v"? pulley.Datum_Diameter : pulley.Number_Of_Teeth_Or_Grooves;

                if (!retval.Contains(dPlusTeeth))
                    retval.Add(dPlusTeeth);
            }
            retval.Sort();

            return retval;
        }

        /// <summary>
        /// The pairing is the reverse of GetDiametersTeeth: a V line uses groove count and any
        /// other line uses width.
        /// </summary>
        public List<double> GetWidthsGrooves()
        {
            List<double> retval = new List<double>();

            foreach (PULLEY_TYPE pulley in myPulley_Cat_Array)
            {
                double dWidthPlusGrooves = myPSNT.V_S_Flag.ToLower() == "v"? pulley.Number_Of_Teeth_Or_Grooves:pulley.Width;

                if (!retval.Contains(dWidthPlusGrooves))
                    retval.Add(dWidthPlusGrooves);
            }
            retval.Sort();

            return retval;
        }

        /// <summary>
        /// On a V line, the result rises to the groove count of any pulley whose Flanged is y. On
        /// an s line the loop changes nothing, and a result of zero or less becomes 80.0. Example:
        /// with a stored value of 0, flanged V pulleys with 2 and 4 grooves give 4.
        /// </summary>
        public double GetLargestFlanged()
        {
            double retval = myLargestFlanged;

            foreach (PULLEY_TYPE pulley in myPulley_Cat_Array)
            {
                if(myPSNT.V_S_Flag.ToLower() == "v" && pulley.Flanged.ToLower() == "y")
                {
                    if(pulley.Number_Of_Teeth_Or_Grooves > retval)
                        retval = pulley.Number_Of_Teeth_Or_Grooves;
                }
            }

            if(myPSNT.V_S_Flag.ToLower() == "s" && retval <= 0)
            {
                retval = 80.0;   
            }
            return retval;
        }

        public override String ToString()
        {
            return myPSNT.Name;
        }

        /// <summary>
        /// Both readers are open at the same time on the same connection. The list is filled only
        /// when the PLPulleys row and at least one Pulleys row exist; otherwise the name record
        /// keeps its earlier value. The derived arrays and the largest flanged value are recomputed
        /// in every case.
        /// </summary>
        public void Load(String name, DbConnection con)
        {
            myPulley_Cat_Array.Clear();
            DbDataReader pulleyRdr = Util.GetDBDataReader(con, "SELECT * FROM PLPulleys WHERE Name='" + (name ?? String.Empty).Replace("'", "''") + "';");
            DbDataReader urdr = Util.GetDBDataReader(con, "SELECT * FROM Pulleys WHERE Name='" + (name ?? String.Empty).Replace("'", "''") + "';");  

            if (pulleyRdr.HasRows && urdr.HasRows)
            {
                pulleyRdr.Read();
                myPSNT = Symbolic_Name_Type.FromDataReader(pulleyRdr);

                while (urdr.Read())
                {
                    myPulley_Cat_Array.Add(PULLEY_TYPE.FromDataReader(urdr));
                }
            }

            pulleyRdr.Close();
            urdr.Close();

            SetDiameters();
            SetWidths();
            SetLargestFlanged();
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new PLPulleys(this);
        }

        #endregion

        public PLPulleys Clone()
        {
            return new PLPulleys(this);
        }
        /// <summary>
        /// Sets only the name record. The flags stay false and the list stays empty until Load or
        /// Serialize runs.
        /// </summary>
        public static PLPulleys FromDataReader(DbDataReader rdr)
        {
            PLPulleys retval = new PLPulleys();

            retval.myPSNT = Symbolic_Name_Type.FromDataReader(rdr);

            return retval;

        }

    }
}
