/*
 * Acts as a Modbus RTU master over a serial link. Each request feeds the frame bytes to
 * CalculCRC16 while it writes them into an array, then appends the CRC low byte first and sends
 * the frame through an Rs232Dialog. It reads a reply of the length the function code implies and
 * accepts it only if the slave, function code and CRC agree. The constructor creates the serial
 * support, OuvrirComm opens it, and FermerComm closes and drops it. In USB mode no bytes move. The
 * CRC fields are per instance and each request resets them, so requests on one instance must run
 * one at a time.
 */
using SOFT_DIALOG.RS232;
using System;
using System.Text;
using System.IO.Ports;
using SOFT_UTILS;
using System.Timers;
using System.Threading;

namespace SOFT_DIALOG.MBUS
{
    public class MBusDialog
    {
        /// <summary>
        /// Each member carries the rate itself as its value, so a cast to int gives bits per
        /// second; bps_9600 gives 9600.
        /// </summary>
        public enum bitsParSeconde : int
        {
            bps_2400 = 2400,
            bps_4800 = 4800,
            bps_9600 = 9600,
            bps_19200 = 19200,
            bps_38400 = 38400,
            bps_115200 = 115200
        }
        /// <summary>
        /// Only Serie creates a serial support; with USB, every request skips both the send and the
        /// receive.
        /// </summary>
        public enum type_Communication
        {
            USB = 0,
            Serie = 1       
        }

        public class Modbus : IDisposable
        {

            /// <summary>
            /// OuvrirComm picks one of the three read timeouts from the speed: 19200 and up uses
            /// FAST, 9600 and up uses NORMAL, and lower rates use SLOW.
            /// </summary>
            private const int TIMEOUT_LECTURE_FAST = 2000;
            private const int TIMEOUT_LECTURE_NORMAL = 2000;
            private const int TIMEOUT_LECTURE_SLOW = 5000;
            private const int TIMEOUT_ECRITURE = 5000;

            //********************
            //* VARIABLES
            //********************    
            private type_Communication _type_Comm;

            public type_Communication type_Comm
            {
                get { return _type_Comm; }
            }
            private int _numPortCOM = 1;
            public int numPortCOM
            {
                get { return _numPortCOM; }
            }
            private int _vitesseComm = 0;
            public int vitesseComm
            {
                get { return _vitesseComm; }
            }

            /// <summary>
            /// This is null in USB mode and after FermerComm. The request methods dereference it in
            /// Serie mode, so OuvrirComm has to run again after a close.
            /// </summary>
            private SOFT_DIALOG.RS232.Rs232Dialog supportRS232 = null;

            /// <summary>
            /// Both start at 2000 and reach the port only through the ReadTimeout and WriteTimeout
            /// setters. A support recreated by OuvrirComm gets TIMEOUT_LECTURE_FAST again, not
            /// these values.
            /// </summary>
            protected int readtimeout = TIMEOUT_LECTURE_FAST;
            protected int writetimeout = TIMEOUT_LECTURE_FAST;

            /// <summary>
            /// Per-instance CRC state, separate from the static fields of CRC16. b16_reg is the
            /// bit-reversed register, reset to 0xFFFF at the start of each request, and b8I holds
            /// the CRC after the latest CalculCRC16 call.
            /// </summary>
            private int b8I,b16_reg,b16_reg2;
            private byte nbDecal;

