/*
 * Runs request and reply exchanges with a slave over an ICommunication link, with one public
 * method per command. Most commands follow one sequence: set the shared _result to Erreur_Inconnue
 * and build the frame with a Commande builder. If the link reports open, the command then purges
 * the buffers and sends, raises CommandeEnvoyer, may wait tempoCommande milliseconds, reads the
 * reply and raises ReponseRecu. A Decode method then turns the reply into the status and the out
 * values. The status is both returned and kept in _result, which DernierResultat exposes.
 * AppairageDongleRF stops after sending, and each command comes in two forms, with and without the
 * wait before reading.
 */
using System;
using System.Threading;
using Communications;

namespace Protocoles.Portable_2007
{
    /// <summary>
    /// Calls run synchronously on the caller's thread and share both the link and _result, so one
    /// exchange should finish before the next one starts on the same instance.
    /// </summary>
    public class Protocole
    {

        #region Attributs
        /// <summary>
        /// communication utilisée par le protocole
        /// </summary>
        private ICommunication _communication = null;

        /// <summary>
        /// code correspondant au dernier résultat obtenu
        /// </summary>
        private Module.ResultatsComm _result = Module.ResultatsComm.Ok;
        #endregion


        #region Constructeurs

        /// <summary>
        /// constructeur standard du protocole, nécessitant une communication pour fonctionner
        /// </summary>
        /// <param name="ICom"> référence à la communication que l'on veut utiliser pour le protocole</param>
        /// <remarks>
        /// Exemple d'utilisation (assuming myCommunication is a Communication object) :  
        /// Protocole myProtocole = new Protocole(ref myCommunication);
        /// </remarks>
        public Protocole(ref ICommunication ICom)
        {
            // Only the reference is stored; ICom is never reassigned, so the caller's variable is
            // left unchanged. A null link is accepted here and fails later, at the first
            // EstOuverte check of a command.
            Communication = ICom;
        }
        #endregion

        #region Evenements
        public delegate void CommandeEnvoyerEventHandler(object sender, Module.CommandeEnvoyerEventArgs e);
        public delegate void ReponseRecuEventHandler(object sender, Module.ReponseRecuEventArgs e);

        /// <summary>
        /// Both events are raised synchronously inside each command, CommandeEnvoyer after sending
        /// and ReponseRecu after reading, so a slow handler delays the rest of the exchange,
        /// including the reply read.
        /// </summary>
        public event CommandeEnvoyerEventHandler CommandeEnvoyer;
        public event ReponseRecuEventHandler ReponseRecu;
        #endregion


        /// <summary>
        /// Each command reads this property afresh, so a link assigned between calls is used from
        /// the next command on.
        /// </summary>
        public ICommunication Communication
        {
            get
            {
                return this._communication;
            }
            set
            {
                this._communication = value;
            }
        }

        /// <summary>
        /// Only reflects the latest command, because every command overwrites _result as soon as it
        /// starts; read it right after the call whose outcome you need.
        /// </summary>
        public Module.ResultatsComm DernierResultat
        {
            get
            {
                return this._result;
            }
        }


        #region Methodes publiques du protocole

