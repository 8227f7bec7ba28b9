/*
 * Holds one set of named belt constants in a single string-keyed dictionary. Each key is a member
 * name of the StrConst, HPConst, TensConst or GenConst enums. Load fills the set from the one
 * EngConst_Belt row that matches a name, and FromDataReader builds a new instance from a reader
 * the caller has already moved onto a row. Both walk every member name of the four enums in turn,
 * storing a string for StrConst members and a double for the rest. The typed indexers read and
 * write the shared dictionary, and Clone copies it into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable]
    public class Belt_Constants : ICloneable
    {
        /// <summary>
        /// Keys come from the enum's ToString(). A StrConst key holds a boxed string and every
        /// other key holds a boxed double, so each value must be read back through the indexer of
        /// the enum it was stored under.
        /// </summary>
        private Dictionary<string, object> beltCnsts;

        public string this[StrConst cnst]
        {
            get
            {
                // A key that was never loaded or set throws KeyNotFoundException. A stored null
                // comes back as "" because of the ?? fallback.
                return (beltCnsts[cnst.ToString()] ?? "").ToString();
            }
            set
            {
                // Adds the key when it is absent and overwrites it otherwise, so a setter can
                // create an entry that no load provided.
                if (!beltCnsts.ContainsKey(cnst.ToString()))
                {
                    beltCnsts.Add(cnst.ToString(), value);
                }
                else
                    beltCnsts[cnst.ToString()] = value;
            }
        }

        public double this[HPConst cnst]
        {
            // Unboxes straight to double, so the key must exist and must have been stored as a
            // double by a loader or a numeric setter.
            get { return (double)beltCnsts[cnst.ToString()]; }
            set
            {
                // Works the same way as the string setter. Because the value is a double, a later
                // read through any numeric indexer unboxes cleanly.
                if (!beltCnsts.ContainsKey(cnst.ToString()))
                {
                    beltCnsts.Add(cnst.ToString(), value);
                }
                else
                    beltCnsts[cnst.ToString()] = value;
            }
        }

        public double this[TensConst cnst]
        {
            get { return (double)beltCnsts[cnst.ToString()]; }
            set
            {
                if (!beltCnsts.ContainsKey(cnst.ToString()))
                {
                    beltCnsts.Add(cnst.ToString(), value);
                }
                else
                    beltCnsts[cnst.ToString()] = value;
            }
        }

        public double this[GenConst cnst]
        {
            get { return (double)beltCnsts[cnst.ToString()]; }
            set
            {
                if (!beltCnsts.ContainsKey(cnst.ToString()))
                {
                    beltCnsts.Add(cnst.ToString(), value);
                }
                else
                    beltCnsts[cnst.ToString()] = value;
            }
        }

        //--------Constructors/Destructors/Loaders--------

        public Belt_Constants()
        {
            beltCnsts = new Dictionary<string, object>();
        }

        /// <summary>
        /// Copies every key/value pair into a fresh dictionary. The values are strings and boxed
        /// doubles, which cannot be changed in place, so the copy shares no mutable state with the
        /// source.
        /// </summary>
        public Belt_Constants(Belt_Constants bcnst)
        {
            beltCnsts = new Dictionary<string, object>();
            foreach (string k in bcnst.beltCnsts.Keys)
                beltCnsts.Add(k, bcnst.beltCnsts[k]);
        }

        public void Load(string name, DbConnection con)
        {
            // Clearing first means that a name with no matching row leaves the set empty, and
            // every later indexer read then throws.
            beltCnsts.Clear();
            string cmdStr;
            // Doubles any single quote so the name stays one SQL string literal. A null name is
            // searched as "".
            cmdStr = string.Format("SELECT * FROM EngConst_Belt WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            DbDataReader rdr = Util.GetDBDataReader(con, cmdStr);
            if (rdr.HasRows)
            {
                // Reads only the first row, even if several rows share the name.
                rdr.Read();
                Type[] cnsts = new Type[] { typeof(StrConst), 
                    typeof(HPConst), typeof(TensConst), typeof(GenConst) };

                // Column names are gathered once so that each enum name can be checked against
                // them. An enum name with no column keeps the value "".
                List<string> fieldlist = new List<string>();
                for (int i = 0; i < rdr.FieldCount; i++)
                    fieldlist.Add(rdr.GetName(i));
                
                foreach (Type t in cnsts)
                {                    
                    foreach (string n in Enum.GetNames(t))
                    {
                        string value = "";
                        if(fieldlist.Contains(n))
                            value = rdr.Field<string>(n);
                        if (t == typeof(StrConst))
                            beltCnsts.Add(n, value ?? "");
                        else
                        {
                            if (value == null || value == "")
                                value = "0.0";
                            // double.Parse uses the current culture. For example, "12.5" gives
                            // 12.5, while a missing or empty column gives 0.0. Non-numeric text
                            // throws FormatException partway through the loop, leaving the set
                            // partly filled.
                            beltCnsts.Add(n, double.Parse(value));
                        }
                    }
                }
            }
            rdr.Close();
        }

        //--------Methods--------
        public static Belt_Constants FromDataReader(DbDataReader rdr)
        {
            // Nothing here calls Read, so the reader must already be on the row to convert.
            Belt_Constants result = new Belt_Constants();
            Type[] cnsts = new Type[] { typeof(StrConst), 
                    typeof(HPConst), typeof(TensConst), typeof(GenConst) };

            List<string> fieldlist = new List<string>();
            for (int i = 0; i < rdr.FieldCount; i++)
                fieldlist.Add(rdr.GetName(i));
            
            foreach (Type t in cnsts)
            {                    
                foreach (string n in Enum.GetNames(t))
                {
                    string value = "";
                    if(fieldlist.Contains(n))
                        value = rdr.Field<string>(n);
                    if (t == typeof(StrConst))
                        result.beltCnsts.Add(n, value ?? "");
                    else
                    {
                        // An empty string becomes 0.0. A null value goes straight to double.Parse,
                        // which throws ArgumentNullException.
                        result.beltCnsts.Add(n, double.Parse(value == "" ? "0.0" : value));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The untyped ICloneable form returns the same deep dictionary copy as the typed Clone
        /// below.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return new Belt_Constants(this);
        }

        public Belt_Constants Clone()
        {
            return new Belt_Constants(this);
        }
    }
}
