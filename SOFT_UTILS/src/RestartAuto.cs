#region

using System;
using Microsoft.Win32;

#endregion

namespace SOFT_UTILS
{
    public class RestartAuto
    {
        private const string RUN_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        public RestartAuto()
        {
        }

        // Register the software to start with Windows
        public void AddKey(string exeFile, string softwarekeyname)
        {
            try
            {
                // Writes under HKEY_LOCAL_MACHINE, which usually needs administrator rights. Any
                // failure is swallowed silently.
                RegistryKey runKey = Registry.LocalMachine.OpenSubKey(RUN_KEY, true);
                if (runKey == null)
                {
                    runKey = Registry.LocalMachine.CreateSubKey(RUN_KEY);
                }
                // The path is quoted so that a path with spaces launches correctly.
                runKey.SetValue(softwarekeyname, "\"" + exeFile + "\"");
            }
            catch (Exception)
            {
            }
        }

        // Remove the software from the Windows start
        public void DeleteKey(string softwarekeyname)
        {
            try
            {
                RegistryKey runKey = Registry.LocalMachine.OpenSubKey(RUN_KEY, true);
                runKey.DeleteValue(softwarekeyname);
            }
            catch (Exception)
            {
            }
        }

        public bool IsRestartAuto(string softwarekeyname)
        {
            // Opens the key read-only, and throws if the key is missing or cannot be read.
            RegistryKey runKey = Registry.LocalMachine.OpenSubKey(RUN_KEY, false);
            object value = runKey.GetValue(softwarekeyname);
            return value != null;
        }
    }
}