            //********************
            //* METHODES
            //********************
            public Modbus(type_Communication typeCom, int numPort, int vitesseComm)
            {
                // Only records the settings and, in Serie mode, builds the support and sets its
                // baud rate; the port stays closed until OuvrirComm.
                this._type_Comm = typeCom;
                this._vitesseComm = vitesseComm;
                this._numPortCOM = numPort;
                if (this.type_Comm == type_Communication.Serie)
                {
                    this.supportRS232 = new Rs232Dialog(numPort, TIMEOUT_LECTURE_FAST);
                    this.supportRS232.BaudRate = this._vitesseComm;

                }
            }
            /// <summary>
            /// Setting this while no support exists, in USB mode or after FermerComm, only stores
            /// the value.
            /// </summary>
            public int ReadTimeout
            {
                get
                {
                    return this.readtimeout;
                }
                set
                {
                    this.readtimeout = value;
                    if (supportRS232 != null)
                        supportRS232.ReadTimeOut = this.readtimeout;
                }
            }
            public int WriteTimeout
            {
                get
                {
                    return this.writetimeout;
                }
                set
                {
                    this.writetimeout = value;
                    if(supportRS232!=null)
                    supportRS232.WriteTimeOut = this.writetimeout;
                }
            }
            /// <summary>
            /// Walks the names from SerialPort.GetPortNames and stops at the first ExtSerialPort
            /// that reports IsOpen with a PortName equal to portName. When no ports are listed, the
            /// loop never runs and the result is false.
            /// </summary>
            public bool IsOpenTest(string portName)
            {
                bool estOk = false;

                //liste des ports actifs
                string[] tabPortsActifs = SerialPort.GetPortNames();
                //je les passe en revue
                foreach (string port in tabPortsActifs)
                {
                    //si liste dispos OK
                    ExtSerialPort portSerie= new ExtSerialPort();
                    if (portSerie.IsOpen && portSerie.PortName == portName)
                    {
                        //je confime l'ouverture
                        estOk = true;
                        break;
                    }
                }
                return estOk;
            }
            /// <summary>
            /// Returns an empty string when there is no serial support, as in USB mode or after
            /// FermerComm.
            /// </summary>
            public string PortName()
            {
               if(supportRS232!=null)
               return supportRS232.PortName;
                else
                   return "";
            }
            /// <summary>
            /// Returns false in USB mode without opening anything. Exceptions from creating or
            /// opening the port propagate to the caller.
            /// </summary>
            public bool OuvrirComm()
            {
                bool reussi = false;

                try
                {
                    int t;
                    if (this.type_Comm == type_Communication.Serie)
                    {
                        // FermerComm releases the port: a reopen makes it again, as the constructor does.
                        if (this.supportRS232 == null)
                        {
                            this.supportRS232 = new Rs232Dialog(this._numPortCOM, TIMEOUT_LECTURE_FAST);
                            this.supportRS232.BaudRate = this._vitesseComm;
                        }
                        t = supportRS232.ReadTimeOut;
                        // Example: 4800 bps is below 9600, so the port opens with
                        // TIMEOUT_LECTURE_SLOW, 5000. Both 9600 and 19200 give 2000.
                        if ((int)this.vitesseComm >= 19200)
                            t = TIMEOUT_LECTURE_FAST;
                        else if ((int)this.vitesseComm >= 9600)
                            t = TIMEOUT_LECTURE_NORMAL;
                        else
                            t = TIMEOUT_LECTURE_SLOW;

                        // Opens with 8 data bits, no parity and one stop bit, and returns the
                        // result of Open as it is.
                        reussi = supportRS232.Open(8, Parity.None, StopBits.One, 32, t);
                                            
                    }
                }
                catch (Exception e)
                {
                    reussi = false;
                    throw e;
                }
                return reussi;

            }
            /// <summary>
            /// Returns false when no serial support exists; otherwise the answer comes from
            /// Rs232Dialog.PortExist.
            /// </summary>
            public bool PortExist()
            {
                bool trouve = false;
                if (this.supportRS232 != null)
                {
                    //si liste dispos OK
                    trouve = supportRS232.PortExist();
                }
                return trouve;
            }
            /// <summary>
            /// Close runs before Dispose. Any exception is swallowed, and if Close or Dispose
            /// throws, the reference is not cleared. In USB mode nothing happens.
            /// </summary>
            public void FermerComm()
            {
                try
                {
                    if (this.type_Comm == type_Communication.Serie)
                    {
                        if(supportRS232!=null)
                        {
                            supportRS232.Close();
                            supportRS232.Dispose();
                        }
                        supportRS232 = null;
                    }
                    else
                    {
                        //' Rien
                    }

                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// USB mode always reports open. Serie mode needs both an existing support and an open
            /// port.
            /// </summary>
            public bool EstOuverte()
            {

                if (this.type_Comm == type_Communication.Serie)
                    return supportRS232 != null && supportRS232.IsOpen;
               
                else
                    return true;

            }
            //************
            //Ecrire Registres
            //************ 
            public bool EcrireRegistres(short num_slave, int adrRegDepart, int nbreRegAEcrire, byte[] valeursAEcrire)
            {
                string trameEmise = "";
                string trameRecue = "";
                // Resets the register before the first byte. Each CalculCRC16 call below must
                // match, in value and in order, a byte written into trameAEmettre, because the CRC
                // is computed beside the frame rather than over it.
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x10);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbreRegAEcrire / 256);
                CalculCRC16(nbreRegAEcrire % 256);
                // The byte-count field is nbreRegAEcrire * 2, while the data loop copies
                // valeursAEcrire as given, so callers must pass exactly two bytes per register.
                CalculCRC16(nbreRegAEcrire * 2);
                for (int i_byt = 0; i_byt <= valeursAEcrire.Length - 1; i_byt++)
                {
                    CalculCRC16(valeursAEcrire[i_byt]);
                }
                //emission
                byte[] trameAEmettre = new byte[9 + valeursAEcrire.Length];
                // The 0x10 frame is slave, function, start address high and low, register count
                // high and low, byte count, data, CRC low, CRC high: 9 bytes plus the data.
                // Example: two registers from address 0x0100 on slave 1 give 01 10 01 00 00 02 04,
                // then four data bytes and two CRC bytes, 13 bytes in all.
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x10;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbreRegAEcrire / 256);
                trameAEmettre[5] = (byte)(nbreRegAEcrire % 256);
                trameAEmettre[6] = (byte)(nbreRegAEcrire * 2);

