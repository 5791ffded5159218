namespace InterfaceConfigurateur
{
    partial class FRM_ParamCom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Titre = new System.Windows.Forms.Label();
            this.RB_Capteurs = new System.Windows.Forms.RadioButton();
            this.RB_module = new System.Windows.Forms.RadioButton();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.PB_capteurs = new System.Windows.Forms.PictureBox();
            this.PB_module = new System.Windows.Forms.PictureBox();
            this.GB_choix = new System.Windows.Forms.GroupBox();
            this.PB_Capteur2013 = new System.Windows.Forms.PictureBox();
            this.RB_ethernet = new System.Windows.Forms.RadioButton();
            this.PB_kistock = new System.Windows.Forms.PictureBox();
            this.RB_kistock = new System.Windows.Forms.RadioButton();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_capteurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_module)).BeginInit();
            this.GB_choix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Capteur2013)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_kistock)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(4, 30, 60);
            this.panel_Titre.Controls.Add(this.label9);
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(452, 84);
            this.panel_Titre.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(13, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(376, 37);
            this.label9.TabIndex = 2;
            this.label9.Text = "Choix du type d'appareil";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Titre
            // 
            this.label_Titre.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(13, 2);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(427, 48);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Configuration des paramètres de communication";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RB_Capteurs
            // 
            this.RB_Capteurs.AutoSize = true;
            this.RB_Capteurs.Checked = true;
            this.RB_Capteurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_Capteurs.Location = new System.Drawing.Point(66, 25);
            this.RB_Capteurs.Name = "RB_Capteurs";
            this.RB_Capteurs.Size = new System.Drawing.Size(241, 21);
            this.RB_Capteurs.TabIndex = 15;
            this.RB_Capteurs.TabStop = true;
            this.RB_Capteurs.Text = "Capteurs / Transmetteurs modbus";
            this.RB_Capteurs.UseVisualStyleBackColor = true;
            // 
            // RB_module
            // 
            this.RB_module.AutoSize = true;
            this.RB_module.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_module.Location = new System.Drawing.Point(66, 63);
            this.RB_module.Name = "RB_module";
            this.RB_module.Size = new System.Drawing.Size(215, 21);
            this.RB_module.TabIndex = 16;
            this.RB_module.Text = "Modules d'acquisition modbus";
            this.RB_module.UseVisualStyleBackColor = true;
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Location = new System.Drawing.Point(365, 283);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 17;
            this.BTN_valider.Text = "OK";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(284, 283);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 18;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // PB_capteurs
            // 
            this.PB_capteurs.Location = new System.Drawing.Point(19, 19);
            this.PB_capteurs.Name = "PB_capteurs";
            this.PB_capteurs.Size = new System.Drawing.Size(32, 32);
            this.PB_capteurs.TabIndex = 19;
            this.PB_capteurs.TabStop = false;
            // 
            // PB_module
            // 
            this.PB_module.Location = new System.Drawing.Point(19, 57);
            this.PB_module.Name = "PB_module";
            this.PB_module.Size = new System.Drawing.Size(32, 32);
            this.PB_module.TabIndex = 20;
            this.PB_module.TabStop = false;
            // 
            // GB_choix
            // 
            this.GB_choix.Controls.Add(this.PB_Capteur2013);
            this.GB_choix.Controls.Add(this.RB_ethernet);
            this.GB_choix.Controls.Add(this.PB_kistock);
            this.GB_choix.Controls.Add(this.RB_kistock);
            this.GB_choix.Controls.Add(this.PB_capteurs);
            this.GB_choix.Controls.Add(this.PB_module);
            this.GB_choix.Controls.Add(this.RB_Capteurs);
            this.GB_choix.Controls.Add(this.RB_module);
            this.GB_choix.Location = new System.Drawing.Point(12, 90);
            this.GB_choix.Name = "GB_choix";
            this.GB_choix.Size = new System.Drawing.Size(428, 183);
            this.GB_choix.TabIndex = 21;
            this.GB_choix.TabStop = false;
            // 
            // PB_Capteur2013
            // 
            this.PB_Capteur2013.Location = new System.Drawing.Point(19, 133);
            this.PB_Capteur2013.Name = "PB_Capteur2013";
            this.PB_Capteur2013.Size = new System.Drawing.Size(32, 32);
            this.PB_Capteur2013.TabIndex = 24;
            this.PB_Capteur2013.TabStop = false;
            // 
            // RB_ethernet
            // 
            this.RB_ethernet.AutoSize = true;
            this.RB_ethernet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_ethernet.Location = new System.Drawing.Point(66, 139);
            this.RB_ethernet.Name = "RB_ethernet";
            this.RB_ethernet.Size = new System.Drawing.Size(244, 21);
            this.RB_ethernet.TabIndex = 23;
            this.RB_ethernet.Text = "Capteurs / Transmetteurs ethernet";
            this.RB_ethernet.UseVisualStyleBackColor = true;
            // 
            // PB_kistock
            // 
            this.PB_kistock.Location = new System.Drawing.Point(19, 95);
            this.PB_kistock.Name = "PB_kistock";
            this.PB_kistock.Size = new System.Drawing.Size(32, 32);
            this.PB_kistock.TabIndex = 22;
            this.PB_kistock.TabStop = false;
            // 
            // RB_kistock
            // 
            this.RB_kistock.AutoSize = true;
            this.RB_kistock.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_kistock.Location = new System.Drawing.Point(66, 101);
            this.RB_kistock.Name = "RB_kistock";
            this.RB_kistock.Size = new System.Drawing.Size(147, 21);
            this.RB_kistock.TabIndex = 21;
            this.RB_kistock.Text = "Enregistreurs radio";
            this.RB_kistock.UseVisualStyleBackColor = true;
            // 
            // FRM_ParamCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(452, 318);
            this.Controls.Add(this.GB_choix);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.panel_Titre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_ParamCom";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choix du type d'appareil";
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_capteurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_module)).EndInit();
            this.GB_choix.ResumeLayout(false);
            this.GB_choix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Capteur2013)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_kistock)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Titre;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_Titre;
        private System.Windows.Forms.RadioButton RB_Capteurs;
        private System.Windows.Forms.RadioButton RB_module;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.PictureBox PB_capteurs;
        private System.Windows.Forms.PictureBox PB_module;
        private System.Windows.Forms.GroupBox GB_choix;
        private System.Windows.Forms.PictureBox PB_kistock;
        private System.Windows.Forms.RadioButton RB_kistock;
        private System.Windows.Forms.PictureBox PB_Capteur2013;
        private System.Windows.Forms.RadioButton RB_ethernet;
    }
}
