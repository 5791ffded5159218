namespace SOFT_UTILS
{
    /// <summary>
    /// Type de remplacement entre deux dictionnaires
    /// </summary>
    public enum ReplicationMode
    {
        /// <summary>
        /// Les valeurs de p_dictReplique s'ajoutent à celles de p_dict s'il y a correspondance de clé
        /// </summary>
        Append,
        /// <summary>
        /// Les valeurs de p_dictReplique précédent celles de p_dict s'il y a correspondance de clé
        /// </summary>
        Prepend
    }

    /// <summary>
    /// Structure contenant une valeur à laquelle est associé une clé
    /// </summary>
    /// <typeparam name="T">Type de la valeur contenue</typeparam>
    public struct ValueKey<T>
    {
        /// <summary>
        /// Holds one value tagged with a string key; as a struct it is copied on assignment, so
        /// changing a copy leaves the original untouched, and Key is null until set.
        /// </summary>
        public T Valeur;
        /// <summary>
        /// Nothing here enforces uniqueness of Key, so any collection of these may hold duplicate
        /// keys.
        /// </summary>
        public string Key;
    }

    /// <summary>
    /// Structure contenant une valeur minimale et une valeur maximale
    /// </summary>
    /// <typeparam name="T">Type de structure</typeparam>
    public struct ValueMinMax<T>
    {
        /// <summary>
        /// Valeur minimale
        /// </summary>
        public T ValeurMin;
        /// <summary>
        /// Valeur maximale
        /// </summary>
        public T ValeurMax;
    }

    /// <summary>
    /// Structure contenant les paramètres réseaux d'un appareil (TOM / Smart)
    /// </summary>
    public struct ParametresIP
    {
        /// <summary>
        /// Adresse IP
        /// </summary>
        public byte[] ipAddress;
        /// <summary>
        /// Port de communication
        /// </summary>
        public int port;
        /// <summary>
        /// Masque de sous réseau
        /// </summary>
        public byte[] subnetMask;
        /// <summary>
        /// Adresse de la passerelle
        /// </summary>
        public byte[] ipGateway;
    }

    /// <summary>
    /// Type d'évènements utilisés dans les logs
    /// </summary>
    public enum EventsSoft : short
    {
        /// <summary>
        /// Démarrage d'une application en application standard.
        /// </summary>
        cstLaunchApp = 1,
        /// <summary>
        /// Arrêt d'une application en application standard.
        /// </summary>
        cstStopApp = 2,
        /// <summary>
        /// Verrouillage d'une application en application standard.
        /// </summary>
        cstLockApp = 3,
        /// <summary>
        /// Changement du chemin d\'accès à la base de donnée des comptes utilisateurs.
        /// </summary>
        cstChangePathUserDB = 101,
        /// <summary>
        ///  Création d'un groupe.
        /// </summary>
        cstCreateUserGroup = 102, //  Création d'un groupe 
        /// <summary>
        /// Modification d’un compte group.
        /// </summary>
        cstModifyUserGroup = 103, // Modification d’un compte group.
        /// <summary>
        /// Suppression d’un compte group.
        /// </summary>
        cstDeleteUserGroup = 104, // Suppression d’un compte group.
        /// <summary>
        /// Création d’un compte utilisateur.
        /// </summary>
        cstCreateUserAccount = 105, //  Création  d'un utilisateur
        /// <summary>
        /// Modification d’un compte utilisateur.
        /// </summary>
        cstModifyUserAccount = 106, // Modification d’un compte utilisateur.
        /// <summary>
        /// Suppression d’un compte utilisateur.
        /// </summary>
        cstDeleteUserAccount = 107, // Suppression d’un compte utilisateur.
        /// <summary>
        /// Identification d’un utilisateur par son identifiant et son mot de passe.
        /// </summary>
        cstUserLogin = 108, // Identification d'un utilisateur par son identifiant et son mot de passe.
        /// <summary>
        /// Déconnexion de l’utilisateur courant.
        /// </summary>
        cstUserLogout = 109, // Déconnexion de l'utilisateur courant.
        /// <summary>
        /// Modification du mot de passe d’un utilisateur.
        /// </summary>
        cstChangeUserPassword = 110, // Modification du mot de passe d'un utilisateur.
        /// <summary>
        /// Identification d’un utilisateur ayant échoué.
        /// </summary>
        cstAuthenticationFailed = 111, // Identification d'un utilisateur ayant échoué.
        /// <summary>
        /// Mise à jour des propriétés d’un utilisateur.
        /// </summary>
        cstUserPropertiesUpdate = 112, // Mise à jour des propriétés d’un utilisateur.
        /// <summary>
        /// Changement du port COM par défaut.
        /// </summary>
        cstChangeDefaultComPort = 201, // Changement du port COM par défaut.
        /// <summary>
        /// Affichage des Messages d’Alarmes.
        /// </summary>
        cstShowAlarmMessages = 202, //  Affichage des alarmes.
        /// <summary>
        /// Masquage des Messages d’Alarmes.
        /// </summary>
        cstHideAlarmMessages = 203, // Masquage des alarmes.
        /// <summary>
        /// Changement du chemin d\'accès à la base de donnée des données techniques.
        /// </summary>
        cstFirstDataFilePath = 204, // Changement du chemin d'accès à la base de donnée des données techniques.
        /// <summary>
        /// Changement du chemin d\'accès à la base de donnée des historiques.
        /// </summary>
        cstSecondaryDataFilePath = 205, //  Changement du chemin d'accès à la base de donnée des historiques.
        /// <summary>
        /// Activation du mode Multisite.
        /// </summary>
        cstActivateMultistation = 206, // Activation du mode Multisite.
        /// <summary>
        /// Désactivation du mode Multisite.
        /// </summary>
        cstDeactivateMultistation = 207, // Désactivation du mode Multisite.
        /// <summary>
        /// Changement du chemin d\'accès à la base de données Multisite.
        /// </summary>
        cstMultistationDBPath = 208, // Changement du chemin d\'accès à la base de données Multisite.
        /// <summary>
        /// Tentative de configuration du chemin d’accès à la base de donnée des alarmes multisite ayant échouée.
        /// </summary>
        cstMultistationDBFailed = 208,
        /// <summary>
        /// Paramétrage du compte mail expéditeur.
        /// </summary>
        cstConfigMail = 210, // Paramétrage du compte mail expéditeur.
        /// <summary>
        /// Activation de l’autorédémarrage
        /// </summary>
        /* AutoRedemarrage */
        cstActivateAutoRestart = 211,
        /// <summary>
        /// Désactivation de l’autorédémarrage
        /// </summary>
        cstDeactivateAutoRestart = 212,
        /// <summary>
        /// Modification du logo d’impression
        /// </summary>
        cstModifyPrintLogo = 213,
        /// <summary>
        /// Création de visualisation
        /// </summary>
        cstCreateVisu = 301,
        /// <summary>
        /// Modification d’une visualisation.
        /// </summary>
        cstModifyVisu = 302, // Modification d’une visualisation.
        /// <summary>
        /// Ouverture d’une visualisation.
        /// </summary>
        cstOpenVisu = 303, //  Ouverture d’une visualisation.
        /// <summary>
        /// Enregistrement d’une visualisation.
        /// </summary>
        cstSaveVisu = 304, // Enregistrement d’une visualisation.
        /// <summary>
        /// Fermeture d’une visualisation.
        /// </summary>
        cstCloseVisu = 305, // Fermeture d’une visualisation.
        /// <summary>
        /// Suppression d’une visualisation.
        /// </summary>
        cstDeleteVisu = 306,
        /// <summary>
        /// Acquittement d’alarme
        /// </summary>
        cstAlarmAcknowledge = 307,
        /// <summary>
        /// Détection d’appareil désactivé
        /// </summary>
        cstDetectionDeviceInactivated = 308,
        /// <summary>
        /// Détection d’Fx désactivé
        /// </summary>
        cstDetectionFxInactivated = 309,
        /// <summary>
        /// Détection d’alarme désactivée
        /// </summary>
        cstDetectionAlarmInactivated = 310,
        /// <summary>
        /// Détection d’un appareil
        /// </summary>
        cstDetectionDevice = 311,
        /// <summary>
        /// Appairage d’un appareil RF.
        /// </summary>
        cstAppairage_Appareil_RF = 400, // Appairage d’un appareil RF.
        /// <summary>
        /// Suppression d’un appareil RF.
        /// </summary>
        cstSuppression_Appareil_RF = 401, // Suppression d’un appareil RF.
        /// <summary>
        /// Placement d’un appareil RF.
        /// </summary>
        cstPlacement_Appareil_RF = 402, // Placement d’un appareil RF.
        /// <summary>
        /// Retrait d’un appareil RF.
        /// </summary>
        cstRetrait_Appareil_RF = 403, // Retrait d’un appareil RF.
        /// <summary>
        /// Numéro de base modifié
        /// </summary>
        cstNumeroBaseModifie = 404,
        /// <summary>
        /// Traces de configuration d’appareil
        /// </summary>
        cstDeviceConfig = 405,
        /// <summary>
        /// Message personnalisé
        /// </summary>
        cstCustomMessage = 1000,
        /// <summary>
        /// Message d’erreur System
        /// </summary>
        cstErrorMessage = 1001, //   Message d'erreur System
        /// <summary>
        /// Message user sur action sur une unité
        /// </summary>
        cstAction = 1002, //   Message user sur action sur une unité
        /// <summary>
        /// Message user visualisation mesures.
        /// </summary>
        cstLogVisualize = 1003,
        /// <summary>
        /// Message user modification des paramètres.
        /// </summary>
        cstModifyOptions = 1004, // Message user modification des paramètres.
        /// <summary>
        /// Message user visualisation histo alarme
        /// </summary>
        cstLogAlarmeHisto = 1005, //   Message user visualisation histo alarme
        /// <summary>
        /// Message user de question sur changement langue
        /// </summary>
        cstChangeLanguageQuery = 1006, //   Message user de question sur changement langue
        /// <summary>
        /// Message user pour changement langue
        /// </summary>
        cstChangeLanguage = 1007, //   Message user pour changement langue
        /// <summary>
        /// Message user de rejet changement langue
        /// </summary>
        cstChangeLanguageError = 1008, //   Message user de rejet changement langue
        /// <summary>
        /// Note générale.
        /// </summary>
        cstNoteGenerale = 1010, // Note générale.
        /// <summary>
        /// Note sur mesure.
        /// </summary>
        cstNoteMesure = 1011, // Note sur mesure.
        /// <summary>
        /// Affichage de l'aide
        /// </summary>
        cstDisplayHelp = 1012,
        /// <summary>
        /// Double exec soft... pas plus d’une instance...
        /// </summary>
        cstDoubleExec = 2001, //   Double exec soft... pas plus d'une instance...
        /// <summary>
        /// Service démarré.
        /// </summary>
        cstStartService = 2002, // Service démarré.
        /// <summary>
        /// Service stoppé
        /// </summary>
        cstStopService = 2004,
        /// <summary>
        /// SubService démarré.
        /// </summary>
        cstStartSubService = 2003, // SubService démarré.
        /// <summary>
        /// Démarrage d'un vidage
        /// </summary>
        cstInsertVidage = 2005,
        /// <summary>
        /// Chargement configuration
        /// </summary>
        cstLoadConfig = 2006, //   Chargement configuration
        /// <summary>
        /// Message d’erreur
        /// </summary>
        cstSrvErrorMessage = 2007,
        /// <summary>
        /// Démarrage d'une nouvelle tâche
        /// </summary>
        cstInsertTask = 2008,
        /// <summary>
        /// Service pausé.
        /// </summary>
        cstPauseService = 2009, // Service pausé.
        /// <summary>
        /// Service activé.
        /// </summary>
        cstActiveService = 2010, // Service activé.
        /// <summary>
        /// Erreur petit bureau
        /// </summary>
        cstError = 2011, //    Erreur petit bureau
        /// <summary>
        /// SubService pausé.
        /// </summary>
        cstPauseSubService = 2012,
        /// <summary>
        /// SubService activé.
        /// </summary>
        cstActiveSubService = 2013,
        /// <summary>
        /// Rechargement de la configuration d'un SubService.
        /// </summary>
        cstReloadConfigSubService = 2014,
        /// <summary>
        /// Message user start acquisition
        /// </summary>
        cstStartAcquire = 2015, //   Message user start acquisition
        /// <summary>
        /// Message user stop acquisition
        /// </summary>
        cstStopAcquire = 2016, //   Message user stop acquisition
        /// <summary>
        /// Numbers are persisted in the log as short values, so an existing member must never be
        /// renumbered; the 2000 block here is not in numeric order (2004 precedes 2003), which is
        /// harmless because each member carries an explicit value.
        /// </summary>
        cstInsertVidageOK = 2017,

        /// <summary>
        /// Mail sending events occupy the 3000 block.
        /// </summary>
        cstMailSend = 3000,
        /// <summary>
        /// Acknowledgement of a sent mail, stored under the fixed code 3001.
        /// </summary>
        cstMailAcknowledge = 3001,
        /// <summary>
        /// A separate kind of mail sent, kept in the same 3000 block so log readers can group mail
        /// events by range.
        /// </summary>
        cstNormaMailSend = 3002,

        /// <summary>
        /// Mail configuration problems occupy the 4000 block, distinct from successful sends in the
        /// 3000 block.
        /// </summary>
        cstMailConfigurationKo = 4000,
        /// <summary>
        /// Logged when no mail configuration exists at all, as opposed to an invalid one.
        /// </summary>
        cstMailConfigurationNo = 4001,
        /// <summary>
        /// Logged when there is no contact to send to.
        /// </summary>
        cstMailContactNo = 4002,

        /// <summary>
        /// Communication events occupy the 5000 block.
        /// </summary>
        cstCommunicationKo = 5000,
        /// <summary>
        /// Failure specific to a dump over the RF link, kept beside the generic communication
        /// failure.
        /// </summary>
        cstVidageKsRfKo = 5001,
        /// <summary>
        /// A communication test, logged whatever its outcome.
        /// </summary>
        cstTestComm = 5002,
        /// <summary>
        /// Change of communication parameters.
        /// </summary>
        cstChangeParamComm = 5003,

        //AB, CC, EC, DC, AC => 6000 -> 6099
        esclaveSansReponse = 6000, //TSOFT_MessId.cstMessIdEsclaveSansReponse
        /// <summary>
        /// From here to 6033 each member mirrors the message identifier named in its trailing
        /// comment; the numeric value, not the name, is what gets stored, so names may be changed
        /// but values may not.
        /// </summary>
        esclaveNonDetecteAuChargement = 6001, //TSOFT_MessId.cstMessIdEsclaveNonDetecteAuChargement
        /// <summary>
        /// An obsolete alarm condition removed automatically.
        /// </summary>
        conditionAlarmeObsoleteSupprimee = 6002, //TSOFT_MessId.cstMessIdConditionAlarmeObsoleteSupprimee
        /// <summary>
        /// The trailing identifier names a different message from this member, so the number is the
        /// only reliable link between the two lists.
        /// </summary>
        elementReconfigure = 6003, //TSOFT_MessId.cstMessIdBackupsRestauresOK
        /// <summary>
        /// Supervision lifecycle events run 6004 to 6007 in order: launched, stopped, closed,
        /// modified.
        /// </summary>
        supervisionLancee = 6004, //TSOFT_MessId.cstMessIdSupervisionLancee
        /// <summary>
        /// Supervision stopped.
        /// </summary>
        supervisionStoppee = 6005, //TSOFT_MessId.cstMessIdSupervisionStoppee
        /// <summary>
        /// Supervision closed.
        /// </summary>
        supervisionFermee = 6006, //TSOFT_MessId.cstMessIdSupervisionFermee
        /// <summary>
        /// Supervision modified.
        /// </summary>
        supervisionModifiee = 6007, //TSOFT_MessId.cstMessIdSupervisionModifiee
        /// <summary>
        /// Alarm or relay set and reset are paired as 6008 and 6009.
        /// </summary>
        alarmeOuRelaisDeclenche = 6008, //CIHM_MessId.cstMessIdSetAlarme
        /// <summary>
        /// Alarm or relay returned to normal.
        /// </summary>
        alarmeOuRelaisOK = 6009, //CIHM_MessId.cstMessIdResetAlarme
        /// <summary>
        /// History save failure.
        /// </summary>
        echecSauvegardeHistorique = 6010, //CIHM_MessId.cstMessIdSauvegardeHistoKo
        /// <summary>
        /// Stop because the dongle was not detected.
        /// </summary>
        arretDongleNonDetecte = 6011, //CIHM_MessId.cstMessIdHasp4KeyPresent
        /// <summary>
        /// Logic input state changes are paired as 6012 (on) and 6013 (off).
        /// </summary>
        entreeTorON = 6012, //CIHM_MessId.cstMessIdLogicInputToOn
        /// <summary>
        /// Logic input switched off.
        /// </summary>
        entreeTorOFF = 6013, //CIHM_MessId.cstMessIdLogicInputToOff
        /// <summary>
        /// An obsolete computed channel transformed.
        /// </summary>
        voieCalculeeObsoleteTransformee = 6014, //CIHM_MessId.cstMessIdVoieObsoletePropagee
        /// <summary>
        /// Alarm mail outcomes are paired as 6015 (sent) and 6016 (error).
        /// </summary>
        mailAlarmeEnvoyeSucces = 6015, //CIHM_MessId.cstMessIdSendMailAlarmeOk
        /// <summary>
        /// Alarm mail not sent because of an error.
        /// </summary>
        mailAlarmeNonEnvoyeErreur = 6016, //CIHM_MessId.cstMessIdSendMailAlarmeKo
        /// <summary>
        /// Pulse counter events run 6017 to 6019: stopped, started, reset.
        /// </summary>
        compteurImpulsionsArrete = 6017, //CIHM_MessId.cstMessIdArretComptageImpulsions
        /// <summary>
        /// Pulse counter started.
        /// </summary>
        compteurImpulsionsLance = 6018, //CIHM_MessId.cstMessIdMarcheComptageImpulsions
        /// <summary>
        /// Pulse counter reset.
        /// </summary>
        compteurImpulsionsRaz = 6019, //CIHM_MessId.cstMessIdRAZComptageImpulsions
        /// <summary>
        /// Logic input latch events run 6020 to 6024: rising edge, falling edge, then the three
        /// reset modes.
        /// </summary>
        verrouTorFrontMontant = 6020, //CIHM_MessId.cstMessIdVerrouTorFrontMontant
        /// <summary>
        /// Latch on falling edge.
        /// </summary>
        verrouTorFrontDescendant = 6021, //CIHM_MessId.cstMessIdVerrouTorFrontDescendant
        /// <summary>
        /// Latch reset automatically.
        /// </summary>
        verrouRazAutomatique = 6022, //CIHM_MessId.cstMessIdVerrouRazAutomatique
        /// <summary>
        /// Latch reset on acknowledgement.
        /// </summary>
        verrouRazAcquittement = 6023, //CIHM_MessId.cstMessIdVerrouRazAcquittemen
        /// <summary>
        /// Latch reset manually.
        /// </summary>
        verrouRazManuel = 6024, //CIHM_MessId.cstMessIdVerrouRazManuel
        /// <summary>
        /// Automatic resumption.
        /// </summary>
        repriseAutomatique = 6025, //CIHM_MessId.cstMessIdConfigurationReprisAutoOk
        /// <summary>
        /// Technical error.
        /// </summary>
        erreurtechnique = 6026, //CIHM_MessId.cstMessIdSetControleRelaisKo
        /// <summary>
        /// Alarm on a relay indicator light.
        /// </summary>
        alarmeRelaisVoyant = 6027, //CIHM_MessId.cstMessIdSetAlarmeOnRelaisVoyant
        /// <summary>
        /// Members from here to 6033 without a trailing identifier still belong to the reserved
        /// 6000 to 6099 range and must stay inside it.
        /// </summary>
        loadvisualisation = 6028,
        /// <summary>
        /// Alarm on a relay indicator, combined condition.
        /// </summary>
        alarmeRelaisVoyantEt = 6029,
        /// <summary>
        /// Technical RF alarm error, paired with the return to normal at 6032.
        /// </summary>
        erreurtechniquealarmrf = 6030,
        /// <summary>
        /// Remote alarm.
        /// </summary>
        alarmdeporte = 6031, //CIHM_MessId.cstMessIdSendCommandOk
        /// <summary>
        /// Return to normal after a technical RF alarm error.
        /// </summary>
        retouroktechniquealarmrf = 6032,
        /// <summary>
        /// Alarm reported by mail.
        /// </summary>
        reportalarmail = 6033,
        // TIAEMSV_MessagesId.h
        startbackupexport = 7000,
        /// <summary>
        /// Export backup events are paired as 7000 (start) and 7001 (end).
        /// </summary>
        endbackupexport = 7001,
        /// <summary>
        /// New week start and end are paired as 7002 and 7003.
        /// </summary>
        startnewweek = 7002,
        /// <summary>
        /// End of the new week.
        /// </summary>
        endnewweek = 7003,
        // Names the event log (SOFT_BUSINESS Log) gives the same codes.
        EV_1 = 1, EV_2 = 2, EV_101 = 101, EV_102 = 102, EV_103 = 103, EV_104 = 104, EV_105 = 105, EV_106 = 106,
        EV_107 = 107, EV_108 = 108, EV_109 = 109, EV_110 = 110, EV_111 = 111, EV_201_MACHINE_INF_START = 201,
        EV_202_MACHINE_INF_STOP = 202, EV_203_MESURE_INF_START = 203, EV_204_ARRET_GENERAL_PARCOURS_MESURE = 204,
        EV_205 = 205, EV_206 = 206, EV_207_MESURE_INF_ERROR = 207, EV_208_MESURE_INF_WARNING = 208,
        EV_210_MESURE_INF_PAUSE_ENGINE = 210, EV_211 = 211, EV_212 = 212, EV_213 = 213, EV_301 = 301, EV_302 = 302,
        EV_303 = 303, EV_304 = 304, EV_306 = 306, EV_307 = 307, EV_308 = 308, EV_309 = 309, EV_310 = 310, EV_311 = 311,
        EV_1004 = 1004, EV_1005 = 1005, EV_1006 = 1006, EV_1007 = 1007, EV_1008 = 1008, EV_2001 = 2001, EV_2002 = 2002,
        EV_2003 = 2003, EV_2004 = 2004, EV_2005 = 2005, EV_2006 = 2006, EV_2008 = 2008, EV_2009 = 2009, EV_2010 = 2010,
        EV_2012 = 2012, EV_2013 = 2013, EV_2014 = 2014, EV_3000 = 3000, EV_3001 = 3001, EV_3002 = 3002, EV_4000 = 4000,
        EV_4001 = 4001, EV_4002 = 4002, EV_5000 = 5000, EV_5001 = 5001, EV_6000 = 6000, EV_6001 = 6001, EV_6002 = 6002,
        EV_6003 = 6003, EV_6004 = 6004, EV_6005 = 6005, EV_6006 = 6006, EV_6007 = 6007, EV_6008 = 6008, EV_6009 = 6009,
        EV_6011 = 6011, EV_6012 = 6012, EV_6013 = 6013, EV_6014 = 6014, EV_6015 = 6015, EV_6016 = 6016, EV_6017 = 6017,
        EV_6018 = 6018, EV_6019 = 6019, EV_6020 = 6020, EV_6021 = 6021, EV_6022 = 6022, EV_6023 = 6023, EV_6024 = 6024,
        EV_6025 = 6025, EV_6026 = 6026, EV_6027 = 6027, EV_6028 = 6028, EV_6029 = 6029, EV_6030 = 6030, EV_6033 = 6033,
        EV_7000 = 7000, EV_7001 = 7001
    }
}
