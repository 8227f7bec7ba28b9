/*
 * Holds one belt line: a name record, the belts read from the Belts table, and sorted arrays of
 * the distinct lengths and of the widths or strand counts, each with its fill count. Load or
 * Serialize fills the belt list, and SetLengths and SetWidths rebuild the arrays from it; Load
 * calls both itself. The arrays start with 251 and 41 slots set to -1 and only ever grow. Readers
 * must therefore stop at NumLengths and NumWidthsStrands rather than at the array length.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    public class PLBelts:ICloneable
    {
        /// <summary>
        /// The constructor presets every slot to -1. Slots past the fill count keep -1 or values
        /// left from an earlier, larger fill.
        /// </summary>
        double[] myLengths = new double[251];
        double[] myWidths_Strands = new double[41];

        private Symbolic_Name_Type myBSNT;
        private List<BELT_TYPE> myBelt_Cat_Array;
        private Int32 numLengths;
        private Int32 numWidths;

        public String BeltName
        { get { return myBSNT.Name; } }

        public Symbolic_Name_Type BeltSNT
        { get { return myBSNT; } set { myBSNT = value; } }

        public List<BELT_TYPE> Belts
        { get { return myBelt_Cat_Array; } set { myBelt_Cat_Array = value; } }

        public Int32 NumLengths
        { get { return numLengths; } set { numLengths = value; } }

        public Int32 NumWidthsStrands
        { get { return numWidths; } set { numWidths = value; } }

        public double[] Lengths
        { get { return myLengths; } set { myLengths = value; } }

        public double[] Widths_Strands
        { get { return myWidths_Strands; } set { myWidths_Strands = value; } }

        public PLBelts()
        {
            for (int i = 0; i <= 250 ; i++)
            {
                myLengths[i] = -1.0;
            }
            for (int i = 0; i <= 40; i++)
            {
                myWidths_Strands[i] = -1.0;
            }
            myBSNT = new Symbolic_Name_Type();
            myBelt_Cat_Array = new List<BELT_TYPE>();
        }

        /// <summary>
        /// Chains to this() first so the list exists, then copies the size arrays (at whatever
        /// size they grew to) and their counts.
        /// </summary>
        public PLBelts (PLBelts dfb): this()
        {
            myLengths = (double[])dfb.myLengths.Clone();
            myWidths_Strands = (double[])dfb.myWidths_Strands.Clone();
            numLengths = dfb.numLengths;
            numWidths = dfb.numWidths;
            myBSNT = dfb.myBSNT.Clone();
            foreach (BELT_TYPE belt in dfb.myBelt_Cat_Array)
            {
                myBelt_Cat_Array.Add (belt.Clone());
            }
        }

        /// <summary>
        /// Copies the sorted distinct lengths into the array and replaces it with a larger one only
        /// when there are more values than slots. Example: belts of length 40, 42 and 40 give [40,
        /// 42] and NumLengths 2, and the remaining slots are left as they were.
        /// </summary>
        public void SetLengths()
        {
            List<double> tmpLengths = GetLengths();

            if (tmpLengths.Count > myLengths.Length)
            {
                myLengths = new double[tmpLengths.Count];
            }

            for (int i = 0; i < myLengths.Length && i < tmpLengths.Count; ++i)
            {
                myLengths[i] = tmpLengths[i];
            }

            numLengths = Math.Min(myLengths.Length, tmpLengths.Count);
        }

        /// <summary>
        /// Uses the same scheme as SetLengths for the width-or-strand values from GetWidths.
        /// </summary>
        public void SetWidths()
        {
            List<double> tmpWidths = GetWidths();

            if (tmpWidths.Count > myWidths_Strands.Length)
            {
                myWidths_Strands = new double[tmpWidths.Count];
            }

            for (int i = 0; i < myWidths_Strands.Length && i < tmpWidths.Count; ++i)
            {
                myWidths_Strands[i] = tmpWidths[i];
            }

            numWidths = Math.Min(myWidths_Strands.Length, tmpWidths.Count);
        }

        public void Serialize(DataRow PLBeltRow, DbConnection con, List<string> boldParts)
        {
            myBSNT.Serialize(PLBeltRow);

            String sql = String.Format("SELECT * FROM Belts WHERE Belts.Name='{0}';", (PLBeltRow.Field<string>("Name") ?? String.Empty).Replace("'", "''"));
            DataTable beltTable = Util.GetDBDataTable(con, sql);
            // The list is cleared first so that a repeated Serialize replaces the belts instead of
            // appending to them. Unlike Load, this method does not recompute the length and width
            // arrays.
            myBelt_Cat_Array.Clear();
            foreach (DataRow beltRow in beltTable.Rows)
            {
                BELT_TYPE bt = new BELT_TYPE();
                bt.Serialize(beltRow, boldParts);
                myBelt_Cat_Array.Add(bt);
            }
        }

        public List<double> GetLengths()
        {
            List<double> retval = new List<double>();

            foreach (BELT_TYPE belt in myBelt_Cat_Array)
            {
                if (!retval.Contains(belt.Length))
                    retval.Add(belt.Length);
            }
            retval.Sort();

            return retval;
        }

        /// <summary>
        /// On a V line each belt contributes its strand count, and on any other line its top width;
        /// the flag is compared case-insensitively. Duplicates are dropped and the result is sorted
        /// ascending.
        /// </summary>
        public List<double> GetWidths()
        {
            List<double> retval = new List<double>();

            foreach (BELT_TYPE belt in myBelt_Cat_Array)
            {
                double dWidthPlusStrands = myBSNT.V_S_Flag.ToLower() == "v" ? belt.Number_Of_Strands : belt.Top_Width;

                if (!retval.Contains(dWidthPlusStrands))
                    retval.Add(dWidthPlusStrands);
            }
            retval.Sort();

            return retval;
        }

        public override String ToString()
        {
            return myBSNT.Name;
        }

        /// <summary>
        /// Opens one reader on the PLBelts row and one on the Belts rows for the same name. The
        /// list is filled only when both return rows; otherwise it stays empty and the name record
        /// keeps its earlier value. The arrays are recomputed either way, so an empty result sets
        /// both counts to 0.
        /// </summary>
        public void Load (String name, DbConnection con)
        {
            myBelt_Cat_Array.Clear();
            DbDataReader pulleyRdr = Util.GetDBDataReader(con, "SELECT * FROM PLBelts WHERE Name='" + (name ?? String.Empty).Replace("'", "''") + "';");
            DbDataReader beltRdr = Util.GetDBDataReader(con, "SELECT * FROM Belts WHERE Name='" + (name ?? String.Empty).Replace("'", "''") + "';");  

            if (pulleyRdr.HasRows && beltRdr.HasRows)
            {
                pulleyRdr.Read();
                myBSNT = Symbolic_Name_Type.FromDataReader(pulleyRdr);

                while (beltRdr.Read())
                {
                    myBelt_Cat_Array.Add(BELT_TYPE.FromDataReader(beltRdr));
                }
            }

            pulleyRdr.Close();
            beltRdr.Close();

            SetLengths();
            SetWidths();
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new PLBelts(this);
        }

        #endregion

        public PLBelts Clone()
        {
            return new PLBelts(this);
        }
        /// <summary>
        /// Sets only the name record. The belt list stays empty and the arrays keep their -1
        /// presets.
        /// </summary>
        public static PLBelts FromDataReader(DbDataReader rdr)
        {
            PLBelts retval = new PLBelts();

            retval.myBSNT = Symbolic_Name_Type.FromDataReader(rdr);

            return retval;

        }
    }
}
