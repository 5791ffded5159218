/*
 * Keeps an in-memory array of mail contacts loaded from Contacts.Xml in the folder
 * emplacementContactsDB, and turns lists of contact identifiers into display strings or identifier
 * strings. ChargerListeContacts rebuilds listeContactsMail from xmlContacts row by row, so an
 * array index equals its row index. The add, save and delete methods edit xmlContacts, write the
 * file with its schema, then call ChargerListeContacts again. Lookups scan the array linearly and
 * report -1 when nothing is loaded. A distribution list stores its member identifiers as a
 * ';'-separated string in its address field, which SplitChaineIdContacts parses and
 * MakeChaineListeDiffusion expands recursively.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Linq;
using System.Collections.Generic;

namespace SOFT_BUSINESS.Mail.Messagerie
{
    public static class Contacts
    {
        // -------------------------------
        // Variable liée aux contacts

        public static ModuleMessagerie.ContactMail[] listeContactsMail;     // Variable qui contient tous les contacts

        // Identifiants des listes de distribution en cours de développement
        [ThreadStatic]
        private static HashSet<long> listesEnCours;
        // Le numéro de l'enregistrement est le même que son index dansl'Array "listeContactsMail"

        /// <summary>
        /// Retourne le numéro (index) dans le tableau listeContactsMail
        /// du contact dont l'identifiant est "idContact"
        /// Retourne -1 si le contact n'est pas trouvé
        /// </summary>
        public static int Get_NumeroContact(long idContact)
        {
            // Scans linearly and returns the first index whose identifier matches. A null array,
            // meaning nothing is loaded or there is no file, gives -1, and so does an unknown
            // identifier; callers test the result with >= 0.
            int numeroContact = -1;

            if (listeContactsMail != null)
            {
                for (int i = 0; i <= listeContactsMail.Length - 1; i++)
                {
                    if (listeContactsMail[i].identificationContact == idContact)
                    {
                        numeroContact = i;
                        break;
                    }
                }
            }
            else
            {
                numeroContact = -1;
            }

            return numeroContact;
        }

        /// <summary>
        /// A partir d'une liste d'identifiants contacts "ListeIdContaxts",
        /// Retourne le chaîne "forme" de discussion
        /// Nom1 ; Nom2 ; ... ; nom n
        /// </summary>
        public static string MakeChaineListeDiffusion(List<long> ListeIdContacts, bool forcerAdresses)
        {
            string chaineDiffusion = "";
            int numeroContact = -1;

            if (ListeIdContacts != null)
            {
                for (int i = 0; i <= ListeIdContacts.Count - 1; i++)
                {
                    // Identifiers with no matching contact are skipped silently.
                    numeroContact = Get_NumeroContact(ListeIdContacts[i]);
                    if (numeroContact >= 0)
                    {
                        // A contact is shown by its name unless forcerAdresses is set or the name
                        // is empty; only then is its address used, or its members are expanded if
                        // it is a distribution list. Example: ids [A, B], where A is named
                        // "Dupont" and B has no name, give "Dupont ; " followed by B's address
                        // once the leading separator is stripped.
                        if (forcerAdresses || String.IsNullOrEmpty(listeContactsMail[numeroContact].nomContact))
                        {
                            if (listeContactsMail[numeroContact].typeContact == ModuleMessagerie.typesContactMail.listeDistribution)
                            {
                                // For a distribution list the address field holds member
                                // identifiers such as "12;34". If that string cannot be parsed,
                                // the result is null and the list is skipped.
                                List<long> l = SplitChaineIdContacts(listeContactsMail[numeroContact].adresseMailContact);
                                long idListe = listeContactsMail[numeroContact].identificationContact;
                                // listesEnCours is ThreadStatic, so it is created lazily on each
                                // thread. A field initializer would only run for the first thread.
                                if (listesEnCours == null) listesEnCours = new HashSet<long>();
                                // Add returns false when the identifier is already in the set.
                                // This stops a list that contains itself, directly or through
                                // other lists, from recursing without end.
                                if (l != null && listesEnCours.Add(idListe))
                                {
                                    // Members are expanded with forcerAdresses set, so nested
                                    // lists are expanded as well; a list already being expanded,
                                    // directly or through another list, is skipped.
                                    try
                                    {
                                        chaineDiffusion += " ; " + MakeChaineListeDiffusion(l, true);
                                    }
                                    finally
                                    {
                                        // Removing the identifier in finally empties the set again
                                        // after the outermost call, even when an exception occurs.
                                        // The same list can therefore be expanded again later, for
                                        // example in a sibling position.
                                        listesEnCours.Remove(idListe);
                                    }
                                }
                            }
                            else
                            {
                                chaineDiffusion += " ; " + listeContactsMail[numeroContact].adresseMailContact;
                            }
                        }
                        else
                        {
                            chaineDiffusion += " ; " + listeContactsMail[numeroContact].nomContact;
                        }
                    }
                }
                // Every part was appended with a leading " ; ", so only the first separator has to
                // be removed.
                if (!String.IsNullOrEmpty(chaineDiffusion))
                {
                    if (chaineDiffusion.Length >= 3)
                    {
                        if (chaineDiffusion.Substring(0, 3) == " ; ")
                        {
                            chaineDiffusion = chaineDiffusion.Substring(3);
                        }
                    }
                }
            }
            else
            {
                chaineDiffusion = "";
            }

            return chaineDiffusion;
        }

        /// <summary>
        /// A partir d'une liste d'identifiants contacts "ListeIdContaxts",
        /// Retourne le chaîne
        /// idContact1;idContact2; ... ; idContact n
        /// </summary>
        public static string MakeChaineIdContacts(List<long> ListeIdContacts)
        {
            string chaineDiffusion = "";
            int numeroContact = -1;

            if (ListeIdContacts != null)
            {
                for (int i = 0; i <= ListeIdContacts.Count - 1; i++)
                {
                    numeroContact = Get_NumeroContact(ListeIdContacts[i]);
                    if (numeroContact >= 0)
                    {
                        // Only contacts with a non-empty name are kept; unnamed contacts and
                        // unknown identifiers are dropped. The output, for example "12;34", is the
                        // format SplitChaineIdContacts reads back.
                        if (!String.IsNullOrEmpty(listeContactsMail[numeroContact].nomContact))
                        {
                            chaineDiffusion += ";" + listeContactsMail[numeroContact].identificationContact;
                        }
                    }
                }
                if (!String.IsNullOrEmpty(chaineDiffusion))
                {
                    if (chaineDiffusion[0] == ';')
                    {
                        chaineDiffusion = chaineDiffusion.Substring(1);
                    }
                }
            }
            else
            {
                chaineDiffusion = "";
            }

            return chaineDiffusion;
        }

        /// <summary>
        /// A partir d'une chaîne de caractères de contacts séparés par ";"
        ///    idContact1;idContact2;...;idContact n
        /// retourne une liste des identifiants des contacts
        /// </summary>
        public static List<long> SplitChaineIdContacts(string chaineIdContacts)
        {
            string[] splittedString = null;
            List<long> ListeIdContacts = new List<long>();

            try
            {
                // Null or empty input yields an empty list, not null.
                if (!String.IsNullOrEmpty(chaineIdContacts))
                {
                    splittedString = chaineIdContacts.Split(new Char[] { ';' });
                    if (splittedString != null)
                    {
                        for (int i = 0; i <= splittedString.Length - 1; i++)
                        {
                            // Any part that is not a valid integer makes the whole result null
                            // rather than a partial list. This includes the empty part produced by
                            // "12;;34" or by a trailing ';'.
                            ListeIdContacts.Add(Convert.ToInt64(splittedString[i]));
                        }
                    }
                }
            }
            catch (Exception)
            {
                ListeIdContacts = null;
            }

            return ListeIdContacts;
        }
        // #################################
        //      CHARGE LA FICHE CONTACT
        // #################################

        public static string emplacementContactsDB = "";
        /// <summary>
        /// Holds the document that the add, save and delete methods edit. It is replaced only when
        /// the file exists at load time.
        /// </summary>
        public static XmlDataDocument xmlContacts = new XmlDataDocument();

        public static void ChargerListeContacts()
        {

            // The array is cleared first, so a missing file or a file without a CONTACT table
            // leaves it null, which every lookup treats as no contacts.
            listeContactsMail = null;

            if (System.IO.File.Exists(Path.Combine(emplacementContactsDB, "Contacts.Xml")))
            {
                xmlContacts = new XmlDataDocument();
                xmlContacts.DataSet.ReadXml(Path.Combine(emplacementContactsDB, "Contacts.Xml"));			//Lit le fichier Xml

                if (xmlContacts.DataSet.Tables.Contains("CONTACT"))
                {
                    // Each element is filled in place from the row with the same index, so an
                    // array index and a row index refer to the same contact.
                    // SauverModificationsContact and SupprimerContact rely on this when they use
                    // indexFiche for both.
                    listeContactsMail = new ModuleMessagerie.ContactMail[xmlContacts.DataSet.Tables["CONTACT"].Rows.Count];
                    for (int i = 0; i <= xmlContacts.DataSet.Tables["CONTACT"].Rows.Count - 1; i++)
                    {
                        listeContactsMail[i].identificationContact = Convert.ToInt64(xmlContacts.DataSet.Tables["CONTACT"].Rows[i]["ID"]);
                        listeContactsMail[i].typeContact = (ModuleMessagerie.typesContactMail)Convert.ToInt32(xmlContacts.DataSet.Tables["CONTACT"].Rows[i]["TYPE"]);
                        listeContactsMail[i].nomContact = xmlContacts.DataSet.Tables["CONTACT"].Rows[i]["NOM"].ToString();
                        listeContactsMail[i].adresseMailContact = xmlContacts.DataSet.Tables["CONTACT"].Rows[i]["MAIL"].ToString();
                    }
                }
            }
        }

        //Procédure qui met automatiquement à jour le fichier Xml.
        public static void AjouterContactMail(string nomContact, ModuleMessagerie.typesContactMail typeContact, string mailContact)
        {
            // On a new document the table and its four typed columns are created before the first
            // row is added.
            if (!(xmlContacts.DataSet.Tables.Contains("CONTACT")))
            {
                xmlContacts.DataSet.Tables.Add("CONTACT");
                xmlContacts.DataSet.Tables["CONTACT"].Columns.Add("ID", Type.GetType("System.Int64"));
                xmlContacts.DataSet.Tables["CONTACT"].Columns.Add("TYPE", Type.GetType("System.Int32"));
                xmlContacts.DataSet.Tables["CONTACT"].Columns.Add("NOM", Type.GetType("System.String"));
                xmlContacts.DataSet.Tables["CONTACT"].Columns.Add("MAIL", Type.GetType("System.String"));
            }

            object[] lignesaAjouter = new object[4];
            // The new identifier is the current tick count of the system clock.
            lignesaAjouter[0] = System.DateTime.Now.Ticks;
            lignesaAjouter[1] = typeContact;
            lignesaAjouter[2] = nomContact;
            lignesaAjouter[3] = mailContact;

            xmlContacts.DataSet.Tables["CONTACT"].Rows.Add(lignesaAjouter);

            xmlContacts.DataSet.AcceptChanges();

            // Writing with the schema keeps the ID and TYPE column types when ChargerListeContacts
            // reads the file back and rebuilds the array.
            xmlContacts.DataSet.WriteXml(Path.Combine(emplacementContactsDB, "Contacts.Xml"), XmlWriteMode.WriteSchema);

            ChargerListeContacts();
        }

        /// <summary>
        /// modif / Création d'un contact
        /// </summary>
        /// <param name="indexFiche"></param>
        /// <param name="nomContact"></param>
        /// <param name="mailContact"></param>
        public static void SauverModificationsContact(int indexFiche, string nomContact, string mailContact)
        {
            try
            {
                // ID and TYPE are copied back unchanged from the array. indexFiche must be a valid
                // index in both the table and the array; otherwise the exception is passed on to
                // the caller.
                xmlContacts.DataSet.Tables["CONTACT"].Rows[indexFiche]["ID"] = listeContactsMail[indexFiche].identificationContact;
                xmlContacts.DataSet.Tables["CONTACT"].Rows[indexFiche]["TYPE"] = listeContactsMail[indexFiche].typeContact;
                xmlContacts.DataSet.Tables["CONTACT"].Rows[indexFiche]["NOM"] = nomContact;
                xmlContacts.DataSet.Tables["CONTACT"].Rows[indexFiche]["MAIL"] = mailContact;

                xmlContacts.DataSet.AcceptChanges();

                listeContactsMail[indexFiche].nomContact = nomContact;
                listeContactsMail[indexFiche].adresseMailContact = mailContact;

                xmlContacts.DataSet.WriteXml(Path.Combine(emplacementContactsDB, "Contacts.Xml"), XmlWriteMode.WriteSchema);

                // Reloading replaces the array that was just edited in place, so both the table
                // and the array end up matching the file.
                ChargerListeContacts();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Supprimer un Contact
        /// </summary>
        /// <param name="indexFiche"></param>
        public static void SupprimerContact(int indexFiche)
        {
            // After the reload, every later contact moves down by one index, so any index a caller
            // is still holding becomes stale.
            xmlContacts.DataSet.Tables["CONTACT"].Rows.RemoveAt(indexFiche);

            xmlContacts.DataSet.AcceptChanges();

            xmlContacts.DataSet.WriteXml(Path.Combine(emplacementContactsDB, "Contacts.Xml"), XmlWriteMode.WriteSchema);

            ChargerListeContacts();
        }

        public static ModuleMessagerie.ContactMail SearchContact(string nomcontact)
        {
            if (listeContactsMail != null)
            {
                // The name comparison is exact and case-sensitive, and the first match is
                // returned. If nothing matches, or no list is loaded, the result is a contact
                // whose identifier is -1.
                var v = from c in listeContactsMail
                        where c.nomContact == nomcontact
                        select c;

                if (v.Count() == 0)
                    return new ModuleMessagerie.ContactMail() { identificationContact = -1 };
                else
                    return (from c in v select c).FirstOrDefault();
            }
            else
                return new ModuleMessagerie.ContactMail() { identificationContact = -1 };
        }
        /// <summary>
        /// Recherche les informations d'un contact à partir de son identifiant
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ModuleMessagerie.ContactMail SearchContact(long id)
        {
            // Reading the file again picks up anything written since the last load. If the file is
            // gone, the list becomes null.
            ChargerListeContacts(); // on recharge la liste avant recherche, on ne sait jamais

            if (listeContactsMail != null)
            {
                var v = from c in listeContactsMail where c.identificationContact == id select c;
                // Unlike the search by name, an unknown identifier returns a contact that carries
                // the requested identifier, with all other fields left at their defaults. The -1
                // identifier appears only when no list is loaded.
                if (v.Count() == 0)
                    return new ModuleMessagerie.ContactMail() { identificationContact = id };
                else
                    return (from c in v select c).FirstOrDefault();
            }
            else
                return new ModuleMessagerie.ContactMail() { identificationContact = -1 };
        }

    }
}
