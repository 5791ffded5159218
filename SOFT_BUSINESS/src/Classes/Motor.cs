/*
 * Controls a named Windows service and sends pause, activate and reload commands to worker
 * processes through a database table. Motor wraps a ServiceController, built lazily from Name, for
 * status, start and stop. It finds the service executable through a WMI query so it can read the
 * file version. For each process-level action, Motor creates a new MotorProcess with the shared
 * Database. MotorProcess writes command codes into PUBLIC.MOTEURS through the Npgsql data layer
 * and reads rows back as MotorProcess objects. Motor keeps the last issued action and the last
 * known pause/active state in memory, and changes them only after the underlying call returns
 * without an exception.
 */
using Microsoft.Win32;
using SOFT_DAL;
using SOFT_DIALOG;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Client-side handle on one Windows service. The name is used both as the ServiceController
    /// service name and as the Win32_Service key in the WMI query.
    /// </summary>
    public class Motor
    {
        /// <summary>
        /// Passed to every MotorProcess this class creates and not read in any other way.
        /// </summary>
        private Database database;
        /// <summary>
        /// Last operation issued through this instance. It starts at No and becomes Init once the
        /// controller has been built.
        /// </summary>
        private eMotorAction motorAction = eMotorAction.No;
        /// <summary>
        /// Last known state of the database-driven processes, set to StartProcess or PauseProcess
        /// by the process methods. It is only a local record and is re-read from the table only
        /// when IsProcessesActive runs.
        /// </summary>
        private eMotorAction processstatus = eMotorAction.No;

        public eMotorAction LastAction
        {
            get
            {
                return motorAction;
            }
            set
            {
                motorAction = value;
            }
        }

        public eMotorAction ProcessStatus
        {
            get
            {
                return processstatus;
            }
            set
            {
                processstatus = value;
            }
        }

        /// <summary>
        /// Changing Name after the controller exists does not affect the controller, because
        /// Initialize builds it only once. GetPathOfService and Version do read the current value.
        /// </summary>
        private string name = "";

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Created on demand by Initialize. It stays null while Name is empty.
        /// </summary>
        private ServiceController moteur = null;

        /// <summary>
        /// Stores the name and database only. No service or WMI access happens until a method needs
        /// it.
        /// </summary>
        public Motor(string Name, Database Database)
        {
            name = Name;
            database = Database;
        }

        /// <summary>
        /// Builds the controller at most once, on the first call made while Name is non-empty, and
        /// records Init in LastAction. Status, Start and Stop call it, so Refresh finds a
        /// controller only after one of those has run.
        /// </summary>
        private void Initialize()
        {
            try
            {
                if (Name != "" && moteur == null)
                {
                    moteur = new ServiceController();
                    moteur.ServiceName = Name;
                    LastAction = eMotorAction.Init;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the FileVersion of the service executable. It returns an empty string when no
        /// path was found or no file exists at that path.
        /// </summary>
        public string Version()
        {
            string version = "";
            string pathservice = GetPathOfService();
            if (System.IO.File.Exists(pathservice))
            {
                version = System.Diagnostics.FileVersionInfo.GetVersionInfo(pathservice).FileVersion;
            }
            return version;
        }

        /// <summary>
        /// Asks WMI for the Win32_Service with this Name and returns its PathName with every double
        /// quote removed. For example, a PathName of C:\Svc\run.exe wrapped in quotes becomes
        /// C:\Svc\run.exe. It returns an empty string when no service matches.
        /// </summary>
        public string GetPathOfService()
        {
            string path = "";
            // Backslashes and single quotes are escaped because the name sits inside a quoted WQL
            // string literal. A null Name is queried as an empty string.
            string query = string.Format("SELECT * FROM Win32_Service WHERE Name = '{0}'", (Name ?? "").Replace("\\", "\\\\").Replace("'", "\\'"));

            System.Management.WqlObjectQuery wmiQuery = new WqlObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(wmiQuery);
            System.Management.ManagementObjectCollection moc = searcher.Get();

            // Only the first match is used, because the loop returns on its first pass.
            foreach (ManagementObject mo in moc)
            {
                string serviceName = mo.GetPropertyValue("Name").ToString();
                path = mo.GetPropertyValue("PathName").ToString();
                path = path.Replace("\"", "");
                return path;

            }
            return path;
        }

        /// <summary>
        /// Refreshes before reading so the value is current rather than cached. With no controller,
        /// which happens when Name is empty, it reports Stopped instead of failing.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                Initialize();
                if (moteur != null)
                {
                    moteur.Refresh();
                    return moteur.Status;
                }
                else return ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Refreshes first so the Running check sees the service's current state. A service that
        /// already reports Running gets no start request.
        /// </summary>
        public void Start()
        {
            try
            {
                Initialize();
                moteur.Refresh();
                if (moteur.Status != ServiceControllerStatus.Running)
                {
                    moteur.Start();
                    // A service that does not reach Running within 30 s (one that fails and falls
                    // back to Stopped) ends the wait with the TimeoutException, which is rethrown.
                    // LastAction changes only if a start was actually issued.
                    moteur.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    LastAction = eMotorAction.Start;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like Start but waits for Stopped with no time limit, so a service that never stops
        /// blocks this call. On success, LastAction becomes Stop.
        /// </summary>
        public void Stop()
        {
            try
            {
                Initialize();
                moteur.Refresh();
                if (moteur.Status != ServiceControllerStatus.Stopped)
                {
                    moteur.Stop();
                    moteur.WaitForStatus(ServiceControllerStatus.Stopped);
                    LastAction = eMotorAction.Stop;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the pause command through a new MotorProcess, then records PauseProcess in both
        /// LastAction and ProcessStatus. If the database write throws, neither field changes.
        /// </summary>
        public void PauseProcesses()
        {
            try
            {
                MotorProcess motor = new MotorProcess(database);
                motor.PauseProcesses();
                LastAction = eMotorAction.PauseProcess;
                processstatus = eMotorAction.PauseProcess;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the command column from the table and updates ProcessStatus to match. It becomes
        /// StartProcess when any row holds the active code, and PauseProcess otherwise, including
        /// for an empty table. LastAction is left unchanged.
        /// </summary>
        public bool IsProcessesActive()
        {
            bool result = false;
            try
            {
                MotorProcess motor = new MotorProcess(database);
                result = motor.IsProcessesActive();
                if (result == true)
                    processstatus = eMotorAction.StartProcess;
                else
                    processstatus = eMotorAction.PauseProcess;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Sends the activate command, then records StartProcess in both LastAction and
        /// ProcessStatus. A failed write leaves both fields as they were.
        /// </summary>
        public void ActiveProcesses()
        {
            try
            {
                MotorProcess motor = new MotorProcess(database);
                motor.ActiveProcesses();
                LastAction = eMotorAction.StartProcess;
                processstatus = eMotorAction.StartProcess;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the reload command. Only LastAction is updated; ProcessStatus keeps its previous
        /// value.
        /// </summary>
        public void ReloadConfig()
        {
            try
            {
                MotorProcess motor = new MotorProcess(database);
                motor.ReloadConfig();
                LastAction = eMotorAction.ReloadConfig;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records ReloadConfig in LastAction even though the table also receives a follow-up
        /// activate code. ProcessStatus is not set to StartProcess here.
        /// </summary>
        public void ReloadAndActivateConfig()
        {
            try
            {
                MotorProcess motor = new MotorProcess(database);
                motor.ReloadAndActivateConfig();
                LastAction = eMotorAction.ReloadConfig;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Needs the controller built by Initialize, so Status, Start or Stop must have been called
        /// at least once before this.
        /// </summary>
        public void Refresh()
        {
            try
            {
                moteur.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Plays two roles. Its properties hold an in-memory copy of one PUBLIC.MOTEURS row. When
    /// constructed with a Database, it is also the object that reads and writes that table. Rows
    /// built by the parameterless constructor carry no Database and cannot run queries themselves.
    /// </summary>
    public class MotorProcess : IDisposable
    {
        private Database database = null;

        /// <summary>
        /// Holds M_CODE, the only column these methods use to target a single row.
        /// </summary>
        private string code = "";

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        private string name = "";

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private int interval = 0;

        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }

        private int nbtry = 0;

        public int NbTry
        {
            get
            {
                return nbtry;
            }
            set
            {
                nbtry = value;
            }
        }

        private string mail = "";

        public string Mail
        {
            get
            {
                return mail;
            }
            set
            {
                mail = value;
            }
        }

        /// <summary>
        /// Holds M_COMMANDE. The command methods write the codes 100, 101 or 102 here.
        /// </summary>
        private int commande = 0;

        public int Commande
        {
            get
            {
                return commande;
            }
            set
            {
                commande = value;
            }
        }

        /// <summary>
        /// Command codes stored in M_COMMANDE. PauseProcesses, ActiveProcesses and ReloadConfig
        /// write the same numbers as literals, while IsProcessesActive and ReloadAndActivateConfig
        /// use the enum.
        /// </summary>
        public enum CommandeList
        {
            Aucune = 0,
            Pause = 100,
            Active = 101,
            ReloadConfig = 102,
        }

        private string result = "";

        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        /// <summary>
        /// Holds M_COMMANDE_AFTER as text. An empty string stands for a NULL column.
        /// </summary>
        private string commandeafter = "";

        public string CommandeAfter
        {
            get
            {
                return commandeafter;
            }
            set
            {
                commandeafter = value;
            }
        }

        /// <summary>
        /// Holds M_DATECMD, which is DateTime.MinValue when the column is NULL.
        /// </summary>
        private DateTime datecmd = default(DateTime);

        public DateTime DateCmd
        {
            get
            {
                return datecmd;
            }
            set
            {
                datecmd = value;
            }
        }

        public MotorProcess()
        {
        }

        public MotorProcess(Database Database)
        {
            database = Database;
        }

        /// <summary>
        /// Writes the activate code to every row through SqlUpdateCommandeMoteurTask, then blocks
        /// the calling thread for one second. The temporary object only carries the code; the
        /// update runs on this instance's Database.
        /// </summary>
        public void ActiveProcesses()
        {
            try
            {
                MotorProcess motor = new MotorProcess();
                motor.Commande = 101;
                SqlUpdateCommandeMoteurTask(motor);
                System.Threading.Thread.Sleep(1000);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes code 102 to every row the same way and then blocks for one second.
        /// </summary>
        public void ReloadConfig()
        {
            try
            {
                MotorProcess motor = new MotorProcess();
                motor.Commande = 102;
                SqlUpdateCommandeMoteurTask(motor);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes 102 to M_COMMANDE on every row, then writes "101" to M_COMMANDE_AFTER. Because
        /// "101" matches none of the cases in SqlUpdateCommandeAfterMoteurTask, its WHERE clause
        /// stays empty and every row receives it. The return values of both updates are ignored.
        /// </summary>
        public void ReloadAndActivateConfig()
        {
            try
            {
                MotorProcess motor = new MotorProcess();
                motor.Commande = 102;
                motor.CommandeAfter = ((int)CommandeList.Active).ToString();
                SqlUpdateCommandeMoteurTask(motor);
                SqlUpdateCommandeAfterMoteurTask(motor);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true as soon as any row's M_COMMANDE equals 101. It returns false for an empty
        /// table or when no row does. The 400 ms pause runs in both cases before the method
        /// returns.
        /// </summary>
        public bool IsProcessesActive()
        {
            bool result = false;
            try
            {
                System.Collections.Generic.List<MotorProcess> process = SqlSearchMoteurTask("");
                foreach (MotorProcess pro in process)
                {
                    if (pro.Commande == ((int)CommandeList.Active))
                    {
                        result = true;
                        break;
                    }
                    else
                        result = false;
                }
                System.Threading.Thread.Sleep(400);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as ActiveProcesses, using code 100.
        /// </summary>
        public void PauseProcesses()
        {
            try
            {
                MotorProcess motor = new MotorProcess();
                motor.Commande = 100;
                SqlUpdateCommandeMoteurTask(motor);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first row matching filter, or null. The returned object receives this
        /// instance's Database so it can run its own updates; rows from SqlSearchMoteurTask do not
        /// have one otherwise.
        /// </summary>
        public MotorProcess SqlSearchMoteur(string filter)
        {
            System.Collections.Generic.List<MotorProcess> motors = SqlSearchMoteurTask(filter);
            if (motors.Count > 0)
            {
                motors[0].database = database;
                return motors[0];
            }
            else
                return null;
        }

        public System.Collections.Generic.List<MotorProcess> SqlSearchMoteurTask(string filter)
        {
            Npgsql.NpgsqlDataReader drp = null;
            System.Collections.Generic.List<MotorProcess> utils = new System.Collections.Generic.List<MotorProcess>();

            string sqlselect = "SELECT  M_CODE,M_NAME,M_INTERVAL,M_COMMANDE,M_MAIL,M_NBTRY " +
            ",M_RESULT,M_COMMANDE_AFTER,M_DATECMD   FROM PUBLIC.MOTEURS ";
            // filter is a raw SQL condition appended after WHERE exactly as given. For example,
            // M_CODE='A1' produces ...MOTEURS WHERE M_CODE='A1'. A null or empty filter returns
            // all rows.
            if (!string.IsNullOrEmpty(filter))
                sqlselect += " WHERE " + filter;

            try
            {
                // The data layer returns object, which is cast to a reader here. The finally block
                // closes and disposes the reader whether reading succeeds or throws.
                drp = (Npgsql.NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.Others, sqlselect, null, null);
                if (drp.HasRows)
                {
                    while (drp.Read())
                    {
                        MotorProcess motor = new MotorProcess();
                        motor.Code = Convert.ToString(drp["M_CODE"]);
                        motor.Name = Convert.ToString(drp["M_NAME"]);
                        // Convert.ToString turns NULL into an empty string for M_CODE, M_NAME and
                        // M_MAIL. A NULL in any of the three integer columns makes Convert.ToInt32
                        // throw, which ends the whole search.
                        motor.Commande = Convert.ToInt32(drp["M_COMMANDE"]);
                        motor.Interval = Convert.ToInt32(drp["M_INTERVAL"]);
                        motor.Mail = Convert.ToString(drp["M_MAIL"]);
                        motor.NbTry = Convert.ToInt32(drp["M_NBTRY"]);
                        // These three nullable columns are checked explicitly, and NULL maps to an
                        // empty string or DateTime.MinValue.
                        if (Convert.IsDBNull(drp["M_RESULT"]))
                            motor.Result = "";
                        else
                            motor.Result = Convert.ToString(drp["M_RESULT"]);
                        if (Convert.IsDBNull(drp["M_COMMANDE_AFTER"]))
                            motor.CommandeAfter = "";
                        else
                            motor.CommandeAfter = Convert.ToString(drp["M_COMMANDE_AFTER"]);
                        if (Convert.IsDBNull(drp["M_DATECMD"]))
                            motor.DateCmd = new DateTime();
                        else
                            motor.DateCmd = Convert.ToDateTime(drp["M_DATECMD"]);
                        utils.Add(motor);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (drp != null)
                {
                    drp.Close();
                    drp.Dispose();
                }
            }
            return utils;
        }

        /// <summary>
        /// Overwrites every editable column of the row whose M_CODE equals moteur.Code. M_DATECMD
        /// is set to the current local time, not to moteur.DateCmd. Returns true when at least one
        /// row was updated and false when no row has that code.
        /// </summary>
        public bool SqlUpdateMoteurTask(MotorProcess moteur)
        {
            int result;
            try
            {
                string sqlupdate = "";
                sqlupdate = " UPDATE PUBLIC.MOTEURS SET M_COMMANDE=@commande" +
                                                   "    ,M_INTERVAL=@interval" +
                                                   "    ,M_NBTRY=@nbtry" +
                                                   "    ,M_MAIL=@mail" +
                                                   "    ,M_RESULT=@result" +
                                                   "    ,M_COMMANDE_AFTER=@commandeafter" +
                                                   "    ,M_DATECMD=@datecmd WHERE M_CODE=@code";

                Npgsql.NpgsqlParameter[] sqlparams = new Npgsql.NpgsqlParameter[8];

                Npgsql.NpgsqlParameter sqlparam1 = new Npgsql.NpgsqlParameter("@code", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam1.Value = moteur.Code;
                Npgsql.NpgsqlParameter sqlparam2 = new Npgsql.NpgsqlParameter("@commande", NpgsqlTypes.NpgsqlDbType.Integer);
                sqlparam2.Value = moteur.Commande;
                Npgsql.NpgsqlParameter sqlparam3 = new Npgsql.NpgsqlParameter("@interval", NpgsqlTypes.NpgsqlDbType.Integer);
                sqlparam3.Value = moteur.Interval;
                Npgsql.NpgsqlParameter sqlparam4 = new Npgsql.NpgsqlParameter("@nbtry", NpgsqlTypes.NpgsqlDbType.Integer);
                sqlparam4.Value = moteur.NbTry;
                Npgsql.NpgsqlParameter sqlparam5 = new Npgsql.NpgsqlParameter("@mail", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam5.Value = moteur.Mail;
                Npgsql.NpgsqlParameter sqlparam6 = new Npgsql.NpgsqlParameter("@result", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam6.Value = moteur.Result;
                Npgsql.NpgsqlParameter sqlparam7 = new Npgsql.NpgsqlParameter("@commandeafter", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam7.Value = moteur.CommandeAfter;
                Npgsql.NpgsqlParameter sqlparam8 = new Npgsql.NpgsqlParameter("@datecmd", NpgsqlTypes.NpgsqlDbType.Timestamp);
                sqlparam8.Value = DateTime.Now;

                sqlparams[0] = sqlparam1;
                sqlparams[1] = sqlparam2;
                sqlparams[2] = sqlparam3;
                sqlparams[3] = sqlparam4;
                sqlparams[4] = sqlparam5;
                sqlparams[5] = sqlparam6;
                sqlparams[6] = sqlparam7;
                sqlparams[7] = sqlparam8;

                result = (int)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, sqlupdate, sqlparams, null);

                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets M_COMMANDE_AFTER to moteur.CommandeAfter, with rows chosen by the switch below.
        /// Returns true when any row changed.
        /// </summary>
        public bool SqlUpdateCommandeAfterMoteurTask(MotorProcess moteur)
        {
            int result;
            try
            {
                string sqlupdate = "";
                sqlupdate = " UPDATE PUBLIC.MOTEURS SET M_COMMANDE_AFTER=@commandeafter";

                string sqlwhere = "";
                // For "0", only rows holding '' or '2' change. For "1", only rows holding '' or
                // '0' change. For "2", only rows holding '' or '1' change. Any other value, such
                // as "101", leaves sqlwhere empty, so every row is updated.
                switch (moteur.CommandeAfter)
                {
                    case "0":
                        sqlwhere = " WHERE M_COMMANDE_AFTER='' OR M_COMMANDE_AFTER='" + Convert.ToInt32("2").ToString() + "'";
                        break;
                    case "1":
                        sqlwhere = " WHERE M_COMMANDE_AFTER='' OR M_COMMANDE_AFTER='" + Convert.ToInt32("0").ToString() + "'";
                        break;
                    case "2":
                        sqlwhere = " WHERE M_COMMANDE_AFTER='' OR M_COMMANDE_AFTER='" + Convert.ToInt32("1").ToString() + "'";
                        break;
                }
                sqlupdate += sqlwhere;

                Npgsql.NpgsqlParameter[] sqlparams = new Npgsql.NpgsqlParameter[1];

                Npgsql.NpgsqlParameter sqlparam2 = new Npgsql.NpgsqlParameter("@commandeafter", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam2.Value = moteur.CommandeAfter;

                sqlparams[0] = sqlparam2;

                result = (int)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, sqlupdate, sqlparams, null);

                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the command code and the current local time into every row, because the statement
        /// has no WHERE clause. Returns true when the table had at least one row.
        /// </summary>
        public bool SqlUpdateCommandeMoteurTask(MotorProcess moteur)
        {
            int result;
            try
            {
                string sqlupdate = "";
                sqlupdate = " UPDATE PUBLIC.MOTEURS SET M_COMMANDE=@commande" +
                                                   ",M_DATECMD=@datecmd";

                Npgsql.NpgsqlParameter[] sqlparams = new Npgsql.NpgsqlParameter[2];

                Npgsql.NpgsqlParameter sqlparam2 = new Npgsql.NpgsqlParameter("@commande", NpgsqlTypes.NpgsqlDbType.Integer);
                sqlparam2.Value = moteur.Commande;
                Npgsql.NpgsqlParameter sqlparam8 = new Npgsql.NpgsqlParameter("@datecmd", NpgsqlTypes.NpgsqlDbType.Timestamp);
                sqlparam8.Value = DateTime.Now;

                sqlparams[0] = sqlparam2;
                sqlparams[1] = sqlparam8;

                result = (int)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, sqlupdate, sqlparams, null);

                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as SqlUpdateCommandeMoteurTask, but limited to the row whose M_CODE equals
        /// moteur.Code. Returns false when no row has that code.
        /// </summary>
        public bool SqlUpdateCommandeWithCodeMoteurTask(MotorProcess moteur)
        {
            int result;
            try
            {
                string sqlupdate = "";
                sqlupdate = " UPDATE PUBLIC.MOTEURS SET M_COMMANDE=@commande" +
                                                   ",M_DATECMD=@datecmd WHERE M_CODE=@code";

                Npgsql.NpgsqlParameter[] sqlparams = new Npgsql.NpgsqlParameter[3];

                Npgsql.NpgsqlParameter sqlparam2 = new Npgsql.NpgsqlParameter("@commande", NpgsqlTypes.NpgsqlDbType.Integer);
                sqlparam2.Value = moteur.Commande;
                Npgsql.NpgsqlParameter sqlparam1 = new Npgsql.NpgsqlParameter("@code", NpgsqlTypes.NpgsqlDbType.Varchar);
                sqlparam1.Value = moteur.Code;
                Npgsql.NpgsqlParameter sqlparam8 = new Npgsql.NpgsqlParameter("@datecmd", NpgsqlTypes.NpgsqlDbType.Timestamp);
                sqlparam8.Value = DateTime.Now;

                sqlparams[0] = sqlparam2;
                sqlparams[1] = sqlparam1;
                sqlparams[2] = sqlparam8;

                result = (int)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, sqlupdate, sqlparams, null);

                if (result > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only drops the Database reference. The database itself is not closed here, so whoever
        /// supplied it still owns it.
        /// </summary>
        public void Dispose()
        {
            database = null;
        }
    }
}
