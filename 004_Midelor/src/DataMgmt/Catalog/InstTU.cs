/*
 * Holds four parallel tables of 33 doubles: take-up break points, take-up allowances and two
 * install-allowance columns. Index i in every array belongs to the same table row. Load fills the
 * tables from the EngConst_Belt_InstTU rows for one name, placing them by read order.
 * FromDataReader instead consumes consecutive rows that share a Name from a reader already on a
 * row, and places each row by its Number column. The copy constructor and both Clone methods copy
 * the values into the new instance's own arrays.
 */
using System;
using System.Data;
using System.Data.Common;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable]
    public class InstTU : ICloneable
    {
        /// <summary>
        /// The length is fixed at 33, so valid slots are 0 to 32. Clear, the copy constructor and
        /// both loaders assume this size.
        /// </summary>
        private double[] myTakeUp_Break_Points = new double[33];
        private double[] myTakeUp_Allowance = new double[33];
        private double[] myInstall_Allowance = new double[33];
        private double[] myInstall_Allowance_PB = new double[33];

        //------------------------Properties-------------------------

        public double[] TakeUp_Break_Points
        {
            get { return myTakeUp_Break_Points; }
            // The setter stores the caller's array by reference, so later edits through either
            // reference are shared. An array longer than 33 makes the copy constructor's CopyTo
            // throw ArgumentException.
            set { myTakeUp_Break_Points = value; }
        }

        public double[] TakeUp_Allowance
        {
            get { return myTakeUp_Allowance; }
            set { myTakeUp_Allowance = value; }
        }

        public double[] Install_Allowance
        {
            get { return myInstall_Allowance; }
            set { myInstall_Allowance = value; }
        }

        public double[] Install_Allowance_PB
        {
            get { return myInstall_Allowance_PB; }
            set { myInstall_Allowance_PB = value; }
        }

        //---Constructors/Destructors/Loaders---

        public InstTU()
        {
            Clear();
        }

        public InstTU(InstTU itu)
        {
            // The field initializers have already allocated fresh 33-element arrays, so CopyTo
            // copies values into them instead of sharing the source arrays.
            itu.myTakeUp_Break_Points.CopyTo(myTakeUp_Break_Points, 0);
            itu.myTakeUp_Allowance.CopyTo(myTakeUp_Allowance, 0);
            itu.myInstall_Allowance.CopyTo(myInstall_Allowance, 0);
            itu.myInstall_Allowance_PB.CopyTo(myInstall_Allowance_PB, 0);
        }

        private void Clear()
        {
            // The bound of 32 is inclusive, which covers all 33 slots of each array.
            for (int i = 0; i <= 32; i++)
            {
                myTakeUp_Break_Points[i] = 0;
                myTakeUp_Allowance[i] = 0;
                myInstall_Allowance[i] = 0;
                myInstall_Allowance_PB[i] = 0;
            }
        }

        public void Load(string name, DbConnection con)
        {
            // Resetting first means that slots with no matching row stay 0, and a name with no
            // rows leaves all four tables at zero.
            Clear();
            string cmdStr;
            cmdStr = string.Format("SELECT * FROM EngConst_Belt_InstTU WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            DbDataReader rdr = Util.GetDBDataReader(con, cmdStr);
            if (rdr.HasRows)
            {
                int i = 0;
                // The slot comes from read order, not from Number. A 34th row would use index 33
                // and throw IndexOutOfRangeException.
                while (rdr.Read())
                {
                    string v = rdr.Field<string>("BreakPoint");
                    // An empty column becomes 0.0. For example, a row with BreakPoint "" and
                    // TUAllow "1.5" stores 0 and 1.5 in the same slot.
                    myTakeUp_Break_Points[i] = double.Parse(v == "" ? "0.0" : v);
                    v = rdr.Field<string>("TUAllow");
                    myTakeUp_Allowance[i] = double.Parse(v == "" ? "0.0" : v);
                    v = rdr.Field<string>("InstAllow");
                    myInstall_Allowance[i] = double.Parse(v == "" ? "0.0" : v);
                    v = rdr.Field<string>("InstAllowPB");
                    myInstall_Allowance_PB[i] = double.Parse(v == "" ? "0.0" : v);
                    i++;
                }
            }
            rdr.Close();
        }

        //------------Methods---------
        public static InstTU FromDataReader(DbDataReader rdr, out bool end)
        {
            // Starts with all four tables at zero, so slots that no row names stay 0.
            InstTU result = new InstTU();
            string v;
            end = false;
            // Captures the Name of the current row, and the loop runs while rows keep that Name.
            // This relies on the caller having already called Read and on the rows being grouped
            // by Name.
            string n = rdr.Field<string>("Name");
            while (!end && (rdr.Field<string>("Name") == n))
            {
                // Number chooses the slot and must lie between 0 and 32. Gaps stay 0, and a
                // repeated Number overwrites the earlier row.
                int idx = rdr.Field<int>("Number");
                v = rdr.Field<string>("BreakPoint");
                result.myTakeUp_Break_Points[idx] = double.Parse(v == "" ? "0.0" : v);
                v = rdr.Field<string>("TUAllow");
                result.myTakeUp_Allowance[idx] = double.Parse(v == "" ? "0.0" : v);
                v = rdr.Field<string>("InstAllow");
                result.myInstall_Allowance[idx] = double.Parse(v == "" ? "0.0" : v);
                v = rdr.Field<string>("InstAllowPB");
                result.myInstall_Allowance_PB[idx] = double.Parse(v == "" ? "0.0" : v);
                // Advances the reader. When the loop exits, the reader is either on the first row
                // of the next Name or end is true because the rows ran out. For rows A/0, A/1,
                // B/0, the first call consumes both A rows and returns with the reader on B/0, and
                // the next call consumes B/0 and sets end. Because !end is tested first, Field is
                // never read on an exhausted reader.
                end = !rdr.Read();
            }
            return result;
        }

        object System.ICloneable.Clone()
        {
            return new InstTU(this);
        }

        public InstTU Clone()
        {
            return new InstTU(this);
        }
    }
}
