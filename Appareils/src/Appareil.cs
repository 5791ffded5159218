/*
 * Defines the abstract base for a measuring device: its family, designation, serial number,
 * protocol name, communication link, image, and a list of Option records. Each Option holds a
 * memory address, .NET type, display format, value, bounds and, optionally, the Windows Forms
 * control that edits it. EnregistrerConfiguration walks the instance's public properties by
 * reflection, fills several named DataSet tables (reading current values from bound controls) and
 * writes them as XML with schema. ChargerConfiguration reads such a file back, refilling writable
 * properties, the option list and the unit, reference, range or channel data of Poste_fixe_2004,
 * Poste_fixe_2013 and Kistock_RF instances. Identifier, EnregistrerModifications and RecupImage
 * are virtual and only return false or null here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Communications;
using Protocoles;
using System.Data;
using System.Reflection;
using static Configurations.Global;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
namespace Appareils
{
    /// <summary>
    /// Classe abstraite
    /// </summary>
    public abstract class Appareil : ICloneable
    {
        /// <summary>
        /// Progress de l'état de l'appareil
        /// </summary>
        /// <param name="progression">Progression basée sur le nombre d'éléments</param>
        /// <param name="etat">état du processus</param>
        public delegate void Avancement( int progression, progressState etat );

        /// <summary>
        /// Connexion avec l'appareil
        /// </summary>
        protected ICommunication _communication;
        
        /// <summary>
        /// Famille d'apareil (Poste_fixe_2013, ADAM, ...)
        /// </summary>
        public TypeFamille Famille
        {
            get { return _famille; }
            set { _famille = value; }
        }
        
        /// <summary>
        /// Designation de l'appareil (KA905BF,...)
        /// </summary>
        public string Designation
        {
            get { return _designation; }
            set { _designation = value; }
        }

        /// <summary>
        /// Numéro de série de l'appareil
        /// </summary>
        public string NumSerieApp
        {
            get { return _numSerieApp; }
            set { _numSerieApp = value; }
        }

        /// <summary>
        /// Configuration de l'appareil
        /// </summary>
        public List<Option> Configurations
        {
            get { return _configuration; }
            set { _configuration = value; }
        }

        /// <summary>
        /// Protocole utilisé par l'appareil
        /// </summary>
        public string ProtocoleBase
        {
            get { return _protocoleBase; }
            set { _protocoleBase = value; }
        }

        /// <summary>
        /// Accès à la communication avec l'appareil
        /// </summary>
        public ICommunication Communication
        {
            get { return _communication;}
            set { _communication = value; }
        }

        /// <summary>
        /// Accès à l'image de l'appareil
        /// </summary>
        public Image ImageAppareil
        {
            get 
            {
                // The image is fetched lazily from RecupImage on first read. Since the base
                // RecupImage returns null, the call is repeated on every read until something
                // non-null is stored. EnregistrerConfiguration invokes this getter through
                // reflection, so saving also triggers the fetch.
                if ( _imageApp == null )
                    _imageApp = RecupImage();
                return _imageApp; 
            }
            set { _imageApp = value; }
        }

        /// <summary>
        /// Structure contenant une option des appareils
        /// </summary>
        public struct Option
        {
            /// <summary>
            /// Nom de l'option
            /// </summary>
            public string nom;

            /// <summary>
            /// valeur de l'option
            /// </summary>
            public object valeur;

            /// <summary>
            /// Type .Net de l'option
            /// </summary>
            public string typeDotNet;

            /// <summary>
            /// Format d'affichage
            /// </summary>
            public string format;

            /// <summary>
            /// Adresse mémoire de l'option
            /// </summary>
            public int adresseMemoire;

            /// <summary>
            /// Control associé
            /// </summary>
            public Control control;

            /// <summary>
            /// Indice où mettre la valeur lecture
            /// </summary>
            public int indice;

            /// <summary>
            /// Valeur minimal
            /// </summary>
            public object min;

            /// <summary>
            /// Valeur maximal
            /// </summary>
            public object max;

    		/// <summary>
            /// Constructeur de base
            /// </summary>
            /// <param name="nom">Nom de l'option</param>
            public Option( string nom )
            {
                // Starts valeur as a boxed int 0 and indice at -1. A parameterless new Option()
                // instead leaves valeur null and indice 0, and the string indexer and
                // ChargerConfiguration rely on that default form.
                this.nom = nom;
                valeur = 0;
                typeDotNet = "";
                adresseMemoire = 0;
                control = null;
                format = "";
                indice = -1;
                min = null;
                max = null;
            }

            /// <summary>
            /// Constructeur de base
            /// </summary>
            /// <param name="nom">Nom de l'option</param>
            public Option( string nom, int adresse )
            {
                // Same defaults as the one-argument constructor except that the memory address is
                // taken from the caller.
                this.nom = nom;
                valeur = 0;
                typeDotNet = "";
                adresseMemoire = adresse;
                control = null;
                format = "";
                indice = -1;
                min = null;
                max = null;
            }

            /// <summary>
            /// String de l'appareil
            /// </summary>
            /// <returns>information de l'option</returns>
            public override string ToString()
            {
                // Produces "name - address - value - format", e.g. new Option("X", 12) gives "X -
                // 12 - 0 - ". valeur must be non-null, because calling ToString on a null valeur
                // throws.
                return nom + " - " + adresseMemoire.ToString() + " - " + valeur.ToString() + " - " + format;
            }
        }

        /// <summary>
        /// accès aux options de l'appareil
        /// </summary>
        /// <param name="i">indice de l'option</param>
        /// <returns>option</returns>
        public Option this[int i]
        {
            // Option is a struct, so the getter returns a copy. Changing a field of that copy does
            // not touch the list; write the whole Option back through the setter. An index outside
            // 0..Count-1 throws from the List.
            get { return _configuration[i]; }
            set { _configuration[i] = value; }
        }

        /// <summary>
        /// Accès à une option via string
        /// </summary>
        /// <param name="index">index de la configuration</param>
        /// <returns>valeur de la configuration</returns>
        public Option this[string index]
        {
            get
            {
                // Linear search for the first option whose nom equals the key exactly
                // (case-sensitive). If none matches, the result is a default Option with null nom
                // and valeur, address 0 and indice 0, so callers should check nom before using it.
                Option retour = new Option();
                for ( int i = 0; i < _configuration.Count; i++ )
                {
                    if ( _configuration[i].nom == index )
                    {
                        retour = _configuration[i];
                        break;
                    }
                }
                return retour;
            }
            set
            {
                // Replaces only the first option with a matching nom. If no option matches, the
                // assignment is silently ignored and nothing is added to the list.
                for ( int i = 0; i < _configuration.Count; i++ )
                {
                    if ( _configuration[i].nom == index )
                    {
                        _configuration[i] = value;
                        break;
                    }
                }
            }
        }

        protected DeviceConfig _deviceConfig = null; 

        /// <summary>
        /// Famille (ADAM, Fixe2004, Fixe2013, Kistock_RF, autres)
        /// </summary>
        public enum TypeFamille : byte
        {
            /// <summary>
            /// Byte values of the device family. Inconnue (0xFF) is the value _famille holds until
            /// a subclass or a loaded file sets another one.
            /// </summary>
            Poste_fixe_2004 = 0x00,

            Poste_fixe_2013 = 0x01,

            Kistock_RF = 0x02,

            Module_ADAM = 0x03,

            Inconnue = 0xFF
        };

        /// <summary>
        /// Etat possible d'une progression
        /// </summary>
        public enum progressState : byte
        {
            /// <summary>
            /// Augmente la prograssion de 1
            /// </summary>
            incremente,
            /// <summary>
            /// Affecte une valeur particulière
            /// </summary>
            affectation,
            /// <summary>
            /// Valeur maximal d'une progression
            /// </summary>
            maximum,
            /// <summary>
            /// Erreur de numéro de série
            /// </summary>
            erreur_numSerie,
            /// <summary>
            /// Erreur de chargement du fichier
            /// </summary>
            erreur_chargement,
            /// <summary>
            /// Erreur de communication
            /// </summary>
            erreur_communication,
            /// <summary>
            /// Erreur d'écriture dans un fichier
            /// </summary>
            erreur_ecriture,
            /// <summary>
            /// Erreur du type d'appareil
            /// </summary>
            erreur_typeAppareil,
            /// <summary>
            /// Démarrage
            /// </summary>
            boucle_on,
            /// <summary>
            /// Arrêt
            /// </summary>
            boucle_off,
            /// <summary>
            /// Raffrachissement
            /// </summary>
            refresh
        }

        /// <summary>
        /// Famille d'appareil
        /// </summary>
        protected TypeFamille _famille = TypeFamille.Inconnue;

        /// <summary>
        /// Image de l'appareil
        /// </summary>
        protected Image _imageApp = null;
        
        /// <summary>
        /// Designation de l'appareil (KPXBF387,...)
        /// </summary>
        protected string _designation = "";

        /// <summary>
        /// Numéro de série de l'appareil
        /// </summary>
        protected string _numSerieApp = "00.00.0000";

        /// <summary>
        /// configuration de l'appareil
        /// </summary>
        protected List<Option> _configuration = new List<Option>();

        /// <summary>
        /// Protocole utilisé par l'appareil
        /// </summary>
        protected string _protocoleBase = "P0";

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        protected Appareil()
        {
        }

        /// <summary>
        /// Recupération des informations de l'appareil et fonctionnement
        /// </summary>
        /// <param name="progression">renvoie la valeur d'avancement du chargement vers l'utilisateur</param>
        /// <returns>Etat du chargement</returns>
        public virtual bool Identifier( Avancement progression )
        {
            // The base version always reports failure. A device type must override this to read
            // its identity and report progress through the Avancement callback.
            return false;
        }

        /// <summary>
        /// Enregistrer la configuration de l'interface vers l'appareil
        /// </summary>
        /// <param name="progression">renvoie la valeur d'avancement du chargement vers l'utilisateur</param>
        /// <returns>Etat du chargement</returns>
        public virtual bool EnregistrerModifications( Avancement progression )
        {
            // Base version writes nothing and reports failure, so a device without an override
            // cannot push its configuration.
            return false;
        }

        /// <summary>
        /// Chargement de la configuration depuis un fichier
        /// </summary>
        /// <param name="fichierConfig">fichier contenant la configuration</param>
        /// <returns>indique si le chargment s'est bien passé</returns>
#pragma warning disable 168
        public bool ChargerConfiguration( string fichierConfig )
        {
            // Starts optimistic; only an exception escaping the outer try flips the result to
            // false.
            bool retour = true;
            DataSet fichier = new DataSet();
            Type type = this.GetType();
            try
            {
                // ReadSchema makes the file's embedded schema restore each column's type. The
                // unboxing casts further down, such as (int), (byte), (float) and (bool), depend
                // on that. The column layout they read is the one EnregistrerConfiguration
                // declares.
                fichier.ReadXml( fichierConfig, XmlReadMode.ReadSchema );
                // The option list is emptied before any table is read. A failure partway through
                // therefore leaves a partially rebuilt list, and the method returns false.
                _configuration.Clear();

                // Each Proprietes row is name, Type, text value. The name is looked up as a public
                // property of the runtime type. A name with no matching property gives null, and
                // the resulting exception is swallowed by the inner catch, so that row is skipped.
                foreach ( DataRow ligne in fichier.Tables["Proprietes"].Rows )
                {
                    // récupération de la valeur et de son type
                    PropertyInfo p = type.GetProperty( ligne.ItemArray[0].ToString() );

                    // Any conversion error for one property is swallowed here, so a bad row only
                    // skips that property and loading continues with the next row.
                    try
                    {
                        if ( p.CanWrite )
                        {
                            // Enums are stored by name, e.g. Famille saved as "Module_ADAM" is
                            // parsed back to TypeFamille.Module_ADAM.
                            if ( p.PropertyType.IsEnum )
                            {
                                p.SetValue( this, Enum.Parse( p.PropertyType, ligne.ItemArray[2].ToString() ), null );
                            }
                            else if ( p.PropertyType == typeof( bool[] ) )
                            {
                                // Boolean arrays are stored as digits joined by ';'. For example
                                // "1;0;1" becomes { true, false, true }; any entry other than "1"
                                // reads as false.
                                string[] liste = ligne.ItemArray[2].ToString().Split( new char[] { ';' } );
                                bool[] bol = liste.Select( str => str == "1" ).ToArray();
                                p.SetValue( this, Convert.ChangeType( bol, ligne.ItemArray[1] as Type ), null );
                            }
                            else
                            {
                                // Other values are converted from the stored text to the Type
                                // saved in column 1. A type with no such conversion throws and the
                                // property is skipped.
                                p.SetValue( this, Convert.ChangeType( ligne.ItemArray[2], ligne.ItemArray[1] as Type ), null );
                            }

                        }
                    }
                    catch ( Exception )
                    {
                    }
                }
                // récupération des commandes disponibles
                foreach ( DataRow ligne in fichier.Tables["Configuration"].Rows )
                {
                    // Configuration columns are, in order: Nom, Adresse, Type, Format, Indice,
                    // Valeur, then optionally Min and Max, matching what EnregistrerConfiguration
                    // writes.
                    Option option = new Option();
                    Option retour_option = new Option();
                    option.nom = ligne.ItemArray[0].ToString();
                    option.adresseMemoire = Convert.ToInt32( ligne.ItemArray[1] );
                    option.typeDotNet = ligne.ItemArray[2].ToString();
                    option.format = ligne.ItemArray[3].ToString();
                    option.indice = Convert.ToInt32( ligne.ItemArray[4] );

                    retour_option = option;
                    // A format of "ListItem|label" marks a list choice. For example, format
                    // "ListItem|X" with Valeur 3 becomes valeur = new ListItem("X", 3), and the
                    // format is cleared so the marker does not survive in memory.
                    if ( retour_option.format != null && retour_option.format.Contains( "ListItem" ) )
                    {
                        retour_option.valeur = new ListItem( retour_option.format.Split( new char[] { '|' } )[1], Convert.ToInt32( ligne.ItemArray[5] ) );
                        retour_option.format = "";
                    }
                    else
                    {
                        // A value saved as null (a list with nothing selected) reads back as DBNull.
                        retour_option.valeur = ligne.ItemArray[5] is DBNull ? null : ligne.ItemArray[5];
                    }

                    // Min and Max are only read when the file has more than six columns, so files
                    // without them still load with min and max left null.
                    if ( ligne.Table.Columns.Count > 6 )
                    {
                        if ( ligne.ItemArray[6] != null )
                        {
                            int a = -1;
                            // An empty cell comes back as DBNull, whose text is empty and fails
                            // TryParse. Text that is not a whole number also fails. In both cases
                            // the bound stays null rather than becoming -1.
                            if ( Int32.TryParse( ligne.ItemArray[6].ToString(), out a ) )
                            {
                                retour_option.min = a;
                            }
                        }
                        if ( ligne.ItemArray[7] != null )
                        {
                            int b = -1;
                            if ( Int32.TryParse( ligne.ItemArray[7].ToString(), out b ) )
                            {
                                retour_option.max = b;
                            }
                        }
                    }

                    _configuration.Add( retour_option );
                }

                // Récupération des unités
                if ( this is Poste_fixe_2004 )
                {
                    ( this as Poste_fixe_2004 ).Unites.Clear();
                    // Poste_fixe_2004 units are name/precision text pairs; the collection is
                    // cleared first so repeated loads do not accumulate entries.
                    foreach ( DataRow ligne in fichier.Tables["Unites"].Rows )
                    {
                        ( this as Poste_fixe_2004 ).Unites.Add( ligne.ItemArray[0].ToString(), ligne.ItemArray[1].ToString() );
                    }
                }
                else if ( this is Poste_fixe_2013 )
                {
                    // i is the write position shared by the Unites_Ref and Plage loops below and
                    // is reset to 0 between them.
                    int i = 0;
                    ( this as Poste_fixe_2013 ).Unites.Clear();
                    // Unites_2013 columns are Nom, Valeur, Code, CodeGlobal, Domain, Format,
                    // Indice, InfoChannel, InfoRef, Soft, UniteLabel. The indices used below
                    // follow that order.
                    foreach ( DataRow ligne in fichier.Tables["Unites_2013"].Rows )
                    {
                        ListItem affichage = new ListItem();
                        affichage.LabelString = ligne.ItemArray[0].ToString();
                        affichage.Constant = (int)ligne.ItemArray[1];

                        // The constructor receives the Code, UniteLabel and Soft columns (2, 10,
                        // 9); the remaining fields are assigned one by one afterwards.
                        Unite unite = new Unite( 
                            ligne.ItemArray[2].ToString(), 
                            ligne.ItemArray[10].ToString(), 
                            ligne.ItemArray[9].ToString() );

                        unite.CodeGlobal = ligne.ItemArray[3].ToString();
                        unite.Domain = (int)ligne.ItemArray[4];
                        unite.Format = ligne.ItemArray[5].ToString();
                        unite.Indice = (int)ligne.ItemArray[6];
                        unite.info_NumChannel = (int)ligne.ItemArray[7];
                        unite.Info_UniteReference = (bool)ligne.ItemArray[8];
                        
                        (this as Poste_fixe_2013).Unites.Add( unite );
                    }

                    (this as Poste_fixe_2013).UniteRef = new byte[fichier.Tables["Unites_Ref"].Rows.Count];
                    // The reference array is sized to the row count first, so row k lands at index
                    // k in file order.
                    foreach ( DataRow ligne in fichier.Tables["Unites_Ref"].Rows )
                    {
                        (this as Poste_fixe_2013).UniteRef[i] = (byte)ligne.ItemArray[0];
                        i++;
                    }

                    // Range rows are copied in order into a fresh Plage array of exactly the row
                    // count, each with its float min and max.
                    i = 0;
                    (this as Poste_fixe_2013).GammeRef = new Poste_fixe_2013.Plage[fichier.Tables["Plage"].Rows.Count];
                    foreach ( DataRow ligne in fichier.Tables["Plage"].Rows )
                    {
                        Poste_fixe_2013.Plage plage = new Poste_fixe_2013.Plage();
                        plage.min = (float)ligne.ItemArray[0];
                        plage.max = (float)ligne.ItemArray[1];
                        (this as Poste_fixe_2013).GammeRef[i] = plage;
                        i++;
                    }
                }
                else if ( this is Kistock_RF )
                {
                    // Channel settings are written into the existing Voies entries by row
                    // position, so the file must not have more Voies rows than the device has
                    // channels or the indexing throws and the load fails.
                    Kistock_RF kis = this as Kistock_RF;
                    int i = 0;
                    foreach ( DataRow ligne in fichier.Tables["Voies"].Rows )
                    {
                        kis.Voies[i].convertir = (bool)ligne.ItemArray[2];
                        kis.Voies[i].enregistrer = (bool)ligne.ItemArray[3];
                        kis.Voies[i].type = (Kistock_RF.Type_Sonde)ligne.ItemArray[1];
                        // Files written without the ActiverSeuils column keep each channel's
                        // current threshold flag; when present it is column 5, after Nom, Type,
                        // Convertir, Enregistrer and Unites.
                        if ( fichier.Tables["Voies"].Columns.Contains( "ActiverSeuils" ) )
                        {
                            kis.Voies[i].activerSeuil = (bool)ligne.ItemArray[5];
                        }
                        i++;
                    }
                }
                // The image is refreshed after loading, because subclasses may pick it from the
                // designation or family just read.
                _imageApp = RecupImage();
            }
            catch ( Exception )
            {
                // Any missing table, wrong cell type or unreadable file ends up here; the
                // configuration may already have been cleared or partly refilled.
                retour = false;
            }

            // The DataSet is disposed on both success and failure, since the catch does not return
            // early.
            fichier.Dispose();
            return retour;
        }
#pragma warning restore 168

        /// <summary>
        /// Génération du fichier de configuration à partir de la classe
        /// </summary>
        /// <param name="fichierConfig">fichier de configuration à générer</param>
        /// <returns>etat d'execution
        /// <para>True : fichier généré</para>
        /// <para>False : fichier non généré</para>
        /// </returns>
#pragma warning disable 168
        public bool EnregistrerConfiguration( string fichierConfig )
        {
            // The DataSet created below is named with object.ToString(), which is the full name of
            // the runtime type, so the file's root element records the concrete device class.
            bool retour = true;
            Type type = this.GetType();
            
            // création de la structure pour le fichier de configuration
            DataSet fichier = new DataSet( base.ToString() ); 
            try
            {
                //  Nom, Adresse mémoire, type .net, format, valeur
                fichier.Tables.Add( "Proprietes" );
                // Every table is created even if this device has no data for it, so the file
                // always carries the full set and the loader's table lookups by name succeed.
                fichier.Tables.Add( "Configuration" );
                fichier.Tables.Add( "Unites" );
                fichier.Tables.Add( "Unites_2013" );
                fichier.Tables.Add( "Unites_Ref" );
                fichier.Tables.Add( "Plage" );
                fichier.Tables.Add( "Voies" );

                // Proprietes keeps the property's Type in column 1 so ChargerConfiguration can
                // convert the text value back to it.
                fichier.Tables["Proprietes"].Columns.Add( "Nom", typeof( string ) );
                fichier.Tables["Proprietes"].Columns.Add( "Type", typeof( Type ) );
                fichier.Tables["Proprietes"].Columns.Add( "Valeur", typeof( string ) );

                // Configuration gets eight columns here, so every row below is written with its
                // min and max (null when unknown) after the value.
                fichier.Tables["Configuration"].Columns.Add( "Nom", typeof( string ) );
                fichier.Tables["Configuration"].Columns.Add( "Adresse", typeof( int ) ); 
                fichier.Tables["Configuration"].Columns.Add( "Type", typeof( string ) );
                fichier.Tables["Configuration"].Columns.Add( "Format", typeof( string ) );
                fichier.Tables["Configuration"].Columns.Add( "Indice", typeof( int )  );
                fichier.Tables["Configuration"].Columns.Add( "Valeur", typeof( object ) );
                fichier.Tables["Configuration"].Columns.Add( "Min", typeof( object ) );
                fichier.Tables["Configuration"].Columns.Add( "Max", typeof( object ) );
                fichier.Tables["Unites"].Columns.Add( "Nom", typeof( string ) );
                fichier.Tables["Unites"].Columns.Add( "Precision", typeof( string ) );

                // Eleven columns in the order ChargerConfiguration reads them by index; changing
                // the order here breaks loading of the 2013 units.
                fichier.Tables["Unites_2013"].Columns.Add( "Nom", typeof( string ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Valeur", typeof( int ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Code", typeof( string ) );
                fichier.Tables["Unites_2013"].Columns.Add( "CodeGlobal", typeof( string ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Domain", typeof( int ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Format", typeof( string ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Indice", typeof( int ) );
                fichier.Tables["Unites_2013"].Columns.Add( "InfoChannel", typeof( int ) );
                fichier.Tables["Unites_2013"].Columns.Add( "InfoRef", typeof( bool ) );
                fichier.Tables["Unites_2013"].Columns.Add( "Soft", typeof( string ) );
                fichier.Tables["Unites_2013"].Columns.Add( "UniteLabel", typeof( string ) );

                // Unites_Ref holds one byte per row; Plage holds float min/max pairs, both
                // restored into arrays in row order.
                fichier.Tables["Unites_Ref"].Columns.Add( "Valeur", typeof( byte ) );
                fichier.Tables["Plage"].Columns.Add( "Min", typeof( float ) );
                fichier.Tables["Plage"].Columns.Add( "Max", typeof( float ) );

                // Type and Unites are stored as byte, so channel enums are written as their
                // numeric value.
                fichier.Tables["Voies"].Columns.Add( "Nom", typeof( string ) );
                fichier.Tables["Voies"].Columns.Add( "Type", typeof( byte ) );
                fichier.Tables["Voies"].Columns.Add( "Convertir", typeof( bool ) );
                fichier.Tables["Voies"].Columns.Add( "Enregistrer", typeof( bool ) );
                fichier.Tables["Voies"].Columns.Add( "Unites", typeof( byte ) );
                fichier.Tables["Voies"].Columns.Add( "ActiverSeuils", typeof( bool ) );

                // Every public property is visited, including ones from subclasses; what gets
                // written depends on the runtime type of the value, not on the property name.
                PropertyInfo[] propriete = type.GetProperties();
                foreach ( PropertyInfo prop in propriete )
                {
                    // traitement preliminare à l'enregistrement de la donnée
                    object p = null;
                    try
                    {
                        // Getters run here, with their side effects. An indexer appears as a
                        // property but needs arguments, so invoking it without them throws and it
                        // is recorded as the "XML_NULL" marker and skipped.
                        p = prop.GetGetMethod().Invoke( this, null );
                    }
                    catch ( Exception )
                    {
                        p = "XML_NULL";
                    }
                    // Null values share the "XML_NULL" marker so they reach the final branch and
                    // are left out of the file.
                    if ( p == null )
                        p = "XML_NULL";

                    // The option list goes to the Configuration table. An option bound to a
                    // control is saved with the control's current content, not with its stored
                    // valeur.
                    if ( p is List<Option> )
                    {
                        // enregistrer les informations de configuration extérieure
                        List<Option> donnees = p as List<Option>;
                        foreach ( Option optionDonnees in donnees )
                        {
                            // recupere la valeur à enregistrer
                            Object minimum = null;
                            Object maximum = null;
                            // For a bound option, minimum and maximum are filled only for
                            // NumericUpDown; all other controls save null bounds.
                            if ( optionDonnees.control != null )
                            {
                                Object valeur = null;
                                string format = optionDonnees.format;
                                // The number is converted to the type of the option's current
                                // valeur, e.g. a valeur of type Byte with the control showing 12
                                // saves byte 12. valeur must be non-null here, otherwise the save
                                // fails and returns false.
                                if ( optionDonnees.control is NumericUpDown )
                                {
                                    if ( optionDonnees.valeur.GetType().ToString() == "System.Byte" )
                                    {
                                        valeur = Convert.ToByte( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.Single" )
                                    {
                                        valeur = Convert.ToSingle( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.UInt16" )
                                    {
                                        valeur = Convert.ToUInt16( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.Int32" )
                                    {
                                        valeur = Convert.ToInt32( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.Int16" )
                                    {
                                        valeur = Convert.ToInt16( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.UInt16" )
                                    {
                                        valeur = Convert.ToUInt16( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else if ( optionDonnees.valeur.GetType().ToString() == "System.UInt32" )
                                    {
                                        valeur = Convert.ToUInt32( ( optionDonnees.control as NumericUpDown ).Value );
                                    }
                                    else
                                    {
                                        // Any valeur type not listed above is saved as a float.
                                        valeur = Convert.ToSingle( ( optionDonnees.control as NumericUpDown ).Value );
                                    }

                                    // cas particulier des seuils
                                    if ( optionDonnees.nom.StartsWith( "Intervalle" ) 
                                            && optionDonnees.control.Tag != null && optionDonnees.control.Tag is Decimal)
                                    {
                                        // For an option whose name starts with "Intervalle" and
                                        // whose control Tag is a decimal, the Tag replaces the
                                        // displayed number, e.g. Tag 600m saves int 600.
                                        valeur = Convert.ToInt32( optionDonnees.control.Tag );
                                    }
                                    // A threshold whose Tag holds "name|value" (Kistock RF) is saved with that value, on the
                                    // probe's scale as the load expects it, not with the shown (converted) one.
                                    else if ( ( optionDonnees.nom.StartsWith( "SeuilBas" ) || optionDonnees.nom.StartsWith( "SeuilHaut" ) )
                                            && optionDonnees.control.Tag is string && optionDonnees.control.Tag.ToString().Contains( "|" ) )
                                    {
                                        valeur = Convert.ToSingle( optionDonnees.control.Tag.ToString().Split( '|' )[1] );
                                    }

                                    // The control's decimal bounds are kept so a reload can
                                    // restore min and max, which the loader accepts only when they
                                    // parse as whole numbers.
                                    minimum = ( optionDonnees.control as NumericUpDown ).Minimum;
                                    maximum = ( optionDonnees.control as NumericUpDown ).Maximum;
                                }
                                else if ( optionDonnees.control is CheckBox )
                                {
                                    // Check boxes save their Checked state as a bool.
                                    valeur = ( optionDonnees.control as CheckBox ).Checked;
                                }
                                else if ( optionDonnees.control is RadioButton )
                                {
                                    // Each radio button of an ON/OFF pair saves a bool. A checked
                                    // button gives true if its name contains "ON"; an unchecked
                                    // one gives true if its name contains "OFF". So a checked
                                    // "...ON" button or an unchecked "...OFF" button both save
                                    // true.
                                    if ( ( optionDonnees.control as RadioButton ).Checked )
                                    {
                                        valeur = optionDonnees.control.Name.Contains( "ON" );
                                    }
                                    else
                                    {
                                        valeur = optionDonnees.control.Name.Contains( "OFF" );
                                    }
                                }
                                else if ( optionDonnees.control is ComboBox )
                                {
                                    // With nothing selected, valeur stays null and the row is
                                    // saved with an empty value, which the loader turns back into
                                    // null.
                                    ComboBox combo = optionDonnees.control as ComboBox;
                                    if ( combo.SelectedItem != null )
                                    {
                                        if ( combo.SelectedItem is ListItem )
                                        {
                                            // List choices are saved as format "ListItem|label"
                                            // with the item's constant as value, the form
                                            // ChargerConfiguration turns back into a ListItem.
                                            format = "ListItem|" + ( (ListItem)combo.SelectedItem ).LabelString;
                                            valeur = ( (ListItem)combo.SelectedItem ).Constant;

                                            // cas particulier du KiStock
                                            if ( this is Kistock_RF )
                                            {
                                                Kistock_RF kis = this as Kistock_RF;
                                                switch ( optionDonnees.nom )
                                                {
                                                    // For Kistock_RF, the probe choice of a channel that
                                                    // is not recorded is saved as 0, whatever the combo
                                                    // box shows.
                                                    case "SondeV1":
                                                        if ( !kis.Voies[0].enregistrer )
                                                        {
                                                            valeur = 0;
                                                        }
                                                        break;
                                                    case "SondeV2":
                                                        if ( !kis.Voies[1].enregistrer )
                                                        {
                                                            valeur = 0;
                                                        }
                                                        break;
                                                    case "SondeV3":
                                                        if ( !kis.Voies[2].enregistrer )
                                                        {
                                                            valeur = 0;
                                                        }
                                                        break;
                                                    // The channel number is the character after
                                                    // "UniteConvV", e.g. "UniteConvV2".Substring(10) is
                                                    // "2", giving Voies index 1.
                                                    case "UniteConvV1":
                                                    case "UniteConvV2":
                                                    case "UniteConvV3":
                                                        // A conversion unit whose channel is not converted is saved
                                                        // as 0, the unit the logger holds for "no conversion".
                                                        if ( !kis.Voies[Convert.ToInt32( optionDonnees.nom.Substring( 10 ) ) - 1].convertir )
                                                        {
                                                            valeur = 0;
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Combo boxes holding other item types save the
                                            // selected position instead, e.g. 2 for the third
                                            // entry.
                                            valeur = combo.SelectedIndex;
                                        }
                                    }
                                }
                                else if ( optionDonnees.control is DateTimePicker )
                                {
                                    // Date pickers save their DateTime value.
                                    valeur = ( optionDonnees.control as DateTimePicker ).Value;
                                }
                                else if ( optionDonnees.control is Label || optionDonnees.control is TextBox || optionDonnees.control is EVBEBEX.ControlIPAdress.CTRL_IPAddress )
                                {
                                    // Labels, text boxes and the IP address control save their
                                    // text. A control of any other type leaves valeur null.
                                    valeur = optionDonnees.control.Text;
                                }

                                // enregistrement de la donnée
                                if(fichier.Tables["Configuration"].Columns.Count<=6)
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, format, optionDonnees.indice, valeur );
                                else
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, format, optionDonnees.indice, valeur, minimum, maximum );
                            }
                            else if ( optionDonnees.valeur is ListItem )
                            {
                                // An unbound option holding a ListItem is flattened the same way
                                // as a combo selection: "ListItem|label" as format and the
                                // constant as value.
                                if( fichier.Tables["Configuration"].Columns.Count <= 6 )
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, "ListItem|" + ( (ListItem)optionDonnees.valeur ).LabelString, optionDonnees.indice, ( (ListItem)optionDonnees.valeur ).Constant );
                                else
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, "ListItem|" + ( (ListItem)optionDonnees.valeur ).LabelString, optionDonnees.indice, ( (ListItem)optionDonnees.valeur ).Constant, minimum, maximum );
                            }
                            else
                            {
                                // Any other unbound option is saved as stored, with its own format
                                // and value and null bounds.
                                if ( fichier.Tables["Configuration"].Columns.Count <= 6 )
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, optionDonnees.format, optionDonnees.indice, optionDonnees.valeur );
                                else
                                    fichier.Tables["Configuration"].Rows.Add( optionDonnees.nom, optionDonnees.adresseMemoire, optionDonnees.typeDotNet, optionDonnees.format, optionDonnees.indice, optionDonnees.valeur, minimum, maximum );
                            }
                        }
                    }
                    else if ( p is Dictionary<string, string> )
                    {
                        // A string-to-string dictionary is taken as the Poste_fixe_2004 unit list:
                        // one Unites row per entry, key as name and value as precision.
                        Dictionary<string, string> donnees = p as Dictionary<string, string>;
                        foreach ( KeyValuePair<string, string> kv in donnees )
                        {
                            fichier.Tables["Unites"].Rows.Add( kv.Key, kv.Value );
                        }
                    }
                    else if ( p is Dictionary<ListItem, Unite> )
                    {
                        // A ListItem-to-Unite dictionary fills Unites_2013, taking the label and
                        // constant from the key and the other columns from the unit.
                        Dictionary<ListItem, Unite> donnees = p as Dictionary<ListItem, Unite>;
                        foreach ( KeyValuePair<ListItem, Unite> kv in donnees )
                        {
                            fichier.Tables["Unites_2013"].Rows.Add( kv.Key.LabelString, kv.Key.Constant, kv.Value.Code, kv.Value.CodeGlobal,
                                kv.Value.Domain, kv.Value.Format, kv.Value.Indice, kv.Value.Info_NumChannel, kv.Value.Info_UniteReference,
                                kv.Value.Soft, kv.Value.UniteLabel );
                        }
                    }
                    else if ( p is List<Unite> )
                    {
                        // A List of Unite also fills Unites_2013, but derives the label and
                        // numeric value from the unit itself.
                        List<Unite> donnees = p as List<Unite>;
                        foreach ( Unite kv in donnees )
                        {
                            // The value column is the code without "U" minus 200, e.g. Code "U205"
                            // gives 5. A code that is not "U" followed by digits throws and makes
                            // the whole save fail.
                            fichier.Tables["Unites_2013"].Rows.Add( kv.UniteLabel, Convert.ToInt32( kv.Code.Replace( "U", "" ) ) - 200, kv.Code, kv.CodeGlobal,
                                kv.Domain, kv.Format, kv.Indice, kv.Info_NumChannel, kv.Info_UniteReference,
                                kv.Soft, kv.UniteLabel );
                        }
                    }
                    else if ( p is byte[] )
                    {
                        // A byte array is taken as the reference unit list, one Unites_Ref row per
                        // byte in order.
                        byte[] donnees = (byte[])p;
                        foreach ( byte b in donnees )
                        {
                            fichier.Tables["Unites_Ref"].Rows.Add( b );
                        }
                    }
                    else if ( p is bool[] )
                    {
                        // Booleans are joined as "1"/"0" with ';' between them, e.g. { true,
                        // false, true } gives "1;0;1", the format ChargerConfiguration splits
                        // back.
                        bool[] donnees = (bool[])p;
                        string chaine = "";
                        string separateur = "";

                        foreach ( bool b in donnees )
                        {
                            int bol = (b ? 1 : 0);
                            chaine += separateur + bol.ToString();
                            separateur = ";";
                        }
                        fichier.Tables["Proprietes"].Rows.Add( prop.Name, prop.PropertyType, chaine );
                    }
                    else if ( p is Poste_fixe_2013.Plage[] )
                    {
                        // Plage arrays are stored one row per range in array order.
                        Poste_fixe_2013.Plage[] donnees = (Poste_fixe_2013.Plage[])p;
                        foreach ( Poste_fixe_2013.Plage plage in donnees )
                        {
                            fichier.Tables["Plage"].Rows.Add( plage.min, plage.max );
                        }
                    }
                    else if ( p is Kistock_RF.Voie[] )
                    {
                        // Each channel is written with its type and unit cast to byte, matching
                        // the byte columns declared for Voies.
                        Kistock_RF.Voie[] donnees = p as Kistock_RF.Voie[];
                        foreach ( Kistock_RF.Voie voie in donnees )
                        {
                            fichier.Tables["Voies"].Rows.Add( voie.nom, (byte)voie.type, voie.convertir, voie.enregistrer, (byte)voie.unite, voie.activerSeuil );
                        }
                    }
                    else if ( p is ICommunication )
                    { }
                    else if ( p.ToString() != "XML_NULL" )
                    {
                        // Any other value goes to Proprietes with the property's name and declared
                        // type, its text form filling the string column. Values whose text is
                        // "XML_NULL", such as the null marker, are left out.
                        fichier.Tables["Proprietes"].Rows.Add( prop.Name, prop.PropertyType, p );
                    }
                }

                // ecriture du fichier
                fichier.WriteXml( fichierConfig, XmlWriteMode.WriteSchema );
            }
            catch ( Exception )
            {
                // Any exception while building or writing ends here; the file may then be missing
                // or incomplete.
                retour = false;
            }

            // Disposed on both outcomes before returning.
            fichier.Dispose();
            return retour;
        }
#pragma warning restore 168

        /// <summary>
        /// Recupère la designation de l'appareil
        /// </summary>
        /// <returns>Designation de l'appareil au sens du fonctionnement du logiciel</returns>
        public override string ToString()
        {
            // Builds family_designation_serial. With the field defaults this gives
            // "Inconnue__00.00.0000", the empty designation leaving two underscores in a row.
            string retour = Famille.ToString() + "_" + Designation + "_" + NumSerieApp;

            return retour;
        }

        /// <summary>
        /// Permet de récupérer l'image de l'appareil
        /// </summary>
        /// <returns>Image represetant l'appareil</returns>
        public virtual Image RecupImage()
        {
            // Base version has no image; ImageAppareil will then keep asking on every read.
            return null;
        }

        /// <summary>
        /// Clone l'appareil
        /// </summary>
        /// <returns>clône de l'appareil</returns>
        public object Clone()
        {
            // MemberwiseClone is shallow: the copy shares the same option list, communication
            // object and image with the original, so changing the clone's options also changes the
            // source's.
            return this.MemberwiseClone();
        }
    }
}
