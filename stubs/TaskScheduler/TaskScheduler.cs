// Stand-in for the Windows Task Scheduler (the TaskScheduler wrapper, Microsoft.Win32.TaskScheduler), which
// needs Windows' COM task service. Only the members the project calls. A registered task is an XML file
// "<name>.xml" in the folder named by the environment variable LCCS_TASKS (else "<temp>/lccs-tasks"); it is
// read back by GetTask. Nothing runs the tasks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskLogonType { None, Password, S4U, InteractiveToken, Group, ServiceAccount, InteractiveTokenOrPassword }

    [Flags]
    public enum DaysOfTheWeek : short { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, AllDays = 127 }

    public class TaskService : IDisposable
    {
        internal static string Folder
        {
            get { return Environment.GetEnvironmentVariable("LCCS_TASKS") ?? Path.Combine(Path.GetTempPath(), "lccs-tasks"); }
        }

        public TaskFolder RootFolder { get { return new TaskFolder(); } }

        public TaskDefinition NewTask() { return new TaskDefinition(); }

        public Task GetTask(string taskPath)
        {
            string file = Path.Combine(Folder, taskPath + ".xml");
            if (!File.Exists(file)) return null;
            using (FileStream fs = File.OpenRead(file))
                return new Task(taskPath, (TaskDefinition)new XmlSerializer(typeof(TaskDefinition)).Deserialize(fs));
        }

        public void Dispose() { }
    }

    public class TaskFolder
    {
        public Task RegisterTaskDefinition(string Path, TaskDefinition definition)
        {
            Directory.CreateDirectory(TaskService.Folder);
            using (FileStream fs = File.Create(System.IO.Path.Combine(TaskService.Folder, Path + ".xml")))
                new XmlSerializer(typeof(TaskDefinition)).Serialize(fs, definition);
            return new Task(Path, definition);
        }
    }

    public class Task
    {
        internal Task(string name, TaskDefinition definition) { Name = name; Definition = definition; }
        public string Name { get; private set; }
        public TaskDefinition Definition { get; private set; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; set; } = new RegistrationInfo();
        public TaskPrincipal Principal { get; set; } = new TaskPrincipal();
        public TaskSettings Settings { get; set; } = new TaskSettings();
        [XmlArrayItem(typeof(DailyTrigger)), XmlArrayItem(typeof(WeeklyTrigger))]
        public TriggerCollection Triggers { get; set; } = new TriggerCollection();
        [XmlArrayItem(typeof(ExecAction))]
        public List<ExecAction> Actions { get; set; } = new List<ExecAction>();
    }

    public class RegistrationInfo { public string Description { get; set; } }

    public class TaskPrincipal { public TaskLogonType LogonType { get; set; } }

    public class IdleSettings
    {
        /// <summary>
        /// IdleDuration and WaitTimeout are not serialized and have no ticks mirror, so a task read
        /// back by GetTask has them at zero. A task registered through the library keeps them.
        /// </summary>
        [XmlIgnore] public TimeSpan IdleDuration { get; set; }
        public bool RestartOnIdle { get; set; }
        public bool StopOnIdleEnd { get; set; }
        [XmlIgnore] public TimeSpan WaitTimeout { get; set; }
    }

    /// <summary>
    /// Every flag here starts false and ExecutionTimeLimit starts at zero. The Task Scheduler
    /// library starts Enabled, DisallowStartIfOnBatteries and StopIfGoingOnBatteries at true and
    /// the time limit at three days.
    /// </summary>
    public class TaskSettings
    {
        public bool DisallowStartIfOnBatteries { get; set; }
        public bool Enabled { get; set; }
        [XmlIgnore] public TimeSpan ExecutionTimeLimit { get; set; }
        public long ExecutionTimeLimitTicks { get { return ExecutionTimeLimit.Ticks; } set { ExecutionTimeLimit = new TimeSpan(value); } }
        public bool Hidden { get; set; }
        public IdleSettings IdleSettings { get; set; } = new IdleSettings();
        public ProcessPriorityClass Priority { get; set; }
        public bool RunOnlyIfIdle { get; set; }
        public bool RunOnlyIfNetworkAvailable { get; set; }
        public bool StopIfGoingOnBatteries { get; set; }
    }

    public class RepetitionPattern
    {
        [XmlIgnore] public TimeSpan Duration { get; set; }
        [XmlIgnore] public TimeSpan Interval { get; set; }
        public long DurationTicks { get { return Duration.Ticks; } set { Duration = new TimeSpan(value); } }
        public long IntervalTicks { get { return Interval.Ticks; } set { Interval = new TimeSpan(value); } }
        public bool StopAtDurationEnd { get; set; }
    }

    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; } = DateTime.Now;
        public RepetitionPattern Repetition { get; set; } = new RepetitionPattern();
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger() { }
        public DailyTrigger(short daysInterval) { DaysInterval = daysInterval; }
        public short DaysInterval { get; set; }
    }

    public class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger() { }
        public WeeklyTrigger(DaysOfTheWeek daysOfWeek, short weeksInterval) { DaysOfWeek = daysOfWeek; WeeksInterval = weeksInterval; }
        public DaysOfTheWeek DaysOfWeek { get; set; }
        public short WeeksInterval { get; set; }
    }

    public class TriggerCollection : List<Trigger>
    {
        public new Trigger Add(Trigger trigger) { base.Add(trigger); return trigger; }
    }

    public class ExecAction
    {
        public ExecAction() { }
        public ExecAction(string path, string arguments, string workingDirectory) { Path = path; Arguments = arguments; WorkingDirectory = workingDirectory; }
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }
}
