namespace InterfaceConfigurateur
{
    partial class FRM_ajustageSorties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_ajustageSorties));
            this.GB_sorties = new System.Windows.Forms.GroupBox();
            this.FLP_sorties = new System.Windows.Forms.FlowLayoutPanel();
            this.RB_sortie1 = new System.Windows.Forms.RadioButton();
            this.RB_sortie2 = new System.Windows.Forms.RadioButton();
            this.RB_toutesSortie = new System.Windows.Forms.RadioButton();
            this.GB_typeAjustage = new System.Windows.Forms.GroupBox();
            this.FLP_typeSortie = new System.Windows.Forms.FlowLayoutPanel();
            this.RB_courant = new System.Windows.Forms.RadioButton();
            this.RB_tension = new System.Windows.Forms.RadioButton();
            this.RB_toutType = new System.Windows.Forms.RadioButton();
            this.BTN_demarer = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.PNL_1 = new System.Windows.Forms.Panel();
            this.PNL_2 = new System.Windows.Forms.Panel();
            this.LBL_type = new System.Windows.Forms.Label();
            this.LBL_numSortie = new System.Windows.Forms.Label();
            this.LBL_unite = new System.Windows.Forms.Label();
            this.LBL_valeur = new System.Windows.Forms.Label();
            this.LBL_infos2 = new System.Windows.Forms.Label();
            this.LBL_pt1 = new System.Windows.Forms.Label();
            this.NUD_valeur = new System.Windows.Forms.NumericUpDown();
            this.LBL_infos1 = new System.Windows.Forms.Label();
            this.PNL_3 = new System.Windows.Forms.Panel();
            this.LBL_redemarrer = new System.Windows.Forms.Label();
            this.LBL_fin = new System.Windows.Forms.Label();
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.GB_sorties.SuspendLayout();
            this.FLP_sorties.SuspendLayout();
            this.GB_typeAjustage.SuspendLayout();
            this.FLP_typeSortie.SuspendLayout();
            this.PNL_1.SuspendLayout();
            this.PNL_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_valeur)).BeginInit();
            this.PNL_3.SuspendLayout();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_sorties
            // 
            this.GB_sorties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_sorties.Controls.Add(this.FLP_sorties);
            this.GB_sorties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_sorties.Location = new System.Drawing.Point(3, 3);
            this.GB_sorties.Name = "GB_sorties";
            this.GB_sorties.Size = new System.Drawing.Size(342, 89);
            this.GB_sorties.TabIndex = 0;
            this.GB_sorties.TabStop = false;
            this.GB_sorties.Text = "Choix sorties analogiques";
            // 
            // FLP_sorties
            // 
            this.FLP_sorties.Controls.Add(this.RB_sortie1);
            this.FLP_sorties.Controls.Add(this.RB_sortie2);
            this.FLP_sorties.Controls.Add(this.RB_toutesSortie);
            this.FLP_sorties.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLP_sorties.Location = new System.Drawing.Point(10, 15);
            this.FLP_sorties.Name = "FLP_sorties";
            this.FLP_sorties.Size = new System.Drawing.Size(326, 72);
            this.FLP_sorties.TabIndex = 3;
            // 
            // RB_sortie1
            // 
            this.RB_sortie1.AutoSize = true;
            this.RB_sortie1.Checked = true;
            this.RB_sortie1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_sortie1.Location = new System.Drawing.Point(3, 3);
            this.RB_sortie1.Name = "RB_sortie1";
            this.RB_sortie1.Size = new System.Drawing.Size(126, 17);
            this.RB_sortie1.TabIndex = 0;
            this.RB_sortie1.TabStop = true;
            this.RB_sortie1.Text = "Sorties analogiques 1";
            this.RB_sortie1.UseVisualStyleBackColor = true;
            // 
            // RB_sortie2
            // 
            this.RB_sortie2.AutoSize = true;
            this.RB_sortie2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_sortie2.Location = new System.Drawing.Point(3, 26);
            this.RB_sortie2.Name = "RB_sortie2";
            this.RB_sortie2.Size = new System.Drawing.Size(126, 17);
            this.RB_sortie2.TabIndex = 1;
            this.RB_sortie2.Text = "Sorties analogiques 2";
            this.RB_sortie2.UseVisualStyleBackColor = true;
            // 
            // RB_toutesSortie
            // 
            this.RB_toutesSortie.AutoSize = true;
            this.RB_toutesSortie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_toutesSortie.Location = new System.Drawing.Point(3, 49);
            this.RB_toutesSortie.Name = "RB_toutesSortie";
            this.RB_toutesSortie.Size = new System.Drawing.Size(58, 17);
            this.RB_toutesSortie.TabIndex = 2;
            this.RB_toutesSortie.Text = "Toutes";
            this.RB_toutesSortie.UseVisualStyleBackColor = true;
            // 
            // GB_typeAjustage
            // 
            this.GB_typeAjustage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_typeAjustage.Controls.Add(this.FLP_typeSortie);
            this.GB_typeAjustage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_typeAjustage.Location = new System.Drawing.Point(3, 98);
            this.GB_typeAjustage.Name = "GB_typeAjustage";
            this.GB_typeAjustage.Size = new System.Drawing.Size(342, 88);
            this.GB_typeAjustage.TabIndex = 1;
            this.GB_typeAjustage.TabStop = false;
            this.GB_typeAjustage.Text = "Choix du type de sorties analogique";
            // 
            // FLP_typeSortie
            // 
            this.FLP_typeSortie.Controls.Add(this.RB_courant);
            this.FLP_typeSortie.Controls.Add(this.RB_tension);
            this.FLP_typeSortie.Controls.Add(this.RB_toutType);
            this.FLP_typeSortie.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLP_typeSortie.Location = new System.Drawing.Point(10, 14);
            this.FLP_typeSortie.Name = "FLP_typeSortie";
            this.FLP_typeSortie.Size = new System.Drawing.Size(326, 72);
            this.FLP_typeSortie.TabIndex = 5;
            // 
            // RB_courant
            // 
            this.RB_courant.AutoSize = true;
            this.RB_courant.Checked = true;
            this.RB_courant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_courant.Location = new System.Drawing.Point(3, 3);
            this.RB_courant.Name = "RB_courant";
            this.RB_courant.Size = new System.Drawing.Size(101, 17);
            this.RB_courant.TabIndex = 2;
            this.RB_courant.TabStop = true;
            this.RB_courant.Text = "Courant 4-20mA";
            this.RB_courant.UseVisualStyleBackColor = true;
            // 
            // RB_tension
            // 
            this.RB_tension.AutoSize = true;
            this.RB_tension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_tension.Location = new System.Drawing.Point(3, 26);
            this.RB_tension.Name = "RB_tension";
            this.RB_tension.Size = new System.Drawing.Size(94, 17);
            this.RB_tension.TabIndex = 3;
            this.RB_tension.Text = "Tension 0-10V";
            this.RB_tension.UseVisualStyleBackColor = true;
            // 
            // RB_toutType
            // 
            this.RB_toutType.AutoSize = true;
            this.RB_toutType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_toutType.Location = new System.Drawing.Point(3, 49);
            this.RB_toutType.Name = "RB_toutType";
            this.RB_toutType.Size = new System.Drawing.Size(49, 17);
            this.RB_toutType.TabIndex = 4;
            this.RB_toutType.Text = "Tous";
            this.RB_toutType.UseVisualStyleBackColor = true;
            // 
            // BTN_demarer
            // 
            this.BTN_demarer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_demarer.Location = new System.Drawing.Point(181, 297);
            this.BTN_demarer.Name = "BTN_demarer";
            this.BTN_demarer.Size = new System.Drawing.Size(81, 23);
            this.BTN_demarer.TabIndex = 2;
            this.BTN_demarer.Text = "Demarrer";
            this.BTN_demarer.UseVisualStyleBackColor = true;
            this.BTN_demarer.Click += new System.EventHandler(this.BTN_demarer_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(268, 297);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(81, 23);
            this.BTN_annuler.TabIndex = 3;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // PNL_1
            // 
            this.PNL_1.Controls.Add(this.GB_typeAjustage);
            this.PNL_1.Controls.Add(this.GB_sorties);
            this.PNL_1.Location = new System.Drawing.Point(2, 92);
            this.PNL_1.Name = "PNL_1";
            this.PNL_1.Size = new System.Drawing.Size(348, 195);
            this.PNL_1.TabIndex = 4;
            // 
            // PNL_2
            // 
            this.PNL_2.Controls.Add(this.LBL_type);
            this.PNL_2.Controls.Add(this.LBL_numSortie);
            this.PNL_2.Controls.Add(this.LBL_unite);
            this.PNL_2.Controls.Add(this.LBL_valeur);
            this.PNL_2.Controls.Add(this.LBL_infos2);
            this.PNL_2.Controls.Add(this.LBL_pt1);
            this.PNL_2.Controls.Add(this.NUD_valeur);
            this.PNL_2.Controls.Add(this.LBL_infos1);
            this.PNL_2.Location = new System.Drawing.Point(2, 92);
            this.PNL_2.Name = "PNL_2";
            this.PNL_2.Size = new System.Drawing.Size(348, 195);
            this.PNL_2.TabIndex = 5;
            this.PNL_2.Visible = false;
            // 
            // LBL_type
            // 
            this.LBL_type.AutoSize = true;
            this.LBL_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_type.Location = new System.Drawing.Point(9, 51);
            this.LBL_type.Name = "LBL_type";
            this.LBL_type.Size = new System.Drawing.Size(51, 13);
            this.LBL_type.TabIndex = 7;
            this.LBL_type.Text = "Courant";
            // 
            // LBL_numSortie
            // 
            this.LBL_numSortie.AutoSize = true;
            this.LBL_numSortie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_numSortie.Location = new System.Drawing.Point(151, 9);
            this.LBL_numSortie.Name = "LBL_numSortie";
            this.LBL_numSortie.Size = new System.Drawing.Size(150, 17);
            this.LBL_numSortie.TabIndex = 6;
            this.LBL_numSortie.Text = "Sortie analogique 1";
            // 
            // LBL_unite
            // 
            this.LBL_unite.AutoSize = true;
            this.LBL_unite.Location = new System.Drawing.Point(181, 115);
            this.LBL_unite.Name = "LBL_unite";
            this.LBL_unite.Size = new System.Drawing.Size(22, 13);
            this.LBL_unite.TabIndex = 5;
            this.LBL_unite.Text = "mA";
            // 
            // LBL_valeur
            // 
            this.LBL_valeur.AutoSize = true;
            this.LBL_valeur.Location = new System.Drawing.Point(26, 115);
            this.LBL_valeur.Name = "LBL_valeur";
            this.LBL_valeur.Size = new System.Drawing.Size(43, 13);
            this.LBL_valeur.TabIndex = 4;
            this.LBL_valeur.Text = "Valeur :";
            // 
            // LBL_infos2
            // 
            this.LBL_infos2.AutoSize = true;
            this.LBL_infos2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_infos2.Location = new System.Drawing.Point(118, 171);
            this.LBL_infos2.Name = "LBL_infos2";
            this.LBL_infos2.Size = new System.Drawing.Size(221, 13);
            this.LBL_infos2.TabIndex = 3;
            this.LBL_infos2.Text = "Cliquer sur \"suivant\" une fois la valeur saisie. ";
            // 
            // LBL_pt1
            // 
            this.LBL_pt1.AutoSize = true;
            this.LBL_pt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_pt1.Location = new System.Drawing.Point(10, 9);
            this.LBL_pt1.Name = "LBL_pt1";
            this.LBL_pt1.Size = new System.Drawing.Size(59, 17);
            this.LBL_pt1.TabIndex = 2;
            this.LBL_pt1.Text = "Point 1";
            // 
            // NUD_valeur
            // 
            this.NUD_valeur.DecimalPlaces = 3;
            this.NUD_valeur.Location = new System.Drawing.Point(80, 113);
            this.NUD_valeur.Name = "NUD_valeur";
            this.NUD_valeur.Size = new System.Drawing.Size(95, 20);
            this.NUD_valeur.TabIndex = 1;
            // 
            // LBL_infos1
            // 
            this.LBL_infos1.AutoSize = true;
            this.LBL_infos1.Location = new System.Drawing.Point(10, 70);
            this.LBL_infos1.Name = "LBL_infos1";
            this.LBL_infos1.Size = new System.Drawing.Size(291, 26);
            this.LBL_infos1.TabIndex = 0;
            this.LBL_infos1.Text = "Mesurer la valeur sur la sortie analogique 1, puis saisissez la \r\nci dessous.";
            // 
            // PNL_3
            // 
            this.PNL_3.Controls.Add(this.LBL_redemarrer);
            this.PNL_3.Controls.Add(this.LBL_fin);
            this.PNL_3.Location = new System.Drawing.Point(2, 92);
            this.PNL_3.Name = "PNL_3";
            this.PNL_3.Size = new System.Drawing.Size(348, 195);
            this.PNL_3.TabIndex = 6;
            this.PNL_3.Visible = false;
            // 
            // LBL_redemarrer
            // 
            this.LBL_redemarrer.AutoSize = true;
            this.LBL_redemarrer.Location = new System.Drawing.Point(41, 48);
            this.LBL_redemarrer.Name = "LBL_redemarrer";
            this.LBL_redemarrer.Size = new System.Drawing.Size(281, 13);
            this.LBL_redemarrer.TabIndex = 1;
            this.LBL_redemarrer.Text = "Veuillez redemarrer l\'appareil pour valider les modifications.";
            // 
            // LBL_fin
            // 
            this.LBL_fin.AutoSize = true;
            this.LBL_fin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fin.Location = new System.Drawing.Point(9, 9);
            this.LBL_fin.Name = "LBL_fin";
            this.LBL_fin.Size = new System.Drawing.Size(238, 17);
            this.LBL_fin.TabIndex = 0;
            this.LBL_fin.Text = "Ajustage terminée avec succès.";
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(60)))), ((int)(((byte)(80)))));
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(362, 84);
            this.panel_Titre.TabIndex = 11;
            // 
            // label_Titre
            // 
            this.label_Titre.Font = new System.Drawing.Font("Waukegan LDO", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(80, 10);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(270, 64);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Ajustage sorties analogiques";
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
            // FRM_ajustageSorties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(362, 332);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_demarer);
            this.Controls.Add(this.PNL_1);
            this.Controls.Add(this.PNL_3);
            this.Controls.Add(this.PNL_2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_ajustageSorties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajustage sorties analogiques";
            this.GB_sorties.ResumeLayout(false);
            this.FLP_sorties.ResumeLayout(false);
            this.FLP_sorties.PerformLayout();
            this.GB_typeAjustage.ResumeLayout(false);
            this.FLP_typeSortie.ResumeLayout(false);
            this.FLP_typeSortie.PerformLayout();
            this.PNL_1.ResumeLayout(false);
            this.PNL_2.ResumeLayout(false);
            this.PNL_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_valeur)).EndInit();
            this.PNL_3.ResumeLayout(false);
            this.PNL_3.PerformLayout();
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PNL_1;
        private System.Windows.Forms.Panel PNL_2;
        private System.Windows.Forms.Panel PNL_3;
        internal System.Windows.Forms.GroupBox GB_sorties;
        internal System.Windows.Forms.RadioButton RB_sortie2;
        internal System.Windows.Forms.RadioButton RB_sortie1;
        internal System.Windows.Forms.GroupBox GB_typeAjustage;
        internal System.Windows.Forms.RadioButton RB_tension;
        internal System.Windows.Forms.RadioButton RB_courant;
        internal System.Windows.Forms.Button BTN_demarer;
        internal System.Windows.Forms.Button BTN_annuler;
        internal System.Windows.Forms.Label LBL_infos1;
        internal System.Windows.Forms.Label LBL_pt1;
        internal System.Windows.Forms.NumericUpDown NUD_valeur;
        internal System.Windows.Forms.Label LBL_infos2;
        internal System.Windows.Forms.Label LBL_unite;
        internal System.Windows.Forms.Label LBL_valeur;
        internal System.Windows.Forms.Label LBL_fin;
        internal System.Windows.Forms.RadioButton RB_toutType;
        internal System.Windows.Forms.RadioButton RB_toutesSortie;
        internal System.Windows.Forms.Label LBL_numSortie;
        internal System.Windows.Forms.Label LBL_type;
        private System.Windows.Forms.Panel panel_Titre;
        internal System.Windows.Forms.Label label_Titre;
        private System.Windows.Forms.PictureBox pictureBox_Titre;
        private System.Windows.Forms.FlowLayoutPanel FLP_sorties;
        private System.Windows.Forms.FlowLayoutPanel FLP_typeSortie;
        internal System.Windows.Forms.Label LBL_redemarrer;
    }
}
