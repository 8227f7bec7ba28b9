/*
 * Holds the engineering data for a pulley and a bushing catalog entry: each class pairs a
 * symbolic-name record with a data record, and both are loaded from the database by name. Load
 * reads the name record from the EngComp table and then passes the same name to the data record's
 * own Load, so both halves are keyed on one name. FromDataReader fills only the name record and
 * leaves the data record at its defaults. The copy constructors and both Clone methods build deep
 * copies through each part's Clone.
 */
using System;
using System.Data.Common;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    public class DFPulleyEng: ICloneable
    {
        private Symbolic_Name_Type myPEngSNT;
        private PULLEY_DATA_TYPE myPulley_Eng_Data;

        public String PulleyEngName
        { get { return myPEngSNT.Name; } }

        public Symbolic_Name_Type PulleyEngSNT
        { get { return myPEngSNT; } set { myPEngSNT = value; } }

        public PULLEY_DATA_TYPE EngData
        { get { return myPulley_Eng_Data; } set { myPulley_Eng_Data = value; } }

        public DFPulleyEng()
        {
            myPEngSNT = new Symbolic_Name_Type();
            myPulley_Eng_Data = new PULLEY_DATA_TYPE();
        }

        public DFPulleyEng (DFPulleyEng pulEng)
        {
            myPEngSNT = pulEng.myPEngSNT.Clone();
            myPulley_Eng_Data = pulEng.myPulley_Eng_Data.Clone();
        }

        public void Load (String name, DbConnection con)
        {
            // Single quotes in the name are doubled so the value stays inside the SQL string
            // literal, and a null name queries for the empty string.
            String sql = String.Format("SELECT * FROM EngComp WHERE Name='{0}';", (name ?? String.Empty).Replace("'", "''"));

            DbDataReader Rdr = Util.GetDBDataReader(con, sql);
            // Only the first matching row is used, and the reader is closed before the data record
            // runs its own query on the same connection.
            Rdr.Read();
            myPEngSNT = Symbolic_Name_Type.FromDataReader(Rdr);
            Rdr.Close();

            // The data record is replaced with a new instance before loading, so any object the
            // caller held from EngData before this call is left untouched.
            myPulley_Eng_Data = new PULLEY_DATA_TYPE();
            myPulley_Eng_Data.Load(name, con);
        }

        public override String ToString()
        {
            return PulleyEngName;
        }
        #region ICloneable Members
        object ICloneable.Clone()
        {
            return new DFPulleyEng(this);
        }
        #endregion

        public DFPulleyEng Clone()
        {
            return new DFPulleyEng(this);
        }
        /// <summary>
        /// Builds an entry from the reader's current row, so the caller must already have advanced
        /// the reader; EngData stays a default instance until Load runs.
        /// </summary>
        public static DFPulleyEng FromDataReader (DbDataReader rdr)
        {
            DFPulleyEng retval = new DFPulleyEng();
            retval.myPEngSNT = Symbolic_Name_Type.FromDataReader(rdr);

            return retval;
        }
    }

    [Serializable()]
    class DFBushingEng: ICloneable
    {
        private Symbolic_Name_Type myBuEngSNT;
        private BUSHING_DATA_TYPE myBush_Eng_Data;

        public String BushingEngName
        { get { return myBuEngSNT.Name; } }

        public Symbolic_Name_Type BushingEngSNT
        { get { return myBuEngSNT; } set { myBuEngSNT = value; } }

        public BUSHING_DATA_TYPE EngData
        { get { return myBush_Eng_Data; } set { myBush_Eng_Data = value; } }

        public DFBushingEng()
        {
            myBuEngSNT = new Symbolic_Name_Type();
            myBush_Eng_Data = new BUSHING_DATA_TYPE();
        }

        public DFBushingEng(DFBushingEng bushEng)
        {
            myBuEngSNT = bushEng.myBuEngSNT.Clone();
            myBush_Eng_Data = bushEng.myBush_Eng_Data.Clone();
        }

        public void Load(String name, DbConnection con)
        {
            String sql = String.Format("SELECT * FROM EngComp WHERE Name='{0}';", (name ?? String.Empty).Replace("'", "''"));

            DbDataReader Rdr = Util.GetDBDataReader(con, sql);
            Rdr.Read();
            myBuEngSNT = Symbolic_Name_Type.FromDataReader(Rdr);
            Rdr.Close();

            myBush_Eng_Data = new BUSHING_DATA_TYPE();
            myBush_Eng_Data.Load(name, con);
        }

        public override String ToString()
        {
            return BushingEngName;
        }
        #region ICloneable Members
        object ICloneable.Clone()
        {
            return new DFBushingEng(this);
        }
        #endregion

        public DFBushingEng Clone()
        {
            return new DFBushingEng(this);
        }
        /// <summary>
        /// Same as the pulley version: only the name record is read from the current row, and
        /// EngData keeps its defaults.
        /// </summary>
        public static DFBushingEng FromDataReader(DbDataReader rdr)
        {
            DFBushingEng retval = new DFBushingEng();
            retval.myBuEngSNT = Symbolic_Name_Type.FromDataReader(rdr);

            return retval;

        }
    }
}
