using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

using SOFT_BUSINESS.Classes.Devices;
using SOFT_DAL;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// classe Page Custom
    /// </summary>
    [Serializable]
    public class CustomPage
    {
        // KEY CONSTANTS 
        public string CHECKDEVICEKEY = "D:{0}.{1}";
        /// <summary>
        /// These key formats are public instance fields, not constants. When the page is saved with
        /// XmlSerializer they are written out, and reading a saved page sets them from the file, so
        /// keys built afterwards follow the stored formats.
        /// </summary>
        public string CHECKCHANNELDEVICEKEY = "DC:{0}.{1}.{2}";
        public string CHECKFXCHANNELDEVICEKEY = "FXC:{0}";
        public string CHECKHARDALARMCHANNELDEVICEKEY = "HA:{0}";
        public string CHECKSOFTALARMDEVICEKEY = "SA:{0}";
        public string CHECKSOFTALARMNODEKEY = "SAN";
        public string CHECKFXNODEKEY = "FX";
       
        #region Properties
        //===================================================
        /// <summary>
        /// Liste des element CheckList
        /// </summary>
        private List<ConfigElement> hcheckList = new List<ConfigElement>();
        /// <summary>
        /// NonSerialized affects only binary serialization. XmlSerializer skips this protected
        /// field anyway, so dataaccess is null on a page that has just been read back.
        /// </summary>
        [NonSerialized]
        protected DataAccess dataaccess = null;
        /// <summary>
        /// Nom de la page
        /// </summary>
        private String name = "";
        /// <summary>
        /// Type de page
        /// </summary>
        private eTypePage typepage = eTypePage.No;
        /// <summary>
        /// Liste des codes devices contenus dans la page
        /// </summary>
        private List<SlaveLink> devicecodeList = null;
        /// <summary>
        /// Liste des alarmes
        /// </summary>
        private List<decimal> alarmlistidconfig = null;
        /// <summary>
        /// Indicateur d'autorisation de refresh des pages
        /// </summary>
        private bool refreshOn = true;
        /// <summary>
        /// Indicateur first refresh
        /// </summary>
        private bool firstRefresh = true;
        /// <summary>
        /// Indicateur refresh
        /// </summary>
        private bool refresh = false;
        /// <summary>
        /// indicateur alarm control refresh
        /// </summary>
        private bool refreshalarmCtrl = false;
        /// <summary>
        /// Liste des fonctions paramétrées à gérer
        /// </summary>
        private List<decimal> computedListFxIdConfig = null;
        /// <summary>
        /// position de l'image (Left, Middle, Right, etc.)
        /// </summary>
        protected int imageposition = 0;
        /// <summary>
        /// nom\chemin du fichier image
        /// </summary>
        protected string imagelocation = "";
        /// <summary>
        /// couleur de fond de la page 
        /// </summary>
        protected Color backcolor = Color.Gray;
        /// <summary>
        /// Nom du  Config de la page
        /// </summary>
        protected string configname = "";
        /// <summary>
        /// controle courant de la page
        /// </summary>
        protected int currentControl = 0;
        /// <summary>
        /// indicateur d'obligation de sélecteur la page dans la même liste des pages
        /// </summary>
        protected bool selected = false;
        /// <summary>
        /// indicateur de mise à jour de la page
        /// </summary>
        protected bool loaded = false;
        /// <summary>
        /// Ordre d'apparition
        /// </summary>
        protected int index = 0;
        /// <summary>
        /// indicateur de masquage de l'arbre en 2D
        /// </summary>
        protected bool maskedtreeview = false;
        /// <summary>
        /// Index du menu a ouvrir
        /// </summary>
        protected string displaymenu = "";
        /// <summary>
        /// Liste des différentes propriétés de Kichart
        /// </summary>
        [XmlArray("Kichart properties")]
        private List<ConfigElement> kichartPropertiesList = null;
        #endregion
        //===================================================
        #region Constructors
        /// <summary>
        /// Constructeur vide
        /// </summary>
        public CustomPage() { }

        /// <summary>
        /// Constructeur avec identification
        /// </summary>
        /// <param name="TypePage">Type de page</param>
        /// <param name="Name">Nom de page</param>
        public CustomPage(eTypePage TypePage, String Name)
        {
            typepage = TypePage;
            name = Name;
            // Here the device list exists from construction. The parameterless constructor leaves
            // it null until the setter or deserialization fills it.
            devicecodeList = new List<SlaveLink>();
        }

        /// <summary>
        /// Constructeur sauvegarde complete
        /// </summary>
        /// <param name="TypePage">Type de page</param>
        /// <param name="Name">Nom de page</param>
        /// <param name="ImageLocation">Nom\chemin du fichier image</param>
        public CustomPage(eTypePage TypePage, String Name, String ImageLocation)
        {
            typepage = TypePage;
            name = Name;
            imagelocation = ImageLocation;
            devicecodeList = new List<SlaveLink>();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Liste des element CheckList
        /// </summary>
        [XmlArray("HCheckList")]
        public List<ConfigElement> HCheckList
        {
            // The setter accepts null, which is why every lookup below first tests HCheckList and
            // then reports unchecked.
            get { return hcheckList; }
            set { hcheckList = value; }
        }
        /// <summary>
        /// Nom de la page
        /// </summary>
        [XmlElement]
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Type de page
        /// </summary>
        [XmlElement]
        public eTypePage TypePage
        {
            get { return typepage; }
            set { typepage = value; }
        }

        /// <summary>
        /// Liste des codes devices contenus dans la page
        /// </summary>
        [XmlElement]
        public List<SlaveLink> DeviceListCode
        {
            get { return devicecodeList; }
            set { devicecodeList = value; }
        }

        /// <summary>
        /// Liste des alarmes
        /// </summary>
        [XmlArray("AlarmListIdConfig")]
        public List<decimal> AlarmListIdConfig
        {
            get
            {
                // The list is created on first read, so this getter never returns null. A null
                // passed to the setter is replaced by an empty list on the next read.
                if (alarmlistidconfig == null) alarmlistidconfig = new List<decimal>();
                return alarmlistidconfig;
            }
            set { alarmlistidconfig = value; }
        }

        /// <summary>
        /// Indicateur d'autorisation de refresh des pages
        /// </summary>
        [XmlIgnore()]
        public bool RefreshOn
        {
            // The refresh flags are XmlIgnore runtime state. A page that has just been loaded
            // starts with RefreshOn and FirstRefresh true and with Refresh and RefreshAlarmCtrl
            // false.
            get { return refreshOn; }
            set { refreshOn = value; }
        }

        /// <summary>
        /// Indicateur First Refresh
        /// </summary>
        [XmlIgnore()]
        public bool FirstRefresh
        {
            get { return firstRefresh; }
            set { firstRefresh = value; }
        }

        /// <summary>
        /// Indicateur Refresh
        /// </summary>
        [XmlIgnore()]
        public bool Refresh
        {
            get { return refresh; }
            set { refresh = value; }
        }

        /// <summary>
        /// Indicateur Refresh pour AlarmCtrl
        /// </summary>
        [XmlIgnore()]
        public bool RefreshAlarmCtrl
        {
            get { return refreshalarmCtrl; }
            set { refreshalarmCtrl = value; }
        }

        /// <summary>
        /// Evenement RefreshStopEventClickHandler
        /// </summary>
        public event EventHandler OnRefreshStopEventClick;

        /// <summary>
        /// Evenement RefreshStartEventClickHandler
        /// </summary>
        public event EventHandler OnRefreshStartEventClick;

        /// <summary>
        /// Liste des fonctions paramétrées à gérer
        /// </summary>
        [XmlArray("ComputedListFxIdConfig")]
        public List<decimal> ComputedListFxIdConfig
        {
            get
            {
                // Uses the same lazy creation as AlarmListIdConfig, so this getter never returns
                // null either.
                if (computedListFxIdConfig == null) computedListFxIdConfig = new List<decimal>();
                return computedListFxIdConfig;
            }
            set { computedListFxIdConfig = value; }
        }

        /// <summary>
        /// procédure permettant de mettre à jour la liste des paramétres devices
        /// utilisée lorsque le type chargé est CommonPage
        /// </summary>
        /// <param name="list">Liste des parametres codes contenues dans le bus courant</param>
        public List<object> GetDeviceList(List<object> list)
        {
            List<object> listresult = new List<object>();
            try
            {
                // Each Slave is paired with device links that have equal Number and Code, and
                // anonymous types compare by value. The output keeps the order of list, and a link
                // stored twice yields its Slave twice. A null devicecodeList or an item that is
                // not a Slave throws inside the try.
                var devicesel = from s in list
                                join sc in devicecodeList on new
                                {
                                    i_number = (s as Slave).Number,
                                    i_code = (s as Slave).Code
                                } equals new
                                {
                                    i_number = sc.Number,
                                    i_code = sc.Code
                                }
                                select s;

                // The query runs here, so an exception thrown during enumeration is also caught
                // below.
                if (devicesel.Count() > 0)
                    listresult = devicesel.ToList();                
            }
            catch (Exception ex)
            {
                // An error gives the same empty list as finding no match.
                string catchExc = ex.Message;
            }
            return listresult;
        }


        /// <summary>
        /// position de l'image (Left, Middle, Right, etc.)
        /// </summary>
        [XmlElement]
        public int ImagePosition
        {
            get { return imageposition; }
            set { imageposition = value; }
        }

        /// <summary>
        /// nom\chemin du fichier image
        /// </summary>
        [XmlElement]
        public string ImageLocation
        {
            get { return imagelocation; }
            set { imagelocation = value; }
        }

        /// <summary>
        /// couleur de fond de la page 
        /// </summary>
        [XmlIgnore]
        public Color BackColor
        {
            get { return backcolor; }
            set { backcolor = value; }
        }

        /// <summary>
        /// couleur de fond de la page sous forme ARGB pour la sérialisation XML
        /// </summary>
        [XmlElement("BackColor")]
        public string BackColorArgb
        {
            get { return backcolor.ToArgb().ToString(CultureInfo.InvariantCulture); }
            set
            {
                int argb;
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb))
                    backcolor = Color.FromArgb(argb);
            }
        }

        /// <summary>
        /// Nom du  Config de la page
        /// </summary>
        [XmlElement]
        public string ConfigName
        {
            get { return configname; }
            set { configname = value; }
        }

        /// <summary>
        /// controle courant de la page
        /// </summary>
        [XmlElement]
        public int CurrentControl
        {
            get { return currentControl; }
            set { currentControl = value; }
        }

        /// <summary>
        /// indicateur d'obligation de sélecteur la page dans la même liste des pages
        /// </summary>
        [XmlElement]
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// indicateur de mise à jour de la page
        /// </summary>
        [XmlIgnore()]
        public bool Loaded
        {
            // This flag is not saved either, so a reloaded page always starts with Loaded false.
            get { return loaded; }
            set { loaded = value; }
        }

        /// <summary>
        /// Ordre d'apparition
        /// </summary>
        [XmlElement]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// indicateur de masquage de l'arbre en 2D
        /// </summary>
        [XmlElement]
        public bool MaskedTreeview
        {
            get { return maskedtreeview; }
            set { maskedtreeview = value; }
        }

        /// <summary>
        /// Index du menu a ouvrir
        /// </summary>
        [XmlElement]
        public string DisplayMenu
        {
            get { return displaymenu; }
            set { displaymenu = value; }
        }
        
        /// <summary>
        /// Liste des différentes propriétés de Kichart
        /// </summary>
        public List<ConfigElement> KichartPropertiesList
        {
            get
            {
                // Uses the same lazy creation, so callers can add properties without a null test.
                if (kichartPropertiesList == null) kichartPropertiesList = new List<ConfigElement>();
                return kichartPropertiesList;
            }
            set { kichartPropertiesList = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the device is checked in the checklist
        /// </summary>
        /// <param name="slave">The device.</param>
        /// <returns></returns>
        public bool IsDeviceChecked(Slave slave)
        {
            string tmp = "";
            // The overload discards the built key. Use the ref overload when the caller needs the
            // key for SetHCheckList.
            return IsDeviceChecked(slave, ref tmp);
        }
        /// <summary>
        /// Determines whether the device is checked in the checklist
        /// </summary>
        /// <param name="slave">The device.</param>
        /// <param name="check_devicekey">The checklist key of the device.</param>
        /// <returns></returns>
        public bool IsDeviceChecked(Slave slave, ref string check_devicekey)
        {
            if (HCheckList != null)
            {
                ConfigElement cfg;
                // The device key is code then number. For example, Code 3 and Number 12 give
                // "D:3.12". SetHCheckList must receive the key in exactly this form to change the
                // entry.
                check_devicekey = string.Format(CHECKDEVICEKEY, slave.Code, slave.Number);
                // A ref parameter cannot be captured in a query expression, so the key is copied
                // to a local before the lookup.
                string key = check_devicekey;
                // Looking up a key adds it unchecked when it is absent, so a query on a new device
                // leaves a false entry in HCheckList, and that entry is saved with the page. This
                // class never removes entries, so the list grows with every key ever queried.
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault(); ;
                if (cfg == null)
                    HCheckList.Add(new ConfigElement(check_devicekey, false));
                // This second lookup cannot return null: either the entry already existed or it
                // was just added with the same key. If the list holds the key twice, only the
                // first entry is read.
                return (from c
                           in HCheckList
                        where c.Key == key
                        select c).FirstOrDefault().IsChecked;
            }
            return false;
        }

        /// <summary>
        /// Determines whether the channel is checked in the checklist
        /// </summary>
        /// <param name="slave">The device.</param>
        /// <param name="channel">The channel.</param>
        /// <returns></returns>      
        public bool IsChannelChecked(Slave slave, Channel channel)
        {
            string tmp = "";
            // Discards the channel key, like the device overload.
            return IsChannelChecked(slave, channel, ref tmp);
        }

        /// <summary>
        /// procédure permettant de savoir si le canal est check ou non
        /// </summary>
        /// <param name="slave">The device.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="check_channeldevicekey">The checklist key of the channel.</param>
        /// <returns>
        /// 	<c>true</c> if the channel is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsChannelChecked(Slave slave, Channel channel, ref string check_channeldevicekey)
        {
            if (HCheckList != null)
            {
                ConfigElement cfg;
                // The channel key adds the channel number after code and number. For example, Code
                // 3, Number 12 and channel 5 give "DC:3.12.5", so equal channel numbers on
                // different devices stay separate entries.
                check_channeldevicekey = string.Format(CHECKCHANNELDEVICEKEY, slave.Code, slave.Number, channel.Number);
                string key = check_channeldevicekey;
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault(); ;
                if (cfg == null)
                    HCheckList.Add(new ConfigElement(check_channeldevicekey, false));
                return (from c
                           in HCheckList
                        where c.Key == key
                        select c).FirstOrDefault().IsChecked;
            }
            return false;
        }

        /// <summary>
        /// procédure permettant de savoir si la fonction paramétrée est check ou non
        /// </summary>
        /// <param name="cf">The computed function.</param>
        /// <returns>
        /// 	<c>true</c> if the computed function is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFxChannelChecked(ComputedFunction cf)
        {
            string tmp = "";
            // Discards the key, which is "FX" when cf is null.
            return IsFxChannelChecked(cf, ref tmp);
        }

        public bool IsFxChannelChecked(ComputedFunction cf, ref string check_fxchannelkey)
        {
            if (HCheckList != null)
            {
                ConfigElement cfg;
                // A null function maps to the single "FX" node key, which gives the functions node
                // its own check state beside the per-function "FXC:{IdFonction}" entries. The
                // format has no placeholder, so string.Format returns it unchanged.
                if (cf != null)
                    check_fxchannelkey = string.Format(CHECKFXCHANNELDEVICEKEY, cf.IdFonction);
                else
                    check_fxchannelkey = string.Format(CHECKFXNODEKEY);
                string key = check_fxchannelkey;
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault();
                if (cfg == null)
                    HCheckList.Add(new ConfigElement(check_fxchannelkey, false));
                return (from c
                           in HCheckList
                        where c.Key == key
                        select c).FirstOrDefault().IsChecked;
            }
            return false;
        }

        public bool IsHardAlarmChecked(AlarmConfig AlarmConfig)
        {
            string tmp = "";
            return IsHardAlarmChecked(AlarmConfig, ref tmp);
        }
        public bool IsHardAlarmChecked(AlarmConfig AlarmConfig, ref string check_aldevicekey)
        {
            if (HCheckList != null)
            {
                ConfigElement cfg;
                check_aldevicekey = string.Format(CHECKHARDALARMCHANNELDEVICEKEY, AlarmConfig.Id);
                string key = check_aldevicekey;
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault(); ;
                if (cfg == null)
                    HCheckList.Add(new ConfigElement(check_aldevicekey, false));
                return (from c
                           in HCheckList
                        where c.Key == key
                        select c).FirstOrDefault().IsChecked;
            }
            return false;
        }

        public bool IsSoftAlarmChecked(AlarmConfig AlarmConfig)
        {
            string tmp = "";
            // Discards the key, which is "SAN" when the alarm is null.
            return IsSoftAlarmChecked(AlarmConfig, ref tmp);
        }
        public bool IsSoftAlarmChecked(AlarmConfig AlarmConfig, ref string check_softalkey)
        {
            if (HCheckList != null)
            {
                ConfigElement cfg;
                // A null alarm selects the "SAN" node key, otherwise "SA:{Id}" is used. Hard
                // alarms use the "HA:" prefix, so one alarm id ticked both as hard and as soft
                // keeps two separate entries.
                if (AlarmConfig != null)
                    check_softalkey = string.Format(CHECKSOFTALARMDEVICEKEY, AlarmConfig.Id);
                else
                    check_softalkey = string.Format(CHECKSOFTALARMNODEKEY);
                string key = check_softalkey;
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault(); ;
                if (cfg == null)
                    HCheckList.Add(new ConfigElement(check_softalkey, false));
                return (from c
                           in HCheckList
                        where c.Key == key
                        select c).FirstOrDefault().IsChecked;
            }
            return false;
        }

        /// <summary>
        /// Procédure permettant de positionner des éléments à false ou true dans la liste des éléments uniquement utilisée avec les pages de customisations
        /// </summary>
        /// <param name="key">clé des elements à modifier</param>
        /// <param name="ischecked">vrai ou false</param>
        public void SetHCheckList(string key, bool ischecked)
        {
            ConfigElement cfg;
            if (HCheckList != null)
            {
                cfg = (from c
                           in HCheckList
                       where c.Key == key
                       select c).FirstOrDefault();
                // An unknown key is ignored rather than added, so a key can only be set after one
                // of the Is...Checked methods has created its entry. Only the first entry with
                // that key is updated.
                if (cfg != null)
                {
                    cfg.IsChecked = ischecked;
                }
            }
        }
        #endregion
    }
}
