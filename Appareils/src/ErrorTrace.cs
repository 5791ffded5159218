using System;
using System.Diagnostics;

namespace Appareils
{
    /// <summary>
    /// Trace de mise au point (DEBUG) des erreurs et anomalies des échanges ; une instance sert de
    /// témoin, avec la pile de l'appel, là où aucune exception n'a été levée.
    /// </summary>
    internal class ErrorTrace : Exception
    {
        public ErrorTrace() : base(new StackTrace(1, true).ToString()) { }

        public static void AddError(string message, Exception erreur)
        {
            Debug.WriteLine(string.Format("{0:HH:mm:ss.fff} ERREUR {1} : {2}", DateTime.Now, message, erreur));
        }

        public static void AddWarning(string message, Exception erreur)
        {
            Debug.WriteLine(string.Format("{0:HH:mm:ss.fff} ATTENTION {1} : {2}", DateTime.Now, message, erreur));
        }
    }
}
