/*
 * Keeps one shared connection for each database engine (SQL Server, PostgreSQL through Npgsql, SQL
 * Server Compact) on a DataAccess instance and runs stored procedures over it. The constructors
 * choose the engine and open or store the connection, and SqlConnection/NpgSqlConnection reuse it
 * or open a new one when it is missing, closed or broken. BeginTrans, CommitTrans, RollbackTrans
 * and CloseTrans drive a single instance transaction that the SqlExecutePs overloads attach to
 * each command while transOpen is set. The expected order is BeginTrans, commands, CommitTrans or
 * RollbackTrans, then CloseTrans. Most methods serialize on the static dblock, which is shared by
 * every instance in the process.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using System.Data.SqlServerCe;



namespace SOFT_DAL
{
	public partial class DataAccess
	{
		#region constants

		/// <summary>
		/// Copied into CommandTimeout by the SQL Server SqlExecutePs, where 0 means no time limit.
		/// </summary>
		public int TimeOutCommand = 0;

		#endregion

		#region members

		public String Datasource = "";
		public String Database = "";
		public String User = "";
		public String password = "";

		/// <summary>
		/// Replaced by SqlConnection() whenever it is null, closed or broken, so a held reference
		/// can go stale.
		/// </summary>
		public SqlConnection pConnection;
		public NpgsqlConnection pNpgConnection;
		/// <summary>
		/// Shared by all three engines. SqlCeConnectionstring overwrites it, and setting Async
		/// makes ";Async=true;" get appended to it.
		/// </summary>
		public string ConnectString = "";
		private SqlTransaction transaction = null;
		private NpgsqlTransaction npgtransaction = null;
		/// <summary>
		/// Set by BeginTrans and cleared by CloseTrans or an Npgsql error. While it is true,
		/// commands get the stored transaction attached.
		/// </summary>
		private bool transOpen = false;
		/// <summary>
		/// When true, each SqlConnection/NpgSqlConnection call closes the current connection, so it
		/// then takes the Closed branch and a new connection is opened with the Async flag in the
		/// string.
		/// </summary>
		private bool isAsync=false;
		protected String filelocation = "";
		public String Password
		{

			get { return password; }
		}
		public String Filelocation
		{

			get { return filelocation; }
		}
		public SqlCeConnection pCeConnection;
		public bool MultiThread = false;

		#endregion

		#region members

		#region enum


		/// <summary>
		/// The aliases share the value of their base member, so for example Sqlce and SqlCompact
		/// take the same switch cases.
		/// </summary>
		public enum eConnectionType { SqlServer, SqlCompact, PostGrSql, Sql_Server = SqlServer, Sqlce = SqlCompact, Npgsql = PostGrSql };
		eConnectionType connectionType = eConnectionType.SqlServer;
		/// <summary>
		/// Set by BeginTrans and cleared only by CommitTrans. Together with transOpen, it decides
		/// whether CommitTrans does any work and whether an Npgsql Read starts its own transaction.
		/// </summary>
		private bool transInProgress = false;
		/// <summary>
		/// The aliases collapse onto eight values, for example Others and TYP_RQT both mean Read.
		/// The SQL Server SqlExecutePs runs only Read, Write and ReadAsync, and returns null for
		/// the rest without executing.
		/// </summary>
		public enum eTypeExecute { Read, Write, ReadAsync, ReadWrite, ResultsetCe, InsensitiveCe, CallPostgresFunction,ReadNoTrans,
			ExecuteReader = Read, eExecuteReader = Read, TYP_RETURN = Read, TYP_RQT = Read, ECommandReader = Read, READER = Read, Reader = Read, reader = Read, Others = Read,
			ExecuteNonQuery = Write, NonQuery = Write, NON_SCALAIRE = Write, eExecuteNonQuery = Write, ECommandNonQuery = Write, TYP_CMD = Write,
			ExecuteResultSet = ResultsetCe, eExecuteResultSet = ResultsetCe,
			eExecuteScallar = CallPostgresFunction, EExecuteScalar = CallPostgresFunction, SCALAIRE = CallPostgresFunction, TYP_STORED_PROCEDURE = CallPostgresFunction };
		/// <summary>
		/// Because it is static, two instances on different databases still wait on each other.
		/// Monitor locks are reentrant, so the nested locks taken by SqlConnection or BeginTrans
		/// inside an executing method do not deadlock.
		/// </summary>
		private static readonly object dblock = new object();
		private static Mutex mutex = new Mutex();

		#endregion

		#endregion

		/// <summary>
		/// Opens nothing: the engine stays SqlServer and ConnectString stays empty until they are
		/// set.
		/// </summary>
		public DataAccess()
		{

		}

		#region constructor

		/// <summary>
		/// The SQL Server connection is opened at once, so a bad string fails here.
		/// </summary>
		public DataAccess(String theConnectString)
		{
			try
			{
				this.ConnectString = theConnectString;
				SqlConnection();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Only SqlServer and PostGrSql open a connection here. For SqlCompact the type is stored
		/// but pCeConnection stays null.
		/// </summary>
		public DataAccess(String theConnectString, eConnectionType ConnectionType)
		{
			try
			{
				this.ConnectString = theConnectString;
				connectionType = ConnectionType;
				switch (connectionType)
				{
					case eConnectionType.SqlServer:
						SqlConnection();
						break;
					case eConnectionType.PostGrSql:
						NpgSqlConnection();
						break;

				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public DataAccess(String Filelocation, String Password)
		{
			InitDataAccess(Filelocation, Password, false);
		}


		public DataAccess(String Filelocation, bool ReadMode, String Password)
		{
			sqlCeReadMode = ReadMode;
			InitDataAccess(Filelocation, Password, false);
		}

		public DataAccess(String Filelocation, String Password, bool MultiThread)
		{
			InitDataAccess(Filelocation, Password, MultiThread);
		}

		/// <summary>
		/// SqlCeConnection builds the connect string, creates the database file if it is missing,
		/// and stores an unopened connection. The created-database flag is not kept.
		/// </summary>
		private void InitDataAccess(String Filelocation, String Password, bool MultiThread)
		{
			try
			{
				connectionType = eConnectionType.SqlCompact;
				this.MultiThread = MultiThread;
				bool CreatedDatabase = false;
				filelocation = Filelocation;
				password = Password;
				SqlCeConnection(filelocation, Password, ref CreatedDatabase);
			}
			catch (Exception e)
			{
				throw e;
			}
		}



		public System.Data.SqlServerCe.SqlCeConnection GetSqlCeConnection
		{
			get { return pCeConnection; }
		}

		public System.Data.SqlClient.SqlConnection GetSqlConnection
		{
			get { return pConnection; }
		}

		public NpgsqlConnection GetNpgSqlConnection
		{
			get { return pNpgConnection; }
		}

		#endregion

		#region method open/close

		/// <summary>
		/// Returns the existing connection unless it is null, Closed or Broken, in which case a new
		/// one is opened with ConnectString. Errors are shown in a message box, which blocks until
		/// it is dismissed, and then rethrown.
		/// </summary>
		public System.Data.SqlClient.SqlConnection SqlConnection()
		{

			try
			{
				lock (dblock)
				{
					if (isAsync == true)
					{
						if (pConnection != null)
						{
							if (pConnection.State != ConnectionState.Closed)
								pConnection.Close();
						}
						// The IndexOf check keeps repeated calls from appending the flag twice.
						if (ConnectString.IndexOf(";Async=true;") < 0)
							ConnectString += ";Async=true;";
					}
						if (pConnection == null)
						{
							pConnection = new SqlConnection(ConnectString);
							pConnection.Open();
						}
						else if ((pConnection.State == ConnectionState.Closed) || (pConnection.State == ConnectionState.Broken))
						{
							pConnection = new SqlConnection(ConnectString);
							pConnection.Open();


						}

				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				throw ex;
			}
			return pConnection;
		}

		/// <summary>
		/// Uses the same reuse rule as SqlConnection(). After each new open, ClearPool drops the
		/// idle pooled Npgsql connections for this string, so older connections are not kept for
		/// reuse.
		/// </summary>
		public NpgsqlConnection NpgSqlConnection()
		{
			try
			{
				lock (dblock)
				{
					if (isAsync == true)
					{
						if (pNpgConnection != null)
						{
							if (pNpgConnection.State != ConnectionState.Closed)
								pNpgConnection.Close();
						}
						if (ConnectString.IndexOf(";Async=true;") < 0)
							ConnectString += ";Async=true;";
					}
					if (pNpgConnection == null)
					{
						pNpgConnection = new NpgsqlConnection(ConnectString);
						pNpgConnection.Open();
						NpgsqlConnection.ClearPool(pNpgConnection);

					}
					else if ((pNpgConnection.State == ConnectionState.Closed) || (pNpgConnection.State == ConnectionState.Broken))
					{
						pNpgConnection = new NpgsqlConnection(ConnectString);
						pNpgConnection.Open();
						NpgsqlConnection.ClearPool(pNpgConnection);

					}

				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			return pNpgConnection;
		}

		#endregion

		/// <summary>
		/// Set to true by the ReadAsync paths, and nothing shown resets it. From then on, every
		/// SqlConnection/NpgSqlConnection call closes the connection and opens a fresh one.
		/// </summary>
		public bool Async
		{
			get
			{
				return isAsync;
			}

			set
			{

				isAsync = value;
			}
		}


		#region Transaction

		public bool BeginTrans()
		{
			return BeginTrans("");
		}


		/// <summary>
		/// Both engines use ReadUncommitted isolation. Apart from SqlCompact, the flags are set and
		/// the return value is true whether or not a transaction object was created; GetTrans
		/// returns the object itself.
		/// </summary>
		public bool BeginTrans(String transName)
		{
			int i, nbTry;
			Exception ee;
			String msg;

			lock (dblock)
			{
				try
				{

					switch (connectionType)
					{
						case eConnectionType.SqlServer:
							if (pConnection != null)
							{

								transaction = pConnection.BeginTransaction(IsolationLevel.ReadUncommitted, transName);
							}
							break;

						case eConnectionType.PostGrSql:
							// Up to three attempts. A failing attempt is caught and the loop tries
							// again.
							nbTry = 3;
							for (i = 0; ((pNpgConnection != null) && (i < nbTry)); i++)
							{
								try
								{
									// A transaction still held from earlier is committed (when its
									// connection is open) and disposed first, so starting a new
									// one commits the pending work.
									if (npgtransaction != null)
									{
										try
										{
											if ((npgtransaction.Connection != null) && (npgtransaction.Connection.State == ConnectionState.Open))
											{
												npgtransaction.Commit();
											}
											npgtransaction.Dispose();
											npgtransaction = null;
										}
										catch (Exception ex)
										{
											ee = ex;
										}

									}

									npgtransaction = pNpgConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
									// Forces the loop to end after the first attempt that
									// succeeds.
									i = nbTry;

								}
								catch (Exception ex)
								{
									ee = ex;
									msg = ee.Message;
								}
							}
							break;

						case eConnectionType.SqlCompact:
							// SqlCompact has its own transactions (BeginCeTrans); none begins here.
							return false;
					}
					transInProgress = true;
					transOpen = true;
					Debug.Print("Begin trans");

				}
				catch (Exception e)
				{
					ee = e;
					throw ee;
				}

				return transOpen;
			}
		}

		/// <summary>
		/// Returns the transaction object for the current engine, or null for SqlCompact. This
		/// method takes no lock.
		/// </summary>
		public object GetTrans()
		{
			try
			{
				switch (connectionType)
				{
					case eConnectionType.SqlServer:
						return transaction;

					case eConnectionType.PostGrSql:
						return npgtransaction;


				}
			}
			catch (Exception e)
			{
				throw e;

			}
			return null;
		}

		/// <summary>
		/// When no transaction is both in progress and open, the call returns true without doing
		/// anything. A commit clears only transInProgress, so CloseTrans still has to follow. An
		/// Npgsql commit is skipped when its connection is not open, yet the call still reports
		/// true.
		/// </summary>
		public bool CommitTrans()
		{
			bool bRet = false;
			Exception e;

			lock (dblock)
			{
				try
				{
					if (!(transInProgress && transOpen))
						return true;

					switch (connectionType)
					{
						case eConnectionType.SqlServer:
							if (transaction != null)
							{
								transaction.Commit();
							}
							break;

						case eConnectionType.PostGrSql:
							if (npgtransaction != null)
							{
								try
								{
									if (npgtransaction.Connection.State == ConnectionState.Open)
									{
										npgtransaction.Commit();
									}

								}
								catch (Exception ex)
								{
									// A failed commit goes to the outer catch: the call returns false.
									e = ex;
									throw;
								}
							}
							break;
					}
					Debug.Print("Commit trans");
					transInProgress = false;
					bRet = true;
				}
				catch (Exception ex)
				{
					e = ex;

				}
				return bRet;
			}
		}

		/// <summary>
		/// Unlike CommitTrans, this method does not check either flag, leaves both flags as they
		/// are, and lets exceptions propagate. CloseTrans must follow to clear transOpen.
		/// </summary>
		public bool RollbackTrans()
		{
			bool bRet = false;
			try
			{
				lock (dblock)
				{
					switch (connectionType)
					{
						case eConnectionType.SqlServer:
							if (transaction != null)
							{
								transaction.Rollback();
							}
							break;

						case eConnectionType.PostGrSql:
							if (npgtransaction != null)
							{
								npgtransaction.Rollback();
							}
							break;

					}
					bRet = true;
				}

			}
			catch (Exception ex)
			{
				throw ex;

			}

			return bRet;
		}

		/// <summary>
		/// Returns true at once when nothing is open. Otherwise it disposes the engine's
		/// transaction and clears transOpen, but transInProgress is changed only by CommitTrans.
		/// The transaction fields keep their objects, and the Npgsql one is disposed only while its
		/// connection is open.
		/// </summary>
		public bool CloseTrans()
		{
			bool bRet = false;
			try
			{
				lock (dblock)
				{
					if (!transOpen)
						return true;

					switch (connectionType)
					{
						case eConnectionType.SqlServer:
							if (transaction != null)
							{
								transaction.Dispose();
							}
							break;

						case eConnectionType.PostGrSql:
							if (npgtransaction != null)
							{
								if (npgtransaction.Connection != null)
								{
									if (npgtransaction.Connection.State == ConnectionState.Open)
									{
										npgtransaction.Dispose();
									}

								}


							}
							break;

					}
					transOpen = false;
					bRet = true;
				}

			}
			catch (Exception ex)
			{
				throw ex;

			}

			return bRet;
		}
		#endregion

		#region Execution

		/// <summary>
		/// Closes the connection of the current engine and leaves the object in its field, so the
		/// next SqlConnection()/NpgSqlConnection() call replaces it. SqlCompact uses
		/// SqlCeDeconnection.
		/// </summary>
		public void SqlDeconnection()
		{

			try
			{
				lock (dblock)
				{
					switch (connectionType)
					{
						case eConnectionType.SqlServer:
							if (pConnection != null)
							{
								if (pConnection.State != ConnectionState.Closed)
								{
									pConnection.Close();
								}
							}
							break;
						case eConnectionType.PostGrSql:
							if (pNpgConnection != null)
							{
								if (pNpgConnection.State != ConnectionState.Closed)
								{
									pNpgConnection.Close();
								}
							}
							break;
					}

				}
			}
			catch (Exception ex)
			{
				throw ex;
			}


		}

		// dispatch
		public Object SqlExecutePs(String NomPs, Object[] Parameters, eTypeExecute TypeExec, ref int ReturnValue, ref string MsgInfo, ref string MsgErreur)
		{
			switch (connectionType)
			{
				case eConnectionType.SqlServer:

					// Each item is cast, so a plain object[] of SqlParameter passes its parameters
					// too. SqlCompact falls through and returns null.
					return SqlExecutePs(NomPs, Parameters == null ? null : Array.ConvertAll(Parameters, p => (SqlParameter)p), TypeExec, ref ReturnValue, ref MsgInfo, ref MsgErreur);

				case eConnectionType.PostGrSql:
					return SqlExecuteNpgPs(NomPs, Parameters == null ? null : Array.ConvertAll(Parameters, p => (NpgsqlParameter)p), TypeExec, ref ReturnValue, ref MsgInfo, ref MsgErreur);

			}
			return null;
		}

		public Object SqlExecutePs(String NomPs, NpgsqlParameter[] Parameters, eTypeExecute TypeExec, out int ReturnValue, out string MsgInfo, out string MsgErreur)
		{
			ReturnValue = 0; MsgInfo = ""; MsgErreur = "";
			return SqlExecutePs(NomPs, (Object[])Parameters, TypeExec, ref ReturnValue, ref MsgInfo, ref MsgErreur);
		}


		/// <summary>
		/// Opens or reuses the Npgsql connection and runs NomPs as a stored procedure inside the
		/// open transaction, if there is one. The message locals are never created here, so on
		/// success MsgInfo and MsgErreur keep their incoming values. A Read returns a reader that
		/// stays open on the shared connection.
		/// </summary>
		public Object SqlExecuteNpgPs(String NomPs, NpgsqlParameter[] Parameters, eTypeExecute typeExec, ref int ReturnValue, ref string MsgInfo, ref string MsgErreur)
		{


			lock (dblock)
			{
				Debug.Print(NomPs);

				Object ret = null;
				NpgsqlCommand MyNpgCmd = null;
				Object retVal = null;
				NpgsqlParameter RcCode = null;
				NpgsqlParameter msgErreur = null;
				NpgsqlParameter msgInfo = null;

				try
				{
					if (typeExec == eTypeExecute.ReadAsync)
					{
						Async = true;
					}

					NpgSqlConnection();
					ReturnValue = 0;
					MyNpgCmd = new NpgsqlCommand(NomPs, pNpgConnection);
					// The transaction is attached only while transOpen is set; a transaction that
					// has been closed is not reused.
					if (transOpen && (npgtransaction != null))
						MyNpgCmd.Transaction = npgtransaction;
					MyNpgCmd.CommandType = CommandType.StoredProcedure;
					if (Parameters != null)
					{
						MyNpgCmd.Parameters.Clear();
						MyNpgCmd.Parameters.AddRange(Parameters);
					}
					// Read, ReadNoTrans, Write and CallPostgresFunction execute; ReadAsync returns
					// null without running the procedure. Read begins a transaction unless the
					// caller's is in progress; ReadNoTrans does not.
					if ((typeExec == eTypeExecute.Read) || (typeExec == eTypeExecute.ReadNoTrans))
					{
						// The transaction started here is left open: the caller's
						// CommitTrans/CloseTrans ends it, or the next BeginTrans commits it.
						if (typeExec == eTypeExecute.Read && !(transInProgress && transOpen))
						{
							BeginTrans();
						}

						retVal = MyNpgCmd.ExecuteReader();
						// ReturnValue means only whether a reader came back: 1 when it did,
						// otherwise 0. A Write leaves it at 0 and returns the affected-row count
						// instead.
						ReturnValue = 0;
						if (retVal != null)
						{
							ReturnValue = 1;
							if (msgInfo != null)
							{
								MsgInfo = msgInfo.Value.ToString();
							}
							if (msgErreur != null)
							{
								MsgErreur = msgErreur.Value.ToString();
							}
						}

					}
					if (typeExec == eTypeExecute.Write)
					{
						retVal = MyNpgCmd.ExecuteNonQuery();
					}
					if (typeExec == eTypeExecute.CallPostgresFunction)
					{
						var x = MyNpgCmd.ExecuteScalar();
						retVal = x;
					}


					return retVal;

				}

				catch (NpgsqlException ex)
				{
					// The rollback also clears transOpen, so later commands run without the failed
					// transaction. A failing rollback is swallowed so that the original exception
					// is rethrown.
					if (transOpen && (npgtransaction != null))
					{
						try
						{
							npgtransaction.Rollback();
							transOpen = false;
						}
						catch (Exception ex1)
						{
							Exception ee = ex1;
						}
					}

					throw ex;
				}
				catch (InvalidOperationException ex)
				{
					// No rollback is tried for this exception type.
					MsgErreur = ex.Message;
					throw ex;
				}
				catch (Exception ex)
				{
					// The rollback is tried but transOpen stays set, so later commands still get
					// this transaction.
					MsgErreur = ex.Message;
					if (transOpen && (npgtransaction != null))
					{

						try
						{
							npgtransaction.Rollback();
						}
						catch (Exception ex1)
						{
							Exception ee = ex1;
						}
					}

					throw ex;
				}
				finally
				{
					if (MyNpgCmd != null)
					{
						// Npgsql gives a parameter to one command only: released for the caller's next command.
						MyNpgCmd.Parameters.Clear();
						MyNpgCmd.Dispose();
					}
				}

			}

		}

		/// <summary>
		/// Executer une commande
		/// </summary>
		/// <param name="typeExec">Type d'execution</param>
		/// <param name="ReturnValue">Retourne le return value</param>
		/// <param name="MsgInfo">Message info</param>
		/// <param name="MsgErreur">Message erreur</param>
		/// <returns>Le lecteur, ou le nombre de lignes de executenonquery</returns>
		public object SqlExecutePs(string NomPs, SqlParameter[] Parameters, eTypeExecute typeExec, ref int ReturnValue, ref string MsgInfo, ref string MsgErreur)
		{
			object ret = null;
			SqlCommand MySqlCmd = null;
			object retVal = null;
			SqlParameter RcCode = null;
			SqlParameter msgErreur = null;
			SqlParameter msgInfo = null;


			try
			{
				lock (dblock)
				{
					if (typeExec == eTypeExecute.ReadAsync)
					{
						Async = true;
					}

					// May reopen the connection, including closing it and opening a new one when
					// Async was just set for ReadAsync.
					SqlConnection();

					ReturnValue = 0;
					MySqlCmd = new SqlCommand(NomPs, pConnection);
					if (transOpen && (transaction != null))
						MySqlCmd.Transaction = transaction;
					MySqlCmd.CommandType = CommandType.StoredProcedure;
					MySqlCmd.CommandTimeout = TimeOutCommand;


					// The return-value parameter goes in first, and the collection is cleared so
					// that it holds only this call's parameters.
					RcCode = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
					RcCode.Direction = ParameterDirection.ReturnValue;
					MySqlCmd.Parameters.Clear();
					MySqlCmd.Parameters.Add(RcCode);

					if (Parameters != null)
					{
						foreach (SqlParameter param in Parameters)
						{
							// Null entries in Parameters are skipped.
							if (param != null)
								MySqlCmd.Parameters.Add(param);
						}
					}
					// A value of "" asks for the output parameter. A non-empty value or null adds
					// none, and the procedure must then not expect it, since SQL Server rejects
					// arguments a procedure does not declare.
					if (MsgInfo == "")
					{
						msgInfo = new SqlParameter("@msgInfo", SqlDbType.NVarChar, 500, "msgInfo");
						msgInfo.Direction = ParameterDirection.Output;
						msgInfo.Value = "";

						MySqlCmd.Parameters.Add(msgInfo);
					}
					if (MsgErreur == "")
					{
						msgErreur = new SqlParameter("@msgErreur", SqlDbType.NVarChar, 500, "msgErreur");
						msgErreur.Direction = ParameterDirection.Output;
						msgErreur.Value = "";
						MySqlCmd.Parameters.Add(msgErreur);
					}

					if (typeExec == eTypeExecute.Read)
					{
						retVal = MySqlCmd.ExecuteReader();
						if (retVal != null)
						{
							// SqlClient fills return and output values only once the reader is
							// closed. At this point RcCode.Value is usually still null
							// (ReturnValue 0), and the messages still hold the "" set above.
							ReturnValue = RcCode.Value == null ? 0 : (int)RcCode.Value;
							if (msgInfo != null)
							{
								MsgInfo = msgInfo.Value.ToString();
							}
							if (msgErreur != null)
							{
								MsgErreur = msgErreur.Value.ToString();
							}
						}

					}
					if (typeExec == eTypeExecute.Write)
					{

						retVal = MySqlCmd.ExecuteNonQuery();
						ret = retVal;
						// After ExecuteNonQuery the return value is available. A DBNull message
						// becomes "".
						ReturnValue = (int)RcCode.Value;
						if (msgInfo != null)
						{
							MsgInfo = msgInfo.Value == DBNull.Value ? "" : msgInfo.Value.ToString();
						}
						// The output parameters exist, and are read back, only when the caller asked for them.
						if (msgErreur != null)
						{
							MsgErreur = msgErreur.Value == DBNull.Value ? "" : msgErreur.Value.ToString();
						}

					}
					if (typeExec == eTypeExecute.ReadAsync)
					{
						// EndExecuteReader is called right after Begin, so the call blocks like
						// Read. The Async flag set above has already put ";Async=true;" into the
						// connect string.
						IAsyncResult asr = MySqlCmd.BeginExecuteReader(null, null, System.Data.CommandBehavior.Default);
						retVal = MySqlCmd.EndExecuteReader(asr);
						if (retVal != null)
						{
							ReturnValue = RcCode.Value == null ? 0 : (int)RcCode.Value;
							if (msgInfo != null)
							{
								MsgInfo = msgInfo.Value.ToString();
							}
							if (msgErreur != null)
							{
								MsgErreur = msgErreur.Value.ToString();
							}
						}

					}
					return retVal;
				}

			}
			catch (SqlException ex)
			{
				// A rollback that fails throws its own exception in place of the SqlException.
				// transOpen stays set.
				if (transOpen && (transaction != null))
				{
					try
					{
						transaction.Rollback();

					}
					catch (Exception ex1)
					{
						Exception ee = ex1;
						throw ee;
					}
				}

				// For error number 927, the call waits 4 seconds and repeats itself with the same
				// arguments. This catch runs after dblock is released, so other threads can run
				// while it sleeps, and each further 927 triggers another retry.
				if (ex.Number == 927)
				{
					MsgErreur = ex.Message;
					try
					{
						Thread.Sleep(4000);
						// Detaches the caller's SqlParameter objects from this command, because
						// SqlClient refuses a parameter that already belongs to another command's
						// collection. Resetting the messages to "" makes the retry add the output
						// parameters again.
						MySqlCmd.Parameters.Clear();
						MsgInfo = "";
						MsgErreur = "";
						retVal = this.SqlExecutePs(NomPs, Parameters, typeExec, ref ReturnValue, ref MsgInfo, ref MsgErreur);
						return retVal;
					}
					catch (Exception ex1)
					{
						Exception ee = ex1;
						throw ee;
					}
				}
				throw ex;

			}
			catch (Exception ex)
			{
				// Non-SQL failures record their message and attempt the same rollback before
				// rethrowing.
				MsgErreur = ex.Message;
				if (transOpen && (transaction != null))
				{
					try
					{
						transaction.Rollback();
					}
					catch (Exception ex1)
					{
						Exception ee = ex1;
						throw ee;
					}
				}
				throw ex;


			}
			finally
			{
				// Disposing the command leaves a returned reader usable. The caller closes it.
				if (MySqlCmd != null)
				{
					MySqlCmd.Dispose();
				}
			}

		}

		~DataAccess()
		{
			// The finalizer calls Dispose, which takes the static lock; an exception must not leave
			// the finalizer thread.
			try { Dispose(); } catch (Exception) { }
		}
		/// <summary>
		/// Closes the SQL Server and Npgsql connections but keeps the objects, so a later call
		/// reopens them. The SqlCompact connection is not touched.
		/// </summary>
		public void Dispose()
		{
			try
			{

				lock (dblock)
				{
					if (pConnection != null)
					{
						pConnection.Close();
					}
					if (pNpgConnection != null)
					{
						pNpgConnection.Close();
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

	}
}
