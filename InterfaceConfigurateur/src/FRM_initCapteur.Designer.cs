namespace InterfaceConfigurateur
{
    partial class FRM_InitCapteur
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_InitCapteur));
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.LBL_fixePortCom = new System.Windows.Forms.Label();
            this.LBL_fixeNumEsclave = new System.Windows.Forms.Label();
            this.LBL_fixeVitesseCom = new System.Windows.Forms.Label();
            this.NUD_portCom = new System.Windows.Forms.NumericUpDown();
            this.CMB_vitesse = new System.Windows.Forms.ComboBox();
            this.NUD_numEsclave = new System.Windows.Forms.NumericUpDown();
            this.PNL_etape1 = new System.Windows.Forms.Panel();
            this.LBL_infos1 = new System.Windows.Forms.Label();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.BTN_suivant = new System.Windows.Forms.Button();
            this.BTN_precedent = new System.Windows.Forms.Button();
            this.PNL_etape2 = new System.Windows.Forms.Panel();
            this.LBL_version = new System.Windows.Forms.Label();
            this.LBL_numSerie = new System.Windows.Forms.Label();
            this.LBL_nom = new System.Windows.Forms.Label();
            this.LBL_fixeVsoft = new System.Windows.Forms.Label();
            this.LBL_fixeNumSerie = new System.Windows.Forms.Label();
            this.LBL_fixeNom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_numEsclave2 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.CMB_vitesse2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PNL_etapeChargement = new System.Windows.Forms.Panel();
            this.LBL_chargement = new System.Windows.Forms.Label();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_portCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_numEsclave)).BeginInit();
            this.PNL_etape1.SuspendLayout();
            this.PNL_etape2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CMB_numEsclave2)).BeginInit();
            this.PNL_etapeChargement.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(30)))), ((int)(((byte)(60)))));
            this.panel_Titre.Controls.Add(this.label9);
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(461, 84);
            this.panel_Titre.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(80, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(376, 37);
            this.label9.TabIndex = 2;
            this.label9.Text = "Procédure de reconfiguration";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Titre
            // 
            this.label_Titre.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(80, 2);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(376, 48);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Configuration des paramètres de communication";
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
            // LBL_fixePortCom
            // 
            this.LBL_fixePortCom.AutoSize = true;
            this.LBL_fixePortCom.Location = new System.Drawing.Point(99, 69);
            this.LBL_fixePortCom.Name = "LBL_fixePortCom";
            this.LBL_fixePortCom.Size = new System.Drawing.Size(59, 13);
            this.LBL_fixePortCom.TabIndex = 15;
            this.LBL_fixePortCom.Text = "Port COM :";
            // 
            // LBL_fixeNumEsclave
            // 
            this.LBL_fixeNumEsclave.AutoSize = true;
            this.LBL_fixeNumEsclave.Location = new System.Drawing.Point(53, 126);
            this.LBL_fixeNumEsclave.Name = "LBL_fixeNumEsclave";
            this.LBL_fixeNumEsclave.Size = new System.Drawing.Size(105, 13);
            this.LBL_fixeNumEsclave.TabIndex = 16;
            this.LBL_fixeNumEsclave.Text = "N° esclave modbus :";
            // 
            // LBL_fixeVitesseCom
            // 
            this.LBL_fixeVitesseCom.AutoSize = true;
            this.LBL_fixeVitesseCom.Location = new System.Drawing.Point(22, 97);
            this.LBL_fixeVitesseCom.Name = "LBL_fixeVitesseCom";
            this.LBL_fixeVitesseCom.Size = new System.Drawing.Size(136, 13);
            this.LBL_fixeVitesseCom.TabIndex = 17;
            this.LBL_fixeVitesseCom.Text = "Vitesse de communication :";
            // 
            // NUD_portCom
            // 
            this.NUD_portCom.Location = new System.Drawing.Point(179, 67);
            this.NUD_portCom.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_portCom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_portCom.Name = "NUD_portCom";
            this.NUD_portCom.Size = new System.Drawing.Size(87, 20);
            this.NUD_portCom.TabIndex = 18;
            this.NUD_portCom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CMB_vitesse
            // 
            this.CMB_vitesse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_vitesse.FormattingEnabled = true;
            this.CMB_vitesse.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.CMB_vitesse.Location = new System.Drawing.Point(179, 93);
            this.CMB_vitesse.Name = "CMB_vitesse";
            this.CMB_vitesse.Size = new System.Drawing.Size(87, 21);
            this.CMB_vitesse.TabIndex = 19;
            // 
            // NUD_numEsclave
            // 
            this.NUD_numEsclave.Location = new System.Drawing.Point(179, 123);
            this.NUD_numEsclave.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_numEsclave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_numEsclave.Name = "NUD_numEsclave";
            this.NUD_numEsclave.Size = new System.Drawing.Size(87, 20);
            this.NUD_numEsclave.TabIndex = 20;
            this.NUD_numEsclave.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PNL_etape1
            // 
            this.PNL_etape1.Controls.Add(this.LBL_infos1);
            this.PNL_etape1.Controls.Add(this.LBL_fixePortCom);
            this.PNL_etape1.Controls.Add(this.NUD_numEsclave);
            this.PNL_etape1.Controls.Add(this.LBL_fixeNumEsclave);
            this.PNL_etape1.Controls.Add(this.CMB_vitesse);
            this.PNL_etape1.Controls.Add(this.LBL_fixeVitesseCom);
            this.PNL_etape1.Controls.Add(this.NUD_portCom);
            this.PNL_etape1.Location = new System.Drawing.Point(0, 84);
            this.PNL_etape1.Name = "PNL_etape1";
            this.PNL_etape1.Size = new System.Drawing.Size(461, 161);
            this.PNL_etape1.TabIndex = 21;
            // 
            // LBL_infos1
            // 
            this.LBL_infos1.AutoSize = true;
            this.LBL_infos1.Location = new System.Drawing.Point(30, 19);
            this.LBL_infos1.Name = "LBL_infos1";
            this.LBL_infos1.Size = new System.Drawing.Size(385, 26);
            this.LBL_infos1.TabIndex = 21;
            this.LBL_infos1.Text = "Cet assistant va vous guider pour la reconfiguration d\'un capteur.\r\nIl est néce" +
    "ssaire d\'indiquer les paramètres de communication actuels du capteur.\r\n";
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(363, 254);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(87, 23);
            this.BTN_annuler.TabIndex = 24;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // BTN_suivant
            // 
            this.BTN_suivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_suivant.Location = new System.Drawing.Point(272, 254);
            this.BTN_suivant.Name = "BTN_suivant";
            this.BTN_suivant.Size = new System.Drawing.Size(87, 23);
            this.BTN_suivant.TabIndex = 23;
            this.BTN_suivant.Text = "Suivant >";
            this.BTN_suivant.UseVisualStyleBackColor = true;
            this.BTN_suivant.Click += new System.EventHandler(this.BTN_suivant_Click);
            // 
            // BTN_precedent
            // 
            this.BTN_precedent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_precedent.Enabled = false;
            this.BTN_precedent.Location = new System.Drawing.Point(179, 254);
            this.BTN_precedent.Name = "BTN_precedent";
            this.BTN_precedent.Size = new System.Drawing.Size(87, 23);
            this.BTN_precedent.TabIndex = 22;
            this.BTN_precedent.Text = "< Précedent";
            this.BTN_precedent.UseVisualStyleBackColor = true;
            this.BTN_precedent.Click += new System.EventHandler(this.BTN_precedent_Click);
            // 
            // PNL_etape2
            // 
            this.PNL_etape2.Controls.Add(this.LBL_version);
            this.PNL_etape2.Controls.Add(this.LBL_numSerie);
            this.PNL_etape2.Controls.Add(this.LBL_nom);
            this.PNL_etape2.Controls.Add(this.LBL_fixeVsoft);
            this.PNL_etape2.Controls.Add(this.LBL_fixeNumSerie);
            this.PNL_etape2.Controls.Add(this.LBL_fixeNom);
            this.PNL_etape2.Controls.Add(this.label1);
            this.PNL_etape2.Controls.Add(this.CMB_numEsclave2);
            this.PNL_etape2.Controls.Add(this.label3);
            this.PNL_etape2.Controls.Add(this.CMB_vitesse2);
            this.PNL_etape2.Controls.Add(this.label4);
            this.PNL_etape2.Location = new System.Drawing.Point(0, 84);
            this.PNL_etape2.Name = "PNL_etape2";
            this.PNL_etape2.Size = new System.Drawing.Size(461, 161);
            this.PNL_etape2.TabIndex = 22;
            // 
            // LBL_version
            // 
            this.LBL_version.AutoSize = true;
            this.LBL_version.Location = new System.Drawing.Point(123, 57);
            this.LBL_version.Name = "LBL_version";
            this.LBL_version.Size = new System.Drawing.Size(28, 13);
            this.LBL_version.TabIndex = 27;
            this.LBL_version.Text = "0.00";
            // 
            // LBL_numSerie
            // 
            this.LBL_numSerie.AutoSize = true;
            this.LBL_numSerie.Location = new System.Drawing.Point(123, 32);
            this.LBL_numSerie.Name = "LBL_numSerie";
            this.LBL_numSerie.Size = new System.Drawing.Size(61, 13);
            this.LBL_numSerie.TabIndex = 26;
            this.LBL_numSerie.Text = "00.00.0000";
            // 
            // LBL_nom
            // 
            this.LBL_nom.AutoSize = true;
            this.LBL_nom.Location = new System.Drawing.Point(123, 7);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(39, 13);
            this.LBL_nom.TabIndex = 25;
            this.LBL_nom.Text = "CP300";
            // 
            // LBL_fixeVsoft
            // 
            this.LBL_fixeVsoft.AutoSize = true;
            this.LBL_fixeVsoft.Location = new System.Drawing.Point(68, 56);
            this.LBL_fixeVsoft.Name = "LBL_fixeVsoft";
            this.LBL_fixeVsoft.Size = new System.Drawing.Size(48, 13);
            this.LBL_fixeVsoft.TabIndex = 24;
            this.LBL_fixeVsoft.Text = "Version :";
            // 
            // LBL_fixeNumSerie
            // 
            this.LBL_fixeNumSerie.AutoSize = true;
            this.LBL_fixeNumSerie.Location = new System.Drawing.Point(51, 31);
            this.LBL_fixeNumSerie.Name = "LBL_fixeNumSerie";
            this.LBL_fixeNumSerie.Size = new System.Drawing.Size(65, 13);
            this.LBL_fixeNumSerie.TabIndex = 23;
            this.LBL_fixeNumSerie.Text = "N° de série :";
            // 
            // LBL_fixeNom
            // 
            this.LBL_fixeNom.AutoSize = true;
            this.LBL_fixeNom.Location = new System.Drawing.Point(81, 7);
            this.LBL_fixeNom.Name = "LBL_fixeNom";
            this.LBL_fixeNom.Size = new System.Drawing.Size(35, 13);
            this.LBL_fixeNom.TabIndex = 22;
            this.LBL_fixeNom.Text = "Nom :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Choisissez les nouveaux paramètres de communication.\r\n";
            // 
            // CMB_numEsclave2
            // 
            this.CMB_numEsclave2.Location = new System.Drawing.Point(225, 132);
            this.CMB_numEsclave2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CMB_numEsclave2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CMB_numEsclave2.Name = "CMB_numEsclave2";
            this.CMB_numEsclave2.Size = new System.Drawing.Size(93, 20);
            this.CMB_numEsclave2.TabIndex = 20;
            this.CMB_numEsclave2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(99, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "N° esclave modbus :";
            // 
            // CMB_vitesse2
            // 
            this.CMB_vitesse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_vitesse2.FormattingEnabled = true;
            this.CMB_vitesse2.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.CMB_vitesse2.Location = new System.Drawing.Point(225, 103);
            this.CMB_vitesse2.Name = "CMB_vitesse2";
            this.CMB_vitesse2.Size = new System.Drawing.Size(93, 21);
            this.CMB_vitesse2.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Vitesse de communication :";
            // 
            // PNL_etapeChargement
            // 
            this.PNL_etapeChargement.Controls.Add(this.LBL_chargement);
            this.PNL_etapeChargement.Location = new System.Drawing.Point(0, 84);
            this.PNL_etapeChargement.Name = "PNL_etapeChargement";
            this.PNL_etapeChargement.Size = new System.Drawing.Size(461, 161);
            this.PNL_etapeChargement.TabIndex = 22;
            // 
            // LBL_chargement
            // 
            this.LBL_chargement.AutoSize = true;
            this.LBL_chargement.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_chargement.ForeColor = System.Drawing.Color.DarkBlue;
            this.LBL_chargement.Location = new System.Drawing.Point(122, 63);
            this.LBL_chargement.Name = "LBL_chargement";
            this.LBL_chargement.Size = new System.Drawing.Size(213, 24);
            this.LBL_chargement.TabIndex = 0;
            this.LBL_chargement.Text = "Chargement en cours ...";
            // 
            // FRM_InitCapteur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(461, 288);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_suivant);
            this.Controls.Add(this.BTN_precedent);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.PNL_etape1);
            this.Controls.Add(this.PNL_etape2);
            this.Controls.Add(this.PNL_etapeChargement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_InitCapteur";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistant de configuration d\'un capteur";
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_portCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_numEsclave)).EndInit();
            this.PNL_etape1.ResumeLayout(false);
            this.PNL_etape1.PerformLayout();
            this.PNL_etape2.ResumeLayout(false);
            this.PNL_etape2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CMB_numEsclave2)).EndInit();
            this.PNL_etapeChargement.ResumeLayout(false);
            this.PNL_etapeChargement.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_Titre;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_Titre;
        private System.Windows.Forms.PictureBox pictureBox_Titre;
        private System.Windows.Forms.Label LBL_fixePortCom;
        private System.Windows.Forms.Label LBL_fixeNumEsclave;
        private System.Windows.Forms.Label LBL_fixeVitesseCom;
        private System.Windows.Forms.NumericUpDown NUD_portCom;
        private System.Windows.Forms.ComboBox CMB_vitesse;
        private System.Windows.Forms.NumericUpDown NUD_numEsclave;
        private System.Windows.Forms.Panel PNL_etape1;
        private System.Windows.Forms.Label LBL_infos1;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.Button BTN_suivant;
        private System.Windows.Forms.Button BTN_precedent;
        private System.Windows.Forms.Panel PNL_etape2;
        private System.Windows.Forms.Label LBL_fixeNumSerie;
        private System.Windows.Forms.Label LBL_fixeNom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown CMB_numEsclave2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CMB_vitesse2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LBL_version;
        private System.Windows.Forms.Label LBL_numSerie;
        private System.Windows.Forms.Label LBL_nom;
        private System.Windows.Forms.Label LBL_fixeVsoft;
        private System.Windows.Forms.Panel PNL_etapeChargement;
        private System.Windows.Forms.Label LBL_chargement;
    }
}
