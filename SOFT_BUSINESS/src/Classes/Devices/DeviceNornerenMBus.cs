/*
 * Represents one field device reached over a serial or TCP/IP dialog, and drives it through a
 * protocol object chosen from the dialog type. DeviceIdentification probes the device and loads
 * its option records (register addresses and formats) from the device configuration database. It
 * also switches to the 2013 protocol when the device answers it, then fills channels, units,
 * serial number and alarm configurations. ReadValues runs once per acquisition cycle: it reads one
 * register block, appends a Mesure per enabled channel to the caller's list, and moves alarms
 * between AlarmOnList and AlarmOffList. WriteCapteur_NumericAfficheurValues packs another slave's
 * measures into a register block and writes it to this device. deviceOptionList, the protocol
 * objects, Device2013 and Ethernet are state shared by these calls, so identification or a lazy
 * option load has to come before any read.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

using System.Configuration;

using SOFT_DIALOG;
using SOFT_ACTIONS.MBUS.IDENTIFICATION;
using SOFT_BUSINESS.Protocoles;
using static SOFT_BUSINESS.Protocoles.Module_ProtocolesNornerenMBus;
using SOFT_UTILS.RESSOURCES;
using SOFT_UTILS;
using System.Diagnostics;
using System.Threading;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Extends Slave with protocol-specific identification, reading and writing. The two public
    /// alarm lists carry XmlIgnore, so XmlSerializer leaves them out and they only hold runtime
    /// state.
    /// </summary>
    [Serializable()]
    public class DeviceNornerenMBus : Slave, IDisposable
    {
        
      /// <summary>
      /// Option-key prefix for devices that answer the 2013 protocol. DeviceIdentification copies
      /// it into cstgenericdevicekey once a serial device is rediscovered as 2013, and the TCP path
      /// and the 2013 branches of the other methods use the same prefix directly.
      /// </summary>
      public const string cstgenericpostefixe2013 = "NORNEREN_PF2013";
      /// <summary>
      /// An instance field rather than a constant because identification overwrites it with the
      /// 2013 prefix. Every serial-path option lookup builds its key as this value, a pipe and
      /// Code, so after the switch all later lookups on this instance fetch the 2013 records.
      /// </summary>
      public string cstgenericdevicekey = "NORNEREN_200_300";
      /// <summary>
      /// Protocol key passed as the second argument of every GetDeviceOptions call in this class.
      /// </summary>
      public const string cstprotocolkey = "P0";

      /// <summary>
      /// Serial protocol object. It is created by the constructor for serial dialogs, or lazily by
      /// DeviceIdentification, InitProtocole and the write method, and Dispose releases it. The
      /// XmlIgnore attribute applies only to this field, not to the TCP field below.
      /// </summary>
      [XmlIgnore()]
      private DeviceProtocoleNornerenMBus deviceProtocoleMBus = null;
      /// <summary>
      /// TCP/IP protocol object. It is used whenever Ethernet is true and is created on the same
      /// lazy pattern as the serial one.
      /// </summary>
      private DeviceProtocoleNornerenMBusTcpIp deviceProtocoleMBusTcpIp = null;

        //AFFICHEUR NORNEREN 200/300
      public const int cst200300_Afficheur_Typeentree = 208; //adresse ou s'affiche l'info analogique/numerique

      //activation des voies 
      public const int cst200300_Afficheur_Activation_V1 = 600; 
      /// <summary>
      /// Activation registers of deported channels 1 to 3. Identification reads them through an
      /// array indexed by channel.Number minus 1, so only channel numbers 1 to 3 have an entry.
      /// </summary>
      public const int cst200300_Afficheur_Activation_V2 = 608; 
      public const int cst200300_Afficheur_Activation_V3 = 616; 

      /// <summary>
      /// The flags below are filled by reference from the protocol's IdentificationAppareil.
      /// psychro and ajoutSortiesAnalogic are only passed on the TCP path, so on a serial device
      /// they keep their last value.
      /// </summary>
      private bool afficheur = false;
      private bool only220v = false;
      private bool modbus = false;
      private bool psychro = false;
      private bool ajoutSortiesAnalogic=false;
      private bool sqr = false;
      private bool relais = false;
      private bool dixiemePa = false;
      /// <summary>
      /// Only stored and returned through its property in this class.
      /// </summary>
      private IdentificationProperties identificationProperties = null;
      /// <summary>
      /// Starts as Analogic. Identification sets it from a register read on 2004 display devices,
      /// and ReadAfficheurModePf2013 sets it on 2013 devices.
      /// </summary>
      private AfficheurMode afficheurMode = AfficheurMode.Analogic;

      /// <summary>
      /// Nullable so that "never executed" can be told apart from any real time. This class only
      /// stores and returns it.
      /// </summary>
      System.Nullable<DateTime> lastTimeExecCommand;

      

      /// <summary>
      /// Serial identification replaces this list with three empty SlaveLink entries for the two
      /// display device codes, one per deported channel.
      /// </summary>
      private List<SlaveLink> deportedchannels = new List<SlaveLink>();

      /// <summary>
      /// Cached option records for this device, null until the first lookup. ReadValues and the
      /// write method load it when it is null, while AddDefaultAlarms calls Where on it directly.
      /// AddDefaultAlarms therefore relies on an earlier load by identification or ReadValues.
      /// </summary>
      List<DeviceOption> deviceOptionList = null;

      /// <summary>
      /// Alarms currently raised, one entry per alarm config id (alIdSoft).
      /// AddAlarmOnForAlarmConfig adds to it and AddAlarmOffForAlarmConfig removes from it.
      /// </summary>
      [XmlIgnore]
      public List<Alarm> AlarmOnList = new List<Alarm>();
      /// <summary>
      /// Alarms that have returned to normal. An id found here is not reported off a second time,
      /// and the id is removed again when the alarm is raised anew.
      /// </summary>
      [XmlIgnore]
      public List<Alarm> AlarmOffList = new List<Alarm>();
      

      private List<Mesure> svlastmesurelist = new List<Mesure>();

      /// <summary>
      /// ReadValues resets this to false in its finally block, whether the read succeeds or throws.
      /// </summary>
      private bool firstread=false;

      /// <summary>
      /// XmlSerializer can only build instances through a public parameterless constructor like
      /// this one. It leaves both protocol objects null and Ethernet at its default, so the lazy
      /// creation in the other methods supplies the protocol later.
      /// </summary>
      public DeviceNornerenMBus()
      {
      }

      /// <summary>
      /// Passes the database's DataAccess to the base Slave. It then picks exactly one protocol
      /// object and sets Ethernet from the dialog type; any other dialog type leaves both objects
      /// null and Ethernet unchanged.
      /// </summary>
      public DeviceNornerenMBus(Dialog Dialog, Database Database, AppSettingsSection Settings)
          : base(Dialog, Database.DataAccess, Settings)
      {
          switch (Dialog.DialogType)
          {
              case Dialog.eDialogType.eDIALOG_SERIE:
                  Ethernet = false;
                  deviceProtocoleMBus = new DeviceProtocoleNornerenMBus(Dialog);
                  break;
              case Dialog.eDialogType.eDIALOG_ETHERNET:
                  Ethernet = true;
                  deviceProtocoleMBusTcpIp = new DeviceProtocoleNornerenMBusTcpIp(Dialog);
                  break;
          }
      }
      
      //loadings device
      public System.Nullable<DateTime> LastTimeExecCommand
      {
          get
          {
              return lastTimeExecCommand;
          }
          set
          {
              lastTimeExecCommand = value;
          }
      }

      public bool Afficheur
      {
          get
          {
              return afficheur;
          }
          set
          {
              afficheur = value;
          }
      }
      public bool Only220v
      {
          get
          {
              return only220v;
          }
          set
          {
              only220v = value;
          }
      }
      public bool Modbus
      {
          get
          {
              return modbus;
          }
          set
          {
              modbus = value;
          }
      }

      public bool Psychro
      {
          get
          {
              return psychro;
          }
          set
          {
              psychro = value;
          }
      }
      
      public bool AjoutSortiesAnalogic
      {
          get
          {
              return ajoutSortiesAnalogic;
          }
          set
          {
              ajoutSortiesAnalogic = value;
          }
      }

      public bool Sqr
      {
          get
          {
              return sqr;
          }
          set
          {
              sqr = value;
          }
      }
      public bool Relais
      {
          get
          {
              return relais;
          }
          set
          {
              relais = value;
          }
      }
      public bool DixiemePa
      {
          get
          {
              return dixiemePa;
          }
          set
          {
              dixiemePa = value;
          }
      }
      public IdentificationProperties IdentificationProperties
      {
          get
          {
              return identificationProperties;
          }
          set
          {
              identificationProperties = value;
          }
      }
      /// <summary>
      /// Display input mode found during identification. Numeric means the device showed 1 in its
      /// display-type register.
      /// </summary>
      public AfficheurMode AfficheurMode
      {
          get
          {
              return afficheurMode;
          }
          set
          {
              afficheurMode = value;
          }
      }
      /// <summary>
      /// The setter replaces the whole list; identification assigns a fresh three-entry list rather
      /// than reusing this one.
      /// </summary>
      public List<SlaveLink> DeportedChannels
      {
          get
          {
              return deportedchannels;
          }
          set
          {
              this.deportedchannels = value;
          }
      }

      /// <summary>
      /// Cleared by every ReadValues call in its finally block.
      /// </summary>
      public bool Firstread
      {
          get
          {
              return firstread;
          }
          set
          {
              firstread = value;
          }
      }
      
      /// <summary>
      /// deviceinfo is the slave number as a boxed int on a serial dialog, and an IP address on an
      /// Ethernet dialog. The method returns true only when the device answered and its channels
      /// were identified; the serial number read does not decide the result. Exceptions are
      /// rethrown after the database handle is closed.
      /// </summary>
      public override bool DeviceIdentification(object deviceinfo, ref object returnobject)
      {
          bool retour = false;

          ResultatComm resultat = ResultatComm.COMM_OK;

          DeviceConfig dc = null;

          // Local slave number. It is copied into Number once the device has answered, and the
          // later display register reads compare against the field this.number.
          int number = 0;
             
          //protocole 2013 waring gammedetail
          eGammePf2013 gammepf2013 = eGammePf2013.Init;

          switch (this.Dialog.DialogType)
          {
              case Dialog.eDialogType.eDIALOG_SERIE:
                  try
                  {
                      // Covers instances built by the parameterless constructor, which has no
                      // protocol object yet.
                      if (deviceProtocoleMBus == null)
                      {
                          deviceProtocoleMBus = new DeviceProtocoleNornerenMBus(this.Dialog);
                      }

                      // An unboxing cast, so deviceinfo must be a boxed int; any other type throws
                      // InvalidCastException here.
                      number = (int)deviceinfo;

                      dc = new DeviceConfig(dataaccess.Filelocation);

                      // First lookup uses the 2004 key (or the 2013 key if an earlier call already
                      // switched cstgenericdevicekey), joined to Code with a pipe.
                      deviceOptionList = dc.GetDeviceOptions(cstgenericdevicekey + "|" + Code, cstprotocolkey);

                      dc.DbClose();

                      String description = "";

                      // The protocol closes or keeps the link after each read according to the
                      // slave's ReadWithClose setting, which is copied before every exchange.
                      deviceProtocoleMBus.ReadCapteurWithClose = ReadWithClose;

                      bool retourpf2013 = false;
                      string codescan = "";

                      gammepf2013 = eGammePf2013.Init;

                      // First probe. By reference it fills the display and power flags, version,
                      // domain, range, a text description, whether the device speaks the 2013
                      // protocol (retourpf2013), the 2013 range and the scanned device code.
                      resultat = deviceProtocoleMBus.IdentificationAppareil((object)number, deviceOptionList, ref afficheur, ref only220v, ref modbus,ref sqr,ref relais , ref dixiemePa,
                          ref version,ref domainnumber,ref gammenumber ,ref description,ref retourpf2013,ref gammepf2013,ref codescan);

                      //si norneren 2013 : redecouverte en PF2013, log
                      if (retourpf2013 && resultat == ResultatComm.COMM_OK)
                      {
                          // A device that answers the 2013 protocol is probed a second time.
                          // Device2013 is set on both the slave and the protocol, the key switches
                          // to the 2013 prefix, and the options are reloaded so that the second
                          // probe reads 2013 register addresses; its result decides success.
                          Device2013 = retourpf2013;
                          deviceProtocoleMBus.Device2013 = Device2013;

                          dc = new DeviceConfig(dataaccess.Filelocation);
                          cstgenericdevicekey = DeviceNornerenMBus.cstgenericpostefixe2013;
                          //permet de charger les options aussi sur le pf2013
                          deviceOptionList = dc.GetDeviceOptions(cstgenericdevicekey + "|" + Code, cstprotocolkey);
                          dc.DbClose();


                          deviceProtocoleMBus.ReadCapteurWithClose = ReadWithClose;
                          // The protocol object needs the same key prefix for its own option-based
                          // reads.
                          deviceProtocoleMBus.genericdevicekey = cstgenericdevicekey;
                          resultat = deviceProtocoleMBus.IdentificationAppareil((object)number, deviceOptionList, ref afficheur, ref only220v, ref modbus, ref sqr, ref relais, ref dixiemePa,
                              ref version, ref domainnumber, ref gammenumber, ref description, ref retourpf2013, ref gammepf2013, ref codescan);
                      }
                          
                      if (resultat == ResultatComm.COMM_OK)
                      {
                          // Number is only assigned when the probe succeeded, so a failed call
                          // leaves the previous slave number in place.
                          Number = number;

                          if (Device2013)
                          {
                              // 2013 domains are stored 20 higher than the device reports, so
                              // domain 1 becomes 21; the TCP path applies the same shift. Code is
                              // replaced by the code scanned from the device.
                              domainnumber += 20;
                              code = codescan;
                          }

                          // Identification attributes handed to SqlLoadDeviceDetectInfos; the
                          // range enum is stored as its integer value.
                          DeviceAttribute[] deviceinfoattribute = new DeviceAttribute[3]
                          {
                            new DeviceAttribute("gamme",(int)gammenumber,eDeviceAttributeOrigin.DeviceInfo),
                            new DeviceAttribute("domaine",domainnumber,eDeviceAttributeOrigin.DeviceInfo),
                            new DeviceAttribute("codeappareil",this.Code,eDeviceAttributeOrigin.DeviceInfo)
                          };


                          this.SqlLoadDeviceDetectInfos(deviceinfoattribute);

                          // Options are fetched again with the current Code, which on 2013 devices
                          // is the scanned code assigned above.
                          deviceOptionList = dc.GetDeviceOptions(cstgenericdevicekey + "|" + Code, cstprotocolkey);

                          //300
                          if ((gammenumber == eGamme.G_300 || 
                               gammenumber == eGamme.G_CPE300 || 
                               gammenumber == eGamme.G_CPATHA)
                               && domainnumber == 1)
                          {
                              // Only the 300-family ranges in domain 1 get the device description
                              // appended to their name. A 2013 device has domain 21 by now, so it
                              // never matches.
                              name = name + description;

                          }

                          // The " H" suffix marks a device that reported the 220 V-only flag.
                          if (only220v)
                              name = name + " H";

                          // Must run before IdentificationChannels and before the loops below,
                          // which configure the existing entries of this.Channels rather than
                          // creating them.
                          this.AddChannels();

                          // Starts as a string. The 2004 protocol returns a raw character string
                          // of unit words, and the 2013 branch casts the result to List<Channel>,
                          // which yields null when it is not one.
                          object objectchannels = "";

                          resultat = deviceProtocoleMBus.IdentificationChannels((object)number, deviceOptionList, ref objectchannels);

                          //Channels par défaut pour ce type  
                          if (!Device2013)
                          {
                              if (resultat == ResultatComm.COMM_OK)
                              {
                                  // The 2004 reply holds one unit word per channel. Channel index
                                  // i sits at character position i*2+1, so index 0 reads position
                                  // 1 and index 2 reads position 5.
                                  string chars = objectchannels.ToString();
                                  int channelnumber;
                                  int unitnumber;

                                  // Unit table for one application, searched by Indice for each
                                  // channel.
                                  List<Unite> unitslist = dc.GetUnitsByApplication("OBLEVO");

                                  for (int i = 0; i < this.Channels.Count; i++)
                                  {
                                      Channel channel = this.Channels[i];
                                      channelnumber = i * 2 + 1;

                                      unitnumber = (int)deviceProtocoleMBus.MultipleReadDatas(chars, channelnumber, 4);

                                      // A zero or negative unit word disables the channel, and
                                      // later reads skip it.
                                      if (unitnumber <= 0)
                                      {
                                          channel.Enabled = false;
                                          continue;
                                      }

                                      // The low byte is the unit number and bits 8 to 10 give the
                                      // digit count. For example, a word of 0x0205 gives unit 5
                                      // with 2 decimals.
                                      channel.UnitNumber = unitnumber & 0x00FF;
                                      //datadigit
                                      channel.DigitNumber = (unitnumber & 0x700) >> 8;

                                      //prise du dernier code unite du global
                                      channel.UniteCode = "U0";
                                      channel.UniteCodeGlobal = "AUCUNE";
                                      // The database format, when present, overrides the digit
                                      // count with its length minus 2; format "0.00" has length 4
                                      // and gives 2 decimals. A unit missing from the table keeps
                                      // U0 and the global code set just above.
                                      if (unitslist.Count > 0)
                                      {
                                          Unite u = unitslist.Where(tu => tu.Indice == channel.UnitNumber).FirstOrDefault();

                                          if (u != null)
                                          {
                                              channel.DigitNumber = (String.IsNullOrEmpty(u.Format)) ? channel.DigitNumber : u.Format.Length - 2;
                                              channel.UniteCode = u.Code;
                                              channel.UniteCodeGlobal = u.CodeGlobal;
                                          }
                                      }


                                      channel.Enabled = true;
                                  }

                                  // The serial-number result is overwritten on the next line, so a
                                  // failed serial read does not fail identification.
                                  retour = ReadSerialNumber((object)number, deviceOptionList);

                                  AddDefaultAlarms();
                                  retour = true;
                              }

                              //200 300
                              if (Code == "NORNEREN_ATE300" || Code == "NORNEREN_ATT300")
                              {
                                  // These two codes have three deported display channels, each
                                  // given an empty link.
                                  this.deportedchannels = new List<SlaveLink>(3) { new SlaveLink(), new SlaveLink(), new SlaveLink() };

                                  string charafficheur = "";
                                  //si numerique : indication que cela vaut 1 sinon 0
                                  resultat = deviceProtocoleMBus.ReadCapteur(cst200300_Afficheur_Typeentree, this.number, 2, 0, ref charafficheur);

                                  if (charafficheur.Length == 9)
                                  {
                                      if (charafficheur[0] == this.number
                                          && Strings.StringAscW(charafficheur[1]) < 128)
                                      {
                                          if (deviceProtocoleMBus.MultipleReadDatas(charafficheur, 0, 4) == 1)
                                          {
                                              this.afficheurMode = AfficheurMode.Numeric;
                                          }
                                          else
                                          {
                                              this.afficheurMode = AfficheurMode.Analogic;
                                          }
                                      }
                                  }
                                  //si afficheur numerique, il faut chercher les unités des voies deportées
                                  int[] adressesdevoies = new int[3] { cst200300_Afficheur_Activation_V1, cst200300_Afficheur_Activation_V2, cst200300_Afficheur_Activation_V3 };

                                  // Reads each channel's activation register 100 ms after the
                                  // previous exchange. A channel reported as 0 gets unit code U0,
                                  // and failed or malformed replies leave its unit as it was.
                                  foreach (Channel channel in this.channels)
                                  {
                                      Thread.Sleep(100);   

                                      string charcannel = "";
                                      resultat = deviceProtocoleMBus.ReadCapteur(adressesdevoies[channel.Number - 1], this.number, 2, 0, ref charcannel);

                                      if (charcannel.Length == 9)
                                      {
                                          if (charcannel[0] == this.number
                                              && Strings.StringAscW(charcannel[1]) < 128)
                                          {
                                              if (deviceProtocoleMBus.MultipleReadDatas(charcannel, 0, 4) == 0)
                                              {
                                                  channel.UniteCode = "U0";
                                              }
                                          }
                                      }

                                  }
                              }
                          }
                          else
                          {
                              //protocole 2013 et log au dessus
                              if (resultat == ResultatComm.COMM_OK)
                              {
                                  //charge les unites de chacuns des channels (loadunits)
                                  this.channels = PF2013.LoadUnits(dc, objectchannels as List<Channel>);

                                  // As on the 2004 branch, the serial-number result is replaced by
                                  // true. The channels were rebuilt just above by LoadUnits from
                                  // the list the protocol returned.
                                  retour = ReadSerialNumber((object)number, deviceOptionList);

                                  AddDefaultAlarms();
                                  retour = true;
                              }

                              //test présence d'un CA310
                              if (this.Name == "CA310")
                              {
                                  // One device name triggers a read of the display mode register;
                                  // only afficheurMode changes, and the returned bool is not kept.
                                  bool readres = ReadAfficheurModePf2013((object)number, deviceOptionList);
                              }
                          }
                      }
                  }
                  catch (Exception ex)
                  {
                      // The exception is rethrown, and the finally block closes the configuration
                      // database on every exit from the serial branch.
                      throw ex;
                  }
                  finally
                  {
                      dc.DbClose();
                  }
                  break;
              // TCP devices are always treated as 2013 devices, and the IP address comes from
              // deviceinfo's string form.
              case Dialog.eDialogType.eDIALOG_ETHERNET:
                  {
                      Device2013 = true;
                      IpAdress = deviceinfo.ToString();
                          
                      if (deviceProtocoleMBusTcpIp == null)
                      {
                          deviceProtocoleMBusTcpIp = new DeviceProtocoleNornerenMBusTcpIp(this.Dialog);
                      }

                      // Whatever cstgenericdevicekey holds, the TCP path always looks up options
                      // under the 2013 prefix.
                      dc = new DeviceConfig(dataaccess.Filelocation);

                      //toujours n cas de communication TCP personnalisation 2013 des clefs
                      deviceOptionList = dc.GetDeviceOptions("NORNEREN_PF2013" + "|" + Code, cstprotocolkey);

                      dc.DbClose();

                      deviceProtocoleMBusTcpIp.ReadCapteurWithClose = ReadWithClose;

                      // Unlike the serial probe, this call returns the slave number by reference
                      // along with the code, psychrometer and extra analog output flags and the
                      // 2013 range.
                      resultat = deviceProtocoleMBusTcpIp.IdentificationAppareil(deviceinfo, deviceOptionList, 
                          ref number, ref afficheur, ref only220v, ref modbus,ref sqr, ref relais,ref psychro, ref ajoutSortiesAnalogic, ref dixiemePa,
                          ref version, ref domainnumber, ref gammenumberpf2013, ref code);

                      if (resultat == ResultatComm.COMM_OK)
                      {
                           Number=number;

                           // The same +20 domain shift as on serial 2013 devices, so domain 2 is
                           // stored as 22.
                           domainnumber += 20;

                           DeviceAttribute[] deviceinfoattribute = new DeviceAttribute[3]
                           {
                           new DeviceAttribute("gamme",(int)gammenumberpf2013,eDeviceAttributeOrigin.DeviceInfo),
                           new DeviceAttribute("domaine",domainnumber,eDeviceAttributeOrigin.DeviceInfo),
                           new DeviceAttribute("codeappareil",this.Code,eDeviceAttributeOrigin.DeviceInfo)
                           };


                          this.SqlLoadDeviceDetectInfos(deviceinfoattribute);

                          deviceOptionList = dc.GetDeviceOptions("NORNEREN_PF2013" + "|" + Code, cstprotocolkey);

                          this.AddChannels();

                          object objectchannels = "";
                          // Channel identification again goes through the TCP protocol object and
                          // the slave number the device reported.
                          resultat = deviceProtocoleMBusTcpIp.IdentificationChannels((object)number, deviceOptionList, ref objectchannels);

                          if (resultat == ResultatComm.COMM_OK)
                          {
                              //charge les unites de chacuns des channels (loadunits)
                              this.channels = PF2013.LoadUnits(dc, objectchannels as List<Channel>);

                              retour = ReadSerialNumber((object)number, deviceOptionList);
                              //lecture des alarmes sur chaque voie réglées en mode normal/alarm

                              AddDefaultAlarms();
                              // As on the serial path, the serial-number result does not affect
                              // the return value.
                              retour = true;
                          }
                              
                          // The same name check as on the serial path; ReadAfficheurModePf2013
                          // picks the TCP protocol because Ethernet is true.
                          if (this.Name == "CA310")
                          {
                              bool readres = ReadAfficheurModePf2013((object)number, deviceOptionList);
                          }
                      }

                      break;

                  }
          }
          
          // Still false when the device did not answer, or when channel identification failed.
          return retour;


      }
      
      /// <summary>
      /// Builds alarmsconfiglist, keeping any entries already there. On 2004 devices it adds one
      /// config per LED and relay alarm whose option exists and whose register answers. On 2013
      /// devices it adds one LED config per managed alarm channel, without duplicates. Exceptions
      /// are rethrown.
      /// </summary>
      public void AddDefaultAlarms()
      {
          DeviceConfig dc = null;
          try
          {
              // A missing list is created here so that both branches can append to it.
              if (alarmsconfiglist == null)
              {
                  alarmsconfiglist = new List<AlarmConfig>();
              }

              IEnumerable<DeviceOption> enumerabledoptions;


              if (!Device2013)
              {
                  //lit les états des alarmes et rajoute les alarmesconfigs à la liste
                  //led
                  for (int i = 1; i <= this.NbAlarmsLed; i++)
                  {
                      // For LED alarm i, the first option whose Key contains the matching alarm
                      // name supplies the register. The query runs inside the iteration, so it
                      // sees the current i.
                      enumerabledoptions = deviceOptionList.Where(option => option.Key.Contains("voieAlarme" + i.ToString()));
                      

                      if (enumerabledoptions.Count() > 0)
                      {
                          int address = Convert.ToInt32(enumerabledoptions.FirstOrDefault().AdresseValue);

                          ResultatComm resultat = ResultatComm.COMM_OK;

                          int val = 0;

                          // The register value becomes the config's value. With slave 5 and i 2
                          // the alarm file name is "5.AL2".
                          resultat = deviceProtocoleMBus.ReadCapteur(address, number, ref val);

                          if (resultat == ResultatComm.COMM_OK)
                          {
                              String nomfic = Number.ToString() + '.' + "AL" + i.ToString();
                              alarmsconfiglist.Add(new AlarmConfig(Alarm.eTypeAlarm.Voyant, Code, Number, val, nomfic));
                          }
                      }
                  }


                  //relais
                  for (int i = 1; i <= this.NbRelays; i++)
                  {
                      // Relays search the same option key pattern as LEDs, so relay i reads the
                      // same register as LED alarm i. Only the alarm type (Relais) and the "RL"
                      // prefix in the file name differ.
                      enumerabledoptions = deviceOptionList.Where(option => option.Key.Contains("voieAlarme" + i.ToString()));

                      if (enumerabledoptions.Count() > 0)
                      {
                          int address = Convert.ToInt32(enumerabledoptions.FirstOrDefault().AdresseValue);

                          ResultatComm resultat = ResultatComm.COMM_OK;

                          int val = 0;

                          resultat = deviceProtocoleMBus.ReadCapteur(address, number, ref val);

                          if (resultat == ResultatComm.COMM_OK)
                          {
                              String nomfic = Number.ToString() + '.' + "RL" + i.ToString();
                              alarmsconfiglist.Add(new AlarmConfig(Alarm.eTypeAlarm.Relais, Code, Number, val, nomfic));
                          }
                      }
                  }

                  
                  //capteur CPE30 n'a pas les options nbledalarm pour les 2 premier capteurs ,pareil que dessus
                  if (Code == "NORNEREN_CPE30")
                  {
                      // This code gets one extra LED alarm with value 1 and file name
                      // "<Number>.AL1", added without reading any register.
                      int val = 1;
                      String nomfic = Number.ToString() + '.' + "AL" + val.ToString();
                      alarmsconfiglist.Add(new AlarmConfig(Alarm.eTypeAlarm.Voyant, Code, Number, val, nomfic));
                      
                  }

                  // Runs after every 2004 config is in the list, because it pairs config index i
                  // with register 804 + 10*i.
                  ReadConfigAlarm();

              }
              else
              {

                  for (int i = 1; i <= this.NbAlarmsLed; i++)
                  {
                      // 2013 options are matched on Name, not Key. Each of the NbAlarmsLed entries
                      // gives the register block of one alarm mode.
                      enumerabledoptions = deviceOptionList.Where(option => option.Name.Contains("modeAlarme" + i.ToString()));

                      if (enumerabledoptions.Count() > 0)
                      {
                          int address = Convert.ToInt32(enumerabledoptions.FirstOrDefault().AdresseValue);

                          ResultatComm resultat = ResultatComm.COMM_OK;

                          byte[] chars = new byte[0];

                          // The same 10-unit read goes through whichever transport the device
                          // uses.
                          if (!Ethernet)
                          {
                              resultat = deviceProtocoleMBus.ReadCapteur(address, number, 10, 0, ref chars);
                          }
                          else
                              resultat = deviceProtocoleMBusTcpIp.ReadCapteur((byte)number, address, 10, ref chars);

                          if (resultat == ResultatComm.COMM_OK)
                          {
                              // The short at offset 0 says whether the alarm is active, and the
                              // short at offset 10 gives the channel it watches. 255 means no
                              // channel is managed and 0 means the alarm is inactive; either one
                              // skips the entry.
                              int temp = ConvUtils.CalculShortDeTrame(chars, 0);
                              int alarmmanaged = ConvUtils.CalculShortDeTrame(chars, 10);

                              if (alarmmanaged != 255 && temp != 0)
                              {
                                  // Skips a channel that already has a config for this slave, so
                                  // repeated calls do not add duplicates. The device channel is
                                  // zero-based while configs are one-based: a managed channel of 0
                                  // becomes channel 1 and file "5.AL1" on slave 5.
                                  bool add = true;
                                  foreach (AlarmConfig alc in alarmsconfiglist)
                                  {
                                      if (alc.AlarmConfigConditionList[0].NumEsclave == Number && alc.AlarmConfigConditionList[0].Channel == alarmmanaged + 1)
                                      {
                                          add = false;
                                          break;
                                      }
                                  }

                                  if (add)
                                  {
                                      String nomfic = Number.ToString() + '.' + "AL" + (alarmmanaged+1).ToString();
                                      alarmsconfiglist.Add(new AlarmConfig(Alarm.eTypeAlarm.Voyant, Code, Number, alarmmanaged + 1, nomfic, i));
                                  }
                              }
                          }
                      }
                  }
                  
              }

          }
          catch (Exception ex)
          {
              throw ex;
          }
          finally
          {
              // dc is never assigned in this method, so the null check always skips the close.
              if (dc != null)
              {
                  dc.DbClose();
              }
          }
      }

      /// <summary>
      /// Overwrites the channel of each config's first condition with a value read from the device;
      /// only the serial protocol is used. Config i reads register 804 + 10*i, so the third config
      /// (i = 2) reads 824.
      /// </summary>
      public void ReadConfigAlarm()
      {
          if (this.alarmsconfiglist == null)
          {
              return;
          }

          for (int i = 0; i < this.alarmsconfiglist.Count; i++)
          {
              AlarmConfig aconfig = this.alarmsconfiglist[i];

              int address = 804;
              ResultatComm resultat = ResultatComm.COMM_OK;
              string charson = "";

              resultat = deviceProtocoleMBus.ReadCapteur(address + (i*10), number, 2, 0,ref charson);

              if (resultat == ResultatComm.COMM_OK)
              {
                  // The same validity check as on the display registers: the first character must
                  // equal the slave number and the second must be below 128. Otherwise the config
                  // keeps its channel.
                  if (charson[0] == number
                      && Strings.StringAscW(charson[1]) < 128)
                  {
                      int contactactive = (int)deviceProtocoleMBus.MultipleReadDatas(charson, 0, 0);
                      aconfig.AlarmConfigConditionList[0].Channel = contactactive;
                  }
              }

          }


      }

      /// <summary>
      /// Sets afficheurMode from a 2013 display register and returns true when the read succeeded,
      /// even if the reply was empty. The option-list parameter hides the field, so a list loaded
      /// here is not cached.
      /// </summary>
      public bool ReadAfficheurModePf2013(object deviceinfo, List<DeviceOption> deviceOptionList)
      {
          bool retour = false;

          DeviceConfig dc = null;


          if (deviceOptionList == null)
          {
              dc = new DeviceConfig(dataaccess.Filelocation);

              //toujours n cas de communication TCP personnalisation 2013 des clefs
              deviceOptionList = dc.GetDeviceOptions("NORNEREN_PF2013" + "|" + Code, cstprotocolkey);

              dc.DbClose();
          }

          // Register 1800 is used unless the NORNEREN_PF2013_AFFICHEURMODE option gives another
          // address.
          int address = 1800;

          // The option code comparison ignores case through ToUpper, and only the first match
          // supplies the address.
          IEnumerable<DeviceOption> enumeres = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_AFFICHEURMODE");

          if (enumeres.Count() > 0)
          {
              address = Convert.ToInt32(enumeres.FirstOrDefault().AdresseValue);
          }

          byte[] val = new byte[0];

          ResultatComm resultat = ResultatComm.COMM_ERR_UNKNOWN;

          // Reads one unit through whichever transport the device uses.
          if (Ethernet)
              resultat = deviceProtocoleMBusTcpIp.ReadCapteur((byte)number, address, 1, ref val);
          else
              resultat = deviceProtocoleMBus.ReadCapteur(address, number, 1, 0, ref val);

          if (resultat == ResultatComm.COMM_OK)
          {
              retour = true;
              if (val.Length > 0 && resultat == ResultatComm.COMM_OK)
              {
                  // The mode is taken from byte index 1 of the reply: 1 means Numeric and anything
                  // else Analogic.
                  if (val[1] == 1)
                  {
                      afficheurMode = SOFT_BUSINESS.Classes.Devices.AfficheurMode.Numeric;
                  }
                  else
                  {
                      afficheurMode = SOFT_BUSINESS.Classes.Devices.AfficheurMode.Analogic;
                  }
              }
          }

          return retour;
      }

      //lit le numéro de série du device (de la tête)
      public bool ReadSerialNumber(object deviceinfo, List<DeviceOption> deviceOptionList)
      {
          // Returns true and sets serialnumber when the device answers. The 2004 and 2013 branches
          // differ in option key, read size and formatting. When the caller passes no option list,
          // one is loaded from the database without updating the cached field.
          bool retour = false;

          DeviceConfig dc = null;
          if (Device2013 == false)
          {
              if (deviceOptionList == null)
              {
                  dc = new DeviceConfig(dataaccess.Filelocation);

                  deviceOptionList = dc.GetDeviceOptions(cstgenericdevicekey + "|" + Code, cstprotocolkey);

                  dc.DbClose();
              }


              // 2004 devices find their serial register through an option whose Key equals
              // NUMSERIE, compared in upper case.
              IEnumerable<DeviceOption> enumparams = deviceOptionList.Where(option => option.Key.ToUpper() == "NUMSERIE");

              //numserie

              if (enumparams.Count() > 0)
              {

                  ResultatComm resultat = ResultatComm.COMM_OK;
                  int val = (int)-1;

                  DeviceOption cparams = enumparams.FirstOrDefault();
		   
                  int address = Convert.ToInt32(enumparams.FirstOrDefault().AdresseValue);
                  resultat = deviceProtocoleMBus.ReadCapteur(address, number, ref val);
                  if (resultat == ResultatComm.COMM_OK)
                  {
                      retour = true;
                      // The option's Format is a .NET custom numeric format whose "¤" and "?"
                      // characters become quote marks around literal text. For example, 00'-'0000
                      // applied to 123456 under the invariant culture gives "12-3456".
                      string format = cparams.Format.Replace("¤", "'");
                      format = format.Replace("?", "'");
                      this.serialnumber = val.ToString(format,System.Globalization.CultureInfo.InvariantCulture);
                  }
              }
          }
          else
          {


              if (deviceOptionList == null)
              {
                  dc = new DeviceConfig(dataaccess.Filelocation);

                  //toujours n cas de communication TCP personnalisation 2013 des clefs
                  deviceOptionList = dc.GetDeviceOptions("NORNEREN_PF2013" + "|" + Code, cstprotocolkey);

                  dc.DbClose();
              }


              // 2013 devices look up their option by Code rather than by Key.
              IEnumerable<DeviceOption> enumparams = deviceOptionList.Where(option => option.Code.ToUpper() == "NORNEREN_PF2013_NUMSERIE");

              //numserie

              if (enumparams.Count() > 0)
              {

                  ResultatComm resultat = ResultatComm.COMM_OK;
                  int val = (int)-1;

                  DeviceOption cparams = enumparams.FirstOrDefault();

                  int address = Convert.ToInt32(enumparams.FirstOrDefault().AdresseValue);
                  byte[] val2013=new byte[0];
                  if (Ethernet)
                      resultat = deviceProtocoleMBusTcpIp.ReadCapteur((byte)number, address, 4, ref val2013);
                  else
                      resultat = deviceProtocoleMBus.ReadCapteur(address, number, 4,0, ref val2013);
                  if (resultat == ResultatComm.COMM_OK)
                  {
                      retour = true;
                      // The 4-unit reply is split into fields. Bytes 1 and 0 form a two-character
                      // prefix. Bytes 3 and 2 form a big-endian Int16 printed with two digits.
                      // Byte 5 is printed with two digits, and bytes 4, 6 and 7 form a number
                      // printed with five digits. For example, values 7, 3 and 42 give "<prefix>
                      // 07.03.00042".
                      string format = "{0} {1:00}.{2:00}.{3:00000}";

                      byte[] shorttemp = new byte[2] {val2013[1],val2013[0]};
                      byte[] shorttemp2 = new byte[2] { val2013[3], val2013[2] };
                      byte premierbloc = val2013[5];
                      int nummodule = ConvUtils.CalculEntierDeTrame2(new byte[3] { val2013[4], val2013[6],val2013[7] });
                      this.serialnumber = String.Format(format,Strings.ByteArrayToStr(shorttemp),BitConverter.ToInt16(shorttemp2,0),premierbloc,nummodule);
                  }
              }
          }

          return retour;
      }

      /// <summary>
      /// Creates whichever protocol object the current transport needs when it is missing, so that
      /// ReadValues can run on an instance built without a dialog.
      /// </summary>
      private void InitProtocole()
      {
          if (!Ethernet)
          {
              if (deviceProtocoleMBus == null)
              {
                  deviceProtocoleMBus = new DeviceProtocoleNornerenMBus(this.Dialog);
              }
          }
          else
          {
              if (deviceProtocoleMBusTcpIp == null)
              {
                  deviceProtocoleMBusTcpIp = new DeviceProtocoleNornerenMBusTcpIp(this.Dialog);
              }
          }
      }

      //retire les alarmes pour tous les alarmesconfigs pour lesquels les alarmes sont à false
      private bool AddAlarmOffForAlarmConfig(DateTime dtCycle, AlarmConfig alarmConfig, ref List<Alarm> alarmlist, ref List<Mesure> mesurelist)
      {
          // For active alarms of this config whose channel now shows no alarm, emits a
          // normal-state alarm and moves the id from AlarmOnList to AlarmOffList. Returns true
          // unless an exception is rethrown.
          bool retour = false;
          try
          {
              if (this.AlarmOnList.Count > 0 && mesurelist.Count>0)
              {

                  // The anonymous-key join keeps pairs whose alarm slave equals both the measure's
                  // slave and the config's slave, and whose alarm channel equals both the config's
                  // channel and the measure's channel.
                  var variablesArlams = from al in this.AlarmOnList
                                        join m in mesurelist on
                                        new { Prop1 = al.Numslave.ToString(), Prop2 = al.Numchannel, Prop3 =al.Numslave, Prop4=al.Numchannel } 
                                        equals new { Prop1 = m.NumSlave.ToString(), Prop2 = alarmConfig.AlarmConfigConditionList[0].Channel, 
                                        Prop3 = alarmConfig.AlarmConfigConditionList[0].Esclave, Prop4 = m.NumChannel } 
                          select new { al, m };

                  // Alarms raised in this same cycle (Date equal to dtCycle) are kept. A measure
                  // already flagged OnAlarm by an earlier config in this cycle also blocks the
                  // reset.
                  var alarmsfilteres = variablesArlams.Where(a => !a.m.OnAlarm && a.al.Date != dtCycle && a.al.alIdSoft == alarmConfig.Id).Select(a => a.al);

                  // Every filtered alarm shares alarmConfig.Id, and the query is lazy. The
                  // RemoveAll in the first pass therefore empties it, so at most one normal-state
                  // alarm comes out of each call.
                  for (int i = 0; i < alarmsfilteres.Count(); i++)
                  {
                      Alarm a= alarmsfilteres.ElementAt(i);

                      Alarm alm = new Alarm(Alarm.eAlarmMode.Aucun, a.Type, 
                      Alarm.eAlarmState.Normal, a.Numslave, a.Numchannel, DateTime.Now,a.AlarmConfigType, a.alIdSoft);

                      // Manual acknowledgement when the config asks for it; otherwise the
                      // application acknowledges.
                      alm.Acknowledege = alarmConfig.Ackownledge ? Alarm.eAlarmDemandeAcquittement.Manuel : Alarm.eAlarmDemandeAcquittement.Application;


                      alm.Etat = Alarm.eAlarmState.Normal;
                      Debug.Print("Alarm off id: " + a.alIdSoft.ToString() + "," + a.Type + " " + DateTime.Now.ToString());

                      alm.NomFic = a.NomFic;

                      //ajout au niveau du cycle seulement si l'alarme n'est pas déjà à off
                      if (this.AlarmOffList.Where(alneverset => alneverset.alIdSoft == a.alIdSoft).Count() == 0)
                      {
                          alarmlist.Add(alm);
                      }

                      this.AlarmOnList.RemoveAll(al => al.alIdSoft == a.alIdSoft);
                      this.AlarmOffList.Add(alm);
                  }
              }

              retour = true;
          }
          catch (Exception)
          {
              retour = false;
              throw;
          }

          return retour;
      }

      //met alarm à un état on pour les alarmes configs passées dont les tests passent.
      //virer les off pour les autres
      private bool AddAlarmOnForAlarmConfig(DateTime dtCycle, AlarmConfig alarmConfig, ref List<Alarm> alarmlist, ref List<Mesure> mesurelist)
      {
          // Raises the config's alarm when none is active for its id, and flags the matching
          // measure as in alarm. The OnAlarm flag is what stops AddAlarmOffForAlarmConfig from
          // resetting that channel in the same cycle.
          bool retour = false;
          try
          {
                List<Alarm> l = this.AlarmOnList.Where(a => a.alIdSoft == alarmConfig.Id).ToList();
                  

                  //nouvelle alarme
                  if (AlarmOnList.Where(a => a.alIdSoft == alarmConfig.Id).Count() == 0)
                  {
                      alarmConfig.State = Alarm.eAlarmState.Alarm;

                      // The alarm is dated dtCycle, which is what the same-cycle test in the off
                      // method compares against.
                      Alarm a = new Alarm(Alarm.eAlarmMode.Aucun, alarmConfig.TypeAlarm, 
                      alarmConfig.State, alarmConfig.AlarmConfigConditionList[0].Esclave,alarmConfig.AlarmConfigConditionList[0].Channel, dtCycle
                          ,alarmConfig.AlarmConfigType,alarmConfig.Id);

                      a.NomFic = alarmConfig.Name;

                      a.Acknowledege = alarmConfig.Ackownledge ? Alarm.eAlarmDemandeAcquittement.Manuel : Alarm.eAlarmDemandeAcquittement.Application;

                      alarmlist.Add(a);

                      this.AlarmOnList.Add(a);

                      // Raising the alarm clears its off record, so the next return to normal is
                      // reported again.
                      this.AlarmOffList.RemoveAll(ao => ao.alIdSoft == a.alIdSoft);


              }

              //met à true
              var firstmesure = mesurelist.Where(m => m.NumSlave == alarmConfig.AlarmConfigConditionList[0].Esclave
                  && m.NumChannel == alarmConfig.AlarmConfigConditionList[0].Channel).FirstOrDefault();

              // Only the first measure for the config's slave and channel is flagged, whether the
              // alarm was new or already active.
              if (firstmesure != null)
              {
                  firstmesure.OnAlarm = true;
              }

              retour = true;
          }
          catch (Exception)
          {
              retour = false;
              throw;
          }

          return retour;
      }

      
      
      /// <summary>
      /// Reads one acquisition cycle for the two slave orders handled here; any other order returns
      /// false without communicating. Measures are appended to mesurelist and alarm changes to
      /// alarmlist. Read failures and missing option keys throw, and firstread is cleared on every
      /// exit.
      /// </summary>
      public bool ReadValues(DateTime dtCycle, SlaveOrder SlaveOrdered, Database dbGlobal, Database dbMesure, Log persisteventlog, Acquisition Acquisition,
          ref List<Mesure> mesurelist, ref List<Alarm> alarmlist)
      {
          bool ret = false;

          try
          {
              Ressources lgtranslations = persisteventlog.Ressources;

              String dbfilepath = dbGlobal.BaseLocation;

              if (deviceOptionList == null)
              {
                  DeviceConfig dc = new DeviceConfig(dbfilepath);

                  // The option key depends on Device2013: the 2013 prefix, or else
                  // cstgenericdevicekey.
                  deviceOptionList = dc.GetDeviceOptions((!Device2013 ? cstgenericdevicekey : "NORNEREN_PF2013") + "|" + Code, cstprotocolkey);

                  dc.DbClose();
              }

              InitProtocole();

              if (!Ethernet)
                  deviceProtocoleMBus.ReadCapteurWithClose = ReadWithClose;
              else
                  deviceProtocoleMBusTcpIp.ReadCapteurWithClose = ReadWithClose;

              // Configs are built on the first cycle when identification produced none; an empty
              // list is rebuilt on every cycle.
              if (alarmsconfiglist == null || alarmsconfiglist.Count == 0)
              {
                  //ajout par défaut
                  this.AddDefaultAlarms();
              }


        
              switch (SlaveOrdered)
              {
                  case SlaveOrder.Capteurkimo:
                  case SlaveOrder.Analogicafficheurkimo:
                      {
                          if (!Device2013)
                          {
                              #region 2004
                          // The 2004 value block address comes from this option; without it an
                          // ApplicationException is thrown further down.
                          IEnumerable<DeviceOption> optionsValAlarmes = deviceOptionList.Where(
                              option => option.Code.ToUpper() == "NORNEREN_200_300_VALALARMES");

                          string voiestrigger = "";

                          if (optionsValAlarmes.Count() > 0)
                          {
                              DeviceOption optionValAlarmes = optionsValAlarmes.FirstOrDefault();

                              ResultatComm resultat = ResultatComm.COMM_OK;

                              //affectation chaine

                              resultat = ResultatComm.COMM_NO_RESPONSE;
                              int compteur = 0;

                              // Up to two attempts, 100 ms apart. A read that throws leaves
                              // resultat as it was, and the loop tries again. The 18-unit reply
                              // holds the alarm flags followed by one value per channel.
                              while (resultat != ResultatComm.COMM_OK && compteur < 2)
                              {

                                  deviceProtocoleMBus.SetDialog(this.Dialog);

                                  try
                                  {
                                      resultat = deviceProtocoleMBus.ReadCapteur(Convert.ToInt32(optionValAlarmes.AdresseValue), Number, 18, 0, ref voiestrigger);
                                  }
                                  catch (Exception ex)
                                  {
                                      if (resultat != ResultatComm.COMM_OK && compteur - 1 > 2) throw ex;
                                  }

                                  if (resultat != ResultatComm.COMM_OK)
                                  {
                                      System.Threading.Thread.Sleep(100);
                                  }
                                  compteur++;
                              }


                              if (resultat == ResultatComm.COMM_OK)
                              {
                                  ret = true;

                                  //lit les pas
                                  foreach (Channel channel in this.Channels)
                                  {
                                      Channel c = channel;

                                      if (c.Enabled)
                                      {
                                          Mesure m = new Mesure();

                                          // Channel n is read at character position (n-1)*2+1, the
                                          // same layout identification used. The raw value is
                                          // divided by 10 to the power of DigitNumber, so 2345
                                          // with 2 digits gives 23.45.
                                          m.Valeur = deviceProtocoleMBus.MultipleReadDatas(voiestrigger, ((c.Number - 1) * 2) + 1, 4) /
                                              (float)Math.Pow(10, c.DigitNumber);
                                          m.ValeurOrigine = m.Valeur;
                                          m.DeviceCode = this.code;
                                          m.Date = DateTime.Now;
                                          m.Acquire = dtCycle;
                                          m.NumChannel = c.Number;
                                          m.NumSlave = Convert.ToInt32(this.Number);
                                          m.RefSonde = c.Sonde;
                                          m.Unite = c.Unite;
                                          m.Precision = c.DigitNumber;
                                          m.UniteCode = c.UniteCode;
                                          m.UniteCodeGlobal = c.UniteCodeGlobal;
                                          // Sequence is the list count before the add, so measures
                                          // are numbered from 0 in the order they are appended
                                          // across devices.
                                          m.Sequence = mesurelist.Count;
                                          m.AcquisitionId = Acquisition.Id;
                                          m.Device2013 = this.Device2013;

                                          //traduction des unités pour qu'elles aient un sens général
                                          if (c.UniteConvCode != "U0" && c.UniteConvCodeGlobal != "")
                                          {
                                              if (c.UniteLibre != "" && c.UniteConvCode.ToUpper() == "U23")
                                              {
                                                  m.Unite = c.UniteLibre;
                                                  c.UtLibre = true;
                                              }
                                              
                                              if (c.UniteConvCode.ToUpper() != "U23")
                                              {
                                                  m.UniteCode = c.UniteConvCode;
                                                  m.UniteCodeGlobal = c.UniteConvCodeGlobal;

                                                  m.Unite = lgtranslations.GetUnite(m.UniteCodeGlobal);
                                              }
                                             
                                          }

                                          mesurelist.Add(m);
                                      }
                                  }

                                  //lit les alarmes
                                  int alarmessage = (int)deviceProtocoleMBus.MultipleReadDatas(voiestrigger, 0, 1);

                                  //lecture des alarmes sur chaque voie réglées en mode normal/alarm
                               

                                  //un alarm config = une voie du capteur
                                  for (int i = 0; i < AlarmConfigList.Count; i++)
                                  {
                                      AlarmConfig ac = AlarmConfigList[i];

                                      if ((alarmessage & (byte)(Math.Pow(2, i))) == (byte)Math.Pow(2, i))
                                      {
                                          Debug.Print("Alarm on id: " + ac.Id.ToString() + " " + DateTime.Now.ToString());
                                          AddAlarmOnForAlarmConfig(dtCycle, ac, ref alarmlist, ref mesurelist);
                                      }
                                      else
                                      {
                                          AddAlarmOffForAlarmConfig(dtCycle, ac, ref alarmlist, ref mesurelist);
                                      }

                                  }

                              }
                              else
                              {
                                  throw new DialogException("Erreur de lecture poste fixe 2004", (int)DialogException.eDialogErreurCode.DIALOGERREUR_IO_READ);
                              }
                          }
                          else
                          {
                              throw new ApplicationException("clef NORNEREN_200_300_VALALARMES introuvable");
                          }

                          #endregion
                          }
                          else
                          {
                              #region 2013


                              // 7000 is only a starting value; the method throws when the
                              // NORNEREN_PF2013_MODBUS key is absent.
                              int baseAdressePF2013=DeviceProtocoleNornerenMBus.ADR_MODBUS2013;


                              IEnumerable<DeviceOption> listenumpf2013 = deviceOptionList.Where(
                                    option => option.Code.ToUpper() == "NORNEREN_PF2013_MODBUS");

                              if (listenumpf2013.Count() > 0)
                              {
                                  baseAdressePF2013 = Convert.ToInt32(listenumpf2013.FirstOrDefault().AdresseValue);
                              }
                              else
                                  throw new ApplicationException("clef NORNEREN_PF2013_MODBUS introuvable");

                              byte[] ecriture = new byte[0];
                              ResultatComm resultat = ResultatComm.COMM_OK;

                              resultat = ResultatComm.COMM_NO_RESPONSE;
                              int compteur = 0;

                              while (resultat != ResultatComm.COMM_OK && compteur < 2)
                              {
                                  try
                                  {
                                      if (!Ethernet)
                                      {
                                          deviceProtocoleMBus.SetDialog(this.Dialog);
                                          deviceProtocoleMBus.Device2013 = Device2013;
                                      }
                                      else
                                      {
                                          deviceProtocoleMBusTcpIp.SetDialog(this.Dialog);
                                      }

                                      object objetprotocole;

                                      if (Ethernet)
                                          objetprotocole = deviceProtocoleMBusTcpIp;
                                      else
                                          objetprotocole = deviceProtocoleMBus;

                                      resultat = PF2013.ReadCapteurModBusBytes(objetprotocole, (byte)this.number, baseAdressePF2013, 
                                          ref ecriture);
                                  }
                                  catch (Exception ex)
                                  {
                                      if (resultat != ResultatComm.COMM_OK && compteur - 1 > 2) throw ex;
                                  }

                                  if (resultat != ResultatComm.COMM_OK)
                                  {
                                      System.Threading.Thread.Sleep(500);
                                  }
                                  compteur++;
                              }

                              // Layout of the block: 10 alarm bytes, then a 30-byte block per
                              // channel whose first 10 bytes hold the value. Channel 2 therefore
                              // starts at offset 40. The 4 value bytes are reordered by
                              // Invert4BytesArray and read as a single.
                              if (ecriture.Length > 0 && resultat == ResultatComm.COMM_OK)
                              {
                                  ret = true;
                                  //mesures

                                  //alarmes byte
                                  Byte[] chaineAlarmes = new byte[0];

                                  chaineAlarmes = new Byte[10];

                                  Array.Copy(ecriture, 0, chaineAlarmes, 0, chaineAlarmes.Length);

                                  foreach (Channel channel in this.Channels)
                                  {
                                      Channel c = channel;

                                      if (c.Enabled)
                                      {
                                          Mesure m = new Mesure();

                                          Byte[] channelValue = new byte[10] ;
                                          Array.Copy(ecriture, 10 + (c.Number - 1) * 30, channelValue, 0, channelValue.Length);

                                          Byte[] channelValuerevert = PF2013.Invert4BytesArray(channelValue);

                                          m.Valeur = ConvUtils.CalculSingleFromBytes(channelValuerevert);
                                          m.ValeurOrigine = m.Valeur;
                                          m.DeviceCode = this.code;
                                          m.Date = DateTime.Now;
                                          m.Acquire = dtCycle;
                                          m.NumChannel = c.Number ;
                                          m.NumSlave = Convert.ToInt32(this.Number);
                                          m.RefSonde = c.Sonde;
                                          m.Unite = c.Unite;
                                          m.Precision = c.DigitNumber;
                                          m.UniteCode = c.UniteCode;
                                          m.UniteCodeGlobal = c.UniteCodeGlobal;
                                          m.Sequence = mesurelist.Count;
                                          m.AcquisitionId = Acquisition.Id;

                                          //traduction des unités pour qu'elles aient un sens général
                                          if (c.UniteConvCode != "U0" && c.UniteConvCodeGlobal != "")
                                          {
                                              if (c.UniteLibre != "" && c.UniteConvCode.ToUpper() == "U23")
                                              {
                                                  m.Unite = c.UniteLibre;
                                                  c.UtLibre = true;
                                              }
                                              
                                              if (c.UniteConvCode.ToUpper() != "U23")
                                              {
                                                  m.UniteCode = c.UniteConvCode;
                                                  m.UniteCodeGlobal = c.UniteConvCodeGlobal;

                                                  m.Unite = lgtranslations.GetUnite(m.UniteCodeGlobal);
                                              }
                                             
                                          }

                                          mesurelist.Add(m); 
                                      }
                                  }

                                
                                  for (int i = 0; i < AlarmConfigList.Count; i++)
                                  {
                                      AlarmConfig ac = AlarmConfigList[i];

                                      // Here the alarm test indexes the first 10 bytes by the
                                      // config's channel number, and a byte equal to 1 raises the
                                      // alarm.
                                      if (chaineAlarmes[ac.AlarmConfigConditionList[0].Channel] == 1)
                                      {
                                          Debug.Print("Alarm on id: " + ac.Id.ToString() + " " + DateTime.Now.ToString());
                                          AddAlarmOnForAlarmConfig(dtCycle, ac, ref alarmlist, ref mesurelist);
                                      }
                                      else
                                      {
                                          AddAlarmOffForAlarmConfig(dtCycle, ac, ref alarmlist, ref mesurelist);
                                      }

                                  }
                              }
                              else
                              {
                                  // This branch only runs when Device2013 is true, so the message
                                  // always names 2013.
                                  throw new DialogException("Erreur de lecture poste fixe " + (Device2013 ? "2013" : "2004"), (int)DialogException.eDialogErreurCode.DIALOGERREUR_IO_READ);
                              }
                              #endregion
                          }

                          break;
                      }

              }

          }
          catch (Exception ex)
          {
              throw ex;
          }
          finally
          {
              this.firstread = false;
          }

          return ret;
      }

      /// <summary>
      /// Writes the measures of another slave to this device's display registers. The packing
      /// depends on whether that source slave is a 2013 device, not on this one. An empty list
      /// returns true without any exchange, and each write is tried up to three times, 40 ms apart.
      /// </summary>
      public bool WriteCapteur_NumericAfficheurValues(Database dbGlobal ,List<Mesure> mesurelist, Slave slave)
      {
          bool ret = true;

          ResultatComm resultat = ResultatComm.COMM_OK;
          resultat = ResultatComm.COMM_NO_RESPONSE;

          if (mesurelist.Count == 0)
          {
              return true;
          }

          if (deviceOptionList == null)
          {
              String dbfilepath = dbGlobal.BaseLocation;
              DeviceConfig dc = new DeviceConfig(dbfilepath);

              // The option key follows the source slave's generation, so with a cached list this
              // device's own options are used as they are.
              deviceOptionList = dc.GetDeviceOptions((!slave.Device2013 ? cstgenericdevicekey : "NORNEREN_PF2013") + "|" + Code, cstprotocolkey);

              dc.DbClose();
          }
          
          if (deviceProtocoleMBus == null)
          {
              if (!Ethernet)

                  deviceProtocoleMBus = new DeviceProtocoleNornerenMBus(this.Dialog);
              else
                  deviceProtocoleMBusTcpIp = new DeviceProtocoleNornerenMBusTcpIp(this.Dialog);
          }

          if (!Ethernet)
              deviceProtocoleMBus.ReadCapteurWithClose = ReadWithClose;
          else
              deviceProtocoleMBusTcpIp.ReadCapteurWithClose = ReadWithClose;
          
          int compteur = 0;
          int compteuri = 0;
          


          // The target address comes from the channel-format option (2004) or the register-block
          // option (2013). Without a matching option it stays 0.
          IEnumerable<DeviceOption> listenumpf2013 = deviceOptionList.Where(
                                     option => option.Code.ToUpper() == (!slave.Device2013 ? "NORNEREN_200_300_FORMATVOIES" : "NORNEREN_PF2013_MODBUS"));
                          
          int address = 0;
 
          if (listenumpf2013.Count() > 0)
          {
              address = Convert.ToInt32(listenumpf2013.FirstOrDefault().AdresseValue);
          }

          //200 300 non 2013
          if (!slave.Device2013)
          {
              //voies analogiques
              //analogiques sur 4 int32
              //numerique sur 3*2 pr les 3 tcb


              //2int32 + pranseur de chiffres sur les 8 premiers octets
              Byte[] getData = new Byte[4 * 6];
              // Three channels of 8 bytes each: a scaled value as int32 followed by a descriptor
              // int32.
              Byte[] bdeschiffres = new Byte[4];

              int[] unitenumrocouplechannels = new int[3];
              int[] unitedecouplechannels = new int[3];

              // v indexes the three-entry arrays, so only the first three channels of the source
              // slave fit. A channel without a measure leaves both of its ints at 0.
              for (int v = 0; v < slave.Channels.Count; v++)
              {

                  //chaine a slave
                  IEnumerable<Mesure> listecapteurs = mesurelist.Where(m => m.NumChannel == slave.Channels[v].Number);
                  if (listecapteurs.Count() == 0)
                  {
                      continue;
                  }

                  //pour l'instant BY CHANNEL
                  Mesure mesurecapteur = listecapteurs.FirstOrDefault();


                  //#######1 CHANNEL#######
                  //fin de nombre significatif (significatif voudrait 23)
                  Int32 valsignificative = 23;

                  // The unit number is the unit code without its "U", so "U12" gives 12; a
                  // non-numeric code throws FormatException. The number is capped at 23.
                  int val = System.Convert.ToInt32(mesurecapteur.UniteCode.Replace("U", ""));

                  int unitenumero = val;

                  string decimalseparator = GlobalisationOptions.GetSeparateurDecimales();

                  //nombre de 0 à 3. si 4 avec la virgule ca fait buguer le capteur (tu verras)
                  int precision = mesurecapteur.Precision;

                  int puissance = 0;

                  if (precision > 3)
                  {
                      precision = 3;
                  }

                  if (val > valsignificative)
                  {
                      unitenumero = valsignificative;
                  }
              
                  // The value is scaled by 10 to the power of the capped precision, so 12.34 at
                  // precision 2 becomes 1234. Convert.ToInt32 rounds halves to the even number.
                  unitenumrocouplechannels[v] = System.Convert.ToInt32(Convert.ToDouble(mesurecapteur.Valeur) * (Int32)Math.Pow(10, precision));
                  // The descriptor is precision*256 + unit, plus 2048 for a negative value. For
                  // example, precision 2, unit 5 and a negative value give 512 + 5 + 2048 = 2565.
                  unitedecouplechannels[v] = (int)(precision * 256) + unitenumero;

                  if (mesurecapteur.Valeur < 0)
                      unitedecouplechannels[v] += 2048;
              }
              

              //rassemble les deux pour l'écriture swapée
              for (int i = 0; i < unitenumrocouplechannels.Length; i++)
              {
                  // Each little-endian int32 b0..b3 is written as b1 b0 b3 b2, so each 16-bit word
                  // is high byte first and the low word comes first. For example, 1234 (D2 04 00
                  // 00) goes out as 04 D2 00 00.
                  bdeschiffres = BitConverter.GetBytes(unitenumrocouplechannels[i]);

                  getData[i * 8] = bdeschiffres[1];
                  getData[i * 8 + 1] = bdeschiffres[0];
                  getData[i * 8 + 2] = bdeschiffres[3];
                  getData[i * 8 + 3] = bdeschiffres[2];

                  bdeschiffres = BitConverter.GetBytes(unitedecouplechannels[i]);
                  getData[i * 8 + 4] = bdeschiffres[1];
                  getData[i * 8 + 5] = bdeschiffres[0];
                  getData[i * 8 + 6] = bdeschiffres[3];
                  getData[i * 8 + 7] = bdeschiffres[2];
              }

              //écriture
              while (resultat != ResultatComm.COMM_OK && compteur < 3)
              {
                  // The 2004 write always goes through the serial protocol object.
                  resultat = deviceProtocoleMBus.WriteCapteur_NumericAttAteValues(Convert.ToInt32(this.Number), address, getData);

                  if (resultat != ResultatComm.COMM_OK)
                  {
                      System.Threading.Thread.Sleep(40);
                  }
                  compteur++;
              }
          }
          else
          {

              DeviceConfig dc = new DeviceConfig(dbGlobal.DataAccess.Filelocation);

              // Three 30-byte channel blocks, with each 10-byte slot holding one field.
              byte[] getData = new byte[110];

              //refaire la liste des addresses a remplir a cause du shift
              address+=10;

              int v = 0;

              int pos = 0;

              for (v = 0; v < slave.Channels.Count; v++)
              {
                  //chaine a slave
                  IEnumerable<Mesure> listecapteurs = mesurelist.Where(m => m.NumChannel == slave.Channels[v].Number);
                  // A channel without a measure still takes its 30 bytes, which keeps the channels
                  // after it at their fixed offsets.
                  if (listecapteurs.Count() == 0)
                  {
                      pos += 30;
                      continue;
                  }

                  //pour l'instant BY CHANNEL
                  Mesure mesurecapteur = listecapteurs.FirstOrDefault();

                  
                  byte[] floatvalue = new byte[4];
                  ConvUtils.CopyFloatToBytes(ref floatvalue, 0, 4, (float)mesurecapteur.Valeur);

                  // The float goes into the first slot with the same byte reordering ReadValues
                  // undoes. Precision lands at byte 1 of the second slot and the unit number at
                  // byte 1 of the third; for the second channel these are offsets 30, 41 and 51.
                  Array.Copy(PF2013.Invert4BytesArray(floatvalue), 0, getData, pos, floatvalue.Length);

                  pos += 10;

                  byte[] cslave = new byte[1] { (byte)mesurecapteur.Precision };
                  Array.Copy(cslave, 0, getData, pos + 1, cslave.Length);

                  pos += 10;

                  byte[] cchannel = new byte[1];
                  // A temporary channel carries the measure's unit codes into LoadUnitAndConvert,
                  // which supplies the device unit number written below.
                  Channel channel = new Channel();
                  //get byte 
                  channel.Unite = mesurecapteur.Unite;
                  channel.UniteCode = mesurecapteur.UniteCode;
                  channel.UniteCodeGlobal = mesurecapteur.UniteCodeGlobal;
                  
                  channel = PF2013.LoadUnitAndConvert(dc, channel, mesurecapteur.Device2013);

                  cchannel[0] = (byte)channel.UnitNumber;
                  Array.Copy(cchannel, 0, getData, pos + 1, cchannel.Length);

                  pos += 10;
              }

              dc.DbClose();

              //écriture
              while (resultat != ResultatComm.COMM_OK && compteur < 3)
              {
                  // 2013 blocks are written through whichever transport this device uses.
                  if (!Ethernet)
                      resultat = deviceProtocoleMBus.WriteCapteur_NumericCA310Values(Convert.ToInt32(this.Number), address, getData);
                  else
                      resultat = deviceProtocoleMBusTcpIp.WriteCapteur_NumericCA310Values((byte)this.Number, address, getData);
                  
                  if (resultat != ResultatComm.COMM_OK)
                  {
                      System.Threading.Thread.Sleep(40);
                  }
                  compteur++;

              }
          }

          return ret;
      }

      /// <summary>
      /// Implemented explicitly, so it is only reachable through an IDisposable reference. It
      /// releases the serial protocol object when one exists.
      /// </summary>
      void IDisposable.Dispose()
      {
          if (deviceProtocoleMBus != null)
          {
              deviceProtocoleMBus.Dispose();
          }
      }


    }
}
