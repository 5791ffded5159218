/*
 * Reconfigures a networked sensor in two steps driven by the Next button and the step counter
 * etapeEncours. Step 0 builds a Poste_fixe_2013 for the address the user typed, identifies it, and
 * fills the second panel with its name, serial number, version and current gateway, mask and slave
 * number. Step 1 writes the edited values back through the same object, so the write relies on
 * step 0 having succeeded. The three step panels sit at one spot, and BringToFront decides which
 * one shows. The Back and Cancel buttons only move the counter back or close the form.
 */
namespace InterfaceConfigurateur
{
	using Appareils;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using ControlIPAdress = EVBEBEX.ControlIPAdress;

	/// <summary>
	/// Two-step wizard: step 0 identifies the sensor at the address entered, step 1 writes the new
	/// network settings and slave number back to it.
	/// </summary>
	public class FRM_InitEthernet : Form
	{
		private Label LBL_version;
		private Label LBL_nom;
		private Label LBL_numSerie;
		private Button BTN_annuler;
		private Button BTN_precedent;
		private Label LBL_fixeVsoft;
		private Label LBL_fixeNumSerie;
		private Label LBL_fixeNom;
		private Button BTN_suivant;
		private Label label1;
		private Label LBL_masque;
		private Label LBL_adresseIP;
		private Label label9;
		private Panel PNL_etapeChargement;
		private Label LBL_chargement;
		private Label label_Titre;
		private Label LBL_infos1;
		private PictureBox pictureBox_Titre;
		private Label LBL_fixeAdresseIP;
		private Panel PNL_etape2;
		private Panel panel_Titre;
		private Panel PNL_etape1;
		private ControlIPAdress.CTRL_IPAddress TXB_adresseIP;
		private Label LBL_passerelle;
		private ControlIPAdress.CTRL_IPAddress TXB_newPasserelle;
		private ControlIPAdress.CTRL_IPAddress TXB_newMasque;
		private ControlIPAdress.CTRL_IPAddress TXB_NewAdresseIP;
		private NumericUpDown NUD_modbus;
		private Label LBL_numEsclave;
		/// <summary>
		/// Null until step 0 runs. Each step-0 attempt replaces it, and step 1 writes through the
		/// last one built.
		/// </summary>
		private Poste_fixe_2013 apparConnecte = null;
		/// <summary>
		/// Step 0 is the current-address panel and step 1 is the new-settings panel. Both steps
		/// always end with an increment.
		/// </summary>
		private int etapeEncours = 0;
		/// <summary>
		/// Passed unchanged to the Poste_fixe_2013 constructor on each identification attempt.
		/// </summary>
		private string cheminBDD = "";
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls and keeps the path. No device is contacted until the first Next
		/// click.
		/// </summary>
		public FRM_InitEthernet(string cheminBDD)
		{
			this.InitializeComponent();
			this.cheminBDD = cheminBDD;
		}

