namespace InterfaceConfigurateur
{
    partial class FRM_conditionsAlarme
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.LBL_titre = new System.Windows.Forms.Label();
            this.CLB_conditions = new System.Windows.Forms.CheckedListBox();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_titre
            // 
            this.LBL_titre.AutoSize = true;
            this.LBL_titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_titre.Location = new System.Drawing.Point(12, 9);
            this.LBL_titre.Name = "LBL_titre";
            this.LBL_titre.Size = new System.Drawing.Size(168, 20);
            this.LBL_titre.TabIndex = 0;
            this.LBL_titre.Text = "Conditions alarme 1";
            // 
            // CLB_conditions
            // 
            this.CLB_conditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CLB_conditions.CheckOnClick = true;
            this.CLB_conditions.FormattingEnabled = true;
            this.CLB_conditions.Items.AddRange(new object[] {
            "Température ambiante trop haute",
            "Température ambiante trop basse",
            "Erreur mémoire",
            "Erreur module pression",
            "Erreur sonde 1",
            "Erreur sonde 2",
            "Valeur de pression trop haute"});
            this.CLB_conditions.Location = new System.Drawing.Point(12, 41);
            this.CLB_conditions.Name = "CLB_conditions";
            this.CLB_conditions.Size = new System.Drawing.Size(268, 214);
            this.CLB_conditions.TabIndex = 1;
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Location = new System.Drawing.Point(205, 261);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 2;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(124, 261);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 3;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // FRM_conditionsAlarme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 292);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.CLB_conditions);
            this.Controls.Add(this.LBL_titre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_conditionsAlarme";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conditions alarme";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBL_titre;
        private System.Windows.Forms.CheckedListBox CLB_conditions;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
    }
}
