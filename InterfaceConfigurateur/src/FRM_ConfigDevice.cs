/*
 * A dialog that shows a network device's identity and IP settings and lets the user rename it and,
 * over Ethernet, rewrite its IP settings. The constructor reads everything from the device through
 * a Kistock_RF link, fills the controls, and records any communication failure in erreur. The Load
 * handler then closes the form if erreur is set. The OK handler checks the IP fields, makes sure
 * no acquisition is running, writes the settings, and only then updates the shared device object.
 * Over USB the IP group is read-only, and OK just accepts the label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Appareils;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes.Devices;
using static SOFT_BUSINESS.Protocoles.Module_ProtocolesUSbRf;
using EVBEBEX.ControlIPAdress;
using SOFT_UTILS;

namespace InterfaceConfigurateur
{
	/// <summary>
	/// Description résumée de FRM_ConfigDevice.
	/// </summary>
	public class FRM_ConfigDevice : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Button Button_Cancel;
		internal System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.GroupBox groupBox_FonctionnementRelais;
		private System.Windows.Forms.RadioButton radioButton_Normal;
		private System.Windows.Forms.RadioButton radioButton_Inverse;

		/// <summary>
		/// Set by the constructor when identification or the IP read fails; it is read only by
		/// FRM_ConfigDevice_Load.
		/// </summary>
		private bool erreur;
		internal System.Windows.Forms.Label Label_DesignlAppareil;
		internal System.Windows.Forms.Label Text_VersionSoft;
		internal System.Windows.Forms.Label Label_VersionSoft;
		internal System.Windows.Forms.Label Text_SerialAppareil;
		internal System.Windows.Forms.Label Label_SerialAppareil;
		internal System.Windows.Forms.Label Text_NomAppareil;
		internal System.Windows.Forms.PictureBox PictureBox_Appareil;
		private System.Windows.Forms.TextBox Text_DesignAppareil;
		private GroupBox groupBox_AdresseIP;
		internal Label label_PasserelleIP;
		internal Label label_MasqueSousReseau;
		internal Label label_AdresseIP;
		private CTRL_IPAddress ipCtrl_Passerelle;
		private CTRL_IPAddress ipCtrl_Masque;
		private CTRL_IPAddress ipCtrl_Adresse;
		/// <summary>
		/// Link built in the constructor and used both for the reads there and for the write in
		/// Button_OK_Click.
		/// </summary>
		private Appareils.Kistock_RF kistock;
		internal Label label1;
		private NumericUpDown nud_PortIP;

		/// <summary>
		/// The caller's own device object, changed in place, so the caller sees the new label and
		/// IP values after the dialog.
		/// </summary>
		private DeviceNornerenKistockUsbRf appareilConfigure;
		/// <summary>
		/// Decides whether the IP group can be edited and whether OK writes anything to the device.
		/// </summary>
		private SupportsComm supportUtilise;

		/// <summary>
		/// Reads the identification and the IP settings from the device up front; any failure only
		/// sets erreur.
		/// </summary>
		public FRM_ConfigDevice(DeviceNornerenKistockUsbRf appConnecte,
								SupportsComm supportChoisi,
								String cheminBDD)
		{
			this.erreur = false;
			kistock = null;
			appareilConfigure = null;
			supportUtilise = SupportsComm.RFUSB;

			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
			global::Configuration.PreLoadAppSettings();
			// The language comes from the "Langue" setting, so the settings must be preloaded
			// first. ressourceTraduction is static and also serves the error message in
			// Button_OK_Click.
			Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS." + global::Configuration.GetConfigSetting("Langue"), ".", null);

			appareilConfigure = appConnecte;
			supportUtilise = supportChoisi;

			// The second argument is true only for the RFUSB support.
			kistock = new Kistock_RF(cheminBDD, supportUtilise == SupportsComm.RFUSB, appareilConfigure);
			kistock.Support = (int)supportChoisi;

			// Image de l'appareil
			PictureBox_Appareil.Image = Kistock_RF.GetImage("RF_KPE_norneren");

			Text_NomAppareil.Text = appConnecte.Name;
			// An empty or null label falls back to the device name, so the designation box is
			// never left blank.
			if (!string.IsNullOrEmpty(appConnecte.Label))
			{
				Text_DesignAppareil.Text = appConnecte.Label;
			}
			else
			{
				Text_DesignAppareil.Text = appConnecte.Name;
			}

			Text_SerialAppareil.Text = appConnecte.Serialnumber;
			Text_VersionSoft.Text = appConnecte.Version;

			Byte[] tableau = new Byte[9];
			int niveauPile = 0;
			int niveauSignal = 0;

			// The request goes to address 0, not to the device's number; the reply is matched to
			// the device by its first byte below.
			if (kistock.IdentificationAppareil((Byte)0, ref tableau, ref niveauSignal, ref niveauPile, false))
			{
				// The first byte of the identification reply must equal the device's number; if it
				// does not, the device is treated as unreachable and the dialog closes on load.
				if (appareilConfigure.Number == tableau[0])
				{
					// Serial is built as "AA.BB.CCCC" from bytes 5 to 8, the last two read as a
					// 16-bit big-endian value; bytes 3, 12, 1, 44 give "03.12.0300" since 1*256+44
					// = 300.
					appareilConfigure.Serialnumber = String.Format("{0:00}.{1:00}.{2:0000}", tableau[5], tableau[6], ((tableau[7] * 256) + tableau[8]));
					// "0.0##" keeps one to three decimals: 2 gives "2.0", 2.5 gives "2.5", 2.125
					// gives "2.125".
					appareilConfigure.Version = ConvUtils.CalculFloatDeTrame(tableau, 9).ToString("0.0##");
					// ToString follows the current culture, so the decimal comma is turned into a
					// dot to keep the version text the same on every locale.
					appareilConfigure.Version = appareilConfigure.Version.Replace(",", ".");
				}
				else
				{
					erreur = true;
				}

				// appConnecte and appareilConfigure are the same object, so these labels show the
				// serial and version just decoded.
				Text_SerialAppareil.Text = appConnecte.Serialnumber;
				Text_VersionSoft.Text = appConnecte.Version;
			}
			else
			{
				erreur = true;
			}

			// The IP settings are read only once identification has succeeded.
			if (!erreur)
			{
				// Filled by the read below. The same arrays are then stored on appareilConfigure,
				// not copies.
				Byte[] adresseIp = new Byte[4];
				Byte[] masqueIp = new Byte[4];
				Byte[] passerelleIp = new Byte[4];
				int portIp = 0;

				#region Getting adresse IP, configurable only for ethernet version
				// NumberInt32 is cast to a byte without a check, so only its low byte is sent; 300
				// becomes 44.
				if (kistock.LectureGatewayIPAddress((Byte)appareilConfigure.NumberInt32, ref adresseIp, ref portIp, ref masqueIp, ref passerelleIp, ref niveauSignal))
				{
					this.ipCtrl_Adresse.SetAddressBytes(adresseIp);
					// NumericUpDown throws if the value lies outside its 0 to 65535 range, so a
					// port outside it would stop the constructor here.
					this.nud_PortIP.Value = portIp;
					this.ipCtrl_Masque.SetAddressBytes(masqueIp);
					this.ipCtrl_Passerelle.SetAddressBytes(passerelleIp);

					this.appareilConfigure.AdresseIP = adresseIp;
					this.appareilConfigure.PortIP = portIp;
					this.appareilConfigure.MasqueIP = masqueIp;
					this.appareilConfigure.PasserelleIP = passerelleIp;

					// The signal level is taken from this IP read, replacing any earlier value.
					this.appareilConfigure.SignalPower = niveauSignal;
				}
				else
				{
					erreur = true;
				}

				this.groupBox_AdresseIP.Visible = true;
				// The group stays visible to show the values read, but it can be edited only over
				// Ethernet.
				if (supportChoisi != SupportsComm.RFENTERNET)
				{
					// To freeze IP configuration UI while the currenct connection is by USB
					this.groupBox_AdresseIP.Enabled = false;
				}
				#endregion Getting adresse IP
			}
		}

		private void Button_OK_Click(object sender, System.EventArgs e)
		{
			// allIpDataOk gates the whole save. enregistreurLu tells whether the settings are sent
			// to the device.
			bool allIpDataOk = true;
			bool enregistreurLu = true;

			// The label is copied before any check, so it is kept even if the IP check or the
			// write fails.
			appareilConfigure.Label = Text_DesignAppareil.Text;

			if (supportUtilise == SupportsComm.RFENTERNET)
			{
				#region Controle IP
				// AnyBlank catches empty fields; the TryParse checks below catch text that is not
				// an address.
				if (this.ipCtrl_Adresse.AnyBlank || this.ipCtrl_Masque.AnyBlank || this.ipCtrl_Passerelle.AnyBlank)
				{
					allIpDataOk = false;
				}

				{
					System.Net.IPAddress ipAddress;
					// The same out variable is reused; only the success of each parse matters.
					if (!System.Net.IPAddress.TryParse(this.ipCtrl_Adresse.Text, out ipAddress) ||
							!System.Net.IPAddress.TryParse(this.ipCtrl_Masque.Text, out ipAddress) ||
							!System.Net.IPAddress.TryParse(this.ipCtrl_Passerelle.Text, out ipAddress))
					{
						allIpDataOk = false;
					}
				}
				#endregion Checking IP
			}
			// Over USB the IP settings are only shown: nothing is written to the device.
			if (supportUtilise != SupportsComm.RFENTERNET)
			{
				enregistreurLu = false;
			}

			// If something wrong
			if (!allIpDataOk)
			{
				MessageBox.Show("Configuration des paramètres IP incorrect.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				// These two tests are exclusive: one closes the dialog at once, the other writes
				// first.
				if (!enregistreurLu)
				{
					// On a modal form, setting DialogResult closes it without calling Close.
					this.DialogResult = DialogResult.OK;
				}
				if (enregistreurLu)
				{
					int niveauSignal;
					Cursor = Cursors.WaitCursor;

					string[] tagsSection = new string[1];
					tagsSection[0] = "DATAS";

					SOFT_UTILS.CONFIGURATION.AppConfiguration m_appConfigSetting = new SOFT_UTILS.CONFIGURATION.AppConfiguration(tagsSection, "OBLEVO2", new List<SOFT_UTILS.CONFIGURATION.ConfigurationElement>(), true);

					// A separate Business and device object are built on the database only to ask
					// whether an acquisition is running; appareilConfigure is not used for this.
					Business business = new Business(m_appConfigSetting);
					DeviceNornerenKistockUsbRf monKistock = new DeviceNornerenKistockUsbRf(business.Database);

					#region l'appareil est-il en acquisition ou est-il écrit dans la base Access ?
					// The settings are written only when no acquisition is running; otherwise the
					// base is reported busy.
					Boolean monAppareilEstEnAcquisition = monKistock.IsMotorAcquiring();
					#endregion l'appareil est-il en acquisition ou est-il écrit dans la base Access ?

					if (monAppareilEstEnAcquisition == false)
					{
						bool infosModifiees = true;

						// -1 until the device replies; on success it holds the signal level
						// returned by the write.
						niveauSignal = -1;

						{
							#region Initialisation des variables
							// The values sent are read back from the controls as bytes, not from
							// the text checked above.
							byte[] ipAddr = this.ipCtrl_Adresse.GetAddressBytes();
							// nud_PortIP is limited to 0 to 65535, so the conversion always fits
							// an int.
							int portIpAddr = System.Convert.ToInt32(this.nud_PortIP.Value);
							byte[] maskIpAddr = this.ipCtrl_Masque.GetAddressBytes();
							byte[] gatewayIpAddr = this.ipCtrl_Passerelle.GetAddressBytes();
							#endregion Initialisation des variables

							// Envoi au kistock
							if (kistock.EcritureGatewayIPAddress((Byte)appareilConfigure.NumberInt32, ipAddr, portIpAddr, maskIpAddr, gatewayIpAddr, ref niveauSignal))
							{
								infosModifiees = true;

								// The cached settings change only after the device has accepted
								// the write, so the object matches the device.
								appareilConfigure.SignalPower = niveauSignal;
								appareilConfigure.AdresseIP = ipAddr;
								appareilConfigure.PortIP = portIpAddr;
								appareilConfigure.MasqueIP = maskIpAddr;
								appareilConfigure.PasserelleIP = gatewayIpAddr;
							}
							else
							{
								infosModifiees = false;
							}

							if (!infosModifiees)
							{
								// On failure the dialog stays open with the user's values, so OK
								// can be tried again.
								MessageBox.Show(Traduction.GetTraduction("Msg_PbEcritureConfig"), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								this.DialogResult = DialogResult.OK;
								this.Close();
							}
						}
					}
					else
					{
						MessageBox.Show("La base est occupée", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Reached after a success, a failed write or a busy base, so the wait cursor
					// never stays on.
					Cursor = Cursors.Default;
				}
			}
		}

		private void Button_Cancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives Button_Cancel a Cancel DialogResult; the handler sets it
			// again and closes explicitly.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FRM_ConfigDevice_Load(object sender, System.EventArgs e)
		{
			// The constructor cannot close the form, so communication errors found there are only
			// reported once the form loads.
			if (erreur)
			{
				System.Windows.Forms.MessageBox.Show("Erreur de communication avec l'appareil", "Erreur", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				// The form closes before the user can act, and none of the controls filled in the
				// constructor are kept.
				this.DialogResult = DialogResult.None;
				this.Close();
			}
		}

		/// <summary>
		/// Méthode Dispose pour IDisposable.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; base.Dispose handles the form's
			// controls.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_ConfigDevice));
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.groupBox_FonctionnementRelais = new System.Windows.Forms.GroupBox();
			this.radioButton_Normal = new System.Windows.Forms.RadioButton();
			this.radioButton_Inverse = new System.Windows.Forms.RadioButton();
			this.Label_DesignlAppareil = new System.Windows.Forms.Label();
			this.Text_VersionSoft = new System.Windows.Forms.Label();
			this.Label_VersionSoft = new System.Windows.Forms.Label();
			this.Text_SerialAppareil = new System.Windows.Forms.Label();
			this.Label_SerialAppareil = new System.Windows.Forms.Label();
			this.Text_NomAppareil = new System.Windows.Forms.Label();
			this.PictureBox_Appareil = new System.Windows.Forms.PictureBox();
			this.Text_DesignAppareil = new System.Windows.Forms.TextBox();
			this.groupBox_AdresseIP = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nud_PortIP = new System.Windows.Forms.NumericUpDown();
			this.ipCtrl_Passerelle = new EVBEBEX.ControlIPAdress.CTRL_IPAddress();
			this.ipCtrl_Masque = new EVBEBEX.ControlIPAdress.CTRL_IPAddress();
			this.ipCtrl_Adresse = new EVBEBEX.ControlIPAdress.CTRL_IPAddress();
			this.label_PasserelleIP = new System.Windows.Forms.Label();
			this.label_MasqueSousReseau = new System.Windows.Forms.Label();
			this.label_AdresseIP = new System.Windows.Forms.Label();
			this.groupBox_FonctionnementRelais.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_Appareil)).BeginInit();
			this.groupBox_AdresseIP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_PortIP)).BeginInit();
			this.SuspendLayout();
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Button_Cancel.Location = new System.Drawing.Point(198, 278);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(72, 23);
			this.Button_Cancel.TabIndex = 79;
			this.Button_Cancel.Text = "Annuler";
			this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// Button_OK
			// 
			this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Button_OK.Location = new System.Drawing.Point(279, 278);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(72, 23);
			this.Button_OK.TabIndex = 78;
			this.Button_OK.Text = "OK";
			this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
			// 
			// groupBox_FonctionnementRelais
			// 
			this.groupBox_FonctionnementRelais.Controls.Add(this.radioButton_Normal);
			this.groupBox_FonctionnementRelais.Controls.Add(this.radioButton_Inverse);
			this.groupBox_FonctionnementRelais.Location = new System.Drawing.Point(110, 135);
			this.groupBox_FonctionnementRelais.Name = "groupBox_FonctionnementRelais";
			this.groupBox_FonctionnementRelais.Size = new System.Drawing.Size(241, 57);
			this.groupBox_FonctionnementRelais.TabIndex = 89;
			this.groupBox_FonctionnementRelais.TabStop = false;
			this.groupBox_FonctionnementRelais.Text = "Fonctionnement du relais";
			// 
			// radioButton_Normal
			// 
			this.radioButton_Normal.Checked = true;
			this.radioButton_Normal.Location = new System.Drawing.Point(6, 27);
			this.radioButton_Normal.Name = "radioButton_Normal";
			this.radioButton_Normal.Size = new System.Drawing.Size(110, 24);
			this.radioButton_Normal.TabIndex = 1;
			this.radioButton_Normal.TabStop = true;
			this.radioButton_Normal.Text = "Normal";
			this.radioButton_Normal.UseVisualStyleBackColor = true;
			// 
			// radioButton_Inverse
			// 
			this.radioButton_Inverse.Location = new System.Drawing.Point(122, 27);
			this.radioButton_Inverse.Name = "radioButton_Inverse";
			this.radioButton_Inverse.Size = new System.Drawing.Size(110, 24);
			this.radioButton_Inverse.TabIndex = 0;
			this.radioButton_Inverse.TabStop = true;
			this.radioButton_Inverse.Text = "Inversé";
			this.radioButton_Inverse.UseVisualStyleBackColor = true;
			// 
			// Label_DesignlAppareil
			// 
			this.Label_DesignlAppareil.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label_DesignlAppareil.ForeColor = System.Drawing.Color.Black;
			this.Label_DesignlAppareil.Location = new System.Drawing.Point(100, 52);
			this.Label_DesignlAppareil.Name = "Label_DesignlAppareil";
			this.Label_DesignlAppareil.Size = new System.Drawing.Size(114, 16);
			this.Label_DesignlAppareil.TabIndex = 87;
			this.Label_DesignlAppareil.Text = "Désignation :";
			this.Label_DesignlAppareil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Text_VersionSoft
			// 
			this.Text_VersionSoft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Text_VersionSoft.ForeColor = System.Drawing.Color.Black;
			this.Text_VersionSoft.Location = new System.Drawing.Point(222, 105);
			this.Text_VersionSoft.Name = "Text_VersionSoft";
			this.Text_VersionSoft.Size = new System.Drawing.Size(129, 16);
			this.Text_VersionSoft.TabIndex = 86;
			this.Text_VersionSoft.Text = "soft";
			this.Text_VersionSoft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label_VersionSoft
			// 
			this.Label_VersionSoft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label_VersionSoft.ForeColor = System.Drawing.Color.Black;
			this.Label_VersionSoft.Location = new System.Drawing.Point(100, 105);
			this.Label_VersionSoft.Name = "Label_VersionSoft";
			this.Label_VersionSoft.Size = new System.Drawing.Size(114, 16);
			this.Label_VersionSoft.TabIndex = 85;
			this.Label_VersionSoft.Text = "Version soft : ";
			this.Label_VersionSoft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Text_SerialAppareil
			// 
			this.Text_SerialAppareil.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Text_SerialAppareil.ForeColor = System.Drawing.Color.Black;
			this.Text_SerialAppareil.Location = new System.Drawing.Point(222, 86);
			this.Text_SerialAppareil.Name = "Text_SerialAppareil";
			this.Text_SerialAppareil.Size = new System.Drawing.Size(129, 16);
			this.Text_SerialAppareil.TabIndex = 84;
			this.Text_SerialAppareil.Text = "Serial";
			this.Text_SerialAppareil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label_SerialAppareil
			// 
			this.Label_SerialAppareil.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label_SerialAppareil.ForeColor = System.Drawing.Color.Black;
			this.Label_SerialAppareil.Location = new System.Drawing.Point(100, 86);
			this.Label_SerialAppareil.Name = "Label_SerialAppareil";
			this.Label_SerialAppareil.Size = new System.Drawing.Size(114, 16);
			this.Label_SerialAppareil.TabIndex = 83;
			this.Label_SerialAppareil.Text = "N° de série :";
			this.Label_SerialAppareil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Text_NomAppareil
			// 
			this.Text_NomAppareil.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Text_NomAppareil.ForeColor = System.Drawing.Color.Black;
			this.Text_NomAppareil.Location = new System.Drawing.Point(103, 20);
			this.Text_NomAppareil.Name = "Text_NomAppareil";
			this.Text_NomAppareil.Size = new System.Drawing.Size(225, 32);
			this.Text_NomAppareil.TabIndex = 82;
			this.Text_NomAppareil.Text = "KT-210";
			this.Text_NomAppareil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PictureBox_Appareil
			// 
			this.PictureBox_Appareil.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox_Appareil.Image")));
			this.PictureBox_Appareil.Location = new System.Drawing.Point(12, 8);
			this.PictureBox_Appareil.Name = "PictureBox_Appareil";
			this.PictureBox_Appareil.Size = new System.Drawing.Size(84, 112);
			this.PictureBox_Appareil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox_Appareil.TabIndex = 81;
			this.PictureBox_Appareil.TabStop = false;
			// 
			// Text_DesignAppareil
			// 
			this.Text_DesignAppareil.Location = new System.Drawing.Point(220, 50);
			this.Text_DesignAppareil.Name = "Text_DesignAppareil";
			this.Text_DesignAppareil.Size = new System.Drawing.Size(122, 20);
			this.Text_DesignAppareil.TabIndex = 90;
			// 
			// groupBox_AdresseIP
			// 
			this.groupBox_AdresseIP.Controls.Add(this.label1);
			this.groupBox_AdresseIP.Controls.Add(this.nud_PortIP);
			this.groupBox_AdresseIP.Controls.Add(this.ipCtrl_Passerelle);
			this.groupBox_AdresseIP.Controls.Add(this.ipCtrl_Masque);
			this.groupBox_AdresseIP.Controls.Add(this.ipCtrl_Adresse);
			this.groupBox_AdresseIP.Controls.Add(this.label_PasserelleIP);
			this.groupBox_AdresseIP.Controls.Add(this.label_MasqueSousReseau);
			this.groupBox_AdresseIP.Controls.Add(this.label_AdresseIP);
			this.groupBox_AdresseIP.Location = new System.Drawing.Point(12, 135);
			this.groupBox_AdresseIP.Name = "groupBox_AdresseIP";
			this.groupBox_AdresseIP.Size = new System.Drawing.Size(339, 132);
			this.groupBox_AdresseIP.TabIndex = 91;
			this.groupBox_AdresseIP.TabStop = false;
			this.groupBox_AdresseIP.Text = "Configuration de l\'adresse IP";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(6, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(193, 16);
			this.label1.TabIndex = 91;
			this.label1.Text = "Port :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nud_PortIP
			// 
			this.nud_PortIP.Location = new System.Drawing.Point(208, 49);
			this.nud_PortIP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nud_PortIP.Name = "nud_PortIP";
			this.nud_PortIP.Size = new System.Drawing.Size(60, 20);
			this.nud_PortIP.TabIndex = 90;
			this.nud_PortIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nud_PortIP.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
			// 
			// ipCtrl_Passerelle
			// 
			this.ipCtrl_Passerelle.AllowInternalTab = false;
			this.ipCtrl_Passerelle.AutoHeight = true;
			this.ipCtrl_Passerelle.BackColor = System.Drawing.SystemColors.Window;
			this.ipCtrl_Passerelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipCtrl_Passerelle.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipCtrl_Passerelle.Location = new System.Drawing.Point(208, 101);
			this.ipCtrl_Passerelle.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipCtrl_Passerelle.Name = "ipCtrl_Passerelle";
			this.ipCtrl_Passerelle.ReadOnly = false;
			this.ipCtrl_Passerelle.Size = new System.Drawing.Size(122, 20);
			this.ipCtrl_Passerelle.TabIndex = 89;
			this.ipCtrl_Passerelle.Text = "...";
			// 
			// ipCtrl_Masque
			// 
			this.ipCtrl_Masque.AllowInternalTab = false;
			this.ipCtrl_Masque.AutoHeight = true;
			this.ipCtrl_Masque.BackColor = System.Drawing.SystemColors.Window;
			this.ipCtrl_Masque.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipCtrl_Masque.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipCtrl_Masque.Location = new System.Drawing.Point(208, 75);
			this.ipCtrl_Masque.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipCtrl_Masque.Name = "ipCtrl_Masque";
			this.ipCtrl_Masque.ReadOnly = false;
			this.ipCtrl_Masque.Size = new System.Drawing.Size(122, 20);
			this.ipCtrl_Masque.TabIndex = 88;
			this.ipCtrl_Masque.Text = "...";
			// 
			// ipCtrl_Adresse
			// 
			this.ipCtrl_Adresse.AllowInternalTab = false;
			this.ipCtrl_Adresse.AutoHeight = true;
			this.ipCtrl_Adresse.BackColor = System.Drawing.SystemColors.Window;
			this.ipCtrl_Adresse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipCtrl_Adresse.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.ipCtrl_Adresse.Location = new System.Drawing.Point(208, 23);
			this.ipCtrl_Adresse.MinimumSize = new System.Drawing.Size(87, 20);
			this.ipCtrl_Adresse.Name = "ipCtrl_Adresse";
			this.ipCtrl_Adresse.ReadOnly = false;
			this.ipCtrl_Adresse.Size = new System.Drawing.Size(122, 20);
			this.ipCtrl_Adresse.TabIndex = 87;
			this.ipCtrl_Adresse.Text = "...";
			// 
			// label_PasserelleIP
			// 
			this.label_PasserelleIP.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_PasserelleIP.ForeColor = System.Drawing.Color.Black;
			this.label_PasserelleIP.Location = new System.Drawing.Point(6, 103);
			this.label_PasserelleIP.Name = "label_PasserelleIP";
			this.label_PasserelleIP.Size = new System.Drawing.Size(196, 16);
			this.label_PasserelleIP.TabIndex = 86;
			this.label_PasserelleIP.Text = "Passerelle par défaut :";
			this.label_PasserelleIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_MasqueSousReseau
			// 
			this.label_MasqueSousReseau.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_MasqueSousReseau.ForeColor = System.Drawing.Color.Black;
			this.label_MasqueSousReseau.Location = new System.Drawing.Point(6, 77);
			this.label_MasqueSousReseau.Name = "label_MasqueSousReseau";
			this.label_MasqueSousReseau.Size = new System.Drawing.Size(196, 16);
			this.label_MasqueSousReseau.TabIndex = 85;
			this.label_MasqueSousReseau.Text = "Masque de sous-réseau :";
			this.label_MasqueSousReseau.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_AdresseIP
			// 
			this.label_AdresseIP.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_AdresseIP.ForeColor = System.Drawing.Color.Black;
			this.label_AdresseIP.Location = new System.Drawing.Point(6, 25);
			this.label_AdresseIP.Name = "label_AdresseIP";
			this.label_AdresseIP.Size = new System.Drawing.Size(196, 16);
			this.label_AdresseIP.TabIndex = 84;
			this.label_AdresseIP.Text = "Adresse IP :";
			this.label_AdresseIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FRM_ConfigDevice
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(363, 313);
			this.Controls.Add(this.groupBox_AdresseIP);
			this.Controls.Add(this.Text_DesignAppareil);
			this.Controls.Add(this.Label_DesignlAppareil);
			this.Controls.Add(this.Text_VersionSoft);
			this.Controls.Add(this.Label_VersionSoft);
			this.Controls.Add(this.Text_SerialAppareil);
			this.Controls.Add(this.Label_SerialAppareil);
			this.Controls.Add(this.Text_NomAppareil);
			this.Controls.Add(this.PictureBox_Appareil);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Button_OK);
			this.Controls.Add(this.groupBox_FonctionnementRelais);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FRM_ConfigDevice";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuration";
			this.Load += new System.EventHandler(this.FRM_ConfigDevice_Load);
			this.groupBox_FonctionnementRelais.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_Appareil)).EndInit();
			this.groupBox_AdresseIP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nud_PortIP)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
