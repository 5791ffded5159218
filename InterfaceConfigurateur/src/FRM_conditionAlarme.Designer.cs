using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace InterfaceConfigurateur
{
    partial class FRM_conditionAlarme
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_conditionAlarme));
            this.GB_choixVoie = new System.Windows.Forms.GroupBox();
            this.CMB_selectionVoie = new System.Windows.Forms.ComboBox();
            this.CMB_selectionAppareil = new System.Windows.Forms.ComboBox();
            this.LBL_selectionVoie = new System.Windows.Forms.Label();
            this.LBL_selectionAppareil = new System.Windows.Forms.Label();
            this.GB_configuration = new System.Windows.Forms.GroupBox();
            this.LBL_seconde2 = new System.Windows.Forms.Label();
            this.LBL_seconde1 = new System.Windows.Forms.Label();
            this.NUD_tempoRetourAlarme = new System.Windows.Forms.NumericUpDown();
            this.NUD_tempoDeclenchement = new System.Windows.Forms.NumericUpDown();
            this.LBL_tempoRetourAlarme = new System.Windows.Forms.Label();
            this.LBL_tempoDeclenchement = new System.Windows.Forms.Label();
            this.LBL_uniteSeuil2 = new System.Windows.Forms.Label();
            this.LBL_uniteSeuil1 = new System.Windows.Forms.Label();
            this.NUD_seuil2 = new System.Windows.Forms.NumericUpDown();
            this.NUD_sueil1 = new System.Windows.Forms.NumericUpDown();
            this.LBL_seuil2 = new System.Windows.Forms.Label();
            this.LBL_seuil1 = new System.Windows.Forms.Label();
            this.CMB_modeDeclenchement = new System.Windows.Forms.ComboBox();
            this.LBL_modeDeclenchement = new System.Windows.Forms.Label();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.CHB_active = new System.Windows.Forms.CheckBox();
            this.GB_choixVoie.SuspendLayout();
            this.GB_configuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tempoRetourAlarme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tempoDeclenchement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_seuil2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_sueil1)).BeginInit();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_choixVoie
            // 
            this.GB_choixVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_choixVoie.Controls.Add(this.CMB_selectionVoie);
            this.GB_choixVoie.Controls.Add(this.CMB_selectionAppareil);
            this.GB_choixVoie.Controls.Add(this.LBL_selectionVoie);
            this.GB_choixVoie.Controls.Add(this.LBL_selectionAppareil);
            this.GB_choixVoie.Location = new System.Drawing.Point(12, 113);
            this.GB_choixVoie.Name = "GB_choixVoie";
            this.GB_choixVoie.Size = new System.Drawing.Size(400, 119);
            this.GB_choixVoie.TabIndex = 0;
            this.GB_choixVoie.TabStop = false;
            this.GB_choixVoie.Text = "Choix de la voie";
            // 
            // CMB_selectionVoie
            // 
            this.CMB_selectionVoie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_selectionVoie.FormattingEnabled = true;
            this.CMB_selectionVoie.Location = new System.Drawing.Point(32, 87);
            this.CMB_selectionVoie.Name = "CMB_selectionVoie";
            this.CMB_selectionVoie.Size = new System.Drawing.Size(344, 21);
            this.CMB_selectionVoie.TabIndex = 3;
            this.CMB_selectionVoie.SelectedIndexChanged += new System.EventHandler(this.CMB_selectionVoie_SelectedIndexChanged);
            // 
            // CMB_selectionAppareil
            // 
            this.CMB_selectionAppareil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_selectionAppareil.FormattingEnabled = true;
            this.CMB_selectionAppareil.Location = new System.Drawing.Point(32, 36);
            this.CMB_selectionAppareil.Name = "CMB_selectionAppareil";
            this.CMB_selectionAppareil.Size = new System.Drawing.Size(344, 21);
            this.CMB_selectionAppareil.TabIndex = 2;
            this.CMB_selectionAppareil.SelectedIndexChanged += new System.EventHandler(this.CMB_selectionAppareil_SelectedIndexChanged);
            // 
            // LBL_selectionVoie
            // 
            this.LBL_selectionVoie.AutoSize = true;
            this.LBL_selectionVoie.Location = new System.Drawing.Point(29, 71);
            this.LBL_selectionVoie.Name = "LBL_selectionVoie";
            this.LBL_selectionVoie.Size = new System.Drawing.Size(103, 13);
            this.LBL_selectionVoie.TabIndex = 1;
            this.LBL_selectionVoie.Text = "Sélection de la voie:";
            // 
            // LBL_selectionAppareil
            // 
            this.LBL_selectionAppareil.AutoSize = true;
            this.LBL_selectionAppareil.Location = new System.Drawing.Point(29, 20);
            this.LBL_selectionAppareil.Name = "LBL_selectionAppareil";
            this.LBL_selectionAppareil.Size = new System.Drawing.Size(113, 13);
            this.LBL_selectionAppareil.TabIndex = 0;
            this.LBL_selectionAppareil.Text = "Sélection de l\'appareil:";
            // 
            // GB_configuration
            // 
            this.GB_configuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_configuration.Controls.Add(this.LBL_seconde2);
            this.GB_configuration.Controls.Add(this.LBL_seconde1);
            this.GB_configuration.Controls.Add(this.NUD_tempoRetourAlarme);
            this.GB_configuration.Controls.Add(this.NUD_tempoDeclenchement);
            this.GB_configuration.Controls.Add(this.LBL_tempoRetourAlarme);
            this.GB_configuration.Controls.Add(this.LBL_tempoDeclenchement);
            this.GB_configuration.Controls.Add(this.LBL_uniteSeuil2);
            this.GB_configuration.Controls.Add(this.LBL_uniteSeuil1);
            this.GB_configuration.Controls.Add(this.NUD_seuil2);
            this.GB_configuration.Controls.Add(this.NUD_sueil1);
            this.GB_configuration.Controls.Add(this.LBL_seuil2);
            this.GB_configuration.Controls.Add(this.LBL_seuil1);
            this.GB_configuration.Controls.Add(this.CMB_modeDeclenchement);
            this.GB_configuration.Controls.Add(this.LBL_modeDeclenchement);
            this.GB_configuration.Location = new System.Drawing.Point(12, 238);
            this.GB_configuration.Name = "GB_configuration";
            this.GB_configuration.Size = new System.Drawing.Size(400, 242);
            this.GB_configuration.TabIndex = 1;
            this.GB_configuration.TabStop = false;
            this.GB_configuration.Text = "Configuration de l\'alarme";
            // 
            // LBL_seconde2
            // 
            this.LBL_seconde2.AutoSize = true;
            this.LBL_seconde2.Location = new System.Drawing.Point(291, 212);
            this.LBL_seconde2.Name = "LBL_seconde2";
            this.LBL_seconde2.Size = new System.Drawing.Size(29, 13);
            this.LBL_seconde2.TabIndex = 15;
            this.LBL_seconde2.Text = "Sec.";
            // 
            // LBL_seconde1
            // 
            this.LBL_seconde1.AutoSize = true;
            this.LBL_seconde1.Location = new System.Drawing.Point(291, 180);
            this.LBL_seconde1.Name = "LBL_seconde1";
            this.LBL_seconde1.Size = new System.Drawing.Size(29, 13);
            this.LBL_seconde1.TabIndex = 14;
            this.LBL_seconde1.Text = "Sec.";
            // 
            // NUD_tempoRetourAlarme
            // 
            this.NUD_tempoRetourAlarme.Location = new System.Drawing.Point(204, 210);
            this.NUD_tempoRetourAlarme.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.NUD_tempoRetourAlarme.Name = "NUD_tempoRetourAlarme";
            this.NUD_tempoRetourAlarme.Size = new System.Drawing.Size(81, 20);
            this.NUD_tempoRetourAlarme.TabIndex = 13;
            // 
            // NUD_tempoDeclenchement
            // 
            this.NUD_tempoDeclenchement.Location = new System.Drawing.Point(204, 178);
            this.NUD_tempoDeclenchement.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.NUD_tempoDeclenchement.Name = "NUD_tempoDeclenchement";
            this.NUD_tempoDeclenchement.Size = new System.Drawing.Size(81, 20);
            this.NUD_tempoDeclenchement.TabIndex = 12;
            // 
            // LBL_tempoRetourAlarme
            // 
            this.LBL_tempoRetourAlarme.AutoSize = true;
            this.LBL_tempoRetourAlarme.Location = new System.Drawing.Point(29, 212);
            this.LBL_tempoRetourAlarme.Name = "LBL_tempoRetourAlarme";
            this.LBL_tempoRetourAlarme.Size = new System.Drawing.Size(157, 13);
            this.LBL_tempoRetourAlarme.TabIndex = 11;
            this.LBL_tempoRetourAlarme.Text = "Temporisation sur retour alarme:";
            // 
            // LBL_tempoDeclenchement
            // 
            this.LBL_tempoDeclenchement.AutoSize = true;
            this.LBL_tempoDeclenchement.Location = new System.Drawing.Point(29, 180);
            this.LBL_tempoDeclenchement.Name = "LBL_tempoDeclenchement";
            this.LBL_tempoDeclenchement.Size = new System.Drawing.Size(169, 13);
            this.LBL_tempoDeclenchement.TabIndex = 10;
            this.LBL_tempoDeclenchement.Text = "Temporisation sur déclenchement:";
            // 
            // LBL_uniteSeuil2
            // 
            this.LBL_uniteSeuil2.AutoSize = true;
            this.LBL_uniteSeuil2.Location = new System.Drawing.Point(199, 139);
            this.LBL_uniteSeuil2.Name = "LBL_uniteSeuil2";
            this.LBL_uniteSeuil2.Size = new System.Drawing.Size(16, 13);
            this.LBL_uniteSeuil2.TabIndex = 9;
            this.LBL_uniteSeuil2.Text = "   ";
            // 
            // LBL_uniteSeuil1
            // 
            this.LBL_uniteSeuil1.AutoSize = true;
            this.LBL_uniteSeuil1.Location = new System.Drawing.Point(199, 89);
            this.LBL_uniteSeuil1.Name = "LBL_uniteSeuil1";
            this.LBL_uniteSeuil1.Size = new System.Drawing.Size(16, 13);
            this.LBL_uniteSeuil1.TabIndex = 8;
            this.LBL_uniteSeuil1.Text = "   ";
            // 
            // NUD_seuil2
            // 
            this.NUD_seuil2.Location = new System.Drawing.Point(102, 137);
            this.NUD_seuil2.Name = "NUD_seuil2";
            this.NUD_seuil2.Size = new System.Drawing.Size(81, 20);
            this.NUD_seuil2.TabIndex = 7;
            // 
            // NUD_sueil1
            // 
            this.NUD_sueil1.Location = new System.Drawing.Point(102, 87);
            this.NUD_sueil1.Name = "NUD_sueil1";
            this.NUD_sueil1.Size = new System.Drawing.Size(81, 20);
            this.NUD_sueil1.TabIndex = 6;
            // 
            // LBL_seuil2
            // 
            this.LBL_seuil2.AutoSize = true;
            this.LBL_seuil2.Location = new System.Drawing.Point(99, 121);
            this.LBL_seuil2.Name = "LBL_seuil2";
            this.LBL_seuil2.Size = new System.Drawing.Size(42, 13);
            this.LBL_seuil2.TabIndex = 5;
            this.LBL_seuil2.Text = "Seuil 2:";
            // 
            // LBL_seuil1
            // 
            this.LBL_seuil1.AutoSize = true;
            this.LBL_seuil1.Location = new System.Drawing.Point(99, 71);
            this.LBL_seuil1.Name = "LBL_seuil1";
            this.LBL_seuil1.Size = new System.Drawing.Size(42, 13);
            this.LBL_seuil1.TabIndex = 4;
            this.LBL_seuil1.Text = "Seuil 1:";
            // 
            // CMB_modeDeclenchement
            // 
            this.CMB_modeDeclenchement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_modeDeclenchement.FormattingEnabled = true;
            this.CMB_modeDeclenchement.Items.AddRange(new object[] {
            "Front montant",
            "Front descendant",
            "Regulation",
            "Surveillance"});
            this.CMB_modeDeclenchement.Location = new System.Drawing.Point(32, 40);
            this.CMB_modeDeclenchement.Name = "CMB_modeDeclenchement";
            this.CMB_modeDeclenchement.Size = new System.Drawing.Size(344, 21);
            this.CMB_modeDeclenchement.TabIndex = 3;
            this.CMB_modeDeclenchement.SelectedIndexChanged += new System.EventHandler(this.CMB_modeDeclenchement_SelectedIndexChanged);
            // 
            // LBL_modeDeclenchement
            // 
            this.LBL_modeDeclenchement.AutoSize = true;
            this.LBL_modeDeclenchement.Location = new System.Drawing.Point(29, 24);
            this.LBL_modeDeclenchement.Name = "LBL_modeDeclenchement";
            this.LBL_modeDeclenchement.Size = new System.Drawing.Size(128, 13);
            this.LBL_modeDeclenchement.TabIndex = 2;
            this.LBL_modeDeclenchement.Text = "Mode de déclenchement:";
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Location = new System.Drawing.Point(337, 486);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 2;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // BTN_valider
            // 
            this.BTN_valider.Location = new System.Drawing.Point(256, 486);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 3;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(60)))), ((int)(((byte)(80)))));
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(424, 84);
            this.panel_Titre.TabIndex = 10;
            // 
            // label_Titre
            // 
            this.label_Titre.Font = new System.Drawing.Font("Waukegan LDO", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(82, 10);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(321, 64);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Configuration de la condition";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.Image")));
            this.pictureBox_Titre.Location = new System.Drawing.Point(10, 10);
            this.pictureBox_Titre.Name = "pictureBox_Titre";
            this.pictureBox_Titre.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Titre.TabIndex = 0;
            this.pictureBox_Titre.TabStop = false;
            // 
            // CHB_active
            // 
            this.CHB_active.AutoSize = true;
            this.CHB_active.Location = new System.Drawing.Point(356, 90);
            this.CHB_active.Name = "CHB_active";
            this.CHB_active.Size = new System.Drawing.Size(56, 17);
            this.CHB_active.TabIndex = 11;
            this.CHB_active.Text = "Active";
            this.CHB_active.UseVisualStyleBackColor = true;
            // 
            // FRM_conditionAlarme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(424, 521);
            this.Controls.Add(this.CHB_active);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.GB_configuration);
            this.Controls.Add(this.GB_choixVoie);
            this.Name = "FRM_conditionAlarme";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Condition d\'alarme";
            this.GB_choixVoie.ResumeLayout(false);
            this.GB_choixVoie.PerformLayout();
            this.GB_configuration.ResumeLayout(false);
            this.GB_configuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tempoRetourAlarme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tempoDeclenchement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_seuil2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_sueil1)).EndInit();
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region ATTRIBUS

        private GroupBox GB_choixVoie;
        private GroupBox GB_configuration;
        private ComboBox CMB_selectionVoie;
        private ComboBox CMB_selectionAppareil;
        private Label LBL_selectionVoie;
        private Label LBL_selectionAppareil;
        private Label LBL_seuil2;
        private Label LBL_seuil1;
        private ComboBox CMB_modeDeclenchement;
        private Label LBL_modeDeclenchement;
        private Label LBL_seconde2;
        private Label LBL_seconde1;
        private NumericUpDown NUD_tempoRetourAlarme;
        private NumericUpDown NUD_tempoDeclenchement;
        private Label LBL_tempoRetourAlarme;
        private Label LBL_tempoDeclenchement;
        private Label LBL_uniteSeuil2;
        private Label LBL_uniteSeuil1;
        private NumericUpDown NUD_seuil2;
        private NumericUpDown NUD_sueil1;
        private Button BTN_annuler;
        private Button BTN_valider;
        private Panel panel_Titre;
        private Label label_Titre;
        private PictureBox pictureBox_Titre;
        private CheckBox CHB_active;
        #endregion
    }
}
