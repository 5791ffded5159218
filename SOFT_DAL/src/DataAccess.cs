/*
 * Covers the SQL Server Compact side of DataAccess, plus one text-command path for Npgsql.
 * SqlCeConnection(path, ...) builds the file connect string into ConnectString, creates the
 * database file when it is missing, and stores a connection that the command methods open on first
 * use. SqlCeCommand runs SQL text rather than stored procedures, choosing reader, result set or
 * non-query from eTypeExecute. SQL Compact transactions are explicit objects: BeginCeTrans returns
 * one, and the caller passes it to SqlCeCommand and later to CommitCeTrans or RollbackCeTrans and
 * then CloseCeTrans. Most methods take the same static dblock used by the connection and
 * stored-procedure code.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using System.Data.SqlServerCe;
using System.Xml.Serialization;



namespace SOFT_DAL
{
	public partial  class DataAccess
	{

		#region SQLCE
		#region -- Shrink

		/// <summary>
		/// Shrinks the database that ConnectString points to. Both branches do the same work, and
		/// the inner lock re-enters the lock already held.
		/// </summary>
		public void SqlCeShrink()
		{
			try
			{
				lock (dblock)
				{
					if (MultiThread == false)
					{
						SqlCeEngine eng = new SqlCeEngine(ConnectString);
						eng.Shrink();
					}
					else
					{
						
	                    lock (dblock)
	                    {
						SqlCeEngine eng = new SqlCeEngine(ConnectString);
						eng.Shrink();
	                    }

					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		#endregion

		#region -- SqlCe Transaction

		/// <summary>
		/// Returns null when no connection is stored. Commands given that null then run outside any
		/// transaction.
		/// </summary>
		public System.Data.SqlServerCe.SqlCeTransaction BeginCeTrans()
		{
			try
			{
				lock (dblock)
				{
					// A connection that was only stored (file constructor) is opened first.
					if (pCeConnection != null && pCeConnection.State != ConnectionState.Open)
						pCeConnection.Open();
					if (MultiThread == false)
					{
						if (pCeConnection != null)
							return pCeConnection.BeginTransaction();
						else
							return null;
					}
					else
					{
						if (pCeConnection != null)
							return pCeConnection.BeginTransaction();
						else
							return null;
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		/// <summary>
		/// The caller owns the transaction. Commit or roll back first, then close it here; a null
		/// argument is ignored.
		/// </summary>
		public void CloseCeTrans(System.Data.SqlServerCe.SqlCeTransaction SqlCeTransaction)
		{
			try
			{
				lock (dblock)
				{
					if (SqlCeTransaction != null)
						SqlCeTransaction.Dispose();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		public void RollbackCeTrans(System.Data.SqlServerCe.SqlCeTransaction SqlCeTransaction)
		{
			try
			{
				lock (dblock)
				{
					if (SqlCeTransaction != null)
						SqlCeTransaction.Rollback();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		public void CommitCeTrans(System.Data.SqlServerCe.SqlCeTransaction SqlCeTransaction)
		{
			try
			{
				lock (dblock)
				{
					if (SqlCeTransaction != null)
						SqlCeTransaction.Commit();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		#endregion


		// Compression de la base de données
		public void SqlCeCompactDatabase(string connectionstring)
		{
			// Builds its own connect string from the file path given, independent of ConnectString
			// and pCeConnection. It shrinks the database and then compacts it in place (a null
			// destination). Every exception is swallowed, so a failure cannot be seen by the
			// caller.
			try
			{
				string conn = " Data Source=" + connectionstring + ";SSCE:Database Password='YOUR_DB_PASSWORD';ssce:default lock timeout = '240000';SSCE:AutoShrink Threshold=60;";
				SqlCeEngine eng = new SqlCeEngine(conn);
				eng.Shrink();
				eng.Dispose();

				eng = new SqlCeEngine(conn);
				eng.Compact(null);

			}
			catch (Exception ex)
			{ }
		}

		/// <summary>
		/// Keeps the object, so the State checks in SqlCeCommand reopen it later.
		/// </summary>
		public void SqlCeDeconnection()
		{
			try
			{
				lock (dblock)
				{
					if (pCeConnection != null)
					{
						if (pCeConnection.State != ConnectionState.Closed)
						{
							pCeConnection.Close();

						}
					}

				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}

		}

		/// <summary>
		/// Every path assigns a state, so the result is not null: a missing connection or an error
		/// both report Closed.
		/// </summary>
		public System.Data.ConnectionState? SqlCeState()
		{
			System.Data.ConnectionState? ret = null;
			try
			{
				lock (dblock)
				{
					if (pCeConnection != null)
					{
						ret = pCeConnection.State;

					}
					else ret = System.Data.ConnectionState.Closed;

				}

			}
			catch (Exception ex)
			{
				ret = System.Data.ConnectionState.Closed;
			}
			finally
			{
			}
			return ret;

		}


		private bool sqlCeReadMode = false;

		[XmlIgnore]
		public bool SqlCeReadMode
		{

			set { sqlCeReadMode = value; }
			get { return sqlCeReadMode; }

		}

		/// <summary>
		/// Besides returning the string, this overwrites ConnectString, which SqlCeShrink and
		/// SqlCeConnection() then use.
		/// </summary>
		public string SqlCeConnectionstring(string path, string password)
		{
			this.ConnectString = "Data Source =" + path + ";Password = '" + password + "';Max Database Size = 4090; Persist Security Info =False;ssce:default lock timeout = '240000';SSCE:AutoShrink Threshold=60;";
			return ConnectString;
		}

		/// <summary>
		/// For example, a missing file is created and createdatabase comes back true, while an
		/// existing file gives false. The second File.Exists check throws when the file is still
		/// absent after the create attempt.
		/// </summary>
		public System.Data.SqlServerCe.SqlCeConnection SqlCeConnection(string path, string password, ref bool createdatabase)
		{
			SqlCeConnectionstring(path, password);
			createdatabase = false;
			try
			{

				lock (dblock)
				{
					if (File.Exists(path) == false)
					{
						SqlCeEngine eng = new SqlCeEngine(ConnectString);
						eng.CreateDatabase();
						createdatabase = true;
					}

					if (File.Exists(path) != false)
					{
						// The connection is only stored here, not opened. SqlCeCommand,
						// SqlCeConnection() or BeginCeTrans opens it on first use.
						pCeConnection = new SqlCeConnection(ConnectString);
					}
					else
					{
						throw new Exception(path + " not found ");

					}


				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}

			return pCeConnection;
		}


		/// <summary>
		/// The file path comes from the DataSource that a throwaway connection parses out of the
		/// string. The returned connection is opened but not stored in pCeConnection, so the caller
		/// owns and closes it. When the file is still missing, the result is null.
		/// </summary>
		public System.Data.SqlServerCe.SqlCeConnection SqlCeConnection(string connectionstring, ref bool createdatabase)
		{
			SqlCeConnection cn = null;
			createdatabase = false;
			try
			{

				lock (dblock)
				{
					string path;
					using (SqlCeConnection probe = new SqlCeConnection(connectionstring))
						path = probe.DataSource;
					if (File.Exists(path) == false)
					{
						SqlCeEngine eng = new SqlCeEngine(connectionstring);
						eng.CreateDatabase();
						createdatabase = true;
					}

					if (File.Exists(path) != false)
					{
						cn = new SqlCeConnection(connectionstring);
						cn.Open();
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
			return cn;
		}

		public object SqlCeCommand(eTypeExecute TypeExecute, string Query)
		{
			SqlCeTransaction myCeTrans = null;
			return SqlCeCommand(TypeExecute, Query, myCeTrans);
		}

		/// <summary>
		/// Splits Query on '¤' and runs each piece in order on the shared connection. Only the last
		/// piece's reader or row count is returned. Types other than Read, ResultsetCe, Write and
		/// ReadWrite run nothing and return null.
		/// </summary>
		public object SqlCeCommand(DataAccess.eTypeExecute TypeExecute, string Query, System.Data.SqlServerCe.SqlCeTransaction Trans)
		{
			SqlCeCommand MySqlCmd = null;
			SqlCeDataReader reader = null;
			object ret = null;
			string[] requetes;


			lock (dblock)
			{
				try
				{


					if (pCeConnection.State != ConnectionState.Open)
					{
						pCeConnection.Open();
					}

					if (TypeExecute == eTypeExecute.ReadWrite)
					{
						// ReadWrite picks Read whenever "SELECT" appears anywhere in the text,
						// without regard to case. For example, "insert into t select ..." is run
						// as a reader, not a non-query.
						if (Query.ToUpper().IndexOf("SELECT") < 0)
						{
							TypeExecute = eTypeExecute.Write;
						}
						else
							TypeExecute = eTypeExecute.Read;


					}
					requetes = Query.Split(new char[] { '¤' });
					foreach (string requete in requetes)
					{
						if (TypeExecute == eTypeExecute.Read)
						{
							MySqlCmd = new SqlCeCommand(requete, pCeConnection);
							if (Trans != null)
								MySqlCmd.Transaction = Trans;
							reader = MySqlCmd.ExecuteReader();
							ret = reader;
						}

						if (TypeExecute == eTypeExecute.ResultsetCe)
						{
							MySqlCmd = new SqlCeCommand(requete, pCeConnection);
							if (Trans != null)
								MySqlCmd.Transaction = Trans;
							reader = MySqlCmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable);
							ret = reader;
						}

						if (TypeExecute == eTypeExecute.Write)
						{
							MySqlCmd = new SqlCeCommand(requete, pCeConnection);
							if (Trans != null)
								MySqlCmd.Transaction = Trans;
							ret = MySqlCmd.ExecuteNonQuery();
						}


					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
				finally
				{
					if (MySqlCmd != null)
					{
						MySqlCmd.Dispose();
					}
				}
				return ret;
			}
		}

		public object SqlCeCommand(eTypeExecute TypeExecute, string Commande, System.Data.SqlServerCe.SqlCeParameter[] Parameters)
		{
			SqlCeTransaction myTransaction = null;
			return SqlCeCommand(TypeExecute, Commande, Parameters, myTransaction);
		}


		public object SqlCommandNpg(eTypeExecute TypeExecute, string Commande, Npgsql.NpgsqlParameter[] Parameters)
		{
			return SqlCommandNpg(TypeExecute, Commande, Parameters, null);
		}

		/// <summary>
		/// Creates and opens the connection directly, bypassing NpgSqlConnection(), so neither
		/// ClearPool nor the Async handling applies here. The instance transaction is not attached
		/// automatically; only the Trans passed in is used. Only Read and Write execute; other
		/// types return null.
		/// </summary>
		public object SqlCommandNpg(eTypeExecute TypeExecute, string Commande, Npgsql.NpgsqlParameter[] Parameters, Npgsql.NpgsqlTransaction Trans)
		{
			NpgsqlCommand MySqlCmd = null;
			NpgsqlDataReader reader = null;
			object ret = null;

			lock (dblock)
			{
				try
				{
					if (pNpgConnection == null)
					{
						pNpgConnection = new NpgsqlConnection(ConnectString);

					}
					if (pNpgConnection.State != ConnectionState.Open)
					{
						pNpgConnection.Open();

					}
					if (TypeExecute == eTypeExecute.Read)
					{
						MySqlCmd = new NpgsqlCommand(Commande);
						MySqlCmd.Connection = pNpgConnection;
						MySqlCmd.Parameters.Clear();
						if (Parameters != null)
							MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						reader = MySqlCmd.ExecuteReader();
						ret = reader;

					}
					else if (TypeExecute == eTypeExecute.Write)
					{
						MySqlCmd = new NpgsqlCommand(Commande);
						MySqlCmd.Connection = pNpgConnection;
						MySqlCmd.Parameters.Clear();
						if (Parameters != null)
							MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						ret = MySqlCmd.ExecuteNonQuery();


					}

				}
				catch (NpgsqlException ex)
				{
					throw ex;
				}
				catch (Exception ex)
				{

					throw ex;
				}
				finally
				{

					if (MySqlCmd != null)
					{
						// Npgsql gives a parameter to one command only: released for the caller's next command.
						MySqlCmd.Parameters.Clear();
						MySqlCmd.Dispose();
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// ResultsetCe returns an updatable SqlCeResultSet and InsensitiveCe one opened with
		/// ResultSetOptions.Sensitive. A returned reader or result set stays open on the shared
		/// connection after the command is disposed.
		/// </summary>
		public object SqlCeCommand(eTypeExecute TypeExecute, string Commande, System.Data.SqlServerCe.SqlCeParameter[] Parameters, System.Data.SqlServerCe.SqlCeTransaction Trans)
		{
			SqlCeCommand MySqlCmd = null;
			SqlCeDataReader reader = null;
			object ret = null;

			lock (dblock)
			{
				try
				{
					if (pCeConnection.State != ConnectionState.Open)
					{
						pCeConnection.Open();

					}

					if (TypeExecute == eTypeExecute.Read)
					{
						MySqlCmd = new SqlCeCommand(Commande);
						MySqlCmd.Connection = pCeConnection;
						MySqlCmd.Parameters.Clear();
						MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						reader = MySqlCmd.ExecuteReader();
						ret = reader;

					}
					else if (TypeExecute == eTypeExecute.ResultsetCe)
					{
						MySqlCmd = new SqlCeCommand(Commande);
						MySqlCmd.Connection = pCeConnection;
						MySqlCmd.Parameters.Clear();
						MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						reader = MySqlCmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable);
						ret = reader;

					}
					else if (TypeExecute == eTypeExecute.InsensitiveCe)
					{
						MySqlCmd = new SqlCeCommand(Commande);
						MySqlCmd.Connection = pCeConnection;
						MySqlCmd.Parameters.Clear();
						MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						reader = MySqlCmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Sensitive);
						ret = reader;

					}
					else if (TypeExecute == eTypeExecute.Write)
					{
						MySqlCmd = new SqlCeCommand(Commande);
						MySqlCmd.Connection = pCeConnection;
						MySqlCmd.Parameters.Clear();
						MySqlCmd.Parameters.AddRange(Parameters);
						if (Trans != null)
							MySqlCmd.Transaction = Trans;
						ret = MySqlCmd.ExecuteNonQuery();

					}

				}
				catch (SqlCeException ex)
				{
					throw ex;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					if (MySqlCmd != null)
					{
						MySqlCmd.Dispose();
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Uses the same reuse rule as SqlConnection(): a null, Closed or Broken connection is
		/// replaced by a new one opened with ConnectString. ConnectString must already hold the SQL
		/// Compact string, for example from SqlCeConnectionstring. Errors are shown in a message
		/// box, then rethrown.
		/// </summary>
		public System.Data.SqlServerCe.SqlCeConnection SqlCeConnection()
		{
			try
			{
				lock (dblock)
				{
					if (Async == true)
					{
						if (pCeConnection != null)
						{
							if (pCeConnection.State != ConnectionState.Closed)
								pCeConnection.Close();

						}
					}

					if (pCeConnection == null)
					{
						pCeConnection = new SqlCeConnection(ConnectString);
						pCeConnection.Open();

					}
					else if ((pCeConnection.State == ConnectionState.Closed) || (pCeConnection.State == ConnectionState.Broken))
					{
						pCeConnection = new SqlCeConnection(ConnectString);
						pCeConnection.Open();
					}

				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				throw ex;
			}
			finally
			{
			}
			return pCeConnection;
		}

		#endregion
	}
}
