/*
 * Holds shared constants: a service name, scheduled-task keys, configuration keys, application
 * names, file extensions, module codes, a retry count, cycle markers and motor codes. Because each
 * is a const, its value is compiled into every assembly that reads it, so changing one means
 * rebuilding those callers.
 */
using SOFT_UTILS;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using SOFT_DAL;
using SOFT_BUSINESS.Protocoles;
using System.ServiceProcess;
using System.Net.Mail;

namespace SOFT_BUSINESS
{
    public static class Global
    {
        public const string ServiceName = "NornerenMotorService";

        public const string BackupName = "Backup";
        public const string BackupExportTaskName = "Norneren - Backup Oblevo";

        /// <summary>
        /// Clé contenant le nom de la tâche planifiée indexdb
        /// </summary>
        public const string ReindexName = "ReIndex";

        /// <summary>
        /// Clé contenant le nom de la tâche planifiée NEWWEEK
        /// </summary>
        public const string NewWeekName = "NewWeek";

        /// <summary>
        /// Clé contenant le nom de la tâche planifiée EXISTWEEK
        /// </summary>
        public const string ExistWeekName = "ExistWeek";

        /// <summary>
        /// Lower-case lookup keys; a lookup that matches case exactly needs them spelled exactly as
        /// written here.
        /// </summary>
        public const string CONFIG = "configmanager";
        public const string RESSOURCES = "ressourcesmanager";

        public const string DATADIRECTORIE = "dirdatas";
        public const string MINDISK = "mindisk";
        public const string MAXALARMERR = "maxalarmerr";
        public const string MAXTASKERR = "maxtaskerr";
        public const string MAXINITERR = "maxiniterr";       
        public const string RESETRFBASE = "resetrfbaseonerror";

        /// <summary>
        /// constante
        /// </summary>
        public const string SOFTOBLEVOKEY = "OBLEVO";
        public const string SOFTKILOGRFKEY = "KILOGRF";
        public const string ApplicationName = "Oblevo-A";
        public const string ApplicationLightName = "Oblevo-E";
        /// <summary>
        /// The plain pair and the S-prefixed pair each end in A or E, matching the A and E endings
        /// of the two application names above.
        /// </summary>
        public const string ConfigExtAkiA = "AkiA";
        public const string ConfigExtAkiE = "AkiE";
        public const string ConfigSynExtAkiA = "SAkiA";
        public const string ConfigSynExtAkiE = "SAkiE";
        /// <summary>
        /// Module codes are text, not numbers: the first three run consecutively from "1000" and
        /// the fourth jumps to "2000".
        /// </summary>
        public const string MODULE1 = "1000";
        public const string MODULE2 = "1001";
        public const string MODULE3 = "1002";
        public const string MODULE4 = "2000";
        
        public const int NBMAXTRY = 3;
        public const string DIREXENAME = "EXE";


        /// <summary>
        /// Cycle markers are strings, so code comparing against them must use text such as "0", not
        /// the integer 0.
        /// </summary>
        public const string START_CYCLE = "0";
        public const string END_CYCLE = "1";
        public const string REFRESH_CYCLE = "2";

        public const string MOTEUR_ENREGISTEURRF = "M1";
        /// <summary>
        /// Private alias that resolves to "M2". A const may refer to a constant declared further
        /// down, so its position above MOTEUR_POSTEFIXE is allowed.
        /// </summary>
        const string cstkeymotorprocess = MOTEUR_POSTEFIXE;
        public const string MOTEUR_POSTEFIXE = "M2";
        public const string MOTEUR_ENREGISTEURRFDISPATCHER = "M3";    

    }



}
