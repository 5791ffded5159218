namespace InterfaceConfigurateur
{
    partial class CTRL_tor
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.graphicPanel1 = new EVBEBEX.Panel.GraphicPanel();
            this.Label_Fonctionnement = new System.Windows.Forms.Label();
            this.RadioButton_FctInverse = new System.Windows.Forms.RadioButton();
            this.RadioButton_FctNormal = new System.Windows.Forms.RadioButton();
            this.CB_enregistrerVoie = new System.Windows.Forms.CheckBox();
            this.Label_NomVoie = new System.Windows.Forms.Label();
            this.TXB_nomVoie = new System.Windows.Forms.TextBox();
            this.PNL_niveauEntree = new System.Windows.Forms.Panel();
            this.LBL_niveau1 = new System.Windows.Forms.Label();
            this.LBL_niveau0 = new System.Windows.Forms.Label();
            this.LBL_niveauEntree = new System.Windows.Forms.Label();
            this.graphicPanel1.SuspendLayout();
            this.PNL_niveauEntree.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphicPanel1
            // 
            this.graphicPanel1.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = 3;
            this.graphicPanel1.Controls.Add(this.PNL_niveauEntree);
            this.graphicPanel1.Controls.Add(this.Label_Fonctionnement);
            this.graphicPanel1.Controls.Add(this.RadioButton_FctInverse);
            this.graphicPanel1.Controls.Add(this.RadioButton_FctNormal);
            this.graphicPanel1.Controls.Add(this.CB_enregistrerVoie);
            this.graphicPanel1.Controls.Add(this.Label_NomVoie);
            this.graphicPanel1.Controls.Add(this.TXB_nomVoie);
            this.graphicPanel1.Image = null;
            this.graphicPanel1.Location = new System.Drawing.Point(9, 10);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new System.Drawing.Size(526, 298);
            this.graphicPanel1.TabIndex = 11;
            this.graphicPanel1.Title = "   ";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel1.TitleBottomColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.graphicPanel1.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleTopColor = System.Drawing.Color.WhiteSmoke;
         
            // 
            // Label_Fonctionnement
            // 
            this.Label_Fonctionnement.BackColor = System.Drawing.Color.Transparent;
            this.Label_Fonctionnement.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Fonctionnement.Location = new System.Drawing.Point(13, 88);
            this.Label_Fonctionnement.Name = "Label_Fonctionnement";
            this.Label_Fonctionnement.Size = new System.Drawing.Size(100, 23);
            this.Label_Fonctionnement.TabIndex = 15;
            this.Label_Fonctionnement.Text = "Fonctionnement :";
            this.Label_Fonctionnement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RadioButton_FctInverse
            // 
            this.RadioButton_FctInverse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_FctInverse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_FctInverse.Location = new System.Drawing.Point(117, 112);
            this.RadioButton_FctInverse.Name = "RadioButton_FctInverse";
            this.RadioButton_FctInverse.Size = new System.Drawing.Size(280, 24);
            this.RadioButton_FctInverse.TabIndex = 14;
            this.RadioButton_FctInverse.Text = "Inversé (Etat ON correspondant au niveau 0)";
           
            // 
            // RadioButton_FctNormal
            // 
            this.RadioButton_FctNormal.Checked = true;
            this.RadioButton_FctNormal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RadioButton_FctNormal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton_FctNormal.Location = new System.Drawing.Point(117, 88);
            this.RadioButton_FctNormal.Name = "RadioButton_FctNormal";
            this.RadioButton_FctNormal.Size = new System.Drawing.Size(280, 24);
            this.RadioButton_FctNormal.TabIndex = 13;
            this.RadioButton_FctNormal.TabStop = true;
            this.RadioButton_FctNormal.Text = "Normal (Etat ON correspondant au niveau 1)";
            this.RadioButton_FctNormal.CheckedChanged += new System.EventHandler(this.RadioButton_FctNormal_CheckedChanged);
            // 
            // CB_enregistrerVoie
            // 
            this.CB_enregistrerVoie.BackColor = System.Drawing.Color.AliceBlue;
            this.CB_enregistrerVoie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CB_enregistrerVoie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_enregistrerVoie.Location = new System.Drawing.Point(13, 11);
            this.CB_enregistrerVoie.Name = "CB_enregistrerVoie";
            this.CB_enregistrerVoie.Size = new System.Drawing.Size(296, 24);
            this.CB_enregistrerVoie.TabIndex = 9;
            this.CB_enregistrerVoie.Tag = "Channel_Enable";
            this.CB_enregistrerVoie.Text = "Enregistrer cette voie";
            this.CB_enregistrerVoie.UseVisualStyleBackColor = false;
            this.CB_enregistrerVoie.CheckedChanged += new System.EventHandler(this.CB_enregistrerVoie_CheckedChanged);
            // 
            // Label_NomVoie
            // 
            this.Label_NomVoie.BackColor = System.Drawing.Color.Transparent;
            this.Label_NomVoie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_NomVoie.Location = new System.Drawing.Point(13, 44);
            this.Label_NomVoie.Name = "Label_NomVoie";
            this.Label_NomVoie.Size = new System.Drawing.Size(100, 23);
            this.Label_NomVoie.TabIndex = 5;
            this.Label_NomVoie.Text = "Description :";
            this.Label_NomVoie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_nomVoie
            // 
            this.TXB_nomVoie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomVoie.Location = new System.Drawing.Point(117, 44);
            this.TXB_nomVoie.Name = "TXB_nomVoie";
            this.TXB_nomVoie.Size = new System.Drawing.Size(192, 20);
            this.TXB_nomVoie.TabIndex = 4;
            this.TXB_nomVoie.TextChanged += new System.EventHandler(this.TXB_nomVoie_TextChanged);
            // 
            // PNL_niveauEntree
            // 
            this.PNL_niveauEntree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_niveauEntree.BackColor = System.Drawing.Color.LightYellow;
            this.PNL_niveauEntree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_niveauEntree.Controls.Add(this.LBL_niveau1);
            this.PNL_niveauEntree.Controls.Add(this.LBL_niveau0);
            this.PNL_niveauEntree.Controls.Add(this.LBL_niveauEntree);
            this.PNL_niveauEntree.Location = new System.Drawing.Point(16, 161);
            this.PNL_niveauEntree.Name = "PNL_niveauEntree";
            this.PNL_niveauEntree.Size = new System.Drawing.Size(492, 87);
            this.PNL_niveauEntree.TabIndex = 16;
            // 
            // LBL_niveau1
            // 
            this.LBL_niveau1.AutoSize = true;
            this.LBL_niveau1.Location = new System.Drawing.Point(50, 54);
            this.LBL_niveau1.Name = "LBL_niveau1";
            this.LBL_niveau1.Size = new System.Drawing.Size(261, 13);
            this.LBL_niveau1.TabIndex = 2;
            this.LBL_niveau1.Text = "1 : Contact fermé ou tension comprise entre 10 et 50V";
            // 
            // LBL_niveau0
            // 
            this.LBL_niveau0.AutoSize = true;
            this.LBL_niveau0.Location = new System.Drawing.Point(50, 31);
            this.LBL_niveau0.Name = "LBL_niveau0";
            this.LBL_niveau0.Size = new System.Drawing.Size(215, 13);
            this.LBL_niveau0.TabIndex = 1;
            this.LBL_niveau0.Text = "0 : Contact ouvert ou  tension  inferieur à 3V";
            // 
            // LBL_niveauEntree
            // 
            this.LBL_niveauEntree.AutoSize = true;
            this.LBL_niveauEntree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_niveauEntree.Location = new System.Drawing.Point(14, 6);
            this.LBL_niveauEntree.Name = "LBL_niveauEntree";
            this.LBL_niveauEntree.Size = new System.Drawing.Size(132, 15);
            this.LBL_niveauEntree.TabIndex = 0;
            this.LBL_niveauEntree.Text = "Niveau de l\'entrée :";
            // 
            // CTRL_tor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.graphicPanel1);
            this.Name = "CTRL_tor";
            this.Size = new System.Drawing.Size(543, 320);
            this.graphicPanel1.ResumeLayout(false);
            this.graphicPanel1.PerformLayout();
            this.PNL_niveauEntree.ResumeLayout(false);
            this.PNL_niveauEntree.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.CheckBox CB_enregistrerVoie;
        internal System.Windows.Forms.Label Label_NomVoie;
        internal System.Windows.Forms.TextBox TXB_nomVoie;
        internal System.Windows.Forms.Label Label_Fonctionnement;
        internal System.Windows.Forms.RadioButton RadioButton_FctInverse;
        internal System.Windows.Forms.RadioButton RadioButton_FctNormal;
        private EVBEBEX.Panel.GraphicPanel graphicPanel1;
        private System.Windows.Forms.Panel PNL_niveauEntree;
        private System.Windows.Forms.Label LBL_niveau1;
        private System.Windows.Forms.Label LBL_niveau0;
        private System.Windows.Forms.Label LBL_niveauEntree;

    }
}