                for (int i_byt = 0; i_byt <= valeursAEcrire.Length - 1; i_byt++)
                {
                    trameAEmettre[7 + i_byt] = valeursAEcrire[i_byt];
                }

                //******************
                //CRC16      
                trameAEmettre[trameAEmettre.Length - 1] = (byte)(b8I / 256);
                // Subtracting the high byte times 256 leaves b8I % 256, the low byte, which sits
                // before the high byte on the wire.
                trameAEmettre[trameAEmettre.Length - 2] = (byte)(b8I - trameAEmettre[trameAEmettre.Length - 1] * 256);
                //******************

                for (int i_byt = 0; i_byt <= trameAEmettre.Length - 1; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                // In USB mode nothing is sent and trameRecue stays empty, so the length test below
                // returns false.
                if (this.type_Comm == type_Communication.Serie)
                {
                    supportRS232.Write(trameAEmettre);
                    
                }
                else
                {
                }
                // The reply to 0x10 echoes the slave, function, start address and count, plus the
                // CRC, eight bytes in all.
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    //avec num esclave, fonction, valeur registre actuel
                    trameRecue = Read(8);
                }
                else
                {
                }
                // A reply shorter than 2 characters, such as an empty one after a timeout or in USB
                // mode, is a failure. An exception reply has the function code with its 0x80 bit
                // set, so it fails this equality.
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) == 0x10)
                {
                    // CheckCRC16 resets b16_reg and overwrites b8I, so the request CRC is gone
                    // after this call.
                    if (!this.CheckCRC16(trameRecue))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            //************
            //Ecrire 1 seul Registre
            //************ 
            public bool EcrireUnRegistre(int num_slave, int adrRegDepart, byte[] valeurAEcrire)
            {
                string trameEmise = "";
                string trameRecue = "";
                // The 0x06 frame is slave, function, address high and low, the value bytes and the
                // CRC, so its length is 6 plus valeurAEcrire.Length. A two-byte value gives an
                // 8-byte frame, and Read expects an 8-byte echo.
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x6);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);

