/*
 * Records events about one Appareil in a central log database through a Log object. Init must run
 * first: it loads the "OBLEVO3" configuration from the DATAS path, builds the resource strings,
 * reads the current week and opens a Database for that week, and then creates the logger.
 * EcrireLog uses that logger to look up a message for the event code and to build a comment that
 * names the device and, optionally, a channel. Both methods return false instead of throwing.
 * Dispose releases the configuration and the logger, and the finalizer also calls it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOFT_UTILS;
using SOFT_UTILS.CONFIGURATION;
using SOFT_BUSINESS.Classes;
using SOFT_UTILS.RESSOURCES;
using System.Reflection;
using System.Data;
using SOFT_DAL;
using System.Threading;

namespace Appareils
{
    public class LogOblevo : IDisposable
    {
        #region Constructor

        public LogOblevo(Appareil appareil)
        {
            _appareil = appareil;
        }

        ~LogOblevo()
        {
            Dispose();
        }

        #endregion

        #region Method

        #region Public Method

        public bool Init()
        {
            bool result = true;
            #region Référence aux fonctions de persisstance de logs UVL
            string[] Paths;
            Paths = new string[] { "DATAS" };

            try
            {
                configurationManager = new AppConfiguration(Paths,
                                                    "OBLEVO3",
                                                    new List<ConfigurationElement>(),
                                                    true);

                SOFT_UTILS.RESSOURCES.Ressources _Resources = new SOFT_UTILS.RESSOURCES.Ressources(configurationManager.Cultureinfo,
                                  configurationManager.ApplicationName,
                                  "Resource1",
                                  Assembly.GetEntryAssembly());


                SOFT_BUSINESS.Classes.Database _db2 = new SOFT_BUSINESS.Classes.Database(configurationManager);
                // The first Database only supplies the current week; the logger is bound to the
                // second one, which is built with that week value.
                string strCurrentWeek = _db2.GetCurrentWeek();
                _db2 = new SOFT_BUSINESS.Classes.Database(configurationManager, strCurrentWeek);

                persisteventlog = new Log(_db2, _Resources);
                persisteventlog.Logger = "Oblevo-A";
            }
            catch (Exception)
            {
                result = false;
            }
            #endregion

            return result;
        }


        public bool EcrireLog(EventsSoft eventcode, int voie, string userName)
        {
            bool result = true;
            
            #region Ecrire les logs dans la base central Akicities
            try
            {
                // The message key is "LogMessage_" plus the numeric event code, so code 12 gives
                // "LogMessage_12". If Init was not called or failed, persisteventlog is null, and
                // the exception is caught below.
                string strMsg = persisteventlog.Ressources.GetString("LogMessage_" + ((int)eventcode).ToString());
                string numserieapp=_appareil.NumSerieApp ;
                int numduesclave=0;
	
                
                // The slave number comes from NumEsclave for three device types and from NumeroRF
                // for Kistock_RF; any other type keeps 0.
                if (_appareil is Module_ADAM)
                    numduesclave = (_appareil as Module_ADAM).NumEsclave;
                else
                    if (_appareil is Poste_fixe_2004)
                        numduesclave = (_appareil as Poste_fixe_2004).NumEsclave;
                    else
                        if (_appareil is Poste_fixe_2013)
                            numduesclave = (_appareil as Poste_fixe_2013).NumEsclave;
                        else
                            if (_appareil is Kistock_RF)
                                numduesclave = (_appareil as Kistock_RF).NumeroRF;

                // An empty serial or "00.00.0000" is left out of the comment. Any other serial is
                // wrapped, so "ABC" becomes " [ABC]".
                if (string.IsNullOrEmpty(numserieapp) || numserieapp == "00.00.0000")
                    numserieapp = "";
                else
                    numserieapp = " [" + numserieapp + "]";

                // A channel of -1 means no channel, giving a comment like "n°3 Designation [ABC]".
                // Any other value appends " : voie 2" for channel 2.
                if (voie == -1)
                    persisteventlog.EventWithComment("Oblevo-A",
                                     strMsg,
                                     Thread.CurrentThread.ManagedThreadId,
                                     userName,
                                     "Oblevo-A",
                                     (int)eventcode,
                                     string.Format("n°{0} {1}{2}", numduesclave, _appareil.Designation, numserieapp),
                                     persisteventlog.Ressources.GetString("Txt_Log_Info"));
                else
                    persisteventlog.EventWithComment("Oblevo-A",
                                                 strMsg,
                                                 Thread.CurrentThread.ManagedThreadId,
                                                 userName,
                                                 "Oblevo-A",
                                                 (int)eventcode,
                                                 string.Format("n°{0} {1}{2} : voie {3}", numduesclave, _appareil.Designation, numserieapp, voie),
                                                 persisteventlog.Ressources.GetString("Txt_Log_Info"));                                 
            }
            catch (Exception)
            {
                // A failure in the resource lookup, the device casts or the database write is
                // reported only through the false result.
                result = false;
            }
            #endregion

            return result;
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            // Exceptions from either Dispose call are swallowed, so neither explicit disposal nor
            // the finalizer throws.
            try
            {
                if (configurationManager != null)
                    configurationManager.Dispose();
                if (persisteventlog != null)
                    persisteventlog.Dispose();	
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #endregion

        #region Member variable

        /// <summary>
        /// Supplies the designation, serial and slave or RF number used in every log comment.
        /// </summary>
        private Appareil _appareil = null;

        #region Log

        /// <summary>
        /// Both fields stay null until Init reaches them. If a later step fails,
        /// configurationManager can be set while persisteventlog is still null.
        /// </summary>
        private AppConfiguration configurationManager = null;
        private Log persisteventlog = null;
        #endregion

        #endregion
    }
}
