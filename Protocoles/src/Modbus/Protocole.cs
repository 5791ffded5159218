/*
 * Sends Modbus register read and write requests over a shared ICommunication and returns a result
 * code for each exchange. Each call builds a request frame, checks that the link is open, purges
 * buffers, sends, raises CommandeEnvoyer, optionally waits, reads the reply, raises ReponseRecu,
 * then decodes the reply. The outcome is kept in one field that each call overwrites, and
 * DernierResultat exposes it. The TCPModbus flag is passed unchanged to frame building, to both
 * event argument types and to decoding, so one instance can serve both framings.
 */
namespace Protocoles.Modbus
{
    using System;
    using Communications;
    using System.Threading;
        
    /// <summary>
    /// Holds one communication object and the code of the last exchange; each public method
    /// overwrites that code and returns it, so DernierResultat always matches the latest call's
    /// return value.
    /// </summary>
    public class Protocole
    {
        #region "Déclaration de gestionnaire d'événement pour la capture des demandes et reponses provenant du modbus"
        public delegate void CommandeEnvoyerEventHandler(object sender, Module.CommandeEnvoyerEventArgs e);
        /// <summary>
        /// Raised synchronously on the calling thread, only after EnvoyerTrame reports success and
        /// before the reply is read.
        /// </summary>
        public event CommandeEnvoyerEventHandler CommandeEnvoyer;

        public delegate void ReponseRecuEventHandler(object sender, Module.ReponseRecuEventArgs e);
        /// <summary>
        /// Raised with the raw reply bytes before decoding, so handlers also see empty or malformed
        /// replies.
        /// </summary>
        public event ReponseRecuEventHandler ReponseRecu;
        #endregion
        
        #region "Accès sur la communication avec l'appareil. La même interface au module."

        /// <summary>
        /// Set by the constructor and replaceable through the property; every exchange goes through
        /// whatever object is stored here at call time.
        /// </summary>
        ICommunication _communication = null;
        public ICommunication Communication
        {
            get { return (_communication); }
            set { _communication = value; }
        }
        #endregion

        #region "Le dernier résulat de la com. exemple Ok, Erreur checksum, erreur longueur, erreur commande inconnue"
        Module.ResultatsComm _result = Module.ResultatsComm.Ok;
        public Module.ResultatsComm DernierResultat
        {
            get { return (_result); }
        }
        
        #endregion

        #region "Constructeur de notre classe Protocole com et stockage de la dernière com."
        /// <summary>
        /// Stores the given reference, so the caller and this instance share one communication
        /// object and opening or closing it elsewhere changes EstOuverte here.
        /// </summary>
        public Protocole(ref ICommunication ICom)
        {
            _communication = ICom;
        }
        
        #endregion
        #region "Gestion interne de la lecture des registres à distance. Avec la création de la couche Modbus TCP"
        /// <summary>
        /// Reads registers without waiting between send and read; returns
        /// Erreur_Communication_Fermer if the link is closed, Erreur_Inconnue if the send fails,
        /// otherwise the decoder's code.
        /// </summary>
        public Module.ResultatsComm LectureRegistres(byte adresseAppareil, int registre, int nbRegistreALire, Boolean TCPModbus, out byte[] valeurs)
        {
            // Preset so that a failed EnvoyerTrame, which skips decoding, still returns a defined
            // code.
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] command = Commande.TrameLectureRegistres(adresseAppareil, registre, nbRegistreALire,TCPModbus);
            byte[] rep = new byte[0];
            // Assigned before any branch so the out parameter holds an empty array, not null, when
            // the link is closed or the send fails.
            valeurs = new byte[0];
            if (Communication.EstOuverte)
            {
                // Purging before sending keeps bytes left over from an earlier exchange from being
                // read as this reply.
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(command))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(command,TCPModbus));
                    }
                    rep = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(rep,TCPModbus));
                    }
                    _result = Decode.DecodeLectureRegistres(rep,TCPModbus, out valeurs);
                }
            }
            else
                _result = (Module.ResultatsComm.Erreur_Communication_Fermer);

            return (_result);
        }

        /// <summary>
        /// Same exchange as the other overload, but blocks for tempoCommande milliseconds after
        /// sending, giving the device time to answer before LireReponse runs.
        /// </summary>
        public Module.ResultatsComm LectureRegistres(byte adresseAppareil, int tempoCommande, int registre, int nbRegistreALire, bool TCPModbus, out byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] command = Commande.TrameLectureRegistres(adresseAppareil, registre, nbRegistreALire,TCPModbus);
            byte[] rep = new byte[0];
            valeurs = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(command))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(command,TCPModbus));
                    }
                    // Thread.Sleep with 0 only yields, -1 waits forever and any other negative
                    // value throws ArgumentOutOfRangeException.
                    Thread.Sleep(tempoCommande);
                    rep = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(rep,TCPModbus));
                    }
                    _result = Decode.DecodeLectureRegistres(rep,TCPModbus, out valeurs);
                }
            }
            else
                _result = (Module.ResultatsComm.Erreur_Communication_Fermer);

            return (_result);
        }

        #endregion

        #region "Gestion interne de l'ecriture des registres à distance. Avec la création de la couche Modbus TCP"
        /// <summary>
        /// Writes the given bytes starting at the register; the decoder only checks the reply, so
        /// no data comes back to the caller.
        /// </summary>
        public Module.ResultatsComm EcritureRegistres(byte adresseAppareil, int registre, bool TCPModbus, byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] command = Commande.TrameEcritureRegistres(adresseAppareil, registre, valeurs,TCPModbus);
            byte[] rep = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(command))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(command,TCPModbus));
                    }
                    rep = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(rep,TCPModbus));
                    }
                    _result = Decode.DecodeEcritureRegistres(rep,TCPModbus);
                }
            }
            else
                _result = (Module.ResultatsComm.Erreur_Communication_Fermer);
            return (_result);
        }

        /// <summary>
        /// Delayed form of the write, sleeping tempoCommande milliseconds between send and read as
        /// in the delayed read.
        /// </summary>
        public Module.ResultatsComm EcritureRegistres(byte adresseAppareil, int tempoCommande, int registre, bool TCPModbus, byte[] valeurs)
        {
            _result = Module.ResultatsComm.Erreur_Inconnue;
            byte[] command = Commande.TrameEcritureRegistres(adresseAppareil, registre, valeurs,TCPModbus);
            byte[] rep = new byte[0];
            if (Communication.EstOuverte)
            {
                Communication.PurgeBuffers();
                if (Communication.EnvoyerTrame(command))
                {
                    if (CommandeEnvoyer != null)
                    {
                        CommandeEnvoyer(this, new Module.CommandeEnvoyerEventArgs(command,TCPModbus));
                    }
                    Thread.Sleep(tempoCommande);
                    rep = Communication.LireReponse();
                    if (ReponseRecu != null)
                    {
                        ReponseRecu(this, new Module.ReponseRecuEventArgs(rep,TCPModbus));
                    }
                    _result = Decode.DecodeEcritureRegistres(rep,TCPModbus);
                }
            }
            else
                _result = (Module.ResultatsComm.Erreur_Communication_Fermer);
            return (_result);
        }

        #endregion
    }
}
