// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is Windows-only and not served.
// Only the members the project calls, handing on to SQLite through Mono.Data.Sqlite (Debian libmono-sqlite4.0-cil,
// native libsqlite3-0 >= 3.34 for SUBSTRING): a .sdf file is a SQLite file. The file password is not used.
// The Compact dialect the callers send is translated before it reaches SQLite: CONVERT(type, x) and CHARINDEX /
// DATALENGTH run as registered functions, INFORMATION_SCHEMA.TABLES reads sqlite_master; [name] quoting and
// SUBSTRING are SQLite's own. Shrink and Compact have nothing to do on SQLite and do nothing.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public enum ResultSetOptions { Updatable, Sensitive }

	public class SqlCeException : DbException
	{
		public SqlCeException(string message, Exception inner) : base(message, inner) { }
	}

	public class SqlCeEngine : IDisposable
	{
		private readonly string path;
		public SqlCeEngine(string connectionString) { path = FilePath(connectionString); }

		public void CreateDatabase()
		{
			if (File.Exists(path)) throw new SqlCeException("The database file already exists: " + path, null);
			SqliteConnection.CreateFile(path);
		}
		public void Shrink() { }
		public void Compact(string connectionString) { }
		public void Dispose() { }

		internal static string FilePath(string connectionString)
		{
			var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
			return ((string)builder["Data Source"]).Trim().Replace('\\', Path.DirectorySeparatorChar);
		}
	}

	public class SqlCeConnection : IDisposable
	{
		internal readonly SqliteConnection inner;
		static SqlCeConnection()
		{
			SqliteFunction.RegisterFunction(typeof(ConvertFunction));
			SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
			SqliteFunction.RegisterFunction(typeof(DataLengthFunction));
		}
		public SqlCeConnection(string connectionString)
		{
			DataSource = SqlCeEngine.FilePath(connectionString);
			inner = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
		}
		public string DataSource { get; private set; }
		public ConnectionState State { get { return inner.State; } }
		public void Open() { SqlCeCommand.Run(() => { inner.Open(); return 0; }); }
		public void Close() { inner.Close(); }
		public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(SqlCeCommand.Run(() => inner.BeginTransaction())); }
		public void Dispose() { inner.Dispose(); }
	}

	public class SqlCeTransaction : IDisposable
	{
		internal readonly SqliteTransaction inner;
		internal SqlCeTransaction(SqliteTransaction inner) { this.inner = inner; }
		public void Commit() { SqlCeCommand.Run(() => { inner.Commit(); return 0; }); }
		public void Rollback() { inner.Rollback(); }
		public void Dispose() { inner.Dispose(); }
	}

	public class SqlCeParameter
	{
		/// <summary>
		/// The SqlDbType is stored, but Prepare passes only the name and value. So values reach
		/// SQLite untyped, where SQL Server Compact would convert them to that type.
		/// </summary>
		public SqlCeParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
		public string ParameterName { get; set; }
		public SqlDbType SqlDbType { get; set; }
		public object Value { get; set; }
	}

	public class SqlCeCommand : IDisposable
	{
		private readonly SqliteCommand inner = new SqliteCommand();
		public SqlCeCommand(string commandText) { inner.CommandText = Translate(commandText); }
		public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }
		public SqlCeConnection Connection { get; set; }
		public SqlCeTransaction Transaction { get; set; }
		/// <summary>
		/// A plain list rather than SqlCeParameterCollection, so there is no Add(name, type)
		/// overload.
		/// </summary>
		public List<SqlCeParameter> Parameters { get; } = new List<SqlCeParameter>();

		public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Run(() => Prepare().ExecuteReader())); }
		/// <summary>
		/// The options are ignored and the result is a forward-only reader. SQL Server Compact's
		/// SqlCeResultSet is updatable, but this one offers no insert, update or positioning.
		/// </summary>
		public SqlCeResultSet ExecuteResultSet(ResultSetOptions options) { return new SqlCeResultSet(Run(() => Prepare().ExecuteReader())); }
		public int ExecuteNonQuery() { return Run(() => Prepare().ExecuteNonQuery()); }
		public void Dispose() { inner.Dispose(); }

		private SqliteCommand Prepare()
		{
			inner.Connection = Connection.inner;
			inner.Transaction = Transaction == null ? null : Transaction.inner;
			inner.Parameters.Clear();
			foreach (SqlCeParameter p in Parameters)
				inner.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
			return inner;
		}

		internal static T Run<T>(Func<T> work)
		{
			try { return work(); }
			catch (SqliteException ex) { throw new SqlCeException(ex.Message, ex); }
		}

		// Compact SQL to SQLite, outside string literals only.
		private static string Translate(string sql)
		{
			string[] parts = Regex.Split(sql, "('(?:[^']|'')*')");
			for (int i = 0; i < parts.Length; i += 2)
			{
				parts[i] = Regex.Replace(parts[i], @"\bCONVERT\s*\(\s*(\w+)\s*,", "CONVERT('$1',", RegexOptions.IgnoreCase);
				parts[i] = Regex.Replace(parts[i], @"\bINFORMATION_SCHEMA\s*\.\s*TABLES\b",
					"(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type='table' AND substr(name,1,7)<>'sqlite_')", RegexOptions.IgnoreCase);
			}
			return string.Concat(parts);
		}
	}

	public class SqlCeDataReader : IDisposable
	{
		private readonly SqliteDataReader inner;
		internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }
		public bool HasRows { get { return inner.HasRows; } }
		public object this[string name] { get { return inner[name]; } }
		public object this[int ordinal] { get { return inner[ordinal]; } }
		public int FieldCount { get { return inner.FieldCount; } }
		public string GetName(int ordinal) { return inner.GetName(ordinal); }
		public object GetValue(int ordinal) { return inner.GetValue(ordinal); }
		public bool Read() { return SqlCeCommand.Run(() => inner.Read()); }
		public void Close() { inner.Close(); }
		public void Dispose() { inner.Dispose(); }
	}

	public class SqlCeResultSet : SqlCeDataReader
	{
		internal SqlCeResultSet(SqliteDataReader inner) : base(inner) { }
	}

	// CONVERT(type, x), the type name quoted by Translate; the callers convert to int.
	[SqliteFunction(Name = "CONVERT", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class ConvertFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[1] == null || args[1] is DBNull) return DBNull.Value;
			string type = ((string)args[0]).ToLowerInvariant();
			try
			{
				if (type == "int" || type == "bigint" || type == "smallint" || type == "tinyint")
					return Convert.ToInt64(args[1] is string s ? s.Trim() : args[1], CultureInfo.InvariantCulture);
				if (type.Contains("char") || type == "ntext")
					return Convert.ToString(args[1], CultureInfo.InvariantCulture);
				return new NotSupportedException("CONVERT to " + type);
			}
			catch (Exception ex) { return ex; }
		}
	}

	// CHARINDEX(find, text[, start]): 1-based position, 0 when absent, case-insensitive as Compact's default collation.
	[SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
	internal class CharIndexFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
			int start = args.Length > 2 ? Math.Max(Convert.ToInt32(args[2]) - 1, 0) : 0;
			string text = Convert.ToString(args[1], CultureInfo.InvariantCulture);
			return start > text.Length ? 0 : text.IndexOf(Convert.ToString(args[0], CultureInfo.InvariantCulture), start, StringComparison.OrdinalIgnoreCase) + 1;
		}
	}

	// DATALENGTH(x): bytes, two per character as for nvarchar.
	[SqliteFunction(Name = "DATALENGTH", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class DataLengthFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] is DBNull) return DBNull.Value;
			return args[0] is byte[] b ? b.Length : Convert.ToString(args[0], CultureInfo.InvariantCulture).Length * 2;
		}
	}
}
