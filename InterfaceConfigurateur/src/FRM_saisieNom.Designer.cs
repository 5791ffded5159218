namespace InterfaceConfigurateur
{
    partial class FRM_saisieNom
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
            this.LBL_nom = new System.Windows.Forms.Label();
            this.LBL_titre = new System.Windows.Forms.Label();
            this.TXB_saisie = new System.Windows.Forms.TextBox();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_nom
            // 
            this.LBL_nom.AutoSize = true;
            this.LBL_nom.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nom.Location = new System.Drawing.Point(15, 57);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(58, 13);
            this.LBL_nom.TabIndex = 0;
            this.LBL_nom.Text = "LBL_nom :";
            // 
            // LBL_titre
            // 
            this.LBL_titre.AutoSize = true;
            this.LBL_titre.BackColor = System.Drawing.Color.Transparent;
            this.LBL_titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.LBL_titre.Location = new System.Drawing.Point(14, 32);
            this.LBL_titre.Name = "LBL_titre";
            this.LBL_titre.Size = new System.Drawing.Size(74, 17);
            this.LBL_titre.TabIndex = 1;
            this.LBL_titre.Text = "LBL_titre";
            // 
            // TXB_saisie
            // 
            this.TXB_saisie.Location = new System.Drawing.Point(18, 73);
            this.TXB_saisie.Name = "TXB_saisie";
            this.TXB_saisie.Size = new System.Drawing.Size(303, 20);
            this.TXB_saisie.TabIndex = 2;
            // 
            // BTN_valider
            // 
            this.BTN_valider.BackColor = System.Drawing.Color.Transparent;
            this.BTN_valider.Location = new System.Drawing.Point(246, 99);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 3;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = false;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
            this.BTN_annuler.Location = new System.Drawing.Point(165, 99);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 4;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = false;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // FRM_saisieNom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(358, 143);
            this.Controls.Add(this.LBL_titre);
            this.Controls.Add(this.LBL_nom);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.TXB_saisie);
            this.CouleurBarreBottom = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (102)))), ((int) (((byte) (180)))));
            this.CouleurBarreMid = System.Drawing.Color.FromArgb(((int) (((byte) (54)))), ((int) (((byte) (102)))), ((int) (((byte) (180)))));
            this.CouleurBarreTop = System.Drawing.Color.LightSteelBlue;
            this.CouleurFondBottom = System.Drawing.Color.AliceBlue;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_saisieNom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FRM_saisieNom";
            this.Controls.SetChildIndex(this.TXB_saisie, 0);
            this.Controls.SetChildIndex(this.BTN_valider, 0);
            this.Controls.SetChildIndex(this.BTN_annuler, 0);
            this.Controls.SetChildIndex(this.LBL_nom, 0);
            this.Controls.SetChildIndex(this.LBL_titre, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label LBL_nom;
        internal System.Windows.Forms.Label LBL_titre;
        internal System.Windows.Forms.TextBox TXB_saisie;
        internal System.Windows.Forms.Button BTN_valider;
        internal System.Windows.Forms.Button BTN_annuler;

    }
}
