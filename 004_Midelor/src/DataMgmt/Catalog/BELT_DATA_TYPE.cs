/*
 * Holds per-belt engineering data loaded by name from a database connection. BELT_DATA_TYPE
 * bundles three constant sets, and PULLEY_DATA_TYPE and BUSHING_DATA_TYPE each keep a dictionary
 * from the member names of PulConst or BushConst to numbers. Each Load empties its data, queries
 * its table by the given name, reads only the first row, and turns every enum-named column into a
 * Double. An empty column becomes 0.0, and Pulley's Load also uses 0.0 for an absent one.
 * FromDataReader fills the same dictionary from a reader the caller has already placed on a row.
 * Clone always goes through the copy constructor, which builds new containers.
 */
using System;
using System.Data.Common;

using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    /// <summary>
    /// Aggregates the three constant sets of one belt; a new instance starts with empty sets
    /// through Clear, so the getters return objects even before Load.
    /// </summary>
    [Serializable]
    public class BELT_DATA_TYPE : ICloneable
    {
        private Belt_Constants myConstants;

        public Belt_Constants Constants
        {
            get
            {
                return myConstants;
            }
            set
            {
                myConstants = value;
            }
        }

        private InstTU myInstallation_TakeUp;

        public InstTU Installation_TakeUp
        {
            get
            {
                return myInstallation_TakeUp;
            }
            set
            {
                myInstallation_TakeUp = value;
            }
        }

        private K_Constants myKConstants;

        public K_Constants KConstants
        {
            get
            {
                return myKConstants;
            }
            set
            {
                myKConstants = value;
            }
        }

        /// <summary>
        /// Starts with fresh empty members so callers can read the properties without a Load first.
        /// </summary>
        public BELT_DATA_TYPE()
        {
            Clear();
        }

        /// <summary>
        /// Copies through each member's own Clone, so the copy holds new member objects rather than
        /// the source's references; a null member in the source makes this throw.
        /// </summary>
        public BELT_DATA_TYPE(BELT_DATA_TYPE bdt)
        {
            this.myConstants = bdt.myConstants.Clone();
            this.myInstallation_TakeUp = bdt.myInstallation_TakeUp.Clone();
            this.myKConstants = bdt.myKConstants.Clone();
        }

        private void Clear()
        {
            myConstants = new Belt_Constants();
            myInstallation_TakeUp = new InstTU();
            myKConstants = new K_Constants();
        }

        /// <summary>
        /// Replaces each member with a new object before loading it, so objects obtained earlier
        /// through the getters keep their old data.
        /// </summary>
        public void Load(String name, DbConnection con)
        {
            myConstants = new Belt_Constants();
            myConstants.Load(name, con);
            myInstallation_TakeUp = new InstTU();
            myInstallation_TakeUp.Load(name, con);

            myKConstants = new K_Constants();
            // Any exception from the K constants load is caught and dropped, so the belt still
            // loads without them; only rows read before the failure stay in KConstants, and with
            // none IsValid is false.
            try
            {
                myKConstants.Load(name, con);
            }
            catch
            {
                
            }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new BELT_DATA_TYPE(this);
        }

        /// <summary>
        /// Typed Clone and the explicit ICloneable.Clone both return a new instance built by the
        /// copy constructor.
        /// </summary>
        public BELT_DATA_TYPE Clone()
        {
            return new BELT_DATA_TYPE(this);
        }

        #endregion
    }

    /// <summary>
    /// Pulley constants for one name, stored under the string names of PulConst so that each key is
    /// also the column name in EngConst_Pulley.
    /// </summary>
    [Serializable]
    public class PULLEY_DATA_TYPE : ICloneable
    {
        private System.Collections.Generic.Dictionary<String, Double> myPulley_Constants = new System.Collections.Generic.Dictionary<string, double>();

        public PULLEY_DATA_TYPE()
        {
            // Replaces the dictionary made by the field initializer, so every new instance starts
            // empty.
            myPulley_Constants = new System.Collections.Generic.Dictionary<string, double>();
        }

        /// <summary>
        /// Copies each key and value into a new dictionary; values are Doubles, so nothing is
        /// shared with the source.
        /// </summary>
        public PULLEY_DATA_TYPE(PULLEY_DATA_TYPE pdt)
        {
            myPulley_Constants = new System.Collections.Generic.Dictionary<string,double>();
            foreach (String key in pdt.myPulley_Constants.Keys)
            {
                myPulley_Constants.Add(key, pdt.myPulley_Constants[key]);
            }
        }

        /// <summary>
        /// Read-only lookup by enum name; if Load found no row, the dictionary is empty and any key
        /// throws KeyNotFoundException.
        /// </summary>
        public Double this[PulConst cnst]
        {
            get
            {
                return myPulley_Constants[cnst.ToString()];
            }
        }

        public void Load(String name, DbConnection con)
        {
            myPulley_Constants.Clear();

            // Doubles every apostrophe in the name before placing it inside the quoted literal,
            // and a null name becomes an empty string, e.g. O'Neil becomes O''Neil.
            String commandString = String.Format("SELECT * FROM EngConst_Pulley WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            DbDataReader dr = Util.GetDBDataReader(con,commandString);
            // With no matching row the dictionary stays empty; with several rows only the first is
            // read.
            if (dr.HasRows)
            {
                dr.Read();

                System.Collections.Generic.List<String> fields = new System.Collections.Generic.List<String>();
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    fields.Add(dr.GetName(i));
                }

                // Walks the enum names rather than the columns, so each PulConst member gets
                // exactly one entry and extra columns are ignored.
                foreach (String pc in Enum.GetNames(typeof(PulConst)))
                {
                    String str = "";
                    if (fields.Contains(pc))
                    {
                        str = dr.Field<String>(pc);
                    }
                    // An empty string or an absent column parses as 0.0; a column holding "2.5"
                    // gives 2.5, and Double.Parse reads it in the current culture.
                    Double val = Double.Parse((str == "" ? "0.0" : str));
                    myPulley_Constants.Add(pc, val);
                }
            }

            dr.Close();
        }

        /// <summary>
        /// Does not call Read, so the caller must have the reader positioned on a row; the reader
        /// is left open.
        /// </summary>
        public static PULLEY_DATA_TYPE FromDataReader(DbDataReader rdr)
        {
            PULLEY_DATA_TYPE pd = new PULLEY_DATA_TYPE();

            System.Collections.Generic.List<String> fields = new System.Collections.Generic.List<String>();
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                fields.Add(rdr.GetName(i));
            }

            foreach (String pc in Enum.GetNames(typeof(PulConst)))
            {
                    String str = "";
                    if (fields.Contains(pc))
                    {
                        str = rdr.Field<String>(pc);
                    }
                    Double val = Double.Parse((str == "" ? "0.0" : str));
                    pd.myPulley_Constants.Add(pc, val);
            }

            return pd;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new PULLEY_DATA_TYPE(this);
        }

        public PULLEY_DATA_TYPE Clone()
        {
            return new PULLEY_DATA_TYPE(this);
        }

        #endregion
    }

    /// <summary>
    /// Bushing constants keyed by BushConst names; the class is internal, matching the internal
    /// BushConst enum.
    /// </summary>
    [Serializable]
    class BUSHING_DATA_TYPE : ICloneable
    {
        private System.Collections.Generic.Dictionary<String, Double> myBushing_Constants = new System.Collections.Generic.Dictionary<string, double>();

        public BUSHING_DATA_TYPE()
        {
            myBushing_Constants = new System.Collections.Generic.Dictionary<string, double>();
        }

        public BUSHING_DATA_TYPE(BUSHING_DATA_TYPE bdt)
        {
            myBushing_Constants = new System.Collections.Generic.Dictionary<string,double>();
            foreach (String key in bdt.myBushing_Constants.Keys)
            {
                myBushing_Constants.Add(key, bdt.myBushing_Constants[key]);
            }
        }

        /// <summary>
        /// Unlike the pulley indexer this one has a setter, and assigning a name that is not yet
        /// present adds it.
        /// </summary>
        public Double this[BushConst cnst]
        {
            get
            {
                return myBushing_Constants[cnst.ToString()];
            }
            set
            {
                myBushing_Constants[cnst.ToString()] = value;
            }
        }

        /// <summary>
        /// Same steps as the pulley Load, against EngConst_Bushing: first row only, and absent or
        /// empty columns become 0.0.
        /// </summary>
        public void Load(String name, DbConnection con)
        {
            myBushing_Constants.Clear();

            String commandString = String.Format("SELECT * FROM EngConst_Bushing WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            DbDataReader dr = Util.GetDBDataReader(con, commandString);

            if (dr.HasRows)
            {
                dr.Read();

                System.Collections.Generic.List<String> fields = new System.Collections.Generic.List<String>();
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    fields.Add(dr.GetName(i));
                }

                foreach (String bc in Enum.GetNames(typeof(BushConst)))
                {
                    String str = "";
                    if (fields.Contains(bc))
                    {
                        str = dr.Field<String>(bc);
                    }
                    Double val = Double.Parse((str == "" ? "0.0" : str));
                    myBushing_Constants.Add(bc, val);
                }
            }

            dr.Close();
        }

        /// <summary>
        /// Reads the caller's current row without calling Read and without the column check that
        /// Load performs, so it expects a column for every BushConst name.
        /// </summary>
        public static BUSHING_DATA_TYPE FromDataReader(DbDataReader rdr)
        {
            BUSHING_DATA_TYPE bd = new BUSHING_DATA_TYPE();
                // An empty string becomes 0.0 here as well, and each BushConst name gets one
                // entry.
                foreach (String bc in Enum.GetNames(typeof(BushConst)))
                {
                    String str = rdr.Field<String>(bc);
                    Double val = Double.Parse((str == "" ? "0.0" : str));
                    bd.myBushing_Constants.Add(bc, val);
                }

            return bd;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return new BUSHING_DATA_TYPE(this);
        }

        public BUSHING_DATA_TYPE Clone()
        {
            return new BUSHING_DATA_TYPE(this);
        }

        #endregion
    }
}
