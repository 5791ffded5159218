namespace InterfaceConfigurateur
{
    partial class FRM_InitKistock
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_InitKistock));
            this.LBL_version = new System.Windows.Forms.Label();
            this.LBL_nom = new System.Windows.Forms.Label();
            this.LBL_numSerie = new System.Windows.Forms.Label();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.LBL_fixeVsoft = new System.Windows.Forms.Label();
            this.LBL_fixeNumSerie = new System.Windows.Forms.Label();
            this.LBL_fixeNom = new System.Windows.Forms.Label();
            this.BTN_suivant = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_numEsclave2 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Titre = new System.Windows.Forms.Label();
            this.LBL_infos1 = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.PNL_etape2 = new System.Windows.Forms.Panel();
            this.LBL_numRF = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.PNL_etape1 = new System.Windows.Forms.Panel();
            this.BTN_precedent = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CMB_numEsclave2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.PNL_etape2.SuspendLayout();
            this.panel_Titre.SuspendLayout();
            this.PNL_etape1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBL_version
            // 
            this.LBL_version.AutoSize = true;
            this.LBL_version.Location = new System.Drawing.Point(123, 59);
            this.LBL_version.Name = "LBL_version";
            this.LBL_version.Size = new System.Drawing.Size(28, 13);
            this.LBL_version.TabIndex = 27;
            this.LBL_version.Text = "0.00";
            // 
            // LBL_nom
            // 
            this.LBL_nom.AutoSize = true;
            this.LBL_nom.Location = new System.Drawing.Point(123, 9);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(39, 13);
            this.LBL_nom.TabIndex = 25;
            this.LBL_nom.Text = "CP300";
            // 
            // LBL_numSerie
            // 
            this.LBL_numSerie.AutoSize = true;
            this.LBL_numSerie.Location = new System.Drawing.Point(123, 34);
            this.LBL_numSerie.Name = "LBL_numSerie";
            this.LBL_numSerie.Size = new System.Drawing.Size(61, 13);
            this.LBL_numSerie.TabIndex = 26;
            this.LBL_numSerie.Text = "00.00.0000";
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(363, 253);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(87, 23);
            this.BTN_annuler.TabIndex = 31;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // LBL_fixeVsoft
            // 
            this.LBL_fixeVsoft.AutoSize = true;
            this.LBL_fixeVsoft.Location = new System.Drawing.Point(68, 58);
            this.LBL_fixeVsoft.Name = "LBL_fixeVsoft";
            this.LBL_fixeVsoft.Size = new System.Drawing.Size(48, 13);
            this.LBL_fixeVsoft.TabIndex = 24;
            this.LBL_fixeVsoft.Text = "Version :";
            // 
            // LBL_fixeNumSerie
            // 
            this.LBL_fixeNumSerie.AutoSize = true;
            this.LBL_fixeNumSerie.Location = new System.Drawing.Point(51, 33);
            this.LBL_fixeNumSerie.Name = "LBL_fixeNumSerie";
            this.LBL_fixeNumSerie.Size = new System.Drawing.Size(65, 13);
            this.LBL_fixeNumSerie.TabIndex = 23;
            this.LBL_fixeNumSerie.Text = "N° de série :";
            // 
            // LBL_fixeNom
            // 
            this.LBL_fixeNom.AutoSize = true;
            this.LBL_fixeNom.Location = new System.Drawing.Point(81, 9);
            this.LBL_fixeNom.Name = "LBL_fixeNom";
            this.LBL_fixeNom.Size = new System.Drawing.Size(35, 13);
            this.LBL_fixeNom.TabIndex = 22;
            this.LBL_fixeNom.Text = "Nom :";
            // 
            // BTN_suivant
            // 
            this.BTN_suivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_suivant.Location = new System.Drawing.Point(272, 253);
            this.BTN_suivant.Name = "BTN_suivant";
            this.BTN_suivant.Size = new System.Drawing.Size(87, 23);
            this.BTN_suivant.TabIndex = 30;
            this.BTN_suivant.Text = "Suivant >";
            this.BTN_suivant.UseVisualStyleBackColor = true;
            this.BTN_suivant.Click += new System.EventHandler(this.BTN_suivant_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Choisissez les nouveaux paramètres de communication.\r\n";
            // 
            // CMB_numEsclave2
            // 
            this.CMB_numEsclave2.Location = new System.Drawing.Point(227, 129);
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
            this.CMB_numEsclave2.Size = new System.Drawing.Size(67, 20);
            this.CMB_numEsclave2.TabIndex = 20;
            this.CMB_numEsclave2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CMB_numEsclave2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Numéro RF :";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(80, 45);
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
            // LBL_infos1
            // 
            this.LBL_infos1.AutoSize = true;
            this.LBL_infos1.Location = new System.Drawing.Point(30, 23);
            this.LBL_infos1.Name = "LBL_infos1";
            this.LBL_infos1.Size = new System.Drawing.Size(366, 52);
            this.LBL_infos1.TabIndex = 21;
            this.LBL_infos1.Text = resources.GetString("LBL_infos1.Text");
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
            // PNL_etape2
            // 
            this.PNL_etape2.Controls.Add(this.LBL_numRF);
            this.PNL_etape2.Controls.Add(this.label4);
            this.PNL_etape2.Controls.Add(this.LBL_version);
            this.PNL_etape2.Controls.Add(this.LBL_numSerie);
            this.PNL_etape2.Controls.Add(this.LBL_nom);
            this.PNL_etape2.Controls.Add(this.LBL_fixeVsoft);
            this.PNL_etape2.Controls.Add(this.LBL_fixeNumSerie);
            this.PNL_etape2.Controls.Add(this.LBL_fixeNom);
            this.PNL_etape2.Controls.Add(this.label1);
            this.PNL_etape2.Controls.Add(this.CMB_numEsclave2);
            this.PNL_etape2.Controls.Add(this.label3);
            this.PNL_etape2.Location = new System.Drawing.Point(0, 84);
            this.PNL_etape2.Name = "PNL_etape2";
            this.PNL_etape2.Size = new System.Drawing.Size(461, 161);
            this.PNL_etape2.TabIndex = 27;
            // 
            // LBL_numRF
            // 
            this.LBL_numRF.AutoSize = true;
            this.LBL_numRF.Location = new System.Drawing.Point(123, 83);
            this.LBL_numRF.Name = "LBL_numRF";
            this.LBL_numRF.Size = new System.Drawing.Size(13, 13);
            this.LBL_numRF.TabIndex = 29;
            this.LBL_numRF.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Numéro RF :";
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(4, 30, 60);
            this.panel_Titre.Controls.Add(this.label9);
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(462, 84);
            this.panel_Titre.TabIndex = 25;
            // 
            // PNL_etape1
            // 
            this.PNL_etape1.Controls.Add(this.LBL_infos1);
            this.PNL_etape1.Location = new System.Drawing.Point(0, 84);
            this.PNL_etape1.Name = "PNL_etape1";
            this.PNL_etape1.Size = new System.Drawing.Size(461, 161);
            this.PNL_etape1.TabIndex = 26;
            // 
            // BTN_precedent
            // 
            this.BTN_precedent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_precedent.Enabled = false;
            this.BTN_precedent.Location = new System.Drawing.Point(179, 253);
            this.BTN_precedent.Name = "BTN_precedent";
            this.BTN_precedent.Size = new System.Drawing.Size(87, 23);
            this.BTN_precedent.TabIndex = 29;
            this.BTN_precedent.Text = "< Précedent";
            this.BTN_precedent.UseVisualStyleBackColor = true;
            this.BTN_precedent.Click += new System.EventHandler(this.BTN_precedent_Click);
            // 
            // FRM_InitKistock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(462, 288);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_precedent);
            this.Controls.Add(this.BTN_suivant);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.PNL_etape1);
            this.Controls.Add(this.PNL_etape2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_InitKistock";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistant de configuration d'un enregistreur RF";
            ((System.ComponentModel.ISupportInitialize)(this.CMB_numEsclave2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.PNL_etape2.ResumeLayout(false);
            this.PNL_etape2.PerformLayout();
            this.panel_Titre.ResumeLayout(false);
            this.PNL_etape1.ResumeLayout(false);
            this.PNL_etape1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LBL_version;
        private System.Windows.Forms.Label LBL_nom;
        private System.Windows.Forms.Label LBL_numSerie;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.Label LBL_fixeVsoft;
        private System.Windows.Forms.Label LBL_fixeNumSerie;
        private System.Windows.Forms.Label LBL_fixeNom;
        private System.Windows.Forms.Button BTN_suivant;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown CMB_numEsclave2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_Titre;
        private System.Windows.Forms.Label LBL_infos1;
        private System.Windows.Forms.PictureBox pictureBox_Titre;
        private System.Windows.Forms.Panel PNL_etape2;
        private System.Windows.Forms.Panel panel_Titre;
        private System.Windows.Forms.Panel PNL_etape1;
        private System.Windows.Forms.Button BTN_precedent;
        private System.Windows.Forms.Label LBL_numRF;
        private System.Windows.Forms.Label label4;
    }
}
