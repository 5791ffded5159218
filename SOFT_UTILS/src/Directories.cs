/*
 * Builds a per-product folder path under a machine-wide shared folder, then appends manufacturer
 * and software name as subfolders. The shared folder is the registered Common Documents folder
 * when it can be read, otherwise the common application data folder. The one-argument overload
 * supplies the class's own manufacturer constant.
 */
#region

using System;
using Microsoft.Win32;

#endregion

namespace SOFT_UTILS
{
    public static class Directories
    {
        private const string MANUFACTURER = "NORNEREN INSTRUMENTS";

        public static string GetSharedFilePath(string SoftName)
        {
            return GetSharedFilePath(SoftName, MANUFACTURER);
        }

        public static string GetSharedFilePath(string SoftName, string manufacturer)
        {
            string result = "";
            string sharedFolder = GetSharedFolder();

            if (string.IsNullOrEmpty(sharedFolder))
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + manufacturer + "\\" + SoftName;
            }
            else
            {
                result = sharedFolder + "\\" + manufacturer + "\\" + SoftName;
            }

            return result;
        }

        // Folder of the common documents, else the common application data
        public static string GetSharedFolder()
        {
            string result = "";
            try
            {
                RegistryKey shellFolders = null;
                // The Shell Folders key is opened read-only; if it is missing, shellFolders is
                // null, GetValue throws, and the catch falls back to CommonApplicationData.
                shellFolders = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", false);
                // Convert.ToString of a missing value gives an empty string, which the check below
                // turns into the same fallback.
                result = Convert.ToString(shellFolders.GetValue("Common Documents"));
                if (string.IsNullOrEmpty(result))
                {
                    result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                }
            }
            catch
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            return result;
        }
    }
}
