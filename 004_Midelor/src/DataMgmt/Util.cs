using System;
using System.Data;
using System.Data.Common;

namespace Midelor.DataMgmt
{
    /// <summary>
    /// Database and flag helpers of the catalogue classes and the engine. A flag given as an int
    /// is a bit index (a negative index is a flag the input never carries, so it tests false); a
    /// flag given as a ulong is a mask.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Runs sql on an already open connection. Several readers may stay open on one
        /// connection at the same time.
        /// </summary>
        public static DbDataReader GetDBDataReader(DbConnection con, string sql)
        {
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteReader();
        }

        public static DataTable GetDBDataTable(DbConnection con, string sql)
        {
            DataTable table = new DataTable();
            using (DbDataReader rdr = GetDBDataReader(con, sql))
            {
                table.Load(rdr);
            }
            return table;
        }

        /// <summary>
        /// The first row the query returns, or null when it returns none.
        /// </summary>
        public static DataRow GetDBDataRow(DbConnection con, string sql)
        {
            DataTable table = GetDBDataTable(con, sql);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// The catalogue is an unencrypted SQLite file: the stock libsqlite3 under Mono has no
        /// codec, so the password is not put into the connection string.
        /// </summary>
        public static string BuildDBConnectionString(string file, string pw)
        {
            return "Data Source=" + file + ";Version=3;FailIfMissing=True;";
        }

        public static bool TestFlag(ulong flags, int bit)
        {
            if (bit < 0 || bit > 63)
                return false;
            return (flags & (1UL << bit)) != 0;
        }

        public static bool TestFlag(ulong flags, ulong mask)
        {
            return (flags & mask) != 0;
        }

        public static void SetFlag(ref ulong flags, int bit)
        {
            if (bit >= 0 && bit <= 63)
                flags |= 1UL << bit;
        }

        public static void SetFlag(ref ulong flags, ulong mask)
        {
            flags |= mask;
        }

        public static void ClearFlag(ref ulong flags, int bit)
        {
            if (bit >= 0 && bit <= 63)
                flags &= ~(1UL << bit);
        }

        public static void ClearFlag(ref ulong flags, ulong mask)
        {
            flags &= ~mask;
        }

        public static bool NearEquals(double a, double b)
        {
            return Midelor.Shared.Util.NearEquals(a, b);
        }

        public static bool NearEquals(double a, double b, double tol)
        {
            return Midelor.Shared.Util.NearEquals(a, b, tol);
        }

        public static bool IsNull(object obj)
        {
            return Midelor.Shared.Util.IsNull(obj);
        }
    }
}