                for (int i_byt = 0; i_byt <= valeurAEcrire.Length - 1; i_byt++)
                {
                    CalculCRC16(valeurAEcrire[i_byt]);
                }
                //emission
                byte[] trameAEmettre = new byte[6 + valeurAEcrire.Length];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x6;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);

                for (int i_byt = 0; i_byt <= valeurAEcrire.Length - 1; i_byt++)
                {
                    trameAEmettre[4 + i_byt] = valeurAEcrire[i_byt];
                }

                //******************
                //CRC16      
                trameAEmettre[trameAEmettre.Length - 1] = (byte)(b8I / 256);
                trameAEmettre[trameAEmettre.Length - 2] = (byte)(b8I - trameAEmettre[trameAEmettre.Length - 1] * 256);
                //******************

                for (int i_byt = 0; i_byt <= trameAEmettre.Length - 1; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    //avec num esclave, fonction, valeur registre actuel
                    trameRecue = Read(8);
                }
                else
                {
                }
                // & binds tighter than &&, so both character checks run only after the length test
                // passes. A mismatch in either slave or function, including an exception reply,
                // returns false.
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) == 0x6)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            //************
            //Ecrire b0
            //************ 
            public bool ForceSingleCoil(int num_slave, int adrReg, int coilValue)
            {
                string trameEmise = "";
                string trameRecue = "";
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x5);
                CalculCRC16(adrReg / 256);
                CalculCRC16(adrReg % 256);
                // coilValue * 0xFF00 gives the on and off codes: 1 yields 0xFF00, sent as FF 00,
                // and 0 yields 00 00.
                CalculCRC16((int)((coilValue * 0xff00) / 256));
                CalculCRC16((int)((coilValue * 0xff00) % 256));
                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x5;
                trameAEmettre[2] = (byte)(adrReg / 256);
                trameAEmettre[3] = (byte)(adrReg % 256);
                trameAEmettre[4] = (byte)((coilValue * 0xff00) / 256);
                trameAEmettre[5] = (byte)((coilValue * 0xff00) % 256);

                //******************
                //CRC16      
                trameAEmettre[trameAEmettre.Length - 1] = (byte)(b8I / 256);
                trameAEmettre[trameAEmettre.Length - 2] = (byte)(b8I - trameAEmettre[trameAEmettre.Length - 1] * 256);
                //******************

                for (int i_byt = 0; i_byt <= trameAEmettre.Length - 1; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    //avec num esclave, fonction, valeur registre actuel
                    trameRecue = Read(8);
                }
                else
                {
                }
                // A success reply to 0x05 echoes the 8-byte request, which matches the 8 bytes
                // asked of Read.
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) == 0x5)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            //************
            //Ecrire plusieurs b0...
            //************ 
            public bool ForceMultipleCoils(int num_slave, int adrRegDepart, int nbCoils, byte[] valeursAEcrire)
            {
                string trameEmise = "";
                string trameRecue = "";
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0xf);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbCoils / 256);
                CalculCRC16(nbCoils % 256);
                // The byte count is nbCoils / 8 rounded up: 10 coils need 2 bytes and 8 coils need
                // 1.
                CalculCRC16((int)Math.Ceiling((decimal)(nbCoils / 8d)));
                for (int i_byt = 0; i_byt <= valeursAEcrire.Length - 1; i_byt++)
                {
                    CalculCRC16(valeursAEcrire[i_byt]);
                }
                //emission
                byte[] trameAEmettre = new byte[8 + (int)Math.Ceiling((decimal)(nbCoils / 8d)) + 1];
                // The array is 9 plus that byte count long. With 10 coils it holds 7 header bytes,
                // 2 data bytes and 2 CRC bytes, so valeursAEcrire has to contain exactly
                // ceil(nbCoils / 8) bytes.
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0xf;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbCoils / 256);
                trameAEmettre[5] = (byte)(nbCoils % 256);
                trameAEmettre[6] = (byte)(Math.Ceiling((decimal)(nbCoils / 8d)));
                for (int i_byt = 0; i_byt <= valeursAEcrire.Length - 1; i_byt++)
                {
                    trameAEmettre[7 + i_byt] = valeursAEcrire[i_byt];
                }

                //******************
                //CRC16      
                trameAEmettre[trameAEmettre.Length - 1] = (byte)(b8I / 256);
                trameAEmettre[trameAEmettre.Length - 2] = (byte)(b8I - trameAEmettre[trameAEmettre.Length - 1] * 256);
                //******************

                for (int i_byt = 0; i_byt <= trameAEmettre.Length - 1; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    //avec num esclave, fonction, adresse, nombre de bobines + CRC16
                    trameRecue = Read(8);
                }
                else
                {
                }
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) == 0xf)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            //************
            //Lire
            //************  
            public string ReadHoldingRegisters(int num_slave, int adrRegDepart, int nbreRegALire)
            {
                string trameEmise = "";
                string trameRecue = "";
                // The 0x03 request is always 8 bytes: slave, function, start address and count as
                // big-endian pairs, then the CRC. Returns the whole checked reply as a string with
                // one char per byte. It returns an empty string on timeout, wrong slave, exception
                // reply, bad CRC or USB mode.
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x3);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbreRegALire / 256);
                CalculCRC16(nbreRegALire % 256);
               
                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x3;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbreRegALire / 256);
                trameAEmettre[5] = (byte)(nbreRegALire % 256);
                
                //******************
                //CRC16      
                trameAEmettre[7] = (byte)(b8I / 256);
                // Example: slave 1 reading one register at address 0 sends 01 03 00 00 00 01 84
                // 0A, because b8I is 0x0A84.
                trameAEmettre[6] = (byte)(b8I - trameAEmettre[7] * 256);
                //******************

                if (this.type_Comm == type_Communication.Serie)
                {
                    
                    supportRS232.Write(trameAEmettre);
                    Thread.Sleep(50);
                    // The reply holds slave, function, byte count, 2 bytes per register and 2 CRC
                    // bytes, so 2 * n + 5; 2 registers give 9. The read starts after a 50 ms
                    // pause.
                    trameRecue = Read(nbreRegALire * 2 + 5);

                    if (!string.IsNullOrEmpty(trameRecue))
                    {
                        //filtre

                        int[] tbi = new int[trameRecue.Length];
                        for (int i = 0; i <= trameRecue.Length - 1; i++)
                            tbi[i] = Strings.StringAscW(trameRecue[i]);

                        //correpsond à numero de slave + fonction
                        if (Strings.StringAscW(trameRecue[0]) == num_slave && Strings.StringAscW(trameRecue[1]) < 128)
                        {
                            // A function byte of 128 or more is a Modbus exception reply with bit
                            // 7 set, which fails the test above. Only replies that pass it reach
                            // the CRC check.
                            if (!this.CheckCRC16(trameRecue))
                                trameRecue = "";
                        }
                        else
                            trameRecue = "";
                    }
                    else
                        trameRecue = "";
                }
                return trameRecue;
            }
            public byte[] ReadHoldingRegistersBytes(int num_slave, int adrRegDepart, int nbreRegALire)
            {
                string trameEmise = "";
                string trameRecue = "";
                // Sends the same request as ReadHoldingRegisters, but the reply stays a byte
                // array. It is checked with the static CRC16.VerifCRC16, whose register is shared
                // process-wide rather than held by this instance. Every failure gives an empty
                // array.
                byte[] reponse= new byte[0];
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x3);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbreRegALire / 256);
                CalculCRC16(nbreRegALire % 256);

                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x3;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbreRegALire / 256);
                trameAEmettre[5] = (byte)(nbreRegALire % 256);

                //******************
                //CRC16      
                trameAEmettre[7] = (byte)(b8I / 256);
                trameAEmettre[6] = (byte)(b8I - trameAEmettre[7] * 256);
                //******************

                if (this.type_Comm == type_Communication.Serie)
                {

                    supportRS232.Write(trameAEmettre);
                    Thread.Sleep(50);
                    reponse = ReadBytes(nbreRegALire * 2 + 5);

                    if (reponse.Length > 0)
                    {
                        //correpsond à numero de slave + fonction
                        if (reponse[0] == num_slave && reponse[1] < 128)
                        {
                            if (!CRC16.VerifCRC16(reponse))
                                reponse = new byte[0];
                        }
                        else
                            reponse = new byte[0];
                    }
                    else
                        reponse = new byte[0];
                }
                return reponse;
            }

            public string ReadInputRegisters(int num_slave, int adrRegDepart, int nbreRegALire)
            {

                string trameEmise = "";
                string trameRecue = "";
                // Function 0x04 uses the same 8-byte request layout and the same 2 * n + 5 reply
                // length as ReadHoldingRegisters, with no pause between the write and the read.
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x4);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbreRegALire / 256);
                CalculCRC16(nbreRegALire % 256);
               
                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x4;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbreRegALire / 256);
                trameAEmettre[5] = (byte)(nbreRegALire % 256);
                
                //******************
                //CRC16      
                trameAEmettre[7] = (byte)(b8I / 256);
                trameAEmettre[6] = (byte)(b8I - trameAEmettre[7] * 256);
                //******************
                for (int i_byt = 0; i_byt <= 7; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    this.supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    //avec num esclave, fonction, val0 val1, val2 , + CRC16
                    trameRecue = Read(nbreRegALire * 2 + 5);
                }
                else
                { }
                // A reply shorter than 2 characters, such as none after a timeout, gives "".
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) < 128)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        trameRecue = "";
                    }
                    
                }
                else
                {
                    trameRecue = "";
                }
                return trameRecue;
            }
            public string ReadCoilStatus(int num_slave, int adrRegDepart, int nbCoils)
            {
                string trameEmise = "";
                string trameRecue = "";

                // Discards any bytes already waiting, so the read below starts at this reply. This
                // call runs before the mode check, so a null support, in USB mode or after
                // FermerComm, throws NullReferenceException here.
                supportRS232.ClearInputBuffer();
                
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x1);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbCoils / 256);
                CalculCRC16(nbCoils % 256);
               
                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x1;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbCoils / 256);
                trameAEmettre[5] = (byte)(nbCoils % 256);
                
                //******************
                //CRC16      
                trameAEmettre[7] = (byte)(b8I / 256);
                trameAEmettre[6] = (byte)(b8I - trameAEmettre[7] * 256);
                //******************
                for (int i_byt = 0; i_byt <= trameAEmettre.Length - 1; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    this.supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    Thread.Sleep(20);
                    // The reply is slave, function, byte count, ceil(nbCoils / 8) status bytes and
                    // 2 CRC bytes: 10 coils give 2 + 5 = 7 bytes, read after a 20 ms pause.
                    int nbRec = (int)Math.Ceiling((decimal)((double)((double)nbCoils / 8d))) + 5;
                    trameRecue = Read(nbRec);
                }
                else
                { }
                // Unlike the register reads, the function byte must equal 0x01 exactly, not just
                // be below 128.
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) == 0x1)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        trameRecue = "";
                    }
                }
                else
                {
                    trameRecue = "";
                }
                return trameRecue;
            }

            public string ReadInputStatus(int num_slave, int adrRegDepart, int nbCoils)
            {

                string trameEmise = "";
                string trameRecue = "";
                // Function 0x02 uses the same request layout as ReadCoilStatus and reads
                // ceil(nbCoils / 8) + 5 bytes, without clearing the input buffer or pausing first.
                // Any function byte below 128 is accepted before the CRC check.
                b16_reg = 0xFFFF;

                //calcul CRC16
                CalculCRC16(num_slave);
                CalculCRC16(0x2);
                CalculCRC16(adrRegDepart / 256);
                CalculCRC16(adrRegDepart % 256);
                CalculCRC16(nbCoils / 256);
                CalculCRC16(nbCoils % 256);
               
                //emission
                byte[] trameAEmettre = new byte[8];
                trameAEmettre[0] = (byte)num_slave;
                trameAEmettre[1] = 0x2;
                trameAEmettre[2] = (byte)(adrRegDepart / 256);
                trameAEmettre[3] = (byte)(adrRegDepart % 256);
                trameAEmettre[4] = (byte)(nbCoils / 256);
                trameAEmettre[5] = (byte)(nbCoils % 256);
                
                //******************
                //CRC16      
                trameAEmettre[7] = (byte)(b8I / 256);
                trameAEmettre[6] = (byte)(b8I - trameAEmettre[7] * 256);
                //******************
                for (int i_byt = 0; i_byt <= 7; i_byt++)
                {
                    trameEmise += Convert.ToChar(trameAEmettre[i_byt]);
                }

                if (this.type_Comm == type_Communication.Serie)
                {
                    this.supportRS232.Write(trameAEmettre);
                }
                else
                {
                }
                if (this.type_Comm == type_Communication.Serie)
                {
                    //je calcul la longueur attendu en reponse
                    trameRecue = Read((int)Math.Ceiling((decimal)(nbCoils / 8d)) + 5);
                }
                else
                { }
                if (trameRecue.Length > 1 && Convert.ToChar(trameRecue[0]) == num_slave & Convert.ToChar(trameRecue[1]) < 128)
                {
                    if (!this.CheckCRC16(trameRecue))
                    {
                        trameRecue = "";
                    }
                }
                else
                {
                    trameRecue = "";
                }
                return trameRecue;
            }
            /// <summary>
            /// Writes the bytes unchanged with no CRC added, so tabByt has to be a complete frame.
            /// </summary>
            public void EcrireSurBus(byte[] tabByt)
            {
                this.supportRS232.Write(tabByt);
            }
            /// <summary>
            /// Asks Read for as many bytes as the support's ReadBufferSize and returns them one
            /// char per byte, with no frame check.
            /// </summary>
            public string LireSurBus()
            {
                string trameRecue = "";
                trameRecue = this.Read(this.supportRS232.ReadBufferSize);
                return trameRecue;
            }
            //******************
            //* CRC16
            //******************
            private void CalculCRC16(int b8_bits)
            {
                // Same routine as CRC16.CalculCRC16, but on this instance's fields. The first loop
                // reverses the low 16 bits of b8_bits into b8I, so a byte value lands reversed in
                // the high byte; 0x03 becomes 0xC000.
                b8I = 0;
                nbDecal = 0;
                while (nbDecal < 0x10)
                {
                    b8I *= 2;
                    if ((b8_bits & 1) == 1)
                        b8I = b8I + 1;
                    b8_bits /= 2;
                    nbDecal++;
                }
                b16_reg &= 0xFFFF;
                b16_reg = b16_reg ^ b8I;
                nbDecal = 0;
                // Eight left shifts, with polynomial 0x8005 XORed in whenever bit 15 was set,
                // process one byte MSB-first on the reversed register. Bits pushed above bit 15
                // are dropped by the mask after the loop.
                while (nbDecal < 8)
                {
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

                b16_reg &= 0xFFFF;
                b16_reg2 = b16_reg;
                nbDecal = 0;
                b8I = 0;
                // Reversing a copy of the register gives the CRC in standard order in b8I while
                // b16_reg is left intact, so the next call continues from it.
                while (nbDecal < 0x10)
                {
                    b8I *= 2;
                    if ((b16_reg2 & 1) == 1)
                        b8I = b8I + 1;
                    b16_reg2 /= 2;
                    nbDecal++;
                }
            }
            /// <summary>
            /// Returns an empty string when the port is closed or nothing arrives. Each byte
            /// becomes one char with the same code, 0 to 255, so callers can compare chars with
            /// byte values and CheckCRC16 can run over the string.
            /// </summary>
            private String Read(int nbOctets)
            {
                byte[] tb = new byte[0] { };
                String str_tmp = "";
                int i;

                if (supportRS232.IsOpen)
                {
                    try
                    {
                        supportRS232.Encoding = System.Text.Encoding.ASCII;
                        tb = supportRS232.Read(nbOctets);
                        if (tb.Length > 0)
                        {
                            for (i = 0; i < tb.Length; i++)
                                str_tmp += Char.ConvertFromUtf32(tb[i]);
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                return str_tmp;
            }
            /// <summary>
            /// Byte counterpart of Read: returns an empty array when the port is closed, otherwise
            /// whatever supportRS232.Read gives for nbOctets.
            /// </summary>
            private byte[] ReadBytes(int nbOctets)
            {
                byte[] tb = new byte[0] { };
                String str_tmp = "";

                if (supportRS232.IsOpen)
                {
                    try
                    {
                        supportRS232.Encoding = System.Text.Encoding.ASCII;
                        tb = supportRS232.Read(nbOctets);
                      
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                return tb;
            }
            public bool CheckCRC16(string trame)
            {
                bool ok = false;
                int i_byt = 0;
                // Resets the register and runs every char except the last two through CalculCRC16.
                // It then expects the low CRC byte in the second-to-last char and the high byte in
                // the last. A string shorter than 2 chars throws IndexOutOfRangeException, and the
                // call overwrites this instance's b16_reg and b8I.
                b16_reg = 0xFFFF;
                for (i_byt = 0; i_byt <= trame.Length - 3; i_byt++)
                {
                    int cod = Strings.StringAscW(trame[i_byt]);
                    this.CalculCRC16(cod);
                }
                String str_tmp = "";
                for (i_byt = 0; i_byt <= trame.Length - 1; i_byt++)
                {
                    str_tmp = str_tmp + Strings.StringAscW(trame[i_byt]) + " ";
                }
                //comparaison CRC16
                if ((Strings.StringAscW(trame[trame.Length - 2]) == (b8I % 256)) & (Strings.StringAscW(trame[trame.Length - 1]) == (b8I / 256)))
                {
                    ok = true;
                }
                else
                {
                    ok = false;
                }
                return ok;
            }
            /// <summary>
            /// Reads one 32-bit value made of two consecutive registers in a read reply, whose data
            /// starts at index 3, after slave, function and byte count. Value k uses chars 4k+3 to
            /// 4k+6. The first register becomes the low word and the second the high word, each
            /// big-endian in the frame.
            /// </summary>
            public long ValRegTrameMB(String trame, int indiceVal)
            {
                Int64 valeur = -99999;
                try
                {
                    byte[] ptr;
                    ptr = new byte[4];
                    // ptr is arranged in little-endian order for BitConverter on a little-endian
                    // machine. Example for k = 0 with data 00 01 00 02: ptr is 01 00 02 00, which
                    // gives 0x00020001 = 131073.
                    ptr[0] = (byte)Strings.StringAscW(trame[indiceVal * 4 + 4]);
                    ptr[1] = (byte)Strings.StringAscW(trame[indiceVal * 4 + 3]);
                    ptr[2] = (byte)Strings.StringAscW(trame[indiceVal * 4 + 6]);
                    ptr[3] = (byte)Strings.StringAscW(trame[indiceVal * 4 + 5]);

                    valeur = BitConverter.ToInt32(ptr, 0);
                }
                catch (Exception)
                {
                    // -99999 is returned when reading fails, such as an index past the end of
                    // trame.
                    valeur = -99999;
                }
                return valeur;
            }
            //********************
            //* DESALLOCATION
            //********************
            public void Dispose()
            {
                // In USB mode EstOuverte is true but FermerComm does nothing, so disposal only
                // releases a serial support.
                if (this.EstOuverte())
                {
                    this.FermerComm();
                }
            }
        }
    }
}