        /// <summary>
        ///     Emet une demande de lecture mémoire d'un octet pour verifier que la communication avec l'esclave défini par 
        ///     destinataire est établie
        /// </summary>
        ///<param name="destinataire">Le destinataire pour la commande de lecture mémoire</param>
        public bool VerificationCommunication(Module.Destinations destinataire)
        {
            // Starts pessimistic: if EnvoyerTrame returns false, no branch sets the result, so it
            // stays Erreur_Inconnue and the method returns false.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Asks for one byte at address 0 only to see whether the slave answers; the bytes
            // decoded into valeurs are then discarded.
            byte[] trame = Commande.TrameLectureMemoire(destinataire, 0, 1);

            //buffers de réception
            byte[] reponse = new byte[0];
            byte[] valeurs = new byte[0];

            // Unlike the other commands, this catch swallows every exception, including the one a
            // null Communication would cause. Since the decode assignment is the last step,
            // _result stays Erreur_Inconnue and the method returns false instead of throwing.
            try
            {
                if (Communication.EstOuverte)
                {
                    // Purged before sending so that whatever is cleared here cannot be read back
                    // as this command's reply.
                    this.Communication.PurgeBuffers();
                    if (Communication.EnvoyerTrame(trame))
                    {
                        // Raised only after a successful send, and it receives the exact frame
                        // bytes.
                        if (CommandeEnvoyer != null)
                        {
                            CommandeEnvoyer(this,new Module.CommandeEnvoyerEventArgs(trame));
                        }
                        // This overload reads as soon as the CommandeEnvoyer handlers return, with
                        // no delay of its own.
                        reponse = Communication.LireReponse();

                        if (ReponseRecu != null)
                        {
                            ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                        }
                        // The decoder's status becomes the result, while the decoded bytes
                        // themselves are not used.
                        _result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                    }
                }
                else
                {
                    // A closed link is reported without sending anything, although the frame was
                    // already built.
                    _result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            catch (Exception)
            {
            }

            // True only for Ok; the detailed status stays available through DernierResultat.
            return (_result == Module.ResultatsComm.Ok);
        }

        /// <summary>
        ///     Emet une demande de lecture mémoire d'un octet pour verifier que la communication avec l'esclave défini par 
        ///     destinataire est établie
        /// </summary>
        ///<param name="destinataire">Le destinataire pour la commande de lecture mémoire</param>
        public bool VerificationCommunication(Module.Destinations destinataire, int tempoCommande)
        {
            // Same check as the overload above, with a pause of tempoCommande milliseconds between
            // the send and the read.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(destinataire, 0, 1);

            //buffers de réception
            byte[] reponse = new byte[0];
            byte[] valeurs = new byte[0];

            try
            {
                if (Communication.EstOuverte)
                {
                    this.Communication.PurgeBuffers();
                    if (Communication.EnvoyerTrame(trame))
                    {
                        if (CommandeEnvoyer != null)
                        {
                            CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                        }
                        //attente réponse
                        Thread.Sleep(tempoCommande);
                        // Read only after the sleep above: tempoCommande 200 blocks this thread
                        // for 200 ms, and 0 merely yields. -1 would block for good, and other
                        // negative values throw ArgumentOutOfRangeException, which the catch in
                        // this overload swallows.
                        reponse = Communication.LireReponse();

                        if (ReponseRecu != null)
                        {
                            ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                        }
                        _result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                    }
                }
                else
                {
                    _result = Module.ResultatsComm.Erreur_Communication_Fermer;
                }
            }
            catch (Exception)
            {
            }

            return (_result == Module.ResultatsComm.Ok);
        }

        /// <summary>
        ///     Envoi une requete d'identification à l'endroit indiqué par le destinataire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture identification</param>
        /// <param name="ident">champ d'identification</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm LectureIdentification(Module.Destinations destinataire, out Module.InfosIdentification ident)
        {
            // From here on no command has a try/catch: exceptions from the link, the handlers or
            // the decoder reach the caller, and _result then stays Erreur_Inconnue.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureIdentification(destinataire);
            //buffers de réception
            byte[] reponse = new byte[0];

            // ident gets an empty InfosIdentification up front, so the out parameter is assigned
            // even when the link is closed or the send fails.
            ident = new Module.InfosIdentification();

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder fills ident from the reply and returns the status, replacing the
                    // empty value set above.
                    _result = Decode.DecodeLectureIdentification(reponse, out ident);
                }
            }
            else
            {
                // A closed link ends the command here, and ident keeps its empty default.
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Envoi une requete d'identification à l'endroit indiqué par le destinataire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture identification</param>
        /// <param name="ident">champ d'identification</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm LectureIdentification(Module.Destinations destinataire, int tempoCommande, out Module.InfosIdentification ident)
        {
            // Same as the overload above, except that the calling thread sleeps tempoCommande
            // milliseconds before reading.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureIdentification(destinataire);
            //buffers de réception
            byte[] reponse = new byte[0];

            ident = new Module.InfosIdentification();

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    // The reply is read only after that sleep; a negative tempoCommande other than
                    // -1 throws from Thread.Sleep before anything is read.
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureIdentification(reponse, out ident);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Commande de lecture paquet mémoire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture mémoire</param>
        /// <param name="adresseDebut">adresse de début pour la lecture</param>
        /// <param name="nbOctet">nombre d'octet(s) à lire</param>
        /// <param name="valeurs">valeurs lues</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm LectureMemoire(Module.Destinations destinataire, ushort adresseDebut, byte nbOctet, out byte[] valeurs)
        {
            // Reads nbOctet bytes from adresseDebut on the chosen slave; since nbOctet is a byte,
            // one call asks for at most 255 bytes.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // Both values go to the frame builder unchanged, with no range check here.
            byte[] trame = Commande.TrameLectureMemoire(destinataire, adresseDebut, nbOctet);
            //buffers de réception
            byte[] reponse = new byte[0];
            // valeurs starts empty, so callers get a zero-length array rather than null when the
            // link is closed or the send fails.
            valeurs = new byte[0];
            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder replaces valeurs with the bytes taken from the reply and returns
                    // the status.
                    _result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Commande de lecture paquet mémoire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture mémoire</param>
        /// <param name="adresseDebut">adresse de début pour la lecture</param>
        /// <param name="nbOctet">nombre d'octet(s) à lire</param>
        /// <param name="valeurs">valeurs lues</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm LectureMemoire(Module.Destinations destinataire, int tempoCommande, ushort adresseDebut, byte nbOctet, out byte[] valeurs)
        {
            // Same memory read with a wait of tempoCommande milliseconds before reading the reply;
            // tempoCommande comes right after destinataire in this overload.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureMemoire(destinataire, adresseDebut, nbOctet);
            //buffers de réception
            byte[] reponse = new byte[0];
            valeurs = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureMemoire(reponse, out valeurs);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Commande d'écriture paquet mémoire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande d'écriture mémoire</param>
        /// <param name="adresseDebut">adresse de début pour l'écriture</param>
        /// <param name="valeurs">valeurs à écrire</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm EcritureMemoire(Module.Destinations destinataire, ushort adresseDebut, byte[] valeurs)
        {
            // The reply carries no data back, so the decoder only yields a status that
            // acknowledges the write.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // valeurs is handed to the frame builder as given; its length and the address range
            // are not checked here.
            byte[] trame = Commande.TrameEcritureMemoire(destinataire, adresseDebut, valeurs);
            //buffers de réception
            byte[] reponse = new byte[0];
            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // Decoded only after ReponseRecu handlers have seen the raw reply.
                    _result = Decode.DecodeEcritureMemoire(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Commande d'écriture paquet mémoire
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande d'écriture mémoire</param>
        /// <param name="adresseDebut">adresse de début pour l'écriture</param>
        /// <param name="valeurs">valeurs à écrire</param>
        /// <returns>Résultat de la commande</returns>
        public Module.ResultatsComm EcritureMemoire(Module.Destinations destinataire, int tempoCommande, ushort adresseDebut, byte[] valeurs)
        {
            // The delayed form of the memory write, with tempoCommande placed before adresseDebut.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureMemoire(destinataire, adresseDebut, valeurs);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeEcritureMemoire(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture horloge esclave
        /// </summary>
        /// <param name="dateHeure">date</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureDateHeure(DateTime dateHeure)
        {
            // Unlike the memory commands, this one takes no destinataire, so the frame is built
            // from the date alone.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // The DateTime is passed as given, with no local or UTC conversion in this method.
            byte[] trame = Commande.TrameEcritureDateHeure(dateHeure);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The write is acknowledged only through the status the decoder returns.
                    _result = Decode.DecodeEcritureDateHeure(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture horloge esclave
        /// </summary>
        /// <param name="dateHeure">date</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureDateHeure(DateTime dateHeure, int tempoCommande)
        {
            // The delayed form of the clock write, with tempoCommande placed after dateHeure.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureDateHeure(dateHeure);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeEcritureDateHeure(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture propriétés esclave : type et nombre des mesures
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture propriétés sonde</param>
        /// <param name="mesures">propriétés de la sonde</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureProprietesSonde(Module.Destinations destinataire, out Module.TypeMesure[] mesures)
        {
            // Reads the type and number of measurements the slave reports for the chosen
            // destinataire.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureProprietesSonde(destinataire);
            //buffers de réception
            byte[] reponse = new byte[0];
            // mesures starts as an empty array, so the caller can count zero measurements when
            // nothing was decoded.
            mesures = new Module.TypeMesure[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder builds the TypeMesure array from the reply, and its length is
                    // the number of measurements found.
                    _result = Decode.DecodeLectureProprietesSonde(reponse, out mesures);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture propriétés esclave : type et nombre des mesures
        /// </summary>
        /// <param name="destinataire">destinataire pour la commande de lecture propriétés sonde</param>
        /// <param name="mesures">propriétés de la sonde</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureProprietesSonde(Module.Destinations destinataire, int tempoCommande, out Module.TypeMesure[] mesures)
        {
            // The delayed form, with tempoCommande between destinataire and the out parameter.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureProprietesSonde(destinataire);
            //buffers de réception
            byte[] reponse = new byte[0];
            mesures = new Module.TypeMesure[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureProprietesSonde(reponse, out mesures);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture liste des campagnes
        /// </summary>
        /// <param name="campagnes">liste des campagnes</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureListeCampagne(out Module.InfosCampagne[] campagnes)
        {
            // Takes no parameters, so the frame is always the same list request.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureListeCampagne();
            //buffers de réception
            byte[] reponse = new byte[0];

            // campagnes stays empty when the link is closed or the send fails.
            campagnes = new Module.InfosCampagne[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder turns the reply into one InfosCampagne per listed campaign and
                    // returns the status.
                    _result = Decode.DecodeLectureListeCampagne(reponse, out campagnes);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture liste des campagnes
        /// </summary>
        /// <param name="campagnes">liste des campagnes</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureListeCampagne(int tempoCommande, out Module.InfosCampagne[] campagnes)
        {
            // The delayed form of the campaign list read, with tempoCommande given first.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureListeCampagne();
            //buffers de réception
            byte[] reponse = new byte[0];

            campagnes = new Module.InfosCampagne[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureListeCampagne(reponse, out campagnes);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture d'un entête de campagne temporelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne concernée</param>
        /// <param name="entete">entete de campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureEnteteCampagneTemporelle(byte indexCampagne, out Module.EnteteCampagne entete)
        {
            // indexCampagne selects which campaign's header is read, and it is passed to the frame
            // builder without a check here.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureEnteteCampagneTemporelle(indexCampagne);
            //buffers de réception
            byte[] reponse = new byte[0];

            // entete gets a new EnteteCampagne first, so the out value exists even when nothing is
            // decoded.
            entete = new Module.EnteteCampagne();

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder fills entete from the reply and returns the status.
                    _result = Decode.DecodeLectureEnteteCampagneTemporelle(reponse, out entete);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture d'un entête de campagne temporelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne concernée</param>
        /// <param name="entete">entete de campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureEnteteCampagneTemporelle(byte indexCampagne, int tempoCommande, out Module.EnteteCampagne entete)
        {
            // The delayed form, with tempoCommande between indexCampagne and the out parameter.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureEnteteCampagneTemporelle(indexCampagne);
            //buffers de réception
            byte[] reponse = new byte[0];

            entete = new Module.EnteteCampagne();

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureEnteteCampagneTemporelle(reponse, out entete);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture d'un bloc de campagne
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="indexBloc">index du bloc de campagne</param>
        /// <param name="bloc">bloc de campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureBlocCampagne(byte indexCampagne, byte indexBloc, out byte nbPoints, out byte[] bloc)
        {
            // One block of one campaign is read per call; both indexes are bytes, so each ranges
            // from 0 to 255.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureBlocCampagne(indexCampagne, indexBloc);
            //buffers de réception
            byte[] reponse = new byte[0];
            bloc = new byte[0];
            // nbPoints 0 and an empty bloc are what the caller gets when the link is closed or the
            // send fails.
            nbPoints = 0;

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder returns the point count separately from the raw block bytes, so
                    // bloc is the undecoded content of the block.
                    _result = Decode.DecodeLectureBlocCampagne(reponse, out nbPoints, out bloc);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Lecture d'un bloc de campagne
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="indexBloc">index du bloc de campagne</param>
        /// <param name="bloc">bloc de campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm LectureBlocCampagne(byte indexCampagne, byte indexBloc, int tempoCommande, out byte nbPoints, out byte[] bloc)
        {
            // The delayed form, with tempoCommande after the two indexes and before the out
            // parameters.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameLectureBlocCampagne(indexCampagne, indexBloc);
            //buffers de réception
            byte[] reponse = new byte[0];
            bloc = new byte[0];
            nbPoints = 0;

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeLectureBlocCampagne(reponse, out nbPoints, out bloc);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Suppression d'une campagne
        /// </summary>
        /// <param name="indexCampagne">index de la campagne à supprimer</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm SupprimerCampagne(byte indexCampagne)
        {
            // Deletes the campaign at indexCampagne; only the decoded status says whether the
            // slave accepted it.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameSupprimerCampagne(indexCampagne);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The decoder only turns the acknowledgement into a status, with nothing else
                    // returned.
                    _result = Decode.DecodeSuppressionCampagne(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Suppression d'une campagne avec tempo
        /// </summary>
        /// <param name="indexCampagne">index de la campagne à supprimer</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm SupprimerCampagne(byte indexCampagne, int tempoCommande)
        {
            // The delayed form of the deletion, with tempoCommande given last.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameSupprimerCampagne(indexCampagne);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeSuppressionCampagne(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture d'un entete de campagne ponctuelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="entete">entete de la campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureEnteteCampagnePonctuelle(byte indexCampagne, byte[] entete)
        {
            // Sends a header for the campaign at indexCampagne; the entete bytes go to the frame
            // builder unchanged.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureEnteteCampagnePonctuelle(indexCampagne, entete);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The reply is decoded into a status only.
                    _result = Decode.DecodeEcritureEnteteCampagnePonctuelle(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture d'un entete de campagne ponctuelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="entete">entete de la campagne</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureEnteteCampagnePonctuelle(byte indexCampagne, int tempoCommande, byte[] entete)
        {
            // The delayed form; here tempoCommande sits between indexCampagne and entete, so
            // arguments shifted from the other overload must be reordered.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureEnteteCampagnePonctuelle(indexCampagne, entete);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente de la réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeEcritureEnteteCampagnePonctuelle(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture d'un repertoire lieu d'une campagne ponctuelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="indexLieu">index du lieu consultable</param>
        /// <param name="lieu">liste des repertoires du lieu</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureLieuCampagnePonctuelle(byte indexCampagne, ushort indexLieu, byte[] lieu)
        {
            // Writes the bytes in lieu for entry indexLieu of the campaign at indexCampagne; since
            // indexLieu is a ushort, it runs up to 65535.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            // All three values are handed to the frame builder unchanged.
            byte[] trame = Commande.TrameEcritureLieuCampagnePonctuelle(indexCampagne, indexLieu, lieu);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    // The reply is decoded into a status only.
                    _result = Decode.DecodeEcritureLieuCampagnePonctuelle(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        ///     Ecriture d'un repertoire lieu d'une campagne ponctuelle
        /// </summary>
        /// <param name="indexCampagne">index de la campagne</param>
        /// <param name="indexLieu">index du lieu consultable</param>
        /// <param name="lieu">liste des repertoires du lieu</param>
        /// <returns>résultat de la commande</returns>
        public Module.ResultatsComm EcritureLieuCampagnePonctuelle(byte indexCampagne, ushort indexLieu, int tempoCommande, byte[] lieu)
        {
            // The delayed form; tempoCommande comes after indexLieu and before lieu.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameEcritureLieuCampagnePonctuelle(indexCampagne, indexLieu, lieu);
            //buffers de réception
            byte[] reponse = new byte[0];

            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    //attente réponse
                    Thread.Sleep(tempoCommande);
                    reponse = Communication.LireReponse();

                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(reponse));
                    }
                    _result = Decode.DecodeEcritureLieuCampagnePonctuelle(reponse);
                }
            }
            else
            {
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        /// <summary>
        /// Appaire un dongle radio pour une sonde multiparamétrique
        /// </summary>
        /// <param name="numeroSerie">le serial number du dongle que l'on souhaite appairer</param>
        public Module.ResultatsComm AppairageDongleRF(string numeroSerie)
        {
            // numeroSerie goes straight to the frame builder, and no length or format check is
            // made here.
            _result = Module.ResultatsComm.Erreur_Inconnue;

            byte[] trame = Commande.TrameAppairage(numeroSerie);
            //buffers de réception
            byte[] reponse = new byte[0];


            // Purging, sending and CommandeEnvoyer work as in the other commands, but nothing is
            // read afterwards.
            if (Communication.EstOuverte)
            {
                this.Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(trame))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(trame));
                    }
                    // Here Ok only means the frame was sent: no reply is read, ReponseRecu is
                    // never raised and no decoder checks the pairing.
                    _result = Module.ResultatsComm.Ok;
                }
            }
            else
            {
                // A closed link is reported the same way as in the other commands.
                _result = Module.ResultatsComm.Erreur_Communication_Fermer;
            }

            return _result;
        }

        #endregion

    }


}
