/*
 * Loads every EngConst_K row for a belt name as a subset: a kind, a belt family, a half-open rpm
 * range, a half-open diameter range, and an array of constants taken from the numbered Const
 * columns. GetConstants rounds the query rpm and diameter to two decimals and returns the array of
 * the first subset, in load order, whose kind, family and both ranges match. If nothing is loaded
 * or nothing matches, it returns a one-element array holding 0.0. Cloning copies every subset and
 * its array.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using Midelor.DataMgmt;
using Midelor.Shared.Extensions;

namespace Midelor.DataMgmt.Catalog
{
    [Serializable]
    public class K_Constants : ICloneable
    {
        /// <summary>
        /// Subsets in the order the reader returned the rows, and the lookup takes the first match,
        /// so when ranges overlap the earlier row wins.
        /// </summary>
        private List<KConstSubset> k_subsets;

        public bool IsValid
        {
            get { return k_subsets.Count > 0; }
        }

        public K_Constants() 
        {
            k_subsets = new List<KConstSubset>();
        }

        public K_Constants(K_Constants kcnst)
        {
            k_subsets = new List<KConstSubset>();
            foreach (KConstSubset subs in kcnst.k_subsets)
            {
                k_subsets.Add(subs.Clone());
            }
        }

        /// <summary>
        /// Clears first, so a reload never mixes names; reads every row, unlike the pulley and
        /// bushing loads.
        /// </summary>
        public void Load(String name, DbConnection con)
        {
            k_subsets.Clear();

            String commandString = String.Format("SELECT * FROM EngConst_K WHERE Name='{0}';", (name ?? "").Replace("'", "''"));
            DbDataReader dr = Util.GetDBDataReader(con, commandString);
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    KConstSubset subs = KConstSubset.FromDataReader(dr);
                    k_subsets.Add(subs);
                }
            }
            dr.Close();
        }

        /// <summary>
        /// Rounds away from zero to two places, then tests From &lt;= value &lt; To. For example, a
        /// diameter of 4.996 rounds to 5.00, so it matches a 5 to 10 subset but not a 0 to 5 one.
        /// The array returned is the stored one, not a copy, so changing its elements changes this
        /// object.
        /// </summary>
        public double[] GetConstants(KConstType ktype, KBeltType kbtype, double rpm, double dia)
        {
            if (!IsValid)
            {
                // Callers always get at least one element, 0.0, rather than null or an empty
                // array.
                return new double[1];
            }

            double rnddia = Math.Round(dia, 2, MidpointRounding.AwayFromZero);
            double rndrpm = Math.Round(rpm, 2, MidpointRounding.AwayFromZero);

            var consts = from subset in k_subsets
                        where subset.KType == ktype && subset.KBType == kbtype &&
                            subset.RpmFrom <= rndrpm && rndrpm < subset.RpmTo &&
                            subset.DiameterFrom <= rnddia && rnddia < subset.DiameterTo
                        select subset.KConsts;

            if (consts.Count() > 0)
            {
                return consts.First();
            }
            else
            {
                return new double[1];
            }
        }

        #region ICloneable Members

        public K_Constants Clone()
        {
            return new K_Constants(this);
        }

        object ICloneable.Clone()
        {
            return new K_Constants(this);
        }

        #endregion

        /// <summary>
        /// One EngConst_K row: the kind, belt family, rpm and diameter ranges it covers, and its
        /// constants.
        /// </summary>
        [Serializable]
        private class KConstSubset : ICloneable
        {
            public KConstType KType { get; set; }
            public KBeltType KBType { get; set; }
            public Double RpmFrom { get; set; }
            public Double RpmTo { get; set; }
            public Double DiameterFrom { get; set; }
            public Double DiameterTo { get; set; }
            public Double[] KConsts { get; set; }

            public KConstSubset()
            {
                KConsts = new Double[0];
            }

            public KConstSubset(KConstSubset subset)
            {
                this.KType = subset.KType;
                this.KBType = subset.KBType;
                this.RpmFrom = subset.RpmFrom;
                this.RpmTo = subset.RpmTo;
                this.DiameterFrom = subset.DiameterFrom;
                this.DiameterTo = subset.DiameterTo;
                
                // Copies the array so a clone's constants can change without touching the source.
                this.KConsts = new Double[subset.KConsts.Length];
                subset.KConsts.CopyTo(this.KConsts, 0);
            }

            /// <summary>
            /// Reads the caller's current row; KConstType and KBeltType come in as integers and are
            /// cast to the enums without a range check.
            /// </summary>
            public static KConstSubset FromDataReader(DbDataReader rdr)
            {
                KConstSubset subs = new KConstSubset();

                subs.KType = (KConstType)rdr.Field<Int32>("KConstType");
                subs.KBType = (KBeltType)rdr.Field<Int32>("KBeltType");
                subs.RpmFrom = rdr.Field<Double>("RpmFrom");
                subs.RpmTo = rdr.Field<Double>("RpmTo");
                subs.DiameterFrom = rdr.Field<Double>("DiameterFrom");
                subs.DiameterTo = rdr.Field<Double>("DiameterTo");

                List<String> fields = new List<String>();
                for (int i = 0; i < rdr.FieldCount; i++)
                {
                    String name = rdr.GetName(i);
                    if (name.StartsWith("Const"))
                    {
                        fields.Add(name);
                    }
                }

                // The array length is the count of columns whose names start with "Const", and
                // each column's number after "Const" is its index. For example, Const0, Const1 and
                // Const2 fill a three-element array, so the numbers must run from 0 to the count
                // minus one. A column whose remainder is not an integer still adds a slot, but no
                // column fills it, so that slot stays 0.0.
                subs.KConsts = new Double[fields.Count];
                foreach (var item in fields)
                {
                    Int32 n = -1;
                    if (Int32.TryParse(item.Replace("Const", ""), out n))
                    {
                        subs.KConsts[n] = rdr.Field<Double>(item);
                    }
                }

                return subs;
            }

            #region ICloneable Members

            public KConstSubset Clone()
            {
                return new KConstSubset(this);
            }

            object ICloneable.Clone()
            {
                return new KConstSubset(this);
            }

            #endregion
        }
    }
}
