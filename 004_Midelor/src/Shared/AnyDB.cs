/*
 * Puts SQL Server, SQLite and OLE DB access behind one class, so callers run queries the same way
 * on any of the three. Each creator class builds one provider's connection, command and adapter
 * and passes them to the AnyDB constructor. That constructor ties the command to the connection
 * and the adapter to the command. AnyDB keeps one shared reader for the OpenReader, ReadNext,
 * GetReaderValue and CloseReader sequence, while ExecuteDataTable, ExecuteDataReader and
 * ExecuteSQL build a new command on each call. The connection is opened on demand, and unless
 * KeepConnectionOpen is set most calls close it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Mono.Data.Sqlite;

namespace Midelor.Shared
{
	/// <summary>
	/// Builds an AnyDB over the SqlClient provider; the AnyDB constructor, not this method, puts
	/// the connection string on the connection.
	/// </summary>
	public static class SQLServerAnyDBCreator
	{
		public static AnyDB CreateAnyDB(string connectionString)
		{
			var connection = new SqlConnection();
			var command = new SqlCommand();
			var adapter = new SqlDataAdapter();
			return new AnyDB(connectionString, connection, command, adapter);			
		}
	}
	
	/// <summary>
	/// Same wiring as the SQL Server creator, using the Mono SQLite provider classes.
	/// </summary>
	public static class SQLiteAnyDBCreator
	{
		public static AnyDB CreateAnyDB(string connectionString)
		{
			var connection = new SqliteConnection();
			var command = new SqliteCommand();
			var adapter = new SqliteDataAdapter();
			return new AnyDB(connectionString, connection, command, adapter);			
		}
	}
	
	/// <summary>
	/// Same wiring as the SQL Server creator, using the OLE DB provider classes.
	/// </summary>
	public static class OleDbAnyDBCreator
	{
		public static AnyDB CreateAnyDB(string connectionString)
		{
			var connection = new OleDbConnection();
			var command = new OleDbCommand();
			var adapter = new OleDbDataAdapter();
			return new AnyDB(connectionString, connection, command, adapter);			
		}
	}
	
	public class AnyDB
	{
		private string conStr;
		private System.Data.Common.DbConnection con;
		private System.Data.Common.DbCommand cmd;
		private System.Data.Common.DbDataAdapter adp;
		/// <summary>
		/// The one reader shared by OpenReader, ReadNext, GetReaderValue, IsFieldNull and
		/// CloseReader; it is closed but not cleared, so after CloseReader it still refers to the
		/// closed reader.
		/// </summary>
		private System.Data.Common.DbDataReader rdr;
		/// <summary>
		/// When false, CloseReader and the Execute methods close the connection after use, so the
		/// next call opens it again.
		/// </summary>
		private bool keepOpen;
		/// <summary>
		/// Every constructor that takes provider objects sets this to true, so failed queries are
		/// swallowed and the methods return false, null, an empty table or -1 instead of throwing.
		/// </summary>
		private bool suppressExceptions;
		public bool KeepConnectionOpen { get { return keepOpen; } set { keepOpen = value; } }
		public bool SuppressExceptions { get { return suppressExceptions; } set { suppressExceptions = value; } }
		public System.Data.Common.DbConnection Connection { get { return con; } }
				
		/// <summary>
		/// Sets only an empty connection string; the connection, command and adapter stay null and
		/// both flags keep their false defaults.
		/// </summary>
		public AnyDB()
		{
			conStr = "";
		}
		
		/// <summary>
		/// Links the parts in a chain: the connection string goes onto the connection, the command
		/// uses that connection, and the adapter selects through that command.
		/// </summary>
		public AnyDB(string connectionString, 
		             System.Data.Common.DbConnection connection,
		             System.Data.Common.DbCommand command,
		             System.Data.Common.DbDataAdapter adapter)
		{
			conStr = connectionString;
			
			con = connection;
			con.ConnectionString = conStr;
			
			cmd = command;
			cmd.Connection = con;
			
			adp = adapter;
			adp.SelectCommand = cmd;
			
			keepOpen = false;
			suppressExceptions = true;
		}

		public AnyDB(string connectionString, 
		             System.Data.Common.DbConnection connection,
		             System.Data.Common.DbCommand command,
		             System.Data.Common.DbDataAdapter adapter,
		             bool KeepConnectionOpen)
		{
			conStr = connectionString;
			
			con = connection;
			con.ConnectionString = conStr;
			
			cmd = command;
			cmd.Connection = con;
			
			adp = adapter;		
			adp.SelectCommand = cmd;
			
			keepOpen = KeepConnectionOpen;
			suppressExceptions = true;
		}

		/// <summary>
		/// Reads the connection string back from the given connection instead of setting it, so a
		/// connection that is already configured keeps its settings.
		/// </summary>
		public AnyDB(System.Data.Common.DbConnection connection,
		             System.Data.Common.DbCommand command,
		             System.Data.Common.DbDataAdapter adapter,
		             bool KeepConnectionOpen)
		{
			conStr = connection.ConnectionString;
			
			con = connection;
			
			cmd = command;
			cmd.Connection = con;
			
			adp = adapter;		
			adp.SelectCommand = cmd;
			
			keepOpen = KeepConnectionOpen;
			suppressExceptions = true;
		}
		
		/// <summary>
		/// Returns false instead of throwing when Open fails, whatever SuppressExceptions says; a
		/// connection that is already open returns true and is not opened again.
		/// </summary>
		public bool OpenConnection ()
		{
			if (con.State == ConnectionState.Open)
				return true;
			
			try {
				con.Open();
			} catch {
				return false;
			}
			return true;
		}
		
		public bool CloseConnection ()
		{
			if (con.State == ConnectionState.Closed)
				return true;
			try {
				con.Close();
			} catch {
				return false;
			}
			return true;
		}

		private void SetCommandText (string sql)
		{
			SetCommandText(sql, new Dictionary<string, object>());
		}
		
		private void SetCommandText (string sql, Dictionary<string, object> sqlParams)
		{
			SetCommandText(cmd, sql, sqlParams);
		}
		
		/// <summary>
		/// Removes any earlier parameters first; each dictionary key becomes the parameter name
		/// exactly as written, with no prefix added.
		/// </summary>
		private void SetCommandText (System.Data.Common.DbCommand command, string sql, Dictionary<string, object> sqlParams)
		{
			command.Parameters.Clear();
			foreach (var spKey in sqlParams.Keys)
			{
				var p = cmd.CreateParameter();
				p.ParameterName = spKey;
				p.Value = sqlParams[spKey];
				command.Parameters.Add(p);
			}
			command.CommandText = sql;
		}
		
		/// <summary>
		/// Returns true only when the query produced a reader with at least one row; an empty
		/// result, or a failed query with exceptions suppressed, runs CloseReader and returns
		/// false.
		/// </summary>
		public bool OpenReader(string selectQuery)
		{
			// Drops any earlier shared reader, and when keepOpen is false this also closes the
			// connection, which the next check opens again.
			CloseReader();
			
			bool retValue = true;
			// Open sits outside the try, so a connection failure throws even when
			// SuppressExceptions is true.
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			SetCommandText(selectQuery);
			
			try {
				rdr = cmd.ExecuteReader();
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			// If ExecuteReader threw, rdr still holds the earlier reader, which is now closed; the
			// IsClosed check sends that case to the false result as well.
			if (rdr == null || rdr.IsClosed || !rdr.HasRows) {
				CloseReader();
				retValue = false;
			}
			
			return retValue;
		}
		
		/// <summary>
		/// Same steps as the one-argument OpenReader, but binds queryParameters to the shared
		/// command before running it.
		/// </summary>
		public bool OpenReader(string selectQuery, Dictionary<string, object> queryParameters)
		{
			CloseReader();
			
			bool retValue = true;
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			SetCommandText(selectQuery, queryParameters);
			
			try {
				rdr = cmd.ExecuteReader();
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			if (rdr == null || rdr.IsClosed || !rdr.HasRows) {
				CloseReader();
				retValue = false;
			}
			
			return retValue;
		}
		
		/// <summary>
		/// Must follow an OpenReader call, since rdr is used directly. With CloseAtEnd true, the
		/// call where Read returns false also runs CloseReader, so a loop like while
		/// (db.ReadNext(true)) leaves nothing open.
		/// </summary>
		public bool ReadNext(bool CloseAtEnd = false)
		{
			bool retValue;
			if (!rdr.IsClosed)
				retValue = rdr.Read();
			else
				retValue = false;
			
			if (CloseAtEnd && !retValue)
				CloseReader();
			
			return retValue;
		}
		
		/// <summary>
		/// Skips a reader that is absent or already closed, but still closes the connection when
		/// keepOpen is false, even if no reader was open.
		/// </summary>
		public void CloseReader()
		{
			if (rdr != null && !rdr.IsClosed)
				rdr.Close();
			
			if (!keepOpen)
				con.Close();
		}

		/// <summary>
		/// Reads the shared reader's current row through nzItem, so a database null comes back as
		/// that type's sentinel value.
		/// </summary>
		public Item GetReaderValue<Item>(int FieldIndex)
		{
			return nzItem<Item>(rdr, FieldIndex);
		}
		
		public Item GetReaderValue<Item>(string FieldName)
		{
			return nzItem<Item>(rdr, FieldName);
		}
		
		public bool IsFieldNull(int FieldIndex)
		{
			return rdr.IsDBNull(FieldIndex);
		}
		
		public bool IsFieldNull(string FieldName)
		{
			return rdr.IsDBNull(rdr.GetOrdinal(FieldName));
		}
		
		/// <summary>
		/// Finds a column's .NET type by filling a table from the first row of the named table;
		/// returns null when the table has no rows or when the query fails with exceptions
		/// suppressed.
		/// </summary>
		public Type GetColumnType(string table, string column)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			var c = con.CreateCommand();
			// Points the shared adapter at this new command, so from here on adp.SelectCommand is
			// no longer cmd.
			adp.SelectCommand = c;
			
			// Doubling each ] keeps the bracketed name whole, e.g. a]b becomes [a]]b].
			string query = string.Format("SELECT TOP 1 * FROM [{0}];", (table ?? "").Replace("]", "]]"));
			
			SetCommandText(c, query, new Dictionary<string, object>());
			
			Type retValue = null;
			
			var dt = new DataTable();
			try {
				adp.Fill(dt);
				if (dt.Rows.Count > 0) {
					retValue = dt.Columns[column].DataType; 
				}
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			} 
			
			// The connection stays open while the shared reader is still in use, because closing
			// the connection would end that reader.
			if (!keepOpen)
				if (rdr == null || rdr.IsClosed)
					con.Close();
			
			return retValue;
		}
		
		/// <summary>
		/// Loads the whole result into a new DataTable through the shared adapter; when a failure
		/// is suppressed, an empty table comes back.
		/// </summary>
		public DataTable ExecuteDataTable(string selectQuery)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			var c = con.CreateCommand();
			adp.SelectCommand = c;
			
			SetCommandText(c, selectQuery, new Dictionary<string, object>());

			var dt = new DataTable();
			try {
				adp.Fill(dt);
				
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr == null || rdr.IsClosed)
					con.Close();
			
			return dt;
		}
		
		public DataTable ExecuteDataTable(string selectQuery, Dictionary<string, object> queryParameters)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			var c = con.CreateCommand();
			adp.SelectCommand = c;
			
			SetCommandText(c, selectQuery, queryParameters);
			
			var dt = new DataTable();
			try {
				adp.Fill(dt);
				
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr == null || rdr.IsClosed)
					con.Close();
			
			return dt;
		}
		
		/// <summary>
		/// Returns a separate reader on its own command and leaves the shared rdr alone. The caller
		/// owns this reader and returns null after a suppressed failure. The connection is closed
		/// here only when the shared reader exists and is closed and the new reader is also closed,
		/// so normally the connection stays open for the returned reader.
		/// </summary>
		public System.Data.Common.DbDataReader ExecuteDataReader(string selectQuery)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			System.Data.Common.DbDataReader drdr = null;
			
			var c = con.CreateCommand();
			SetCommandText(c, selectQuery, new Dictionary<string, object>());
			
			try {
				drdr = c.ExecuteReader();
				
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr != null && rdr.IsClosed)
					if (drdr != null && drdr.IsClosed)
						con.Close();
			
			return drdr;
		}
		
		public System.Data.Common.DbDataReader ExecuteDataReader(string selectQuery, Dictionary<string, object> queryParameters)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			System.Data.Common.DbDataReader drdr = null;
			
			var c = con.CreateCommand();
			SetCommandText(c, selectQuery, queryParameters);
			
			try {
				drdr = c.ExecuteReader();
				
			} catch (Exception ex) {
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr != null && rdr.IsClosed)
					if (drdr != null && drdr.IsClosed)
						con.Close();
			
			return drdr;
		}
		
		/// <summary>
		/// Runs a non-query inside its own transaction, committing on success and rolling back on
		/// failure. Returns the affected-row count, or -1 when a suppressed failure was rolled
		/// back.
		/// </summary>
		public int ExecuteSQL(string query)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			var c = con.CreateCommand();
			SetCommandText(c, query, new Dictionary<string, object>());

			int retValue = -1;
			
			var t = con.BeginTransaction();
			c.Transaction = t;
			try {
				retValue = c.ExecuteNonQuery();
				t.Commit();
			} catch (Exception ex) {
				t.Rollback();
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr == null || rdr.IsClosed)
					con.Close();
			
			return retValue;
		}
		
		public int ExecuteSQL(string query, Dictionary<string, object> queryParameters)
		{
			if (con.State == ConnectionState.Closed)
				con.Open();
			
			var c = con.CreateCommand();
			SetCommandText(c, query, queryParameters);

			int retValue = -1;
			
			var t = con.BeginTransaction();
			c.Transaction = t;
			try {
				retValue = c.ExecuteNonQuery();
				t.Commit();
			} catch (Exception ex) {
				t.Rollback();
				if (!suppressExceptions)
					throw ex;
			}
			
			if (!keepOpen)
				if (rdr == null || rdr.IsClosed)
					con.Close();
			
			return retValue;
		}
		
		/// <summary>
		/// Turns a database null into a sentinel instead of throwing: string gives empty, double
		/// gives double.MinValue, int gives int.MinValue, and any other type gives its default.
		/// </summary>
		public static Item nzItem<Item>(System.Data.Common.DbDataReader rdr, int FieldIndex)
		{
			if (rdr.IsDBNull(FieldIndex))
			{
				if (typeof(Item) == typeof(string))
					return (Item)(object)string.Empty;
				if (typeof(Item) == typeof(double))
		            return (Item)(object)double.MinValue;
		        if (typeof(Item) == typeof(int))
		            return (Item)(object)int.MinValue;
		        
		        return default(Item);
			}
			
	        // double and int go through ToString and Parse, so other numeric column types convert,
	        // e.g. a long 42 becomes int 42; double.Parse uses the current culture.
	        if (typeof(Item) == typeof(double))
	        	return (Item)(object)double.Parse(rdr.GetValue(FieldIndex).ToString());
	        if (typeof(Item) == typeof(int))
	        	return (Item)(object)int.Parse(rdr.GetValue(FieldIndex).ToString());
			
	        // Any other type needs the exact stored type, because the cast does no conversion.
	        return (Item)rdr.GetValue(FieldIndex);
		}
		
		/// <summary>
		/// Looks the field up by name and also handles bool: a stored bool is returned as it is,
		/// numeric text is true when not zero ("0" gives false, "2" gives true), and anything else
		/// gives false.
		/// </summary>
		public static Item nzItem<Item>(System.Data.Common.DbDataReader rdr, string FieldName)
		{
			if (rdr.IsDBNull(rdr.GetOrdinal(FieldName)))
			{
				if (typeof(Item) == typeof(string))
					return (Item)(object)string.Empty;
				if (typeof(Item) == typeof(double))
		            return (Item)(object)double.MinValue;
		        if (typeof(Item) == typeof(int))
		            return (Item)(object)int.MinValue;
		        
		        return default(Item);
			}
			
	        if (typeof(Item) == typeof(double))
	        	return (Item)(object)ConverterTools.ToDouble(rdr.GetValue(rdr.GetOrdinal(FieldName)).ToString());
	        if (typeof(Item) == typeof(int))
	        	return (Item)(object)int.Parse(rdr.GetValue(rdr.GetOrdinal(FieldName)).ToString());
	        if (typeof(Item) == typeof(bool))
	        {
	        	object o = rdr.GetValue(rdr.GetOrdinal(FieldName));
	        	if (o is bool)
	        		return (Item)o;
	        	if (Util.IsNumeric(o.ToString()))
        			return (Item)(object)(decimal.Parse(o.ToString()) != 0);
        		return (Item)(object)false;
	        }
	        
	        return (Item)rdr.GetValue(rdr.GetOrdinal(FieldName));
		}
		
		/// <summary>
		/// Treats a value whose text is empty as null too; DBNull.Value prints as an empty string,
		/// so both DBNull and "" take the sentinel path.
		/// </summary>
		public static Item nzItem<Item>(DataRow row, int FieldIndex)
		{
			if (row[FieldIndex] == null || row[FieldIndex].ToString() == "")
			{
				if (typeof(Item) == typeof(string))
					return (Item)(object)string.Empty;
				if (typeof(Item) == typeof(double))
		            return (Item)(object)double.MinValue;
		        if (typeof(Item) == typeof(int))
		            return (Item)(object)int.MinValue;
		        
		        return default(Item);
			}
			
	        if (typeof(Item) == typeof(double))
	        	return (Item)(object)double.Parse(row[FieldIndex].ToString());
	        if (typeof(Item) == typeof(int))
	        	return (Item)(object)int.Parse(row[FieldIndex].ToString());
	        if (typeof(Item) == typeof(bool))
	        {
	        	object o = row[FieldIndex];
	        	if (o is bool)
	        		return (Item)o;
	        	if (Util.IsNumeric(o.ToString()))
        			return (Item)(object)(decimal.Parse(o.ToString()) != 0);
        		return (Item)(object)false;
	        }
	        
	        return (Item)row[FieldIndex];
		}
		
		/// <summary>
		/// Same rules as the DataRow index overload, with the column found by name.
		/// </summary>
		public static Item nzItem<Item>(DataRow row, string FieldName)
		{
			if (row[FieldName] == null || row[FieldName].ToString() == "")
			{
				if (typeof(Item) == typeof(string))
					return (Item)(object)string.Empty;
				if (typeof(Item) == typeof(double))
		            return (Item)(object)double.MinValue;
		        if (typeof(Item) == typeof(int))
		            return (Item)(object)int.MinValue;
		        
		        return default(Item);
			}
			
	        if (typeof(Item) == typeof(double))
	        	return (Item)(object)double.Parse(row[FieldName].ToString());
	        if (typeof(Item) == typeof(int))
	        	return (Item)(object)int.Parse(row[FieldName].ToString());
	        if (typeof(Item) == typeof(bool))
	        {
	        	object o = row[FieldName];
	        	if (o is bool)
	        		return (Item)o;
	        	if (Util.IsNumeric(o.ToString()))
        			return (Item)(object)(decimal.Parse(o.ToString()) != 0);
        		return (Item)(object)false;
	        }
	        
	        return (Item)row[FieldName];
		}
		
	}
}
