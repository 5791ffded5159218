/*
 * Wraps three transports (a serial Modbus link, a USB device through LibUsbDotNet and a TCP/IP
 * client) behind one Open, Read, Write and Close interface, chosen by dialogType. A constructor
 * stores the type and its settings. Open builds the matching transport object. Read and Write call
 * Open first when the dialog is not yet open, then dispatch on the type and on the request mode,
 * and return a DialogOutStruct whose retObject is a bool or a LibUsbDotNet ErrorCode depending on
 * the path. Failures are rethrown as DialogException with code 1100 for open, 1000 for read, 2000
 * for write and 5000 for close.
 */
using System;
using System.Threading;

using System.Collections.Generic;

using LibUsbDotNet;
using LibUsbDotNet.Main;

using SOFT_DIALOG.USB;
using static SOFT_DIALOG.MBUS.MBusDialog;
using SOFT_DIALOG.TcpIp;

using SOFT_UTILS;

namespace SOFT_DIALOG
{
	/// <summary>
	/// Implementation of generic dialog
	/// </summary>
	public class Dialog : IDisposable
	{
		// Data Struct
		private eDialogType dialogType = eDialogType.ModBus;
		/// <summary>
		/// Read and Write pick their sub-case from this mode. The upper-case names are aliases that
		/// share the values of the Usb and TcpIp members, so a switch on either name reaches the
		/// same case. Because MBus_Read_HoldingRegisters is 0, a DialogReadInStruct left at its
		/// default mode means that mode.
		/// </summary>
		public enum eDialogMode {MBus_Read_HoldingRegisters,MBus_Read_HoldingRegistersTrame,MBus_Read_HoldingRegistersBytes,MBus_Read_CoilStatus,MBus_Write_Register,MBus_Write_Registers,MBus_Read,MBus_Write,MBus_ForceSingleCoil,MBus_ForceMultipleCoils,Usb_Read_Simple,Usb_Read_Buffer,Usb_Write,TcpIp_Write,TcpIp_Read,
			READ = Usb_Read_Simple, READNUM = Usb_Read_Buffer, WRITE = Usb_Write, READ_TCPIP = TcpIp_Read, WRITE_TCPIP = TcpIp_Write};
		public enum eDialogState { Defined, Initialized, Openned, Reading, Writing, Closed}
		/// <summary>
		/// The lower-case and legacy names are aliases, so every switch in this class only ever
		/// sees ModBus, Usb or TcpIp.
		/// </summary>
		public enum eDialogType { ModBus, Usb, TcpIp,
			modbus = ModBus, eDIALOG_SERIE = ModBus, radiofrequence = Usb, USBDIALOG = Usb, tcpmodbus = TcpIp, eDIALOG_ETHERNET = TcpIp}

		// Ext Object
		/// <summary>
		/// Dialog open flag
		/// </summary>
		private bool dialogOpen = false;
        /// <summary>
        /// Dialog open flag
        /// </summary>
        public bool DialogOpen
        {
            get
            {
                return this.dialogOpen;
            }
            set
            {
                this.dialogOpen = value;
            }
        }
		// Usb
		/// <summary>
		/// Usb  protocol dialog object
		/// </summary>
		protected UsbDotnetDialog usbDotnetDialog = null;

