/*
 * Talks Modbus RTU over a serial link to a family of ADAM I/O modules. It identifies which module
 * answers, reads its configuration registers into the shared _configuration list of Option
 * entries, and writes values edited in Windows Forms controls back to the registers. Identifier
 * must run first: it sets _type, _nbVoies and _designation and builds the option list in a fixed
 * order, and EnregistrerModifications depends on that order to pack several options into one
 * register. Every frame goes through the private helpers, which compute the CRC in shared fields
 * through CalculCRC16, then open the port, send, wait, read and close it. The remaining members
 * are ASCII command helpers, counter and coil helpers, and tables that map input type codes to
 * ranges and labels.
 */
using static Configurations.Global;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_DAL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Appareils
{
    /// <summary>
    /// Classe d'appareil Module ADAM
    /// ICI AUCUN MODE INIT n'existe : seuls les paramètres de configuration sont accessibles
    /// </summary>
    public class Module_ADAM : Appareil
    {
        #region PROPRIETES

        #region mode modbus
        /// <summary>
        /// After each CalculCRC16 call this holds the bit-reversed CRC, which the frame builders
        /// split into the frame's last two bytes; CalculCRC16 also uses it as scratch space while
        /// it runs.
        /// </summary>
        private int b8I = 0;
        /// <summary>
        /// Running CRC register. Every frame builder and CheckCRC16 set it to 0xFFFF before the
        /// first CalculCRC16 call, so one frame's CRC calls must finish before another frame's
        /// calls start.
        /// </summary>
        private int b16_reg = 0;
        /// <summary>
        /// Copy of the CRC register that CalculCRC16 consumes while it reverses the bits into b8I.
        /// </summary>
        private int b16_reg2 = 0;
        /// <summary>
        /// Bit counter for the three loops in CalculCRC16.
        /// </summary>
        private byte nbDecal = 0;
        #endregion

        /// <summary>
        /// Supplied by the caller. Identifier asks it to load its options from the same database
        /// path.
        /// </summary>
        private DeviceAdamMBus _appareil = null;
        /// <summary>
        /// Database path shared by DeviceConfig, _appareil.GetDeviceOptions and RecupBDDTypeEntree.
        /// </summary>
        private string _cheminBDD = "";
        /// <summary>
        /// Zero-based protocol addresses passed straight to ReadHoldingRegisters. Option addresses,
        /// by contrast, pass through the 40001 offset.
        /// </summary>
        private const int ADR_IDENTIFICATION = 210;
        private const int ADR_IDENTIFICATION_2 = 211;
        private int _numEsclave = 0;
        /// <summary>
        /// Placeholder until Identifier replaces it with the value read from the module.
        /// </summary>
        private Type_Appareil _type = Type_Appareil.ADAM_4015;
        /// <summary>
        /// Stays 0 until CalculInfoApp sets it. The per-channel loops in Identifier,
        /// TraitementFormatSpecial and EnregistrerModifications all take their bound from it.
        /// </summary>
        private int _nbVoies = 0;
        #endregion

        #region ACCESSEURS

        /// <summary>
        /// Slave number placed in byte 0 of every outgoing frame and compared with byte 0 of every
        /// reply, so changing it redirects all later calls.
        /// </summary>
        public int NumEsclave
        {
            get { return _numEsclave; }
            set { _numEsclave = value; }
        }
        /// <summary>
        /// Setting this does not rerun CalculInfoApp, so _nbVoies and the designation keep the
        /// values from the last identification.
        /// </summary>
        public Type_Appareil Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Channel count used to expand multi-channel and bit-array options. CalculInfoApp
        /// overwrites it during Identifier.
        /// </summary>
        public int NbVoies
        {
            get { return _nbVoies; }
            set { _nbVoies = value; }
        }
        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Only configures the serial link; each Modbus helper below opens and closes the port
        /// around its own exchange.
        /// </summary>
        public Module_ADAM(string portCom, int vitesse, int numEsclave, string cheminBDD, DeviceAdamMBus appareil)
        {
            _communication = new Communications.Serie(portCom, 5000, 5000, vitesse, false);
            _numEsclave = numEsclave;
            // The option definitions that Identifier turns into Option entries come from this
            // database.
            _deviceConfig = new DeviceConfig(cheminBDD);
            _appareil = appareil;
            _cheminBDD = cheminBDD;
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object. It closes the serial link, empties
        /// the option list, closes the configuration database and then drops the three references.
        /// </summary>
        ~Module_ADAM()
        {
            _communication.Fermer();
            _configuration.Clear();
            _deviceConfig.DbClose();

            _communication = null;
            _configuration = null;
            _deviceConfig = null;
        }

        #endregion

        #region METHODES PUBLIQUES
        /// <summary>
        /// outil principal pour identifier le module adam connecté.
        /// Le protocole nous permet d'accéder aux registres de l'appareil.
        /// ce sont chaque fois des lectures spécifiques sur un registre
        /// </summary>
        /// <returns></returns>
        public override bool Identifier(Avancement progression)
        {
            // Any failure along the way sets this to false: an unreadable identification register,
            // an unknown type, or an exception while reading options.
            bool readOk = true;

            int codeIdentification = 0;
            // One register at protocol address 210. ReadHoldingRegisters returns a single number
            // without a separator, or "" when the reply is missing or is an exception reply.
            string strLu = ReadHoldingRegisters(_numEsclave, ADR_IDENTIFICATION, 1);            

            // TryParse fails on "", so a silent module goes straight to the false branch at the
            // end without touching _configuration.
            if (Int32.TryParse(strLu, out codeIdentification)) //on converti en int pour voir
            {
                #region IDENTIFICATION
                // Any number can be cast to the enum. A value with no named member is rejected
                // later by CalculInfoApp.
                _type = (Type_Appareil)Convert.ToInt32(strLu);

                // ADAM_4015 and ADAM_4015T answer the same value at address 210, so the second
                // register decides between them. An empty or unreadable reply there makes the
                // method return false.
                if (_type == Type_Appareil.ADAM_4015)//si il dit ADAM 4015, voir s'il est pas un 4015T
                {
                    strLu = ReadHoldingRegisters(_numEsclave, ADR_IDENTIFICATION_2, 1);
                    if (!Int32.TryParse(strLu, out codeIdentification)) return false;
                    if (codeIdentification == 21504)
                        _type = Type_Appareil.ADAM_4015T;
                }

                // Must run before RecupImage, because it sets the _designation used for the image
                // lookup. It returns false for types it does not list, ADAM_6016 included.
                readOk = CalculInfoApp(); //revoit si l'appareil est reconnu
                // The image is assigned even when the type is unknown; in that case RecupImage
                // falls back to its default picture.
                ImageAppareil = RecupImage();

                if (readOk)
                {
                    // One try block covers every option. An exception ends the loop with false,
                    // and options already appended stay in _configuration.
                    try
                    {
                        //récupération des données
                        List<DeviceOption> listOption = _deviceConfig.GetDeviceOptions(_type.ToString(), "P0"); 
                        _appareil.GetDeviceOptions(_cheminBDD);

                        // The caller's progress delegate first receives the option count as
                        // maximum, then one increment per option, then the count again as a final
                        // assignment.
                        progression(listOption.Count, progressState.maximum);                      
                        foreach (var option_DeviceOption in listOption)
                        {
                            #region lecture des adresses processframe
                            Option optProcessFrame = new Option();                            

                            // An empty address becomes -1. LireMemoire treats that as outside the
                            // 4xxxx range and returns zeros without a bus exchange.
                            if (option_DeviceOption.AdresseValue == "") optProcessFrame = new Option(option_DeviceOption.Key, -1);
                            else optProcessFrame = new Option(option_DeviceOption.Key, Convert.ToInt32(option_DeviceOption.AdresseValue));
                             

                            // Only non-empty database fields override the defaults of the new
                            // Option.
                            if (option_DeviceOption.TypeDotnet != "") optProcessFrame.typeDotNet = option_DeviceOption.TypeDotnet;
                            if (option_DeviceOption.Format != "") optProcessFrame.format = option_DeviceOption.Format;
                            // An empty index means single channel (-1) and "0" means
                            // multi-channel. Any other index matches neither branch below, so that
                            // option is counted in progress but never added to _configuration.
                            if (option_DeviceOption.IndiceValue != "") optProcessFrame.indice = Convert.ToInt32(option_DeviceOption.IndiceValue);
                            else optProcessFrame.indice = -1;
                            #endregion

                            // Multi-channel case: one database row becomes one option per channel.
                            // For example, key "Range" at 40021 on a 6-channel module gives Range0
                            // at 40021 through Range5 at 40026.
                            if (optProcessFrame.indice == 0)//cas multi voies ==> créé une option par appareil
                            {
                                // The "0" suffix gives channel 0 the same naming pattern as the
                                // loop below, which appends i to the key.
                                optProcessFrame.nom += "0"; //il rentre dans le cas des multi voies, il faut un nom différent ==> source d'erreurs multiples à l'enregistrement//
                                int[] tmp = new int[0];

                                if (optProcessFrame.format != "FILTER")
                                {
                                    // One register per channel, read in a single request starting
                                    // at the option's address.
                                    tmp = LireMemoire(optProcessFrame.adresseMemoire, _nbVoies);

                                    // LireMemoire always returns _nbVoies entries, so this only
                                    // fails when _nbVoies is 0. An unreadable reply leaves every
                                    // channel at 0.
                                    if (tmp.Length > 0)
                                    {
                                        optProcessFrame.valeur = tmp[0];
                                        // For REFERENCE, the call appends the channel's Invert,
                                        // Filtre and Counter checkboxes and turns the option into
                                        // a combobox. Adding the combobox right after them keeps
                                        // each channel's four options together with the combobox
                                        // last, and the j counter in EnregistrerModifications
                                        // relies on that.
                                        optProcessFrame = TraitementFormatSpecial(optProcessFrame, tmp, 0); //voie 0
                                        if (optProcessFrame.format == "REFERENCE") _configuration.Add(optProcessFrame);

                                        for (int i = 1; i < _nbVoies; i++)
                                        {
                                            // Channel i sits i registers after channel 0; with
                                            // channel 0 at 40021, channel 3 is at 40024.
                                            Option optProcessFrame2 = new Option(option_DeviceOption.Key + i.ToString(), optProcessFrame.adresseMemoire + i);
                                            optProcessFrame2.format = optProcessFrame.format;
                                            optProcessFrame2.typeDotNet = optProcessFrame.typeDotNet;
                                            optProcessFrame2.indice = i;

                                            optProcessFrame2.valeur = tmp[i];
                                            // valeur holds a boxed int here, so this test always
                                            // passes.
                                            if(optProcessFrame2.valeur != null) optProcessFrame2 = TraitementFormatSpecial(optProcessFrame2, tmp, i); //le format special c'est pour les bits array
                                            _configuration.Add(optProcessFrame2);
                                        }
                                    }
                                }
                                else//FILTER prend deux valeurs par voie
                                {
                                    // FILTER uses two registers per channel, so 6 channels read 12
                                    // registers in one request.
                                    tmp = LireMemoire(optProcessFrame.adresseMemoire, _nbVoies * 2);

                                    if (tmp.Length > 0)
                                    {
                                        // TraitementFormatSpecial replaces this with tmp[0] +
                                        // tmp[1] * 256, so the first register is the low byte.
                                        optProcessFrame.valeur = tmp[1] * 256 + tmp[0];
                                        optProcessFrame = TraitementFormatSpecial(optProcessFrame, tmp, 0); //voie 0

                                        for (int i = 1; i < _nbVoies; i++)
                                        {
                                            // Channel i starts 2·i registers after channel 0,
                                            // matching the two-register layout.
                                            Option optProcessFrame2 = new Option(option_DeviceOption.Key + i.ToString(), optProcessFrame.adresseMemoire + i * 2);
                                            optProcessFrame2.format = optProcessFrame.format;
                                            optProcessFrame2.typeDotNet = optProcessFrame.typeDotNet;
                                            optProcessFrame2.indice = i;

                                            // Also replaced inside TraitementFormatSpecial by
                                            // tmp[2i] + tmp[2i+1] * 256; with tmp[2] = 44 and
                                            // tmp[3] = 1 the stored value is 300. This matches the
                                            // NumericUpDown write, which puts the low byte in the
                                            // first register.
                                            optProcessFrame2.valeur = tmp[i * 2] * 256 + tmp[i * 2 + 1];
                                            if(optProcessFrame2.valeur != null) optProcessFrame2 = TraitementFormatSpecial(optProcessFrame2, tmp, i); //le format special c'est pour les bits array
                                            _configuration.Add(optProcessFrame2);
                                        }
                                    }
                                }

                                // For every format except REFERENCE, channel 0 is appended after
                                // channels 1 to n-1; the REFERENCE channel 0 was already added
                                // before its loop.
                                if (optProcessFrame.format != "REFERENCE")
                                    _configuration.Add(optProcessFrame);
                            }
                            else if (optProcessFrame.indice == -1)//cas appareil mono voie
                            {
                                // Single-channel case: one register at the option's address.
                                int[] tmp = LireMemoire(optProcessFrame.adresseMemoire, 1);

                                // LireMemoire returns a one-element array here, so a failed read
                                // still takes this branch, with value 0.
                                if (tmp.Length > 0)
                                {
                                    optProcessFrame.valeur = tmp[0];
                                    optProcessFrame = TraitementFormatSpecial(optProcessFrame, tmp, 0);
                                }

                                // The option is kept even when the read failed, so the form still
                                // has an entry for it.
                                _configuration.Add(optProcessFrame);
                            }

                            progression(1, progressState.incremente);
                        }
                        progression(listOption.Count, progressState.affectation);
                    }
                    catch (Exception)
                    {
                        // Swallows any conversion or indexing error and reports the identification
                        // as failed.
                        readOk = false;
                    }
                }
                else
                {
                    readOk = false;
                }
                #endregion
            }
            else
            {
                readOk = false;
            }
            return readOk;
        }

        /// <summary>
        /// les modules Adam en mode modbus n'ont pas de mode INIT
        /// on ecrit donc les registres uniquement avec les nouvelles valeurs
        /// et on lit le résultat en ecrivant la valeur
        /// </summary>
        /// <param name="progression"></param>
        /// <returns></returns>
        public override bool EnregistrerModifications(Avancement progression)
        {
            // Once any write fails this stays false, but the loop keeps going and writes the
            // remaining options anyway.
            bool written = true;
            // Counts BITARRAY checkboxes. When it reaches _nbVoies, the collected bits are written
            // as one register.
            int i = 1; //le nombre de checkbox parcouru des boucles
            // Counts the members of one channel's REFERENCE group. It starts at 1, so the fourth
            // member brings it to 5 and triggers the write.
            int j = 1; //le nombre de parcours pour REFERENCE
            
            // Each position is one channel's bit. The array is reused and never cleared, so a
            // position nobody sets keeps the value from the previous register.
            BitArray baBit = new BitArray(8); //pour les CHECKBOX normaux
            // Layout of a REFERENCE register: bits 0 to 2 hold the combobox index, bit 5 Counter,
            // bit 6 Filtre and bit 7 Invert. Bits 3 and 4 are never set.
            BitArray baByte = new BitArray(8); //pour les CHECKBOX combinaison de bits
            
            // Byte 0 stays 0 and byte 1 receives the eight packed bits through BitArray.CopyTo, so
            // the register value is 0x00nn.
            byte[] valeurAEcrire = new byte[2];
            byte[] valeurAEcrire2 = new byte[2];

            // Resets the caller's progress before setting the new maximum to the option count.
            progression(0, progressState.affectation);
            progression(_configuration.Count, progressState.maximum);
            foreach (Option option in _configuration)
            {
                #region les codes type
                // Dispatches on the control type name stored in the option. Options with any other
                // type name write nothing but still advance progress.
                switch (option.typeDotNet)//on vérifie à quel type on affecte
                {
                    #region combobox
                    case "System.Windows.Forms.ComboBox":
                        if (option.format != "REFERENCE")
                        {   
                            // Only 4xxxx-style addresses are written. Subtracting 40001 gives the
                            // zero-based protocol address, so 40011 becomes 10.
                            if (option.adresseMemoire > 40000)
                            {
                                // The selected item carries the device value in Constant; the
                                // displayed text plays no part in the write.
                                ListItem item = (ListItem)((ComboBox)option.control).SelectedItem;
                                // Writes only when the selection differs from the value read
                                // during Identifier.
                                if (Convert.ToInt64(option.valeur) != item.Constant)//si les valeurs sont différentes
                                {
                                    // Big-endian register value: Constant 300 gives {1, 44}.
                                    byte[] valeurConstante = new byte[2] { Convert.ToByte(item.Constant / 256), Convert.ToByte(item.Constant % 256) };
                                    // On a failed or unrecognised reply the write is sent once
                                    // more; if the second attempt also fails, the method returns false.
                                    if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurConstante))
                                    {
                                        if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurConstante)) written = false;//on écrit deux fois pour ne pas louper une valeur
                                    }
                                }
                            }
                        }
                        else
                        {
                            //rx, range, option.indice correspondent au checkbox de la fenetre et le i au nombre de parcours, tjrs 6 voies,donc 6 checkbox
                            if (option.nom.Contains("Reference"))
                            {
                                // Spreads SelectedIndex 0 to 7 over bits 2, 1 and 0. Index 5 gives
                                // bit2 = 1, bit1 = 0, bit0 = 1, the inverse of the decoding in
                                // TraitementFormatSpecial.
                                baByte[2] = Convert.ToBoolean(((ComboBox)option.control).SelectedIndex / 4);
                                baByte[1] = Convert.ToBoolean(((ComboBox)option.control).SelectedIndex % 4 / 2);
                                baByte[0] = Convert.ToBoolean(((ComboBox)option.control).SelectedIndex % 4 % 2);
                                j++;
                            }

                            // In the order Identifier builds, the combobox follows its channel's
                            // three checkboxes, so it is the fourth member and brings j to 5. The
                            // whole byte then goes to the address shared by all four options.
                            if (j == 5) //au 5eme passage, on envoi les données car on a traité toute la réference
                            {
                                j = 1; //on reset le compteur
                                if (option.adresseMemoire > 40000)
                                {
                                    // The packed byte goes into the low half of the register, and
                                    // the high byte stays 0.
                                    baByte.CopyTo(valeurAEcrire2, 1);
                                    if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire2))
                                        if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire2)) written = false;
                                }
                            }
                        }
                        break;
                    #endregion
                    #region checkbox
                    case "System.Windows.Forms.CheckBox":
                        // One checkbox per channel, all mapping to bits of a single register.
                        if (option.format == "BITARRAY")
                        {
                            if (option.adresseMemoire > 40000)
                            {
                                // The channel number is the last character of the name, so "XV3"
                                // gives 3. The names come from TraitementFormatSpecial as nom +
                                // "V" + i.
                                int range = Convert.ToInt32(option.nom[option.nom.Length - 1].ToString());

                                baBit[range] = ((CheckBox)option.control).Checked;

                                // TraitementFormatSpecial appends V1 to Vn-1 before the caller
                                // adds V0, so every channel's bit is set by the time i reaches
                                // _nbVoies. With 6 channels the write happens on the sixth
                                // checkbox.
                                if (i == _nbVoies)
                                {
                                    baBit.CopyTo(valeurAEcrire, 1);

                                    if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire))
                                        if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire)) written = false;
                                    // Set to 0 here so that the increment just below starts the
                                    // next register's count at 1.
                                    i = 0;
                                }                            
                            }
                             // Counts the checkbox even when its address is outside the 4xxxx
                             // range and nothing is written.
                             i++;
                        }
                        else if (option.format == "REFERENCE")
                        {
                            // The three REFERENCE checkboxes are told apart by their name
                            // prefixes, as set in TraitementFormatSpecial.
                            if (option.nom.Contains("Invert"))
                            {
                                baByte[7] = ((CheckBox)option.control).Checked;
                                j++;
                            }
                            else if (option.nom.Contains("Filtre"))
                            {
                                baByte[6] = ((CheckBox)option.control).Checked;
                                j++;
                            }
                            else if (option.nom.Contains("Counter"))
                            {
                                baByte[5] = ((CheckBox)option.control).Checked;
                                j++;
                            }

                            if (j == 5) //au 5eme passage, on envoi les données
                            {
                                if (option.adresseMemoire > 40000)
                                {
                                    j = 1;
                                    baByte.CopyTo(valeurAEcrire2, 1);
                                    if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire2))
                                        if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, valeurAEcrire2)) written = false;
                                }
                            }
                        }
                        break;
                    #endregion
                    #region numericupdown
                    case "System.Windows.Forms.NumericUpDown":
                        // Options without an attached control are skipped, as are addresses
                        // outside the 4xxxx range.
                        if (option.adresseMemoire > 40000 && option.control != null)
                        {
                            // The cast drops any fractional part of the decimal Value.
                            int valeurNum = (int)((NumericUpDown)option.control).Value;
                            // Each register carries one byte in its low half. For 300, FILTER
                            // writes {0, 44} and then {0, 1}; other formats write {0, 1} and then
                            // {0, 44}.
                            if (option.format == "FILTER") //poids faible sur le premier registre
                            {
                                if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, new byte[2] { 0, Convert.ToByte(valeurNum % 256) })) written = false;
                                // Subtracting 40000 instead of 40001 addresses the next register.
                                // These writes are sent only once, without the retry used for
                                // comboboxes.
                                if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40000, new byte[2] { 0, Convert.ToByte(valeurNum / 256) })) written = false;
                            }
                            else //poids fort sur le premier registre
                            {
                                if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40001, new byte[2] { 0, Convert.ToByte(valeurNum / 256) })) written = false;
                                if (!EcrireUnRegistre(_numEsclave, option.adresseMemoire - 40000, new byte[2] { 0, Convert.ToByte(valeurNum % 256) })) written = false;
                            }
                        }
                        break;
                    #endregion
                }
                #endregion
                // Progress advances once per option, whether or not anything was written.
                progression(1, progressState.incremente);
            }
            progression(_configuration.Count, progressState.affectation);
            return written;
        }

        /// <summary>
        /// Builds the selectable input types for the identified module. ADAM_4051, ADAM_4068,
        /// ADAM_4150, ADAM_6016 and any unknown type get an empty list.
        /// </summary>
        public List<Type_Code> RecupListeTypeCode() //récupérer tous les type de tension ou de température possible sur le module
        {  
            List<Type_Code> listTypeCode = new List<Type_Code>();

            switch (_type)
            {
                case Type_Appareil.ADAM_4015:
                    listTypeCode.Add(Type_Code.PT100_IEC_m50_150_C);
                    listTypeCode.Add(Type_Code.PT100_IEC_0_100_C);
                    listTypeCode.Add(Type_Code.PT100_IEC_0_200_C);
                    listTypeCode.Add(Type_Code.PT100_IEC_0_400_C);
                    listTypeCode.Add(Type_Code.PT100_IEC_m200_200_C);
                    listTypeCode.Add(Type_Code.PT100_JIS_m50_150_C);
                    listTypeCode.Add(Type_Code.PT100_JIS_0_100_C);
                    listTypeCode.Add(Type_Code.PT100_JIS_0_200_C);
                    listTypeCode.Add(Type_Code.PT100_JIS_0_400_C);
                    listTypeCode.Add(Type_Code.PT100_JIS_m200_200_C);
                    listTypeCode.Add(Type_Code.PT1000_m40_160_C);
                    break;
                case Type_Appareil.ADAM_4015T:
                    listTypeCode.Add(Type_Code.Thermistor_3K);         
                    listTypeCode.Add(Type_Code.Thermistor_10K);
                    break;
                case Type_Appareil.ADAM_4017P:
                    listTypeCode.Add(Type_Code.Type_4_20_mA);
                    listTypeCode.Add(Type_Code.Type_0_10_V);
                    listTypeCode.Add(Type_Code.Type_0_5_V);
                    listTypeCode.Add(Type_Code.Type_0_1_V);
                    listTypeCode.Add(Type_Code.Type_0_500_mV);
                    listTypeCode.Add(Type_Code.Type_0_150_mV);
                    listTypeCode.Add(Type_Code.Type_0_20_mA);
                    break;
                case Type_Appareil.ADAM_4018P:
                    listTypeCode.Add(Type_Code.TC_J);
                    listTypeCode.Add(Type_Code.TC_K);
                    listTypeCode.Add(Type_Code.TC_T);
                    listTypeCode.Add(Type_Code.TC_E);
                    listTypeCode.Add(Type_Code.TC_R);
                    listTypeCode.Add(Type_Code.TC_S);
                    listTypeCode.Add(Type_Code.TC_B);
                    break;
                case Type_Appareil.ADAM_4051:                  
                    break;
                case Type_Appareil.ADAM_4068:                   
                    break;
                case Type_Appareil.ADAM_4150:
                    break;
            }
            return listTypeCode;
        }

        /// <summary>
        /// Maps an input type code to its measuring range. A code with no case here, such as TTC,
        /// returns the default Plage: both bounds 0, precision 0 and unite aucune.
        /// </summary>
        public Plage RecupPlage(Type_Code typeCode)
        {
            Plage plage = new Plage();

            switch (typeCode)
            {
                case Type_Code.Type_4_20_mA:
                    // Arguments are minimum, maximum, unit and precision, in that order.
                    plage = new Plage(4, 20, Unites.mA, 3);
                    break;
                case Type_Code.Type_0_10_V:
                    plage = new Plage(0, 10, Unites.V, 3);
                    break;
                case Type_Code.Type_0_5_V:
                    plage = new Plage(0, 5, Unites.V, 4);
                    break;
                case Type_Code.Type_0_1_V:
                    plage = new Plage(0, 1, Unites.V, 4);
                    break;
                case Type_Code.Type_0_500_mV:
                    plage = new Plage(0, 500, Unites.mV, 2);
                    break;
                case Type_Code.Type_0_150_mV:
                    plage = new Plage(0, 150, Unites.mV, 2);
                    break;
                case Type_Code.Type_0_20_mA:
                    plage = new Plage(0, 20, Unites.mA, 3);
                    break;
                case Type_Code.PT100_IEC_m50_150_C:
                    plage = new Plage(-50, 150, Unites.C, 1);
                    break;
                case Type_Code.PT100_IEC_0_100_C:
                    plage = new Plage(0, 100, Unites.C, 1);
                    break;
                case Type_Code.PT100_IEC_0_200_C:
                    plage = new Plage(0, 200, Unites.C, 1);
                    break;
                case Type_Code.PT100_IEC_0_400_C:
                    plage = new Plage(0, 400, Unites.C, 1);
                    break;
                case Type_Code.PT100_IEC_m200_200_C:
                    plage = new Plage(-200, 200, Unites.C, 1);
                    break;
                case Type_Code.PT100_JIS_m50_150_C:
                    plage = new Plage(-50, 150, Unites.C, 1);
                    break;
                case Type_Code.PT100_JIS_0_100_C:
                    plage = new Plage(0, 100, Unites.C, 1);
                    break;
                case Type_Code.PT100_JIS_0_200_C:
                    plage = new Plage(0, 200, Unites.C, 1);
                    break;
                case Type_Code.PT100_JIS_0_400_C:
                    plage = new Plage(0, 400, Unites.C, 1);
                    break;
                case Type_Code.PT100_JIS_m200_200_C:
                    plage = new Plage(-200, 200, Unites.C, 1);
                    break;
                case Type_Code.PT1000_m40_160_C:
                    plage = new Plage(-40, 160, Unites.C, 1);
                    break;
                case Type_Code.TC_J:
                    plage = new Plage(0, 760, Unites.C, 1);
                    break;
                case Type_Code.TC_K:
                    plage = new Plage(0, 1370, Unites.C, 1);
                    break;
                case Type_Code.TC_T:
                    plage = new Plage(-100, 400, Unites.C, 1);
                    break;
                case Type_Code.TC_E:
                    plage = new Plage(0, 1000, Unites.C, 1);
                    break;
                case Type_Code.TC_R:
                    plage = new Plage(500, 1750, Unites.C, 1);
                    break;
                case Type_Code.TC_S:
                    plage = new Plage(500, 1750, Unites.C, 1);
                    break;
                case Type_Code.TC_B:
                    plage = new Plage(500, 1800, Unites.C, 1);
                    break;
                case Type_Code.Thermistor_10K:
                    plage = new Plage(0, 100, Unites.C, 1);
                    break;
                case Type_Code.Thermistor_3K:
                    plage = new Plage(0, 100, Unites.C, 1);
                    break;
            }
            return plage;
        }

        #region mode INIT //(on ne gère pas ce mode sur ce module)
        /// <summary>
        /// ASCII command exchange: sends "$00M" followed by a carriage return and returns the reply
        /// trimmed of its first three characters and of everything from the first carriage return
        /// onwards.
        /// </summary>
        public string LectureNomModeINIT()
        {
            string trameLue = "";  
           
            Byte[] reponse = new byte[0];

            // If the port does not open, nothing is sent, the port is still closed below, and ""
            // is returned.
            if (Communication.Ouvrir())
            {
                Communication.PurgeBuffers();
                // Encoding.Default is the system's ANSI code page, and the same encoding decodes
                // the reply.
                Communication.EnvoyerTrame(System.Text.Encoding.Default.GetBytes("$00M" + '\r')); //on concatène la trame avec un retour chariot CR pour signifier la fin de la trame
                Thread.Sleep(20); //on attend un peu pour avoir le temps que l'appareil envoie la durée de la trame
                reponse = Communication.LireReponse();

                trameLue = System.Text.Encoding.Default.GetString(reponse);
                if (trameLue != "")
                {
                    try
                    {
                        // A reply without a carriage return, or shorter than three characters,
                        // makes Substring throw, and the catch turns that into "".
                        trameLue = trameLue.Substring(3, trameLue.IndexOf('\r') - 3);//on enlève la fin de trame (retour chariot + durée de la trame)
                    }
                    catch (Exception) { trameLue = ""; }
                }
            }
            Communication.Fermer();

            return trameLue;
        }
        /// <summary>
        /// Same exchange pattern as LectureNomModeINIT, with the command "$002"; only the first
        /// character of the reply is dropped.
        /// </summary>
        public string LectureParametreActuelModeINIT()
        {
            string trameLue = "";           
           
            Byte[] reponse = new byte[0];

            if (Communication.Ouvrir())
            {
                Communication.PurgeBuffers();
                //envoi de $002 pour lire le type de thermocouple actuellement
                Communication.EnvoyerTrame(System.Text.Encoding.Default.GetBytes("$002" + '\r')); //on concatène la trame avec un retour chariot CR pour signifier la fin de la trame
                Thread.Sleep(20); //on attend un peu pour avoir le temps que l'appareil envoie la durée de la trame
                reponse = Communication.LireReponse();

                trameLue = System.Text.Encoding.Default.GetString(reponse);
                if (trameLue != "")
                {
                    try
                    {
                        // Keeps the characters between the first one and the first carriage
                        // return. A missing carriage return yields "" through the catch.
                        trameLue = trameLue.Substring(1, trameLue.IndexOf('\r') - 1);//on enlève la fin de trame (retour chariot + durée de la trame)
                    }
                    catch (Exception) { trameLue = ""; }
                }
            }
            Communication.Fermer();

            return trameLue;
        }
        /// <summary>
        /// Sends the code exactly as given, with no carriage return appended, unlike the two
        /// readers above. The result of Ouvrir is not checked before sending.
        /// </summary>
        public string EcrireCodeModeINIT(string code)
        {
            string trameLue = "";
            Byte[] reponse = new byte[0];

            Communication.Ouvrir();
            Communication.PurgeBuffers();
            Communication.EnvoyerTrame(System.Text.Encoding.Default.GetBytes(code));
            Thread.Sleep(20); //on attend un peu pour avoir le temps que l'appareil envoie la durée de la trame
            reponse = Communication.LireReponse();

            trameLue = System.Text.Encoding.Default.GetString(reponse);
            if (trameLue != "")
            {
                try
                {
                    // Returns the reply up to its first carriage return, or "" if it has none.
                    trameLue = trameLue.Substring(0, trameLue.IndexOf('\r')); //confirmation de modif
                }
                catch (Exception) { trameLue = ""; }
            }
            Communication.Fermer();
            return trameLue;
        }
        #endregion

        #region SPECIFIQUE 4017
        /// <summary>
        /// Reads a 32-bit counter value from two registers at protocol address voie * 2; channel 3
        /// reads addresses 6 and 7.
        /// </summary>
        public int Read_CounterFrequencyValue(int voie)
        {
            _communication.Ouvrir();
            string stringLu = ReadHoldingRegisters(_numEsclave, voie * 2, 2);
            
            int cpt = 0;
            if (!string.IsNullOrEmpty(stringLu))
            {
                try
                {
                    // The second register is the high word, so "5|2" gives 2 * 65536 + 5 = 131077.
                    // A malformed reply returns Int32.MaxValue, and an empty reply returns 0.
                    cpt = Convert.ToInt32(stringLu.Split('|')[1]) * 65536 + Convert.ToInt32(stringLu.Split('|')[0]);
                }
                catch (Exception) { cpt = Int32.MaxValue; }
            }
            _communication.Fermer();
            return cpt;
        }
        /// <summary>
        /// Channel voie uses coil 32 + 4·voie, so channel 2 uses coil 40. The frame carries
        /// newStatus * 0xFF00, so only 0 and 1 produce the two standard coil values.
        /// </summary>
        public bool Write_CounterStatus(int newStatus, int voie)
        {
            bool written = false;
            _communication.Ouvrir();
            written = ForceSingleCoil(_numEsclave, (32 + voie * 4), newStatus);
            _communication.Fermer();
            return written;
        }
        /// <summary>
        /// Writes ON to coil 33 + 4·voie (41 for channel 2).
        /// </summary>
        public bool Clear_Counter(int voie)
        {
            bool written = false;
            _communication.Ouvrir();
            written = ForceSingleCoil(_numEsclave, (33 + voie * 4), 1);
            _communication.Fermer();
            return written;
        }
        /// <summary>
        /// ReadCoilStatus returns the raw reply. Index 3 is the first data byte after slave,
        /// function and byte count, and bit 0 holds the requested coil. Modbus pads unused bits
        /// with zeros, so a single coil reads as 0 or 1; an empty reply gives 0.
        /// </summary>
        public int Read_CounterStatus(int voie)
        {
            int status = 0;
            _communication.Ouvrir();
            string tmp = ReadCoilStatus(_numEsclave, (32 + voie * 4), 1);
            if (!string.IsNullOrEmpty(tmp))
            {
                status = (byte)tmp[3];
            }
            _communication.Fermer();
            return status;
        }
        /// <summary>
        /// Same read as Read_CounterStatus, on coil 35 + 4·voie (43 for channel 2).
        /// </summary>
        public int Read_LatchStatus(int voie)
        {
            int cpt = 0;
            _communication.Ouvrir();
            string tmp = ReadCoilStatus(_numEsclave, (35 + voie * 4), 1);
            if (!string.IsNullOrEmpty(tmp))
            {
                cpt = (byte)tmp[3];
            }
            _communication.Fermer();
            return cpt;
        }
        /// <summary>
        /// Writes OFF to the same latch coil that Read_LatchStatus reads.
        /// </summary>
        public bool Reset_LatchStatus(int voie)
        {
            bool written = false;
            _communication.Ouvrir();
            written = ForceSingleCoil(_numEsclave, (35 + voie * 4), 0);
            _communication.Fermer();
            return written;
        }
        #endregion

        #region SPECIFIQUE 4018P
        /// <summary>
        /// Looks up the PR_NAME of the property whose PR_VALUE starts with "V99:" followed by the
        /// type code.
        /// </summary>
        public string RecupBDDTypeEntree(int typecode)
        {
            string name = "";

            DataAccess _accessBDD = new DataAccess(_cheminBDD, "<DB_PASSWORD>");
            // LIKE with a trailing % is a prefix match, so for typecode 1 it also matches values
            // that begin with V99:14.
            string query = string.Format("SELECT PR_NAME FROM PROPRIETES WHERE PR_VALUE LIKE 'V99:{0}%'", typecode);
            System.Data.SqlServerCe.SqlCeDataReader reader = (System.Data.SqlServerCe.SqlCeDataReader)_accessBDD.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, query);

            // When several rows match, the last one read wins; with no match the method returns
            // "".
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    name = reader["PR_NAME"].ToString();
                }
            }

            // The reader and the DataAccess are opened and released on every call.
            reader.Close();
            reader.Dispose();
            _accessBDD.Dispose();

            return name;
        }
        #endregion

        /// <summary>
        /// récupération de l'image de l'appareil
        /// </summary>
        /// <returns></returns>
        public override Image RecupImage()
        {
            // ResourceManager.GetObject returns null for an unknown resource name, so an
            // unrecognised designation shows the MD100 image.
            return (Image)Ressources.Images_Module_ADAM.ResourceManager.GetObject(_designation) ?? Ressources.Images_Module_ADAM.MD100;
        }

        #endregion

        #region METHODES PRIVEES
        /// <summary>
        /// traitement des formats spéciaux de certaines données
        /// </summary>
        /// <param name="el"></param>
        /// <param name="tmp"></param>
        /// <param name="voie">(n°indice de l'option, 0 pour défault)</param>
        /// <returns></returns>
        private Option TraitementFormatSpecial(Option el, int[] tmp, int voie)
        {
            // Rewrites options whose values pack several settings into one register. Any format
            // not listed here comes back unchanged.
            switch (el.format)
            {
                #region combiné de bits
                case "FILTER":
                    // Two registers, low byte first: tmp[0] = 44 and tmp[1] = 1 give 300.
                    el.valeur = tmp[voie * 2] + tmp[voie * 2 + 1] * 256; //première valeur en les deux premiers (voie 0 par défault)
                    break;
                case "REFERENCE":
                    // The cast to byte keeps only the low 8 bits of the channel's register.
                    BitArray bitsReference = new BitArray(new byte[1] { (byte)tmp[voie] });
                    el.typeDotNet = "System.Windows.Forms.ComboBox";
                    // Bits 0 to 2 give a combobox index from 0 to 7; bits 0 and 2 set gives 5.
                    // Changing typeDotNet sends this option down the combobox branch of
                    // EnregistrerModifications.
                    el.valeur = Convert.ToInt32(bitsReference[0]) + Convert.ToInt32(bitsReference[1]) * 2 + Convert.ToInt32(bitsReference[2]) * 4;                

                    // The three checkboxes share the combobox's address and are added before the
                    // caller appends the combobox, so each channel's group ends with the combobox.
                    Option optInvert = new Option("Invert" + voie.ToString(), el.adresseMemoire);
                    optInvert.format = el.format;
                    optInvert.typeDotNet = "System.Windows.Forms.CheckBox";
                    optInvert.valeur = bitsReference[7];
                    _configuration.Add(optInvert);

                    Option optFilter = new Option("Filtre" + voie.ToString(), el.adresseMemoire);
                    optFilter.format = el.format;
                    optFilter.typeDotNet = "System.Windows.Forms.CheckBox";
                    optFilter.valeur = bitsReference[6];
                    _configuration.Add(optFilter);

                    Option optCounter = new Option("Counter" + voie.ToString(), el.adresseMemoire);
                    optCounter.format = el.format;
                    optCounter.typeDotNet = "System.Windows.Forms.CheckBox";
                    optCounter.valeur = bitsReference[5];
                    _configuration.Add(optCounter);
                    break;
                case "BITARRAY":
                    // Splits the 16-bit value into bits, low byte first, so bits[i] is bit i of
                    // the register. A value of 5 sets channels 0 and 2.
                    BitArray bits = new BitArray(new byte[2] { (byte)((int)el.valeur % 256), (byte)((int)el.valeur / 256) });

                    el.valeur = bits[0]; //premier boolean tj en voie 0
                    // Adds channels 1 to n-1 now. Channel 0 stays in el, is renamed with "V0" and
                    // is appended by the caller afterwards.
                    for (int i = 1; i < _nbVoies; i++)
                    {
                        Option optBitArray = new Option(el.nom + "V" + i.ToString(), el.adresseMemoire);
                        optBitArray.format = el.format;
                        optBitArray.indice = el.indice;
                        optBitArray.typeDotNet = el.typeDotNet;
                        optBitArray.valeur = bits[i];

                        _configuration.Add(optBitArray);
                    }
                    el.nom += "V0"; //dans l'enregistrement du ini
                    break;
                #endregion
            }

            return el;
        }

        /// <summary>
        /// Sets the channel count and the designation that RecupImage uses for each known module
        /// type. Any other type, ADAM_6016 included, leaves both unchanged and returns false.
        /// </summary>
        private bool CalculInfoApp()
        {
            bool appareilReconnu = true;   
            
            switch (_type)
            {
                case Type_Appareil.ADAM_4015:
                    _nbVoies = 6;
                    _designation = "MD120";
                    break;
                case Type_Appareil.ADAM_4015T:
                    _nbVoies = 6;
                    _designation = "MD140";
                    break;
                case Type_Appareil.ADAM_4017P:
                    _nbVoies = 8;
                    _designation = "MD100";
                    break;
                case Type_Appareil.ADAM_4018P:
                    _nbVoies = 8;
                    _designation = "MD160";
                    break;
                case Type_Appareil.ADAM_4051:
                    _nbVoies = 16;
                    _designation = "MD180";
                    break;
                case Type_Appareil.ADAM_4068:
                    _nbVoies = 8;
                    _designation = "MR100";
                    break;
                case Type_Appareil.ADAM_4150:
                    _nbVoies = 7;
                    _designation = "MD190";
                    break;
                default:
                    appareilReconnu = false;
                    break;
            }

            return appareilReconnu;
        }

        /// <summary>
        /// Always returns an array of nbLire entries. Addresses of 40000 or less, and empty
        /// replies, leave it all zeros without raising an error.
        /// </summary>
        private int[] LireMemoire(int adresse, int nbLire)
        {
            int[] tmp = new int[nbLire];

            if (adresse > 40000)
            {
                string strTmp = "";
                // Converts the 4xxxx address to a protocol address: 40021 with 6 channels reads 6
                // registers from address 20.
                strTmp = ReadHoldingRegisters(_numEsclave, adresse - (40001), nbLire);

                if (strTmp != "")
                {
                    int j = 0;
                    foreach (string val in strTmp.Split('|'))
                    {
                        // Each '|' field is one register value, in the order the module sent them.
                        tmp[j] = Convert.ToInt32(strTmp.Split('|')[j]);
                        j++;
                    }
                }
            }
            return tmp;
        }
        #endregion

        #region PROTOCOLE MODBUS
        /// <summary>
        /// Overload pour affecter des tableaux de valeurs si nécessaire
        /// </summary>
        /// <param name="num_slave"></param>
        /// <param name="adrRegDepart"></param>
        /// <param name="valeurAEcrire"></param>
        /// <returns></returns>
        private bool EcrireUnRegistre(int num_slave, int adrRegDepart, byte[] valeurAEcrire)
        {
            bool written = false;

            #region calcul CRC
            // The CRC covers exactly the bytes that precede it in the frame, in the same order.
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x06);
            CalculCRC16(adrRegDepart / 256);
            CalculCRC16(adrRegDepart % 256);
            for (int i = 0; i < valeurAEcrire.Length; i++)
                CalculCRC16(valeurAEcrire[i]);
            #endregion
            #region enregistrement de la trame
            // With the usual two data bytes this gives the standard 8-byte frame.
            byte[] transmit = new byte[6 + valeurAEcrire.Length];
            transmit[0] = (byte)num_slave;
            transmit[1] = (byte)0x06;
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            for (int i = 0; i < valeurAEcrire.Length; i++)
                transmit[4 + i] = valeurAEcrire[i];
            // Modbus RTU sends the CRC low byte first. The second-to-last byte is b8I minus the
            // high byte times 256.
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion

            _communication.Ouvrir();
            _communication.PurgeBuffers();
            _communication.EnvoyerTrame(transmit);
            // Fixed 100 ms wait before reading, so the module has time to answer the write.
            Thread.Sleep(100); //on attend nous aussi avant de lancer la lecture quand on écrit sur un registre, peut être un peu plus (100ms considéré comme un temps de réponse)

            byte[] reponse = new byte[0];
            reponse = _communication.LireReponse();
            _communication.Fermer();

            // Success requires only that the reply's first two bytes echo the slave number and
            // function 0x06.
            if (reponse.Length > 0 && reponse[0] == num_slave && reponse[1] == 0x06) written = true;

            return written;
        }

        /// <summary>
        /// Sends Modbus function 0x05 (write single coil). coilValue 1 gives the bytes FF 00 and 0
        /// gives 00 00.
        /// </summary>
        private bool ForceSingleCoil(int num_slave, int adrReg, int coilValue)
        {
            string trameRep = "";
            byte[] reponse = new byte[0];           
            bool CRC16isOk = true;

            _communication.Ouvrir();
            _communication.PurgeBuffers();

            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x05);
            CalculCRC16(adrReg / 256);
            CalculCRC16(adrReg % 256);
            CalculCRC16((coilValue * 0xFF00) / 256);
            CalculCRC16((coilValue * 0xFF00) % 256);
            #endregion
            #region enregistrement de la trame
            byte[] transmit = new byte[8];
            transmit[0] = (byte)num_slave;
            transmit[1] = (byte)0x05;
            transmit[2] = (byte)(adrReg / 256);
            transmit[3] = (byte)(adrReg % 256);
            transmit[4] = (byte)((coilValue * 0xFF00) / 256);
            transmit[5] = (byte)((coilValue * 0xFF00) % 256);
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion

            _communication.EnvoyerTrame(transmit);
            reponse = _communication.LireReponse();
            trameRep = new string(Array.ConvertAll(reponse, b => (char)b));

            _communication.Fermer();

            // The reply must echo the slave number and function 0x05 and pass CheckCRC16; anything
            // else returns false.
            if (trameRep.Length > 1 && (byte)trameRep[0] == num_slave & (byte)trameRep[1] == 0x05) //on vérifie:num appareil + numfonction
            {
                CRC16isOk = CheckCRC16(trameRep);
            }
            else //le retour n'est pas correct
            {
                CRC16isOk = false;
            }
            return CRC16isOk;
        }

        /// <summary>
        /// Sends Modbus function 0x0F (write multiple coils) with start address, coil count and the
        /// packed coil bytes. Success requires an echoed slave and function and a valid reply CRC.
        /// </summary>
        private bool ForceMultipleCoils(int num_slave, int adrRegDepart, int nbCoils, byte[] valeursAEcrire)
        {
            string trameRep = "";
            byte[] reponse = new byte[0];
            bool CRC16isOk = true;

            _communication.Ouvrir();
            _communication.PurgeBuffers();

            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave); //adresse appareil
            CalculCRC16(0x0F); //function code
            CalculCRC16(adrRegDepart / 256); //adresse de départ           
            CalculCRC16(adrRegDepart % 256); //adresse de départ
            CalculCRC16(nbCoils / 256); //nombre de status
            CalculCRC16(nbCoils % 256); //nombre de status
            CalculCRC16((int)Math.Ceiling((decimal)(nbCoils / 8))); //on calcul le nombre de bytes qu'il faut pour la trame
            for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
            {
                CalculCRC16(valeursAEcrire[i]);
            }
            #endregion
            #region enregistrement de la trame

            byte[] transmit = new byte[8 + ((int)Math.Ceiling((decimal)(nbCoils / 8))) + 1];
            transmit[0] = (byte)num_slave;
            transmit[1] = (byte)0x0F;
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            transmit[4] = (byte)(nbCoils / 256);
            transmit[5] = (byte)(nbCoils % 256);
            transmit[6] = (byte)Math.Ceiling((decimal)nbCoils / 8); //on calcul le nombre de bytes qu'il faut pour la trame
            for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
            {
                transmit[7 + i] = valeursAEcrire[i];
            }
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion

            _communication.EnvoyerTrame(transmit);
            reponse = _communication.LireReponse();
            trameRep = new string(Array.ConvertAll(reponse, b => (char)b));
            _communication.Fermer();

            if (trameRep.Length > 1 && (byte)trameRep[0] == num_slave & (byte)trameRep[1] == 0x0F)
            {
                CRC16isOk = CheckCRC16(trameRep);
            }
            else //le retour n'est pas correct
            {
                CRC16isOk = false;
            }
            return CRC16isOk;
        }

        /// <summary>
        /// Sends Modbus function 0x03 and returns the register values as decimal numbers separated
        /// by '|', or "" on a bad reply.
        /// </summary>
        private string ReadHoldingRegisters(int num_slave, int adrRegDepart, int nbreRegALire)
        {
            string tmpstr = "";
            byte[] reponse = new byte[0];
            
            _communication.Ouvrir();
            _communication.PurgeBuffers();
            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x03);
            CalculCRC16(adrRegDepart / 256);
            CalculCRC16((adrRegDepart % 256));
            CalculCRC16(nbreRegALire / 256);
            CalculCRC16(nbreRegALire % 256);
            #endregion
            #region enregistrement de la trame

            byte[] transmit = new byte[8];
            transmit[0] = (byte)(num_slave);
            transmit[1] = (byte)(0x03);
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            transmit[4] = (byte)(nbreRegALire / 256);
            transmit[5] = (byte)(nbreRegALire % 256);
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion            
            _communication.EnvoyerTrame(transmit);

            // Waits 50 ms per requested register, so a 6-channel read waits 300 ms before reading.
            Thread.Sleep(50 * nbreRegALire); //fois le nombre voies, dans la cas de lectures multi voies
            reponse = _communication.LireReponse();

            _communication.Fermer();

            // Exception replies set the top bit of the function code, which makes it 128 or more,
            // so they take the "" branch.
            if (reponse.Length > 0 && reponse[0] == num_slave && reponse[1] < 128)//on vérifie le num appareil et le numfonction
            {
                #region construction de la valeur
                // Data starts after slave, function and byte count and stops before the two CRC
                // bytes. Each big-endian pair forms one value, so the bytes 1 and 44 give 300.
                for (int i = 3; i < reponse.Length - 2; i += 2) //on s'arrête 2 octets (CRC16) avant la fin de la trame
                {
                    tmpstr += (reponse[i] * 256 + reponse[i + 1]).ToString() + '|';
                }
                #endregion

                // Drops the trailing '|' so that Split('|') gives exactly one field per register.
                tmpstr = tmpstr.Substring(0, tmpstr.Length - 1); //on efface le dernier séparateur
            }
            else
            {
                tmpstr = "";
            }
            return tmpstr;
        }

        /// <summary>
        /// Sends Modbus function 0x04 and returns the whole reply as a string of byte-valued
        /// characters, or "" if the header check or the CRC check fails.
        /// </summary>
        private string ReadInputRegisters(int num_slave, int adrRegDepart, int nbreRegALire)
        {
            string trameRep = "";
            byte[] reponse = new byte[0];
            
            _communication.Ouvrir();
            _communication.PurgeBuffers();
            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x04);
            CalculCRC16(adrRegDepart / 256);
            CalculCRC16((adrRegDepart % 256));
            CalculCRC16(nbreRegALire / 256);
            CalculCRC16(nbreRegALire % 256);
            #endregion
            #region enregistrement de la trame

            byte[] transmit = new byte[8];
            transmit[0] = (byte)(num_slave);
            transmit[1] = (byte)(0x04);
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            transmit[4] = (byte)(nbreRegALire / 256);
            transmit[5] = (byte)(nbreRegALire % 256);
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion

            _communication.EnvoyerTrame(transmit);
            reponse = _communication.LireReponse();
            // Each byte becomes the char with the same code (0 to 255), so CheckCRC16 and callers
            // can recover it with a (byte) cast.
            trameRep = new string(Array.ConvertAll(reponse, b => (char)b));
            _communication.Fermer();

            if (trameRep.Length > 1 && (byte)trameRep[0] == num_slave & (byte)trameRep[1] < 128)//on vérifie les num appareil,numfonction
            {
                //on vérifie le CRC16
                if (!CheckCRC16(trameRep))
                {
                    trameRep = "";
                }
            }
            else
            {
                trameRep = "";
            }
            return trameRep;
        }

        /// <summary>
        /// Sends Modbus function 0x01 and returns the raw reply string, or "" when the slave, the
        /// function or the CRC does not match. Read_CounterStatus and Read_LatchStatus take the
        /// coil byte from index 3.
        /// </summary>
        private string ReadCoilStatus(int num_slave, int adrRegDepart, int nbCoils)
        {
            string trameRep = "";
            byte[] reponse = new byte[0];
            
            _communication.Ouvrir();
            _communication.PurgeBuffers();

            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x01);
            CalculCRC16(adrRegDepart / 256);
            CalculCRC16(adrRegDepart % 256);
            CalculCRC16(nbCoils / 256);
            CalculCRC16(nbCoils % 256);
            #endregion
            #region enregistrement de la trame
            byte[] transmit = new byte[8];
            transmit[0] = (byte)num_slave;
            transmit[1] = (byte)0x01;
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            transmit[4] = (byte)(nbCoils / 256);
            transmit[5] = (byte)(nbCoils % 256);
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion
            _communication.EnvoyerTrame(transmit);
            reponse = _communication.LireReponse();
            trameRep = new string(Array.ConvertAll(reponse, b => (char)b));

            _communication.Fermer();

            if (trameRep.Length > 1 && (byte)trameRep[0] == num_slave & (byte)trameRep[1] == 0x01) //on vérifie le num appareil,numfonction
            {
                //on vérifie le CRC16
                if (!CheckCRC16(trameRep))
                {
                    trameRep = "";
                }
            }
            else
            {
                trameRep = "";
            }

            return trameRep;
        }

        /// <summary>
        /// Sends Modbus function 0x02 and returns the raw reply with the same checks as
        /// ReadInputRegisters.
        /// </summary>
        private string ReadInputStatus(int num_slave, int adrRegDepart, int nbCoils)
        {
            string trameRep = "";
            byte[] reponse = new byte[0];
            
            _communication.Ouvrir();
            _communication.PurgeBuffers();

            #region calcul CRC
            b16_reg = 0xFFFF;
            CalculCRC16(num_slave);
            CalculCRC16(0x02);
            CalculCRC16(adrRegDepart / 256);
            CalculCRC16(adrRegDepart % 256);
            CalculCRC16(nbCoils / 256);
            CalculCRC16(nbCoils % 256);
            #endregion
            #region enregistrement de la trame
            byte[] transmit = new byte[8];
            transmit[0] = (byte)num_slave;
            transmit[1] = (byte)0x02;
            transmit[2] = (byte)(adrRegDepart / 256);
            transmit[3] = (byte)(adrRegDepart % 256);
            transmit[4] = (byte)(nbCoils / 256);
            transmit[5] = (byte)(nbCoils % 256);
            transmit[transmit.Length - 1] = (byte)(b8I / 256);
            transmit[transmit.Length - 2] = (byte)(b8I - transmit[transmit.Length - 1] * 256);
            #endregion
            _communication.EnvoyerTrame(transmit);
            reponse = _communication.LireReponse();
            trameRep = new string(Array.ConvertAll(reponse, b => (char)b));
            _communication.Fermer();

            if (trameRep.Length > 1 && (byte)trameRep[0] == num_slave & (byte)trameRep[1] < 128)//on vérifie les num appareil,numfonction
            {
                //on vérifie le CRC16
                if (!CheckCRC16(trameRep))
                {
                    trameRep = "";
                }
            }
            else
            {
                trameRep = "";
            }

            return trameRep;
        }

        /// <summary>
        /// Feeds one byte into the running CRC in b16_reg and leaves the bit-reversed register in
        /// b8I. Reversing the input, shifting with polynomial 0x8005 and reversing the output
        /// reproduces the reflected CRC-16 used by Modbus RTU, with 0xFFFF as the start value.
        /// </summary>
        private void CalculCRC16(int b8_bits)
        {
            // Reverses the low 16 bits of the input, so 0x01 becomes 0x8000 and the byte lands
            // bit-reversed in the high half.
            b8I = 0;
            nbDecal = 0;
            while (nbDecal < 16)
            {
                b8I *= 2;
                if ((b8_bits & 1) == 1)
                    b8I++;
                b8_bits /= 2;
                nbDecal++;
            }

            b16_reg &= 0xFFFF;
            b16_reg ^= b8I;
            nbDecal = 0;
            while (nbDecal < 8)
            {
                // Shifts the register left one bit at a time for 8 bits, XORing in 0x8005 whenever
                // the bit shifted out was set.
                if ((b16_reg & 0x8000) == 0x8000)
                {
                    b16_reg *= 2;
                    b16_reg = 0x8005 ^ b16_reg;
                }
                else
                {
                    b16_reg *= 2;
                }
                nbDecal++;
            }
            // Doubling can push the register past 16 bits, so it is masked back before the next
            // byte.
            b16_reg &= 0xFFFF;
            b16_reg2 = b16_reg;
            nbDecal = 0;
            b8I = 0;
            // Reverses the register into b8I for the frame; b16_reg itself stays unreversed for
            // the next byte.
            while (nbDecal < 16)
            {
                b8I *= 2;
                if ((b16_reg2 & 1) == 1)
                    b8I++;
                b16_reg2 /= 2;
                nbDecal++;
            }
        }

        /// <summary>
        /// Recomputes the CRC over every byte except the last two, then compares them with the low
        /// byte and the high byte of the result. Callers check that the reply has more than one
        /// byte before calling.
        /// </summary>
        private bool CheckCRC16(string trame)
        {
            bool CRCisOk = false;
            b16_reg = 0xFFFF;

            for (int i = 0; i <= trame.Length - 3; i++)
            {
                CalculCRC16((byte)trame[i]);
            }

            if ((byte)trame[trame.Length - 2] != b8I % 256 || (byte)trame[trame.Length - 1] != b8I / 256)
            {
                CRCisOk = false;
            }
            else
            {
                CRCisOk = true;
            }

            return CRCisOk;
        }
        #endregion

        #region LABEL TYPE CODE
        /// <summary>
        /// Gives the display text for each input type code; TTC and any unlisted code give "".
        /// </summary>
        public string labelTypeCode(Type_Code code)
        {
            string retStr = "";

            switch (code)
            {
                case Type_Code.Type_4_20_mA:
                    retStr = "4-20 mA";
                    break;
                case Type_Code.Type_0_10_V:
                    retStr = "0-10 V";
                    break;
                case Type_Code.Type_0_5_V:
                    retStr = "0-5 V";
                    break;
                case Type_Code.Type_0_1_V:
                    retStr = "0-1 V";
                    break;
                case Type_Code.Type_0_500_mV:
                    retStr = "0-500 mV";
                    break;
                case Type_Code.Type_0_150_mV:
                    retStr = "0-150 mV";
                    break;
                case Type_Code.Type_0_20_mA:
                    retStr = "0-20 mA";
                    break;
                case Type_Code.TC_J:
                    retStr = "Thermocouple J";
                    break;
                case Type_Code.TC_K:
                    retStr = "Thermocouple K";
                    break;
                case Type_Code.TC_T:
                    retStr = "Thermocouple T";
                    break;
                case Type_Code.TC_E:
                    retStr = "Thermocouple E";
                    break;
                case Type_Code.TC_R:
                    retStr = "Thermocouple R";
                    break;
                case Type_Code.TC_S:
                    retStr = "Thermocouple S";
                    break;
                case Type_Code.TC_B:
                    retStr = "Thermocouple B";
                    break;
                case Type_Code.PT100_IEC_m50_150_C:
                    retStr = "PT100 IEC -50 150 °C";
                    break;
                case Type_Code.PT100_IEC_0_100_C:
                    retStr = "PT100 IEC 0 100 °C";
                    break;
                case Type_Code.PT100_IEC_0_200_C:
                    retStr = "PT100 IEC 0 200 °C";
                    break;
                case Type_Code.PT100_IEC_0_400_C:
                    retStr = "PT100 IEC 0 400 °C";
                    break;
                case Type_Code.PT100_IEC_m200_200_C:
                    retStr = "PT100 IEC -200 200 °C";
                    break;
                case Type_Code.PT100_JIS_m50_150_C:
                    retStr = "PT100 JIS -50 150 °C";
                    break;
                case Type_Code.PT100_JIS_0_100_C:
                    retStr = "PT100 JIS 0 100 °C";
                    break;
                case Type_Code.PT100_JIS_0_200_C:
                    retStr = "PT100 JIS 0 200 °C";
                    break;
                case Type_Code.PT100_JIS_0_400_C:
                    retStr = "PT100 JIS 0 400 °C";
                    break;
                case Type_Code.PT100_JIS_m200_200_C:
                    retStr = "PT100 JIS -200 200 °C";
                    break;
                case Type_Code.PT1000_m40_160_C:
                    retStr = "PT1000 -40 160 °C";
                    break;
                case Type_Code.Thermistor_3K:
                    retStr = "Thermistor 3K";
                    break;             
                case Type_Code.Thermistor_10K:
                    retStr = "Thermistor 10K";
                    break;                
            }

            return retStr;
            }
        #endregion

        #region STRUCTURES ET ENUMERATIONS
        /// <summary>
        /// Measuring range returned by RecupPlage: bounds, unit and precision.
        /// </summary>
        public struct Plage
        {
            public float min;
            public float max;
            public Unites unite;
            public int precision;

            public Plage(float min, float max, Unites unite, int precision)
            {
                this.min = min;
                this.max = max;
                this.unite = unite;
                this.precision = precision;
            }
        }

        /// <summary>
        /// Identifier casts the raw value of register 210 to this enum. ADAM_4015T is also chosen
        /// through the second identification register when register 210 reports ADAM_4015.
        /// </summary>
        public enum Type_Appareil : int
        {
            ADAM_4015 = 16405,
            ADAM_4015T = 16406,
            ADAM_4017P = 16407,
            ADAM_4018P = 16408,
            ADAM_4051 = 16465,
            ADAM_4068 = 16488,
            ADAM_4150 = 16720,
            ADAM_6016 = 0x6016,
        }

        /// <summary>
        /// RecupListeTypeCode and labelTypeCode group the codes by value: 7 to 13 are electrical
        /// ranges, 14 to 20 thermocouples, 32 to 42 resistance sensors, and 48 and 49 thermistors.
        /// </summary>
        public enum Type_Code : byte
        {
            Type_4_20_mA = 7,
            Type_0_10_V = 8,
            Type_0_5_V = 9,
            Type_0_1_V = 10,
            Type_0_500_mV = 11,
            Type_0_150_mV = 12,
            Type_0_20_mA = 13,
            TC_J = 14,
            TC_K = 15,
            TC_T = 16,
            TC_E = 17,
            TC_R = 18,
            TC_S = 19,
            TC_B = 20,
            PT100_IEC_m50_150_C = 32,
            PT100_IEC_0_100_C = 33,
            PT100_IEC_0_200_C = 34,
            PT100_IEC_0_400_C = 35,
            PT100_IEC_m200_200_C = 36,
            PT100_JIS_m50_150_C = 37,
            PT100_JIS_0_100_C = 38,
            PT100_JIS_0_200_C = 39,
            PT100_JIS_0_400_C = 40,
            PT100_JIS_m200_200_C = 41,
            PT1000_m40_160_C = 42,
            Thermistor_3K = 48,
            Thermistor_10K = 49,
            /// <summary>
            /// Entrée que l'écran température impose à l'ADAM 6016 ; aucun module de la base ne la liste
            /// </summary>
            TTC = 0xFF,
        }

        /// <summary>
        /// RecupPlage uses C, mA, V and mV from this list; 0 (aucune) is also the unit of a default
        /// Plage.
        /// </summary>
        public enum Unites : byte
        {
            aucune = 0,
            m_s = 1,
            fpm = 2,
            m3_h = 3,
            L_s = 4,
            cfm = 5,
            m3_s = 6,
            C = 7,
            F = 8,
            RH = 9,
            PSI = 10,
            Pa = 11,
            mmH20 = 12,
            inWg = 13,
            KPa = 14,
            mmHg = 15,
            mbar = 16,
            g_Kg = 17,
            C_Td = 18,
            F_Td = 19,
            C_Tw = 20,
            F_Tw = 21,
            KJ_Kg = 22,
            others = 23,
            mA = 24,
            A = 25,
            mV = 26,
            V = 27,
            Lux = 28,
            ON_OFF = 29,
            g_m3 = 30,
            Hz = 31,
        }
        #endregion
    }
}
