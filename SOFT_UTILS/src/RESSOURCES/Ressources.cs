using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SOFT_UTILS.RESSOURCES
{
    /// <summary>
    /// Textes d'une application dans sa langue : la ressource "&lt;ApplicationName&gt;.&lt;BaseName&gt;" de
    /// l'assemblage donné, sinon les textes livrés avec SOFT_UTILS ("SOFT_UTILS.RESSOURCES.&lt;BaseName&gt;").
    /// Une clé sans texte est rendue telle quelle.
    /// </summary>
    public class Ressources : IDisposable
    {
        private ResourceManager resourcemanager = null;
        private CultureInfo culture = null;

        public Ressources(CultureInfo Culture, string ApplicationName, string BaseName, Assembly Assembly)
        {
            culture = Culture;
            string name = ApplicationName + "." + BaseName;
            if (Assembly != null && Array.IndexOf(Assembly.GetManifestResourceNames(), name + ".resources") >= 0)
                resourcemanager = new ResourceManager(name, Assembly);
            else
                resourcemanager = new ResourceManager("SOFT_UTILS.RESSOURCES." + BaseName, typeof(Ressources).Assembly);
        }

        public string GetString(string key)
        {
            return resourcemanager.GetString(key, culture) ?? key;
        }

        /// <summary>
        /// libellé d'une unité par son code global (UNITES.UN_GLOBALKEY)
        /// </summary>
        public string GetUnite(string codeGlobal)
        {
            return GetString("Unite_" + codeGlobal);
        }

        /// <summary>
        /// texte (format) d'un événement du journal
        /// </summary>
        public string GetEvent(short eventnumber)
        {
            return GetString("LogMessage_" + eventnumber);
        }

        public void Dispose()
        {
            resourcemanager.ReleaseAllResources();
        }
    }
}