		// MBus
		/// <summary>
		/// MBus protocol dialog object
		/// </summary>
		protected SOFT_DIALOG.MBUS.MBusDialog.Modbus MBusDialog = null;
		/// <summary>
		/// Readtimeout
		/// </summary>
		protected int readtimeout = 10000;
        /// <summary>
        /// Readtimeout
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
            }
        }
		/// <summary>
		/// Writetimeout
		/// </summary>
		protected int writetimeout = 5000;
        /// <summary>
        /// Writetimeout
        /// </summary>
        public int WriteTimeout
        {
            get
            {
                return this.writetimeout;
            }
            set
            {
                this.writetimeout = value;
            }
        }
		/// <summary>
		/// Serial port number
		/// </summary>
		protected int modbus_numPort = 1;
        /// <summary>
        /// Serial port number
        /// </summary>
        public int Modbus_numPort
        {
            get
            {
                return this.modbus_numPort;
            }
            set
            {
                this.modbus_numPort = value;
            }
        }
		/// <summary>
		/// Serial port speed
		/// </summary>
		protected int modbus_comSpeed = 19200;
        /// <summary>
        /// Serial port speed
        /// </summary>
        public int Modbus_comSpeed
        {
            get
            {
                return this.modbus_comSpeed;
            }
            set
            {
                this.modbus_comSpeed = value;
            }
        }
		
		// Tcp
		/// <summary>
		/// Tcp/Ip address list
		/// </summary>
		protected List<byte[]> tcpipadresses;
        /// <summary>
        /// Tcp/Ip address list
        /// </summary>
        public List<byte[]> TcpIpAdresses
        {
            get
            {
                return this.tcpipadresses;
            }
            set
            {
                this.tcpipadresses = value;
            }
        }
        /// <summary>
        /// Tcp/Ip port
        /// </summary>
        protected int tcpipport = 0;
        /// <summary>
        /// Tcp/Ip port
        /// </summary>
        public int TcpIpPort
        {
            get
            {
                return this.tcpipport;
            }
            set
            {
                this.tcpipport = value;
            }
        }
		/// <summary>
		/// TcpIp protocol dialog object
		/// </summary>
		protected AsyncTcpClient tcpIpDialog = null;
		/// <summary>
		/// Only the type-only constructor moves the state to Initialized; the port and address
		/// constructors leave it at Defined until Open succeeds.
		/// </summary>
		protected eDialogState state = eDialogState.Defined;
        public eDialogState State
        {
            get
            {
                return this.state;
            }
        }

		#region Constructors

		/// <summary>
		/// Only stores the type; settings come from the properties or their defaults (COM 1 at
		/// 19200, read timeout 10000, write timeout 5000) until Open is called.
		/// </summary>
		public Dialog(eDialogType DialogType)
		{
			this.dialogType = DialogType;
			this.state = eDialogState.Initialized;			
		}
		/// <summary>
		/// Selects the serial Modbus transport with the given port and speed without opening it.
		/// </summary>
		public Dialog(int numPort,int comSpeed)
		{
			this.dialogType = eDialogType.ModBus;
			this.modbus_numPort = numPort;
			this.modbus_comSpeed = comSpeed;
		}
		/// <summary>
		/// Selects TCP/IP and keeps a reference to the caller's list, so later changes the caller
		/// makes to that list are seen by the next Open.
		/// </summary>
		public Dialog(List<byte[]> Adresses, int Port)
		{
			this.dialogType = eDialogType.TcpIp;
			this.tcpipadresses = Adresses;
			this.TcpIpPort = Port;
		}
        #endregion

        #region Openprocedures
        /// <summary>
        /// Overwrites the Modbus port settings whatever the dialog type is, then opens; for Usb or
        /// TcpIp the two arguments have no effect on the connection.
        /// </summary>
        public bool Open(int numPort, int comSpeed)
        {
            this.modbus_numPort = numPort;
            this.modbus_comSpeed = comSpeed;
            this.DialogOpen = this.Open();
            return this.dialogOpen;
        }
        /// <summary>
        /// Creates a fresh transport object on every call. On success the state becomes Openned; on
        /// a false result the state and the previous flag stay as they were, apart from what the
        /// transport call sets.
        /// </summary>
        public bool Open() 
		{ 
			try
			{
				switch (this.dialogType)
				{
					case eDialogType.ModBus:
						MBusDialog = new SOFT_DIALOG.MBUS.MBusDialog.Modbus(type_Communication.Serie, this.Modbus_numPort, this.Modbus_comSpeed);				
						MBusDialog.ReadTimeout = this.readtimeout;
						MBusDialog.WriteTimeout = this.writetimeout;
						DialogOpen = MBusDialog.OuvrirComm();
						break;
					case eDialogType.Usb:
						// The USB path resets both timeouts to 10000 and 5000, overriding any
						// values set through ReadTimeout or WriteTimeout before Open.
						this.readtimeout = 10000;
						this.writetimeout = 5000;
						usbDotnetDialog = new UsbDotnetDialog(this.readtimeout, this.writetimeout);
						// A busy device makes Open return false before Init runs, leaving
						// DialogOpen and the state untouched.
						if(usbDotnetDialog.IsBusy) { return false; }
						DialogOpen = usbDotnetDialog.Init();
						break;
					case eDialogType.TcpIp:
						tcpIpDialog = new AsyncTcpClient(this.tcpipadresses, this.tcpipport);
						DialogOpen = tcpIpDialog.Open();
						break;
				}
			}	
			catch(DialogException e)
			{
				// DialogException
				throw(e);
			}
			catch(UnauthorizedAccessException e)
			{
				// Each non-dialog exception from the open step is wrapped with code 1100; a
				// DialogException from a transport passes through unchanged.
				throw(new DialogException("Write access Dialog error:"+e.Message,1100));
			}
			catch(LibUsbDotNet.Main.UsbException e)
			{
				throw(new DialogException("Open Dialog error:"+e.Message,1100));
			}
			catch(Exception e)
			{
				throw(new DialogException("Open Dialog error:"+e.Message,1100));
			}
			// The state moves to Openned only on a true result; a failed open leaves the previous
			// state in place.
			if (DialogOpen)
			{
				this.state = eDialogState.Openned;
			}
			return DialogOpen;
		}

        public eDialogType DialogType
        {
            get
            {
                return this.dialogType;
            }
        }

        #endregion

		#region  Read Procedures
		// Read Struct
		public struct DialogOutStruct { public long numslave; public byte[] bytes; public object retObject; public int nbytesread;public int value;public string trame;public eDialogState state;}
		/// <summary>
		/// Request parameters for Read. numslave -1 is a sentinel that validation rejects for every
		/// mode except MBus_Read. A divisor of 0 means the address is sent as is.
		/// </summary>
		public class DialogReadInStruct 
		{
			public long numslave = -1; // For read
			public int adresse = 0;
			public int divisor = 0; // For  Read_Register
			public int timeout = 10000;
			public int length = 0;
			public eDialogMode mode = 0;
			public bool ismultiply = false;
			public int multiply_indice = 0;
			public int multiply_value = 0; 
			public int timeup = 0;
			public bool withclose = false;
		}

		// Read Procedure
		public DialogOutStruct Read(DialogReadInStruct dialReadInStruct)
		{
			// The result starts with the state captured on entry, an empty byte array and
			// retObject false, so any path that sets nothing reports failure.
			DialogOutStruct dialogOutStruct = new DialogOutStruct();
            dialogOutStruct.state = state;
			dialogOutStruct.bytes = new byte[0];
			dialogOutStruct.retObject = false;
			try
			{
				// Param check
				if (dialReadInStruct.timeup > 0) 
				{
					// Timeup is a fixed delay before anything else, including validation.
					Thread.Sleep(dialReadInStruct.timeup);
				}
				// MBus_Read skips every check. The others fail fast with the same ErrorCode and
				// value 1 for a missing slave, 2 for a negative address, or 3 for a zero length
				// outside Usb_Read_Buffer and TcpIp_Read. These returns still run the finally
				// block, so withclose closes the dialog even for a rejected request.
				if (dialReadInStruct.mode !=  eDialogMode.MBus_Read)
				{
					if (dialReadInStruct.numslave == -1)  {dialogOutStruct.retObject = (LibUsbDotNet.Main.ErrorCode)(-16375);dialogOutStruct.value = 1; return dialogOutStruct;}
					if (dialReadInStruct.adresse < 0)     {dialogOutStruct.retObject = (LibUsbDotNet.Main.ErrorCode)(-16375);dialogOutStruct.value = 2;return dialogOutStruct;}
					if ( (dialReadInStruct.mode != eDialogMode.Usb_Read_Buffer) && (dialReadInStruct.mode != eDialogMode.TcpIp_Read) && (dialReadInStruct.length == 0)) {dialogOutStruct.retObject = (LibUsbDotNet.Main.ErrorCode)(-16375);dialogOutStruct.value = 3;return dialogOutStruct;}
				}
                // Open's return value is ignored here, so the read goes on with whatever transport
                // object Open left behind.
                if (!DialogOpen) Open();

                //set state
                dialogOutStruct.numslave = dialReadInStruct.numslave;
                // Reading is visible only during the call; the entry state is put back just before
                // returning.
                this.state = eDialogState.Reading;
			
				// Read in Dialog
				string strRead = "";
				switch (dialogType)
				{

					// ModBus
					case eDialogType.ModBus:
						switch (dialReadInStruct.mode)
						{
							case eDialogMode.MBus_Read_HoldingRegistersTrame:
								// Each Modbus read mode pauses first, 20 ms for holding registers
								// and 50 ms for coils and raw bus reads, and copies the request
								// timeout onto the Modbus object.
								Thread.Sleep(20);
								MBusDialog.ReadTimeout = dialReadInStruct.timeout;
								MBusDialog.WriteTimeout = this.writetimeout;
								// With a divisor, the address is integer-divided before sending:
								// adresse 25 with divisor 2 requests register 12.
								strRead =  MBusDialog.ReadHoldingRegisters(Convert.ToInt32(dialReadInStruct.numslave),dialReadInStruct.divisor == 0 ? dialReadInStruct.adresse : dialReadInStruct.adresse/dialReadInStruct.divisor,dialReadInStruct.length);
								if (string.IsNullOrEmpty(strRead)) dialogOutStruct.retObject = false;
								else {
					                dialogOutStruct.trame = strRead;
					                dialogOutStruct.retObject = true;
								}
								break;
							case eDialogMode.MBus_Read_HoldingRegisters:
								Thread.Sleep(20);
								MBusDialog.ReadTimeout = dialReadInStruct.timeout;
								MBusDialog.WriteTimeout = this.writetimeout;
								strRead =  MBusDialog.ReadHoldingRegisters(Convert.ToInt32(dialReadInStruct.numslave),dialReadInStruct.divisor == 0 ? dialReadInStruct.adresse : dialReadInStruct.adresse/dialReadInStruct.divisor,dialReadInStruct.length);
								if (string.IsNullOrEmpty(strRead)) dialogOutStruct.retObject = false;
								else {
					                dialogOutStruct.trame = strRead;
									// Decodes an int from the returned frame. Without ismultiply
									// both index and multiple are 0, so the four characters at
									// positions 3 to 6 are used.
									dialogOutStruct.value = MBus_MultipleReadDatas(strRead, dialReadInStruct.ismultiply ? dialReadInStruct.multiply_indice : 0, dialReadInStruct.ismultiply ? dialReadInStruct.multiply_value : 0);
									dialogOutStruct.retObject = true;
								}
								break;
							case eDialogMode.MBus_Read_HoldingRegistersBytes:
								Thread.Sleep(20);
								MBusDialog.ReadTimeout = dialReadInStruct.timeout;
								MBusDialog.WriteTimeout = this.writetimeout;
								byte[] MBusBytes = MBusDialog.ReadHoldingRegistersBytes(Convert.ToInt32(dialReadInStruct.numslave),dialReadInStruct.divisor == 0 ? dialReadInStruct.adresse : dialReadInStruct.adresse/dialReadInStruct.divisor,dialReadInStruct.length);
								// An empty array from the bytes variant counts as failure; bytes
								// keeps its initial empty array.
								if (MBusBytes.Length == 0) dialogOutStruct.retObject = false;
								else {
									dialogOutStruct.bytes = MBusBytes;
									dialogOutStruct.retObject = true;
								}
								break;
							case eDialogMode.MBus_Read_CoilStatus:
								Thread.Sleep(50);
								MBusDialog.ReadTimeout = dialReadInStruct.timeout;
								MBusDialog.WriteTimeout = this.writetimeout;
								strRead =  MBusDialog.ReadCoilStatus(Convert.ToInt32(dialReadInStruct.numslave),dialReadInStruct.adresse,dialReadInStruct.length);
								if (String.IsNullOrEmpty(strRead)) dialogOutStruct.retObject = false;
								else {
					                dialogOutStruct.trame = strRead;
									dialogOutStruct.value = 0;
									dialogOutStruct.retObject = true;
								}
								break;
							case eDialogMode.MBus_Read:
								Thread.Sleep(50);
								// Unlike the other Modbus modes, this stores the request timeout
								// on this Dialog rather than on the Modbus object. The Modbus
								// object only picks it up at the next Open, and it also becomes
								// the timeout of later TCP reads.
								this.readtimeout = dialReadInStruct.timeout;
     				            strRead = MBusDialog.LireSurBus();
								dialogOutStruct.trame = strRead;
								dialogOutStruct.retObject = !string.IsNullOrEmpty(strRead);
								break;
							default:
								dialogOutStruct.retObject = false;
								break;
						}
						break;

					// Usb
					case eDialogType.Usb:
						// The USB timeout is set on the object and also passed to each read call.
						usbDotnetDialog.ReadTimeout =  dialReadInStruct.timeout;
						switch (dialReadInStruct.mode)
						{
							case eDialogMode.Usb_Read_Simple:
								ErrorCode err = usbDotnetDialog.Read(dialReadInStruct.length,dialReadInStruct.timeout,out dialogOutStruct.bytes);
								dialogOutStruct.retObject = err;
								break;
							case eDialogMode.Usb_Read_Buffer:
								// ReadUSBBuffer fills nbytesread; its bool result is mapped to
								// ErrorCode 0 on success or to the same code the validation
								// failures use.
								bool status = usbDotnetDialog.ReadUSBBuffer(dialReadInStruct.length, dialReadInStruct.timeout, out dialogOutStruct.bytes, out dialogOutStruct.nbytesread);
								if (status) dialogOutStruct.retObject = (ErrorCode)0;
								else 		dialogOutStruct.retObject = (ErrorCode)(-16375);
								break;
							default:
								dialogOutStruct.retObject = false;
								break;
						}
						break;

					// Tcp
					case eDialogType.TcpIp:
						// TCP reads use the Dialog-level read timeout, not the timeout field of
						// the request.
						tcpIpDialog.ReadTimeout = this.readtimeout;
						byte[] data = new byte[0];
						if (tcpIpDialog.Read(out data))
						{
							dialogOutStruct.bytes = data;
							dialogOutStruct.retObject = true;
						}
						else dialogOutStruct.retObject = false;
						break;
						
					default:
						dialogOutStruct.retObject = false;
						break;
				}
			}
			catch(DialogException e)
			{
				// DialogException
				throw(e);
			}
			catch(UnauthorizedAccessException e)
			{
				throw(new DialogException("Read access Dialog error:"+e.Message, 1000));
			}
			catch(LibUsbDotNet.Main.UsbException e)
			{
				throw(new DialogException("Read Dialog error:"+e.Message, 1000));
			}
			catch(Exception e)
			{
				throw(new DialogException("Read Dialog error:"+e.Message, 1000));
			}
			finally
			{
				// withclose closes after every outcome, including exceptions and the validation
				// returns above.
				if (dialReadInStruct.withclose) Close();
			}
            // Puts back the state captured at entry, which also overwrites the Closed state set by
            // a withclose Close. After such a read, State shows the entry value while DialogOpen
            // is false.
            this.state = dialogOutStruct.state;
			return dialogOutStruct; 
		}
		#endregion

		#region Write Procedures
		// Write Struct
		public struct DialogWriteInStruct {public int numslave;public int adresse;public int divisor;public int nbvalues;public int length;public int timeout;public int timeup;public int value;public byte[] bytes;public eDialogMode mode;public bool withclose;}
		// Write Procedure
		public DialogOutStruct Write(DialogWriteInStruct dialogWriteInStruct)
		{
			// bytes stays null for writes.
			DialogOutStruct dialogOutStruct = new DialogOutStruct();
            // Write takes no parameter checks, unlike Read, and leaves bytes null in the result.
            dialogOutStruct.state = state;
			try
			{
				// Param Check
				if (dialogWriteInStruct.timeup > 0) 
				{
					Thread.Sleep(dialogWriteInStruct.timeup);
				}
				// As in Read, Open's result is not checked; the TCP branch below tests dialogOpen
				// again for that reason.
				if (!dialogOpen) Open();
                this.state = eDialogState.Writing;
				
				// Write in Dialog
				switch (dialogType)
				{
					// Modbus
					case eDialogType.ModBus:
						switch (dialogWriteInStruct.mode)
						{
							case eDialogMode.MBus_Write_Register:
								{
									// numslave is narrowed to short for the register writes; the
									// coil calls below receive it as int.
									bool retour = MBusDialog.EcrireUnRegistre((short)dialogWriteInStruct.numslave,dialogWriteInStruct.adresse, dialogWriteInStruct.bytes);
									dialogOutStruct.retObject = retour;
								}
								break;
							case eDialogMode.MBus_Write_Registers:
								{
									// Only the multi-register write copies the request timeout
									// onto the Modbus object; the single-register write uses
									// whatever timeout is already set there.
									MBusDialog.WriteTimeout = dialogWriteInStruct.timeout;
									bool retour = MBusDialog.EcrireRegistres((short)dialogWriteInStruct.numslave,dialogWriteInStruct.adresse, dialogWriteInStruct.nbvalues, dialogWriteInStruct.bytes);
									dialogOutStruct.retObject = retour;
								}
								break;
							case eDialogMode.MBus_Write:
								MBusDialog.EcrireSurBus(dialogWriteInStruct.bytes);
								// A raw bus write reports true whenever EcrireSurBus returns
								// without throwing.
								dialogOutStruct.retObject = true;
								break;
							case eDialogMode.MBus_ForceSingleCoil:
								{
									bool retour = MBusDialog.ForceSingleCoil(dialogWriteInStruct.numslave,dialogWriteInStruct.adresse, dialogWriteInStruct.value);
									dialogOutStruct.retObject = retour;
								}
								break;
							case eDialogMode.MBus_ForceMultipleCoils:
							{
								bool retour = MBusDialog.ForceMultipleCoils(dialogWriteInStruct.numslave,dialogWriteInStruct.adresse, dialogWriteInStruct.nbvalues, dialogWriteInStruct.bytes);
								dialogOutStruct.retObject = retour;
							}
								break;
							default:
								dialogOutStruct.retObject = false;
								break;
						}
						break;

					// Usb
					case eDialogType.Usb:
						switch (dialogWriteInStruct.mode)
						{
							case eDialogMode.Usb_Write:
								{
									usbDotnetDialog.WriteTimeout = dialogWriteInStruct.timeout;
									ErrorCode retour = usbDotnetDialog.Write(dialogWriteInStruct.bytes);
									dialogOutStruct.retObject = retour;
								}
								break;
							default:
								// An unsupported USB mode reports the ErrorCode used for failures,
								// whereas the Modbus and top-level defaults report false.
								dialogOutStruct.retObject = (ErrorCode)(-16375);
								break;
						}
						break;

						// Tcp
					case eDialogType.TcpIp:
						// If the Open above failed, the TCP write is skipped and false is returned
						// instead of calling the client.
						if (dialogOpen)
						{
							tcpIpDialog.WriteTimeout = dialogWriteInStruct.timeout;
							dialogOutStruct.retObject = tcpIpDialog.Write(dialogWriteInStruct.bytes);

						}
						else dialogOutStruct.retObject =  false;
						break;
					default:
						dialogOutStruct.retObject =  false;
						break;
				}
			}
			catch(DialogException e)
			{
				// DialogException
				throw(e);
			}
			catch(UnauthorizedAccessException e)
			{
				throw(new DialogException("Write access Dialog error:"+e.Message, 2000));
			}
			catch(LibUsbDotNet.Main.UsbException e)
			{
				throw(new DialogException("Write Dialog error:"+e.Message, 2000));
			}
			catch(Exception e)
			{
				throw(new DialogException("Write Dialog error:"+e.Message, 2000));
			}
			finally
			{
				// withclose closes after every outcome, as in Read.
				if (dialogWriteInStruct.withclose) Close();
			}
            // As in Read, restores the entry state, so Writing is visible only during the call.
            this.state = dialogOutStruct.state;
			return dialogOutStruct;
		}
		#endregion

		#region Systemfunctions

		/// <summary>
		/// For Modbus, an open port counts as busy; USB asks the device object; any other type
		/// reports not busy.
		/// </summary>
		public bool IsBusy()
		{
			switch (this.dialogType)
			{
				case eDialogType.ModBus:
					return MBusDialog.EstOuverte();
				case eDialogType.Usb:
					return usbDotnetDialog.IsBusy;
				default:
					return false;
			}
		}

		/// <summary>
		/// Only the Modbus transport has a test; USB and TCP/IP always return false.
		/// </summary>
		public bool IsOpenTest() 
		{ 
			bool EstOk = false;
			switch (this.dialogType)
			{
				case eDialogType.ModBus:
					EstOk = MBusDialog.IsOpenTest(MBusDialog.PortName());
					break;
			}
			return EstOk;
		}  

		/// <summary>
		/// Returns false for Modbus before the first Open has created the Modbus object, and always
		/// false for USB and TCP/IP.
		/// </summary>
		public bool PortExist() 
		{ 
			bool EstOk = false;
			try
			{
				switch (this.dialogType)
				{
					case eDialogType.ModBus:
						if (MBusDialog != null)
						{
							EstOk = MBusDialog.PortExist();
						}
						break;
					case eDialogType.Usb:
						break;
					case eDialogType.TcpIp:
						break;
				}
			}
			catch(DialogException e)
			{
				// DialogException
				throw(e);
			}
			return EstOk;
		}  

		/// <summary>
		/// The USB object is disposed and cleared, so the next Open must build a new one. The
		/// Modbus and TCP objects are kept after closing. The state becomes Closed even when no
		/// transport object existed.
		/// </summary>
		public void Close()
		{
			try
			{
				switch (this.dialogType)
				{
					case eDialogType.ModBus:
						if (MBusDialog != null)
						{
							MBusDialog.FermerComm();
							DialogOpen = false;
						}
						break;
					case eDialogType.Usb:
						if (usbDotnetDialog != null)
						{
							usbDotnetDialog.Dispose();
							usbDotnetDialog = null;
							DialogOpen = false;
						}
						break;
					case eDialogType.TcpIp:
						if (tcpIpDialog != null)
						{
							tcpIpDialog.Close();
							DialogOpen = false;
						}
						break;
				}
			}
			catch(DialogException e)
			{
				// DialogException
				throw(e);
			}
			catch(UnauthorizedAccessException e)
			{
				throw(new DialogException("Close access Dialog error:"+e.Message, 5000));
			}
			catch(Exception e)
			{
				throw(new DialogException("Close Dialog error:"+e.Message, 5000));
			}
            this.state = eDialogState.Closed;
		}
		#endregion

		#region Static functions
		/// <summary>
		/// Builds an int from four characters of the frame at base+4, base+3, base+6 and base+5,
		/// where base = indice*multiple; each character is converted to a byte. With indice 2 and
		/// multiple 4, base is 8 and the characters at positions 12, 11, 14 and 13 are used.
		/// BitConverter reads in machine byte order, so on a little-endian host the character at
		/// base+4 becomes the lowest byte. A frame shorter than base+7 characters throws, so the
		/// initial -99999 is never returned.
		/// </summary>
		public static int MBus_MultipleReadDatas(string datas,int  indice,int multiple)
		{
			int ret = -99999;
			try
			{
				byte[] MBusBytes = new byte[4];
				MBusBytes[0] = (byte)SOFT_UTILS.Strings.StringAscW(datas[(indice)*multiple+4]);
				MBusBytes[1] = (byte)SOFT_UTILS.Strings.StringAscW(datas[(indice)*multiple+3]);
				MBusBytes[2] = (byte)SOFT_UTILS.Strings.StringAscW(datas[(indice)*multiple+6]);
				MBusBytes[3] = (byte)SOFT_UTILS.Strings.StringAscW(datas[(indice)*multiple+5]);
				ret = Convert.ToInt32(BitConverter.ToInt32(MBusBytes,0));
			}
			catch(Exception e) { throw e;}
			return ret;
		}
		# endregion

        #region IDisposable Members

        /// <summary>
        /// Disposing only closes the transport, so it can throw a DialogException with code 5000
        /// like Close.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }

        #endregion
    }
}
