/*
 * Sends a chosen .bin file over a serial port to one of five targets and shows the transfer's
 * progress. The file box enables the send group only while its text names an existing file. The
 * send handler locks the buttons, builds the port name from the numeric box, opens a new
 * Poste_fixe_2013 on that port, maps the checked radio button to a target address and calls
 * MettreAJourAppareil with Avancement as its progress callback. The constructor that takes an
 * instrument presets the port from the global configuration. The parameterless one loads the
 * language resources itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Appareils;
using SOFT_BUSINESS;
using SOFT_UTILS;

namespace InterfaceConfigurateur
{
	/// <summary>
	/// Sends a .bin firmware file over a serial port to the instrument, a probe, the module or the
	/// display driver.
	/// </summary>
	public class FRM_bootloader : Form
	{
		/// <summary>
		/// Holds the path that is sent; a typed path counts as much as a browsed one, since
		/// TextChanged checks whatever text is there.
		/// </summary>
		private TextBox TXB_fichier;
		/// <summary>
		/// The designer range is 0 to 100, but Avancement can replace the maximum with a value from
		/// the transfer.
		/// </summary>
		private EVBEBEX.ProgressBar.CrystalProgressBar crystalProgressBar1;

		internal GroupBox GB_fichier;
		internal Button BTN_parcourir;
		internal GroupBox GB_maj;
		internal Button BTN_envoyer;
		internal Button BTN_quitter;
		internal GroupBox GB_destinataire;
		internal RadioButton RB_module;
		internal RadioButton RB_sonde2;
		internal RadioButton RB_sonde1;
		internal RadioButton RB_appareil;
		internal RadioButton RB_driverAfficheur;
		internal GroupBox GB_com;
		private NumericUpDown NUD_portCOM;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GB_fichier = new System.Windows.Forms.GroupBox();
			this.TXB_fichier = new System.Windows.Forms.TextBox();
			this.BTN_parcourir = new System.Windows.Forms.Button();
			this.GB_maj = new System.Windows.Forms.GroupBox();
			this.crystalProgressBar1 = new EVBEBEX.ProgressBar.CrystalProgressBar();
			this.BTN_envoyer = new System.Windows.Forms.Button();
			this.BTN_quitter = new System.Windows.Forms.Button();
			this.GB_destinataire = new System.Windows.Forms.GroupBox();
			this.RB_driverAfficheur = new System.Windows.Forms.RadioButton();
			this.RB_module = new System.Windows.Forms.RadioButton();
			this.RB_sonde2 = new System.Windows.Forms.RadioButton();
			this.RB_sonde1 = new System.Windows.Forms.RadioButton();
			this.RB_appareil = new System.Windows.Forms.RadioButton();
			this.GB_com = new System.Windows.Forms.GroupBox();
			this.NUD_portCOM = new System.Windows.Forms.NumericUpDown();
			this.GB_fichier.SuspendLayout();
			this.GB_maj.SuspendLayout();
			this.GB_destinataire.SuspendLayout();
			this.GB_com.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_portCOM)).BeginInit();
			this.SuspendLayout();
			//
			//GB_fichier
			//
			this.GB_fichier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.GB_fichier.Controls.Add(this.TXB_fichier);
			this.GB_fichier.Controls.Add(this.BTN_parcourir);
			this.GB_fichier.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.GB_fichier.Location = new System.Drawing.Point(157, 10);
			this.GB_fichier.Name = "GB_fichier";
			this.GB_fichier.Size = new System.Drawing.Size(309, 138);
			this.GB_fichier.TabIndex = 0;
			this.GB_fichier.TabStop = false;
			this.GB_fichier.Text = "Choix du fichier";
			//
			//TXB_fichier
			//
			this.TXB_fichier.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.TXB_fichier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.TXB_fichier.Location = new System.Drawing.Point(8, 48);
			this.TXB_fichier.Multiline = true;
			this.TXB_fichier.Name = "TXB_fichier";
			this.TXB_fichier.Size = new System.Drawing.Size(289, 84);
			this.TXB_fichier.TabIndex = 1;
			this.TXB_fichier.TextChanged += new System.EventHandler(this.TXB_fichier_TextChanged);
			//
			//BTN_parcourir
			//
			this.BTN_parcourir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.BTN_parcourir.Location = new System.Drawing.Point(8, 19);
			this.BTN_parcourir.Name = "BTN_parcourir";
			this.BTN_parcourir.Size = new System.Drawing.Size(75, 23);
			this.BTN_parcourir.TabIndex = 0;
			this.BTN_parcourir.Text = "Parcourir";
			this.BTN_parcourir.UseVisualStyleBackColor = true;
			this.BTN_parcourir.Click += new System.EventHandler(this.BTN_parcourir_Click);
			//
			//GB_maj
			//
			this.GB_maj.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.GB_maj.Controls.Add(this.crystalProgressBar1);
			this.GB_maj.Controls.Add(this.BTN_envoyer);
			this.GB_maj.Enabled = false;
			this.GB_maj.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.GB_maj.Location = new System.Drawing.Point(157, 154);
			this.GB_maj.Name = "GB_maj";
			this.GB_maj.Size = new System.Drawing.Size(309, 101);
			this.GB_maj.TabIndex = 1;
			this.GB_maj.TabStop = false;
			this.GB_maj.Text = "Mise à jour";
			//
			//crystalProgressBar1
			//
			this.crystalProgressBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.crystalProgressBar1.BackColor = Color.Transparent;
			this.crystalProgressBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.crystalProgressBar1.GlowMode = EVBEBEX.ProgressBar.CrystalProgressBar.DesignUIGlowModes.Teal;
			this.crystalProgressBar1.Location = new System.Drawing.Point(6, 60);
			this.crystalProgressBar1.Maximum = 100;
			this.crystalProgressBar1.Minimum = 0;
			this.crystalProgressBar1.Name = "crystalProgressBar1";
			this.crystalProgressBar1.PercentageShow = true;
			this.crystalProgressBar1.Size = new System.Drawing.Size(291, 26);
			this.crystalProgressBar1.Steps = 10;
			this.crystalProgressBar1.TabIndex = 2;
			this.crystalProgressBar1.TextAlign = ContentAlignment.MiddleCenter;
			//
			//BTN_envoyer
			//
			this.BTN_envoyer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.BTN_envoyer.Location = new System.Drawing.Point(6, 25);
			this.BTN_envoyer.Name = "BTN_envoyer";
			this.BTN_envoyer.Size = new System.Drawing.Size(75, 23);
			this.BTN_envoyer.TabIndex = 1;
			this.BTN_envoyer.Text = "Envoyer";
			this.BTN_envoyer.UseVisualStyleBackColor = true;
			this.BTN_envoyer.Click += new System.EventHandler(this.BTN_envoyer_Click);
			//
			//BTN_quitter
			//
			this.BTN_quitter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BTN_quitter.Location = new System.Drawing.Point(391, 261);
			this.BTN_quitter.Name = "BTN_quitter";
			this.BTN_quitter.Size = new System.Drawing.Size(75, 23);
			this.BTN_quitter.TabIndex = 2;
			this.BTN_quitter.Text = "Quitter";
			this.BTN_quitter.UseVisualStyleBackColor = true;
			this.BTN_quitter.Click += new System.EventHandler(this.BTN_quitter_Click);
			//
			//GB_destinataire
			//
			this.GB_destinataire.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.GB_destinataire.Controls.Add(this.RB_driverAfficheur);
			this.GB_destinataire.Controls.Add(this.RB_module);
			this.GB_destinataire.Controls.Add(this.RB_sonde2);
			this.GB_destinataire.Controls.Add(this.RB_sonde1);
			this.GB_destinataire.Controls.Add(this.RB_appareil);
			this.GB_destinataire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.GB_destinataire.Location = new System.Drawing.Point(12, 74);
			this.GB_destinataire.Name = "GB_destinataire";
			this.GB_destinataire.Size = new System.Drawing.Size(139, 181);
			this.GB_destinataire.TabIndex = 3;
			this.GB_destinataire.TabStop = false;
			this.GB_destinataire.Text = "Destinataire";
			//
			//RB_driverAfficheur
			//
			this.RB_driverAfficheur.AutoSize = true;
			this.RB_driverAfficheur.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.RB_driverAfficheur.Location = new System.Drawing.Point(8, 149);
			this.RB_driverAfficheur.Name = "RB_driverAfficheur";
			this.RB_driverAfficheur.Size = new System.Drawing.Size(123, 21);
			this.RB_driverAfficheur.TabIndex = 4;
			this.RB_driverAfficheur.Text = "Driver afficheur";
			this.RB_driverAfficheur.UseVisualStyleBackColor = true;
			//
			//RB_module
			//
			this.RB_module.AutoSize = true;
			this.RB_module.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.RB_module.Location = new System.Drawing.Point(8, 117);
			this.RB_module.Name = "RB_module";
			this.RB_module.Size = new System.Drawing.Size(72, 21);
			this.RB_module.TabIndex = 3;
			this.RB_module.Text = "Module";
			this.RB_module.UseVisualStyleBackColor = true;
			//
			//RB_sonde2
			//
			this.RB_sonde2.AutoSize = true;
			this.RB_sonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.RB_sonde2.Location = new System.Drawing.Point(8, 85);
			this.RB_sonde2.Name = "RB_sonde2";
			this.RB_sonde2.Size = new System.Drawing.Size(79, 21);
			this.RB_sonde2.TabIndex = 2;
			this.RB_sonde2.Text = "Sonde 2";
			this.RB_sonde2.UseVisualStyleBackColor = true;
			//
			//RB_sonde1
			//
			this.RB_sonde1.AutoSize = true;
			this.RB_sonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.RB_sonde1.Location = new System.Drawing.Point(8, 53);
			this.RB_sonde1.Name = "RB_sonde1";
			this.RB_sonde1.Size = new System.Drawing.Size(79, 21);
			this.RB_sonde1.TabIndex = 1;
			this.RB_sonde1.Text = "Sonde 1";
			this.RB_sonde1.UseVisualStyleBackColor = true;
			//
			//RB_appareil
			//
			this.RB_appareil.AutoSize = true;
			this.RB_appareil.Checked = true;
			this.RB_appareil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.RB_appareil.Location = new System.Drawing.Point(8, 21);
			this.RB_appareil.Name = "RB_appareil";
			this.RB_appareil.Size = new System.Drawing.Size(78, 21);
			this.RB_appareil.TabIndex = 0;
			this.RB_appareil.TabStop = true;
			this.RB_appareil.Text = "Appareil";
			this.RB_appareil.UseVisualStyleBackColor = true;
			//
			//GB_com
			//
			this.GB_com.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.GB_com.Controls.Add(this.NUD_portCOM);
			this.GB_com.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)0));
			this.GB_com.Location = new System.Drawing.Point(12, 10);
			this.GB_com.Name = "GB_com";
			this.GB_com.Size = new System.Drawing.Size(139, 58);
			this.GB_com.TabIndex = 4;
			this.GB_com.TabStop = false;
			this.GB_com.Text = "COM";
			//
			//NUD_portCOM
			//
			this.NUD_portCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
			this.NUD_portCOM.Location = new System.Drawing.Point(21, 22);
			this.NUD_portCOM.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.NUD_portCOM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.NUD_portCOM.Name = "NUD_portCOM";
			this.NUD_portCOM.Size = new System.Drawing.Size(98, 21);
			this.NUD_portCOM.TabIndex = 0;
			this.NUD_portCOM.TextAlign = HorizontalAlignment.Center;
			this.NUD_portCOM.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			//FRM_bootloader
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(225, 241, 255);
			this.ClientSize = new System.Drawing.Size(478, 296);
			this.Controls.Add(this.GB_com);
			this.Controls.Add(this.GB_destinataire);
			this.Controls.Add(this.BTN_quitter);
			this.Controls.Add(this.GB_maj);
			this.Controls.Add(this.GB_fichier);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FRM_bootloader";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Bootloader";
			this.GB_fichier.ResumeLayout(false);
			this.GB_fichier.PerformLayout();
			this.GB_maj.ResumeLayout(false);
			this.GB_destinataire.ResumeLayout(false);
			this.GB_destinataire.PerformLayout();
			this.GB_com.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NUD_portCOM)).EndInit();
			this.ResumeLayout(false);
		}

		private Poste_fixe_2013 appareil = null;
		/// <summary>
		/// TCP and adresseIP are never changed in this class, so every instance built here is given
		/// TCP false and the loopback address.
		/// </summary>
		private bool TCP = false;
		/// <summary>
		/// Rebuilt from the numeric box on every send, so this initial value is only a default.
		/// </summary>
		private string portCOM = "COM1";
		private string adresseIP = "127.0.0.1";

		public FRM_bootloader(Poste_fixe_2013 app)
		{
			InitializeComponent();
			appareil = app;
			// Expects portName as "COM" plus a number, e.g. "COM3" gives 3; a number outside 1 to
			// 200 throws.
			this.NUD_portCOM.Value = Convert.ToInt32(Configurations.Global.portName.Replace("COM", ""));
			// Runs after InitializeComponent so that the controls to translate already exist.
			Traduction.Traduire(this);                
		}

		/// <summary>
		/// Used without an instrument, so the language setting and translation resources are loaded
		/// here before translating.
		/// </summary>
		public FRM_bootloader()
		{
			InitializeComponent();
			// Settings must be loaded before GetConfigSetting can return the language.
			Configuration.PreLoadAppSettings();
			string Lang = Configuration.GetConfigSetting("Langue");
			// The language value picks the resource base name; for example "fr" gives
			// StartupPath\Langues\VELMELIN.fr. This must be set before Traduire, which looks texts
			// up through it.
			SOFT_UTILS.Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\VELMELIN." + Lang, ".", null);
			Traduction.Traduire(this);
		}

		private void BTN_parcourir_Click(object sender, EventArgs e)
		{

			OpenFileDialog explorer = new OpenFileDialog();
			// Only .bin files are offered; FilterIndex 0 falls back to this single filter.
			explorer.Filter = "Fichier BIN|*.bin";
			explorer.FilterIndex = 0;
			if (explorer.ShowDialog() == DialogResult.OK)
			{
				this.TXB_fichier.Text = explorer.FileName;
			}
			// The dialog is released whether or not a file was picked.
			explorer.Dispose();
		}

		private void TXB_fichier_TextChanged(object sender, EventArgs e)
		{
			// Sending is possible only while the text names an existing file.
			GB_maj.Enabled = System.IO.File.Exists(this.TXB_fichier.Text);
		}

		private void BTN_quitter_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BTN_envoyer_Click(object sender, EventArgs e)
		{
			// Avancement calls DoEvents during the transfer, so these buttons are disabled to keep
			// clicks from starting a second send or closing the form.
			this.BTN_envoyer.Enabled = false;
			this.BTN_parcourir.Enabled = false;
			this.BTN_quitter.Enabled = false;

			// NumericUpDown has no decimal places here, so a value of 3 gives "COM3".
			portCOM = "COM" + NUD_portCOM.Value.ToString();
			// A new instance is opened on the chosen port for every send, replacing the one given
			// to the constructor.
			appareil = new Poste_fixe_2013(portCOM, "", false, 0, TCP, adresseIP, 19200);

			// Target addresses: 0 instrument, 1 and 2 probes, 3 module, 0xFF display driver.
			byte adresse = 0x00;
			if (RB_appareil.Checked)
			{
				adresse = 0x00;
			}
			else if (RB_sonde1.Checked)
			{
				adresse = 0x01;
			}
			else if (RB_sonde2.Checked)
			{
				adresse = 0x02;
			}
			else if (RB_module.Checked)
			{
				adresse = 0x03;
			}
			else if (RB_driverAfficheur.Checked)
			{
				adresse = 0xFF;
			}

			// On success nothing is shown beyond the filled bar; a false result gives a plain
			// "Erreur" box.
			if (appareil.MettreAJourAppareil(TXB_fichier.Text, Avancement, adresse))
			{
				
			}
			else
			{
				MessageBox.Show("Erreur");
			}
            
			// The buttons are unlocked again after either outcome so that another send can start.
			this.BTN_envoyer.Enabled = true;
			this.BTN_parcourir.Enabled = true;
			this.BTN_quitter.Enabled = true;
		}

		/// <summary>
		/// A progression of -1 signals an error. Otherwise maximum sets the maximum, affectation
		/// sets the value and incremente adds to it. For example, maximum 200 followed by
		/// twenty incremente calls of 10 fills the bar.
		/// </summary>
		private void Avancement(int progression, Appareil.progressState etat)
		{
			if (progression == -1)
			{
				// Of the error states, only erreur_ecriture is reported; any other state sent with
				// -1 only refreshes the bar.
				switch (etat)
				{
					case Appareil.progressState.erreur_ecriture:
						MessageBox.Show(SOFT_UTILS.Traduction.GetTraduction("ERREUR_Ecriture"), SOFT_UTILS.Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}
			}
			else
			{
				switch (etat)
				{
					case Appareil.progressState.incremente:
						crystalProgressBar1.Value += progression;
						break;
					case Appareil.progressState.affectation:
						crystalProgressBar1.Value = progression;
						break;
					case Appareil.progressState.maximum:
						crystalProgressBar1.Maximum = progression;
						break;
				}
			}
			// Forces an immediate repaint, because the UI thread is busy inside the send.
			crystalProgressBar1.Refresh();
			// Pumps pending window messages so the bar repaints while the send handler is still
			// running.
			Application.DoEvents();
		}
	}
}
