/*
 * Pairs a belt engineering component's symbolic name with its belt data, loaded by name from the
 * EngComp table. Cloning copies both parts.
 */
using System;
using System.Data.Common;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable()]
    public class DFBeltEng : ICloneable
    {
        private Symbolic_Name_Type myBEngSNT;
        private BELT_DATA_TYPE myBelt_Eng_Data;

        public string BeltEngName { get { return myBEngSNT.Name; } }
        public Symbolic_Name_Type BeltEngSNT
        {
            get { return myBEngSNT; }
            set { myBEngSNT = value; }
        }
        public BELT_DATA_TYPE EngData
        {
            get { return myBelt_Eng_Data; }
            set { myBelt_Eng_Data = value; }
        }

        public DFBeltEng()
        {
            myBEngSNT = new Symbolic_Name_Type();
            myBelt_Eng_Data = new BELT_DATA_TYPE();
        }
        public DFBeltEng(DFBeltEng beltEng)
        {
            // Both parts are cloned, so the copy shares neither with its source.
            myBEngSNT = beltEng.myBEngSNT.Clone();
            myBelt_Eng_Data = beltEng.myBelt_Eng_Data.Clone();
        }

        public void Load(string name, DbConnection con)
        {
            // Doubling each quote keeps it inside the SQL literal, so A'B becomes A''B. A null
            // name searches for an empty name.
            var saSql = string.Format("SELECT * FROM EngComp WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            var cmd = Util.GetDBDataReader(con, saSql);
            cmd.Read();

            myBEngSNT = Symbolic_Name_Type.FromDataReader(cmd);
            // Closed before BELT_DATA_TYPE.Load does its own work on the same connection.
            cmd.Close();

            myBelt_Eng_Data = new BELT_DATA_TYPE();
            myBelt_Eng_Data.Load(name, con);
        }   //END DFBeltEng::Load()

        public override string ToString() { return BeltEngName; }
        object ICloneable.Clone() { return new DFBeltEng(this); }
        public DFBeltEng Clone() { return new DFBeltEng(this); }

        public static DFBeltEng FromDataReader(DbDataReader rdr)
        {
            // Sets only the name; EngData stays a default-constructed BELT_DATA_TYPE.
            return new DFBeltEng { myBEngSNT = Symbolic_Name_Type.FromDataReader(rdr) };
        }
    }   //END DFBeltEng
}