		/// <summary>
		/// Sets the current step's buttons and cursor, does that step's blocking work, then adjusts
		/// etapeEncours by a net 0 on failure or +1 on success.
		/// </summary>
		private void BTN_suivant_Click(object sender, EventArgs e)
		{
			switch (this.etapeEncours)
			{
				case 0:
					this.Cursor = Cursors.WaitCursor;
					this.BTN_annuler.Enabled = false;
					this.BTN_suivant.Enabled = false;
					this.PNL_etapeChargement.BringToFront();
					// Lets the loading panel paint before the blocking identification call.
					Application.DoEvents();
					// The address comes from the step-0 field. The other constructor arguments are
					// fixed.
					this.apparConnecte = new Poste_fixe_2013("COM1", this.cheminBDD, false, 1, true, this.TXB_adresseIP.Text, 0x4b00);
					try
					{
						// A false result and an exception lead to different messages, but both end
						// back on step 0.
						if (this.apparConnecte.IdentifierInitTCP())
						{
							this.LBL_nom.Text = this.apparConnecte.Designation;
							this.LBL_numSerie.Text = this.apparConnecte.NumSerieApp;
							this.LBL_version.Text = this.apparConnecte.Vsoft.ToString("0.00");
							// Prefilled with the current address so that validating without edits
							// keeps it.
							this.TXB_NewAdresseIP.Text = this.TXB_adresseIP.Text;
							// A missing option makes this line throw, and the catch below then
							// reports it as a communication failure.
							string str = this.apparConnecte.Configurations.Where<Appareil.Option>(option => option.nom == "Passerelle").FirstOrDefault<Appareil.Option>().valeur.ToString();
							string str2 = this.apparConnecte.Configurations.Where<Appareil.Option>(option => option.nom == "Masque").FirstOrDefault<Appareil.Option>().valeur.ToString();
							// Convert.ToByte also throws for values above 255, which the catch
							// below reports.
							byte num = Convert.ToByte(this.apparConnecte.Configurations.Where<Appareil.Option>(option => option.nom == "NumEsclave").FirstOrDefault<Appareil.Option>().valeur);
							this.TXB_newMasque.Text = str2;
							this.TXB_newPasserelle.Text = str;
							// The control accepts only 1 to 255, so a slave number of 0 throws
							// here and is also reported by the catch.
							this.NUD_modbus.Value = Convert.ToDecimal(num);
							this.BTN_precedent.Enabled = true;
							this.PNL_etape2.BringToFront();
							this.BTN_suivant.Text = "Valider";
						}
						else
						{
							MessageBox.Show("Aucun appareil trouvé.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.PNL_etape1.BringToFront();
							// The decrement cancels the increment at the end of this case, so a
							// failure stays on step 0 (0 - 1 + 1 = 0).
							this.etapeEncours--;
						}
					}
					catch (Exception)
					{
						MessageBox.Show("Impossible d'ouvrir la communication.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.PNL_etape1.BringToFront();
						this.etapeEncours--;
					}
					// Runs after success and after failure alike, undoing the disabling done at
					// the start of this case.
					this.BTN_annuler.Enabled = true;
					this.BTN_suivant.Enabled = true;
					this.Cursor = Cursors.Default;
					Application.DoEvents();
					this.etapeEncours++;
					break;

				case 1:
					this.Cursor = Cursors.WaitCursor;
					this.BTN_annuler.Enabled = false;
					this.BTN_precedent.Enabled = false;
					this.BTN_suivant.Enabled = false;
					Application.DoEvents();
					// The control is bounded to 1 to 255, so this byte conversion cannot overflow.
					if (this.apparConnecte.EcrireInfoComTCP(this.TXB_NewAdresseIP.Text, this.TXB_newMasque.Text, this.TXB_newPasserelle.Text, Convert.ToByte(this.NUD_modbus.Value)))
					{
						MessageBox.Show("Configuration terminée avec succés.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						base.Close();
					}
					else
					{
						MessageBox.Show("Une erreur s'est produite lors de l'écriture.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.BTN_annuler.Enabled = true;
						this.BTN_precedent.Enabled = true;
						this.BTN_suivant.Enabled = true;
						// The decrement keeps the wizard on step 1 so the user can retry the
						// write.
						this.etapeEncours--;
					}
					this.Cursor = Cursors.Default;
					Application.DoEvents();
					// After a successful write the counter reaches 2, which matches no case, so
					// any later click does nothing.
					this.etapeEncours++;
					break;
			}
		}

		private void BTN_precedent_Click(object sender, EventArgs e)
		{
			// Only step 1 has a panel to go back from, and step 0 disables the button again. The
			// decrement always runs.
			if (this.etapeEncours == 1)
			{
				this.PNL_etape1.BringToFront();
				// Restores the label that step 0 changed to "Valider".
				this.BTN_suivant.Text = "Suivant >";
				this.BTN_precedent.Enabled = false;
			}
			this.etapeEncours--;
		}

		/// <summary>
		/// Disabled while a device call is running, so it can only close between calls, and nothing
		/// is written.
		/// </summary>
		private void BTN_annuler_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels added to Controls earlier sit higher in the z-order, so PNL_etape1 shows first
		/// among the three overlapping panels. The Back button starts disabled, and the
		/// slave-number control is bounded to 1 to 255 here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FRM_InitEthernet));
			this.LBL_version = new Label();
			this.LBL_nom = new Label();
			this.LBL_numSerie = new Label();
			this.BTN_annuler = new Button();
			this.BTN_precedent = new Button();
			this.LBL_fixeVsoft = new Label();
			this.LBL_fixeNumSerie = new Label();
			this.LBL_fixeNom = new Label();
			this.BTN_suivant = new Button();
			this.label1 = new Label();
			this.LBL_masque = new Label();
			this.LBL_adresseIP = new Label();
			this.label9 = new Label();
			this.PNL_etapeChargement = new Panel();
			this.LBL_chargement = new Label();
			this.label_Titre = new Label();
			this.LBL_infos1 = new Label();
			this.pictureBox_Titre = new PictureBox();
			this.LBL_fixeAdresseIP = new Label();
			this.PNL_etape2 = new Panel();
			this.NUD_modbus = new NumericUpDown();
			this.LBL_numEsclave = new Label();
			this.TXB_newPasserelle = new ControlIPAdress.CTRL_IPAddress();
			this.TXB_newMasque = new ControlIPAdress.CTRL_IPAddress();
			this.TXB_NewAdresseIP = new ControlIPAdress.CTRL_IPAddress();
			this.LBL_passerelle = new Label();
			this.panel_Titre = new Panel();
			this.PNL_etape1 = new Panel();
			this.TXB_adresseIP = new ControlIPAdress.CTRL_IPAddress();
			this.PNL_etapeChargement.SuspendLayout();
			((ISupportInitialize)this.pictureBox_Titre).BeginInit();
			this.PNL_etape2.SuspendLayout();
			this.NUD_modbus.BeginInit();
			this.panel_Titre.SuspendLayout();
			this.PNL_etape1.SuspendLayout();
			base.SuspendLayout();
			this.LBL_version.AutoSize = true;
			this.LBL_version.Location = new Point(0x144, 7);
			this.LBL_version.Name = "LBL_version";
			this.LBL_version.Size = new Size(0x1c, 13);
			this.LBL_version.TabIndex = 0x1b;
			this.LBL_version.Text = "0.00";
			this.LBL_nom.AutoSize = true;
			this.LBL_nom.Location = new Point(50, 6);
			this.LBL_nom.Name = "LBL_nom";
			this.LBL_nom.Size = new Size(0x27, 13);
			this.LBL_nom.TabIndex = 0x19;
			this.LBL_nom.Text = "CP300";
			this.LBL_numSerie.AutoSize = true;
			this.LBL_numSerie.Location = new Point(0xba, 7);
			this.LBL_numSerie.Name = "LBL_numSerie";
			this.LBL_numSerie.Size = new Size(0x3d, 13);
			this.LBL_numSerie.TabIndex = 0x1a;
			this.LBL_numSerie.Text = "00.00.0000";
			this.BTN_annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BTN_annuler.Location = new Point(0x16a, 0x103);
			this.BTN_annuler.Name = "BTN_annuler";
			this.BTN_annuler.Size = new Size(0x57, 0x17);
			this.BTN_annuler.TabIndex = 0x1f;
			this.BTN_annuler.Text = "Annuler";
			this.BTN_annuler.UseVisualStyleBackColor = true;
			this.BTN_annuler.Click += new EventHandler(this.BTN_annuler_Click);
			this.BTN_precedent.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BTN_precedent.Enabled = false;
			this.BTN_precedent.Location = new Point(0xb2, 0x103);
			this.BTN_precedent.Name = "BTN_precedent";
			this.BTN_precedent.Size = new Size(0x57, 0x17);
			this.BTN_precedent.TabIndex = 0x1d;
			this.BTN_precedent.Text = "< Précedent";
			this.BTN_precedent.UseVisualStyleBackColor = true;
			this.BTN_precedent.Click += new EventHandler(this.BTN_precedent_Click);
			this.LBL_fixeVsoft.AutoSize = true;
			this.LBL_fixeVsoft.Location = new Point(0x10d, 6);
			this.LBL_fixeVsoft.Name = "LBL_fixeVsoft";
			this.LBL_fixeVsoft.Size = new Size(0x30, 13);
			this.LBL_fixeVsoft.TabIndex = 0x18;
			this.LBL_fixeVsoft.Text = "Version :";
			this.LBL_fixeNumSerie.AutoSize = true;
			this.LBL_fixeNumSerie.Location = new Point(0x72, 6);
			this.LBL_fixeNumSerie.Name = "LBL_fixeNumSerie";
			this.LBL_fixeNumSerie.Size = new Size(0x41, 13);
			this.LBL_fixeNumSerie.TabIndex = 0x17;
			this.LBL_fixeNumSerie.Text = "N° de série :";
			this.LBL_fixeNom.AutoSize = true;
			this.LBL_fixeNom.Location = new Point(8, 6);
			this.LBL_fixeNom.Name = "LBL_fixeNom";
			this.LBL_fixeNom.Size = new Size(0x23, 13);
			this.LBL_fixeNom.TabIndex = 0x16;
			this.LBL_fixeNom.Text = "Nom :";
			this.BTN_suivant.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BTN_suivant.Location = new Point(0x10f, 0x103);
			this.BTN_suivant.Name = "BTN_suivant";
			this.BTN_suivant.Size = new Size(0x57, 0x17);
			this.BTN_suivant.TabIndex = 30;
			this.BTN_suivant.Text = "Suivant >";
			this.BTN_suivant.UseVisualStyleBackColor = true;
			this.BTN_suivant.Click += new EventHandler(this.BTN_suivant_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(14, 0x20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x141, 13);
			this.label1.TabIndex = 0x15;
			this.label1.Text = "Choisissez les nouveaux paramètres de communication.\r\n";
			this.LBL_masque.AutoSize = true;
			this.LBL_masque.Location = new Point(0x22, 0x70);
			this.LBL_masque.Name = "LBL_masque";
			this.LBL_masque.Size = new Size(0x7e, 13);
			this.LBL_masque.TabIndex = 0x10;
			this.LBL_masque.Text = "Masque de sous-réseau :";
			this.LBL_adresseIP.AutoSize = true;
			this.LBL_adresseIP.Location = new Point(0x60, 0x58);
			this.LBL_adresseIP.Name = "LBL_adresseIP";
			this.LBL_adresseIP.Size = new Size(0x40, 13);
			this.LBL_adresseIP.TabIndex = 0x11;
			this.LBL_adresseIP.Text = "Adresse IP :";
			this.label9.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label9.ForeColor = Color.White;
			this.label9.Location = new Point(80, 0x2d);
			this.label9.Name = "label9";
			this.label9.Size = new Size(0x178, 0x25);
			this.label9.TabIndex = 2;
			this.label9.Text = "Procédure de reconfiguration";
			this.label9.TextAlign = ContentAlignment.MiddleLeft;
			this.PNL_etapeChargement.Controls.Add(this.LBL_chargement);
			this.PNL_etapeChargement.Location = new Point(-1, 0x59);
			this.PNL_etapeChargement.Name = "PNL_etapeChargement";
			this.PNL_etapeChargement.Size = new Size(0x1cd, 0xa1);
			this.PNL_etapeChargement.TabIndex = 0x1c;
			this.LBL_chargement.AutoSize = true;
			this.LBL_chargement.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBL_chargement.ForeColor = Color.DarkBlue;
			this.LBL_chargement.Location = new Point(0x7a, 0x3f);
			this.LBL_chargement.Name = "LBL_chargement";
			this.LBL_chargement.Size = new Size(0xd5, 0x18);
			this.LBL_chargement.TabIndex = 0;
			this.LBL_chargement.Text = "Chargement en cours ...";
			this.label_Titre.Font = new Font("Arial", 13f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label_Titre.ForeColor = Color.White;
			this.label_Titre.Location = new Point(80, 2);
			this.label_Titre.Name = "label_Titre";
			this.label_Titre.Size = new Size(0x178, 0x30);
			this.label_Titre.TabIndex = 1;
			this.label_Titre.Text = "Configuration des paramètres de communication";
			this.label_Titre.TextAlign = ContentAlignment.MiddleLeft;
			this.LBL_infos1.AutoSize = true;
			this.LBL_infos1.Location = new Point(30, 0x13);
			this.LBL_infos1.Name = "LBL_infos1";
			this.LBL_infos1.Size = new Size(0x181, 0x1a);
			this.LBL_infos1.TabIndex = 0x15;
			this.LBL_infos1.Text = "Cet assistant va vous guider pour la reconfiguration d'un capteur.\r\nIl est nécessaire d'indiquer les paramètres de communication actuels du capteur.\r\n";
			this.pictureBox_Titre.BackColor = SystemColors.Control;
			this.pictureBox_Titre.BackgroundImage = resources.GetObject("pictureBox_Titre.BackgroundImage") as Image;
			this.pictureBox_Titre.BackgroundImageLayout = ImageLayout.Zoom;
			this.pictureBox_Titre.Image = resources.GetObject("pictureBox_Titre.Image") as Image;
			this.pictureBox_Titre.Location = new Point(10, 10);
			this.pictureBox_Titre.Name = "pictureBox_Titre";
			this.pictureBox_Titre.Size = new Size(0x40, 0x40);
			this.pictureBox_Titre.TabIndex = 0;
			this.pictureBox_Titre.TabStop = false;
			this.LBL_fixeAdresseIP.AutoSize = true;
			this.LBL_fixeAdresseIP.Location = new Point(0x63, 0x4d);
			this.LBL_fixeAdresseIP.Name = "LBL_fixeAdresseIP";
			this.LBL_fixeAdresseIP.Size = new Size(0x40, 13);
			this.LBL_fixeAdresseIP.TabIndex = 15;
			this.LBL_fixeAdresseIP.Text = "Adresse IP :";
			this.PNL_etape2.Controls.Add(this.NUD_modbus);
			this.PNL_etape2.Controls.Add(this.LBL_numEsclave);
			this.PNL_etape2.Controls.Add(this.TXB_newPasserelle);
			this.PNL_etape2.Controls.Add(this.TXB_newMasque);
			this.PNL_etape2.Controls.Add(this.TXB_NewAdresseIP);
			this.PNL_etape2.Controls.Add(this.LBL_passerelle);
			this.PNL_etape2.Controls.Add(this.LBL_version);
			this.PNL_etape2.Controls.Add(this.LBL_numSerie);
			this.PNL_etape2.Controls.Add(this.LBL_nom);
			this.PNL_etape2.Controls.Add(this.LBL_fixeVsoft);
			this.PNL_etape2.Controls.Add(this.LBL_fixeNumSerie);
			this.PNL_etape2.Controls.Add(this.LBL_fixeNom);
			this.PNL_etape2.Controls.Add(this.label1);
			this.PNL_etape2.Controls.Add(this.LBL_masque);
			this.PNL_etape2.Controls.Add(this.LBL_adresseIP);
			this.PNL_etape2.Location = new Point(-1, 0x59);
			this.PNL_etape2.Name = "PNL_etape2";
			this.PNL_etape2.Size = new Size(0x1cd, 0xa1);
			this.PNL_etape2.TabIndex = 0x1b;
			this.NUD_modbus.Location = new Point(0xac, 0x3b);
			this.NUD_modbus.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
			this.NUD_modbus.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.NUD_modbus.Name = "NUD_modbus";
			this.NUD_modbus.Size = new Size(0x4b, 20);
			this.NUD_modbus.TabIndex = 50;
			this.NUD_modbus.TextAlign = HorizontalAlignment.Center;
			this.NUD_modbus.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.LBL_numEsclave.AutoSize = true;
			this.LBL_numEsclave.Location = new Point(0x57, 0x3d);
			this.LBL_numEsclave.Name = "LBL_numEsclave";
			this.LBL_numEsclave.Size = new Size(0x49, 13);
			this.LBL_numEsclave.TabIndex = 0x31;
			this.LBL_numEsclave.Text = "N° d'esclave :";
			this.TXB_newPasserelle.AllowInternalTab = false;
			this.TXB_newPasserelle.AutoHeight = true;
			this.TXB_newPasserelle.BackColor = SystemColors.Window;
			this.TXB_newPasserelle.BorderStyle = BorderStyle.Fixed3D;
			this.TXB_newPasserelle.Cursor = Cursors.IBeam;
			this.TXB_newPasserelle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TXB_newPasserelle.Location = new Point(0xac, 0x87);
			this.TXB_newPasserelle.MinimumSize = new Size(0x6f, 0x15);
			this.TXB_newPasserelle.Name = "TXB_newPasserelle";
			this.TXB_newPasserelle.ReadOnly = false;
			this.TXB_newPasserelle.ShowErrorField = false;
			this.TXB_newPasserelle.Size = new Size(0x81, 0x15);
			this.TXB_newPasserelle.TabIndex = 0x30;
			this.TXB_newPasserelle.Tag = "Passerelle";
			this.TXB_newPasserelle.Text = "192.168.1.1";
			this.TXB_newMasque.AllowInternalTab = false;
			this.TXB_newMasque.AutoHeight = true;
			this.TXB_newMasque.BackColor = SystemColors.Window;
			this.TXB_newMasque.BorderStyle = BorderStyle.Fixed3D;
			this.TXB_newMasque.Cursor = Cursors.IBeam;
			this.TXB_newMasque.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TXB_newMasque.Location = new Point(0xac, 0x6d);
			this.TXB_newMasque.MinimumSize = new Size(0x6f, 0x15);
			this.TXB_newMasque.Name = "TXB_newMasque";
			this.TXB_newMasque.ReadOnly = false;
			this.TXB_newMasque.ShowErrorField = false;
			this.TXB_newMasque.Size = new Size(0x81, 0x15);
			this.TXB_newMasque.TabIndex = 0x2f;
			this.TXB_newMasque.Tag = "Passerelle";
			this.TXB_newMasque.Text = "255.255.255.0";
			this.TXB_NewAdresseIP.AllowInternalTab = false;
			this.TXB_NewAdresseIP.AutoHeight = true;
			this.TXB_NewAdresseIP.BackColor = SystemColors.Window;
			this.TXB_NewAdresseIP.BorderStyle = BorderStyle.Fixed3D;
			this.TXB_NewAdresseIP.Cursor = Cursors.IBeam;
			this.TXB_NewAdresseIP.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TXB_NewAdresseIP.Location = new Point(0xac, 0x53);
			this.TXB_NewAdresseIP.MinimumSize = new Size(0x6f, 0x15);
			this.TXB_NewAdresseIP.Name = "TXB_NewAdresseIP";
			this.TXB_NewAdresseIP.ReadOnly = false;
			this.TXB_NewAdresseIP.ShowErrorField = false;
			this.TXB_NewAdresseIP.Size = new Size(0x81, 0x15);
			this.TXB_NewAdresseIP.TabIndex = 0x2e;
			this.TXB_NewAdresseIP.Tag = "Passerelle";
			this.TXB_NewAdresseIP.Text = "192.168.1.1";
			this.LBL_passerelle.AutoSize = true;
			this.LBL_passerelle.Location = new Point(0x63, 0x8a);
			this.LBL_passerelle.Name = "LBL_passerelle";
			this.LBL_passerelle.Size = new Size(0x3d, 13);
			this.LBL_passerelle.TabIndex = 0x1c;
			this.LBL_passerelle.Text = "Passerelle :";
			this.panel_Titre.BackColor = Color.FromArgb(4, 30, 60);
			this.panel_Titre.Controls.Add(this.label9);
			this.panel_Titre.Controls.Add(this.label_Titre);
			this.panel_Titre.Controls.Add(this.pictureBox_Titre);
			this.panel_Titre.Dock = DockStyle.Top;
			this.panel_Titre.Location = new Point(0, 0);
			this.panel_Titre.Name = "panel_Titre";
			this.panel_Titre.Size = new Size(0x1cb, 0x54);
			this.panel_Titre.TabIndex = 0x19;
			this.PNL_etape1.Controls.Add(this.TXB_adresseIP);
			this.PNL_etape1.Controls.Add(this.LBL_infos1);
			this.PNL_etape1.Controls.Add(this.LBL_fixeAdresseIP);
			this.PNL_etape1.Location = new Point(-1, 0x59);
			this.PNL_etape1.Name = "PNL_etape1";
			this.PNL_etape1.Size = new Size(0x1cd, 0xa1);
			this.PNL_etape1.TabIndex = 0x1a;
			this.TXB_adresseIP.AllowInternalTab = false;
			this.TXB_adresseIP.AutoHeight = true;
			this.TXB_adresseIP.BackColor = SystemColors.Window;
			this.TXB_adresseIP.BorderStyle = BorderStyle.Fixed3D;
			this.TXB_adresseIP.Cursor = Cursors.IBeam;
			this.TXB_adresseIP.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TXB_adresseIP.Location = new Point(0xa9, 0x48);
			this.TXB_adresseIP.MinimumSize = new Size(0x6f, 0x15);
			this.TXB_adresseIP.Name = "TXB_adresseIP";
			this.TXB_adresseIP.ReadOnly = false;
			this.TXB_adresseIP.ShowErrorField = false;
			this.TXB_adresseIP.Size = new Size(0x81, 0x15);
			this.TXB_adresseIP.TabIndex = 0x2d;
			this.TXB_adresseIP.Tag = "Passerelle";
			this.TXB_adresseIP.Text = "192.168.1.1";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(0x1cb, 0x11e);
			base.Controls.Add(this.BTN_annuler);
			base.Controls.Add(this.BTN_precedent);
			base.Controls.Add(this.BTN_suivant);
			base.Controls.Add(this.panel_Titre);
			base.Controls.Add(this.PNL_etape1);
			base.Controls.Add(this.PNL_etapeChargement);
			base.Controls.Add(this.PNL_etape2);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "FRM_InitEthernet";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Assistant de configuration d'un capteur";
			this.PNL_etapeChargement.ResumeLayout(false);
			this.PNL_etapeChargement.PerformLayout();
			((ISupportInitialize)this.pictureBox_Titre).EndInit();
			this.PNL_etape2.ResumeLayout(false);
			this.PNL_etape2.PerformLayout();
			this.NUD_modbus.EndInit();
			this.panel_Titre.ResumeLayout(false);
			this.PNL_etape1.ResumeLayout(false);
			this.PNL_etape1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
