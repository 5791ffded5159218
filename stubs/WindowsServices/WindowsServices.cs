// Stand-in for the Windows service control manager (System.ServiceProcess.ServiceController) and for the
// WMI class Win32_Service (System.Management), which throw NotImplementedException under Mono.
// Only the members the project calls. The installed services are files "<name>.service" in the folder named
// by the environment variable LCCS_SERVICES (else "<temp>/lccs-services"), with lines "PathName=<exe>" and
// "Status=<Running|Stopped|...>". Start and Stop write the status; the outside program (or a test) may too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.ServiceProcess
{
    /// <summary>
    /// Replaces the service control manager and WMI service lookup with ".service" text files read
    /// on every call, so nothing checks that the named executable runs. Start and Stop set the
    /// status at once, with no StartPending or StopPending step such as a real service reports
    /// while it changes. WaitForStatus polls the file every 250 ms until it shows the wanted
    /// status.
    /// </summary>
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public class ServiceController : IDisposable
    {
        public string ServiceName { get; set; }
        public ServiceControllerStatus Status { get; private set; }

        internal static string Folder
        {
            get { return Environment.GetEnvironmentVariable("LCCS_SERVICES") ?? Path.Combine(Path.GetTempPath(), "lccs-services"); }
        }

        internal static Dictionary<string, string> Read(string name)
        {
            string file = Path.Combine(Folder, name + ".service");
            if (!File.Exists(file)) throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
            return File.ReadAllLines(file).Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        private void Write(ServiceControllerStatus status)
        {
            Dictionary<string, string> values = Read(ServiceName);
            values["Status"] = status.ToString();
            File.WriteAllLines(Path.Combine(Folder, ServiceName + ".service"), values.Select(v => v.Key + "=" + v.Value));
            Status = status;
        }

        public void Refresh()
        {
            string status;
            Status = Read(ServiceName).TryGetValue("Status", out status) ? (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), status) : ServiceControllerStatus.Stopped;
        }

        public void Start() { Write(ServiceControllerStatus.Running); }

        public void Stop() { Write(ServiceControllerStatus.Stopped); }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            Diagnostics.Stopwatch attente = Diagnostics.Stopwatch.StartNew();
            for (Refresh(); Status != desiredStatus; Refresh())
            {
                if (attente.Elapsed >= timeout) throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        public void Dispose() { }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }
}

namespace System.Management
{
    public class WqlObjectQuery
    {
        public WqlObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, string> properties;
        internal ManagementObject(Dictionary<string, string> Properties) { properties = Properties; }
        /// <summary>
        /// An unknown property name throws KeyNotFoundException here, where WMI throws
        /// ManagementException.
        /// </summary>
        public object GetPropertyValue(string propertyName) { return properties[propertyName]; }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(List<ManagementObject> Objects) { objects = Objects; }
        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
    }

    /// <summary>
    /// Answers "SELECT * FROM Win32_Service WHERE Name = '...'" from the service files.
    /// </summary>
    public class ManagementObjectSearcher
    {
        private readonly WqlObjectQuery query;
        public ManagementObjectSearcher(WqlObjectQuery Query) { query = Query; }

        public ManagementObjectCollection Get()
        {
            // Only this one query form is answered; any other WQL text gives an empty collection,
            // where WMI runs the query.
            Match m = Regex.Match(query.QueryString, @"FROM\s+Win32_Service\s+WHERE\s+Name\s*=\s*'((?:\\.|[^'])*)'", RegexOptions.IgnoreCase);
            List<ManagementObject> found = new List<ManagementObject>();
            string name = Regex.Unescape(m.Groups[1].Value);
            if (m.Success && File.Exists(Path.Combine(ServiceProcess.ServiceController.Folder, name + ".service")))
            {
                Dictionary<string, string> values = ServiceProcess.ServiceController.Read(name);
                values["Name"] = name;
                if (!values.ContainsKey("PathName")) values["PathName"] = "";
                found.Add(new ManagementObject(values));
            }
            return new ManagementObjectCollection(found);
        }
    }
}
