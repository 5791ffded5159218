namespace InterfaceConfigurateur {
    public partial class FRM_configuration_PF2013 {
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponentPart9() {
            this.NUD_tempo2Alarme4.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.NUD_tempo2Alarme4.Name = "NUD_tempo2Alarme4";
            this.NUD_tempo2Alarme4.Size = new System.Drawing.Size(83, 21);
            this.NUD_tempo2Alarme4.TabIndex = 10;
            this.NUD_tempo2Alarme4.Tag = "tempo2Alarme4";
            this.NUD_tempo2Alarme4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.Location = new System.Drawing.Point(216, 19);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(31, 15);
            this.label126.TabIndex = 6;
            this.label126.Tag = "tempo1Alarme1";
            this.label126.Text = "Sec.";
            this.label126.Visible = false;
            // 
            // label127
            // 
            this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.Location = new System.Drawing.Point(9, 44);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(112, 15);
            this.label127.TabIndex = 9;
            this.label127.Tag = "tempo2Alarme1";
            this.label127.Text = "Temporisation 2 :";
            this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_Securite4
            // 
            this.PNL_Securite4.Controls.Add(this.label128);
            this.PNL_Securite4.Controls.Add(this.panel29);
            this.PNL_Securite4.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_Securite4.Location = new System.Drawing.Point(1, 377);
            this.PNL_Securite4.Margin = new System.Windows.Forms.Padding(1);
            this.PNL_Securite4.Name = "PNL_Securite4";
            this.PNL_Securite4.Size = new System.Drawing.Size(543, 30);
            this.PNL_Securite4.TabIndex = 34;
            this.PNL_Securite4.Tag = "AlarmeSonore4";
            this.PNL_Securite4.Visible = false;
            // 
            // label128
            // 
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(2, 10);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(99, 15);
            this.label128.TabIndex = 7;
            this.label128.Tag = "AlarmeSonore4";
            this.label128.Text = "Alarmes sonore :";
            this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label128.Visible = false;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.RB_beepAlarme4_ON);
            this.panel29.Controls.Add(this.RB_beepAlarme4_OFF);
            this.panel29.Location = new System.Drawing.Point(101, 4);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(113, 25);
            this.panel29.TabIndex = 30;
            this.panel29.Tag = "AlarmeSonore4";
            this.panel29.Visible = false;
            // 
            // RB_beepAlarme4_ON
            // 
            this.RB_beepAlarme4_ON.AutoSize = true;
            this.RB_beepAlarme4_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarme4_ON.Location = new System.Drawing.Point(13, 4);
            this.RB_beepAlarme4_ON.Name = "RB_beepAlarme4_ON";
            this.RB_beepAlarme4_ON.Size = new System.Drawing.Size(43, 19);
            this.RB_beepAlarme4_ON.TabIndex = 22;
            this.RB_beepAlarme4_ON.Tag = "AlarmeSonore4";
            this.RB_beepAlarme4_ON.Text = "ON";
            this.RB_beepAlarme4_ON.UseVisualStyleBackColor = true;
            // 
            // RB_beepAlarme4_OFF
            // 
            this.RB_beepAlarme4_OFF.AutoSize = true;
            this.RB_beepAlarme4_OFF.Checked = true;
            this.RB_beepAlarme4_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarme4_OFF.Location = new System.Drawing.Point(61, 4);
            this.RB_beepAlarme4_OFF.Name = "RB_beepAlarme4_OFF";
            this.RB_beepAlarme4_OFF.Size = new System.Drawing.Size(48, 19);
            this.RB_beepAlarme4_OFF.TabIndex = 23;
            this.RB_beepAlarme4_OFF.TabStop = true;
            this.RB_beepAlarme4_OFF.Tag = "AlarmeSonore4";
            this.RB_beepAlarme4_OFF.Text = "OFF";
            this.RB_beepAlarme4_OFF.UseVisualStyleBackColor = true;
            // 
            // PNL_relais
            // 
            this.PNL_relais.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_relais.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_relais.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_relais.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_relais.BorderWidth = 2;
            this.PNL_relais.Controls.Add(this.FLP_relais1);
            this.PNL_relais.Controls.Add(this.FLP_relais4);
            this.PNL_relais.Controls.Add(this.FLP_relais3);
            this.PNL_relais.Controls.Add(this.FLP_relais2);
            this.PNL_relais.Image = null;
            this.PNL_relais.Location = new System.Drawing.Point(118, 184);
            this.PNL_relais.Name = "PNL_relais";
            this.PNL_relais.RayonArc = 1F;
            this.PNL_relais.Shadow = false;
            this.PNL_relais.Sizable = false;
            this.PNL_relais.Size = new System.Drawing.Size(582, 521);
            this.PNL_relais.TabIndex = 23;
            this.PNL_relais.Title = "Relais";
            this.PNL_relais.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_relais.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_relais.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_relais.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_relais.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_relais.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            // 
            // FLP_relais1
            // 
            this.FLP_relais1.BackColor = System.Drawing.Color.Transparent;
            this.FLP_relais1.Controls.Add(this.LBL_relais1);
            this.FLP_relais1.Controls.Add(this.CMB_relais1);
            this.FLP_relais1.Controls.Add(this.label35);
            this.FLP_relais1.Controls.Add(this.panel1);
            this.FLP_relais1.Controls.Add(this.BTN_testRelais1);
            this.FLP_relais1.Location = new System.Drawing.Point(5, 34);
            this.FLP_relais1.Name = "FLP_relais1";
            this.FLP_relais1.Size = new System.Drawing.Size(565, 28);
            this.FLP_relais1.TabIndex = 17;
            // 
            // LBL_relais1
            // 
            this.LBL_relais1.AutoSize = true;
            this.LBL_relais1.BackColor = System.Drawing.Color.Transparent;
            this.LBL_relais1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LBL_relais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_relais1.Location = new System.Drawing.Point(3, 0);
            this.LBL_relais1.Name = "LBL_relais1";
            this.LBL_relais1.Size = new System.Drawing.Size(58, 29);
            this.LBL_relais1.TabIndex = 0;
            this.LBL_relais1.Tag = "selectionRelaisAlarme1";
            this.LBL_relais1.Text = "Relais 1 :";
            this.LBL_relais1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_relais1.Visible = false;
            // 
            // CMB_relais1
            // 
            this.CMB_relais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_relais1.FormattingEnabled = true;
            this.CMB_relais1.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Alarme 1",
            "Alarme 2",
            "Alarme 3",
            "Alarme 4"});
            this.CMB_relais1.Location = new System.Drawing.Point(67, 3);
            this.CMB_relais1.Name = "CMB_relais1";
            this.CMB_relais1.Size = new System.Drawing.Size(121, 23);
            this.CMB_relais1.TabIndex = 1;
            this.CMB_relais1.Tag = "selectionRelaisAlarme1";
            this.CMB_relais1.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Dock = System.Windows.Forms.DockStyle.Left;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(194, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(58, 29);
            this.label35.TabIndex = 10;
            this.label35.Tag = "SecuriteRelais1";
            this.label35.Text = "Sécurité :";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.RB_securiteAlarme1_ON);
            this.panel1.Controls.Add(this.RB_securiteAlarme1_OFF);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(258, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(153, 23);
            this.panel1.TabIndex = 14;
            this.panel1.Tag = "SecuriteRelais1";
            this.panel1.Visible = false;
            // 
            // RB_securiteAlarme1_ON
            // 
            this.RB_securiteAlarme1_ON.AutoSize = true;
            this.RB_securiteAlarme1_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme1_ON.Location = new System.Drawing.Point(8, 4);
            this.RB_securiteAlarme1_ON.Name = "RB_securiteAlarme1_ON";
            this.RB_securiteAlarme1_ON.Size = new System.Drawing.Size(67, 19);
            this.RB_securiteAlarme1_ON.TabIndex = 11;
            this.RB_securiteAlarme1_ON.Tag = "SecuriteRelais1";
            this.RB_securiteAlarme1_ON.Text = "Positive";
            this.RB_securiteAlarme1_ON.UseVisualStyleBackColor = true;
            // 
            // RB_securiteAlarme1_OFF
            // 
            this.RB_securiteAlarme1_OFF.AutoSize = true;
            this.RB_securiteAlarme1_OFF.Checked = true;
            this.RB_securiteAlarme1_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme1_OFF.Location = new System.Drawing.Point(78, 4);
            this.RB_securiteAlarme1_OFF.Name = "RB_securiteAlarme1_OFF";
            this.RB_securiteAlarme1_OFF.Size = new System.Drawing.Size(73, 19);
            this.RB_securiteAlarme1_OFF.TabIndex = 12;
            this.RB_securiteAlarme1_OFF.TabStop = true;
            this.RB_securiteAlarme1_OFF.Tag = "SecuriteRelais1";
            this.RB_securiteAlarme1_OFF.Text = "Négative";
            this.RB_securiteAlarme1_OFF.UseVisualStyleBackColor = true;
            // 
            // BTN_testRelais1
            // 
            this.BTN_testRelais1.Dock = System.Windows.Forms.DockStyle.Left;
            this.BTN_testRelais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testRelais1.Location = new System.Drawing.Point(417, 3);
            this.BTN_testRelais1.Name = "BTN_testRelais1";
            this.BTN_testRelais1.Size = new System.Drawing.Size(98, 23);
            this.BTN_testRelais1.TabIndex = 0;
            this.BTN_testRelais1.Text = "Test relais 1";
            this.BTN_testRelais1.UseVisualStyleBackColor = true;
            this.BTN_testRelais1.Click += new System.EventHandler(this.BTN_testRelais1_Click);
            // 
            // FLP_relais4
            // 
            this.FLP_relais4.BackColor = System.Drawing.Color.Transparent;
            this.FLP_relais4.Controls.Add(this.LBL_relais4);
            this.FLP_relais4.Controls.Add(this.CMB_relais4);
            this.FLP_relais4.Controls.Add(this.label129);
            this.FLP_relais4.Controls.Add(this.panel28);
            this.FLP_relais4.Controls.Add(this.BTN_testRelais4);
            this.FLP_relais4.Location = new System.Drawing.Point(5, 160);
            this.FLP_relais4.Name = "FLP_relais4";
            this.FLP_relais4.Size = new System.Drawing.Size(565, 28);
            this.FLP_relais4.TabIndex = 16;
            // 
            // LBL_relais4
            // 
            this.LBL_relais4.AutoSize = true;
            this.LBL_relais4.Dock = System.Windows.Forms.DockStyle.Left;
            this.LBL_relais4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_relais4.Location = new System.Drawing.Point(3, 0);
            this.LBL_relais4.Name = "LBL_relais4";
            this.LBL_relais4.Size = new System.Drawing.Size(58, 29);
            this.LBL_relais4.TabIndex = 6;
            this.LBL_relais4.Tag = "selectionRelaisAlarme4";
            this.LBL_relais4.Text = "Relais 4 :";
            this.LBL_relais4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_relais4.Visible = false;
            // 
            // CMB_relais4
            // 
            this.CMB_relais4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_relais4.FormattingEnabled = true;
            this.CMB_relais4.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Alarme 1",
            "Alarme 2",
            "Alarme 3",
            "Alarme 4"});
            this.CMB_relais4.Location = new System.Drawing.Point(67, 3);
            this.CMB_relais4.Name = "CMB_relais4";
            this.CMB_relais4.Size = new System.Drawing.Size(121, 23);
            this.CMB_relais4.TabIndex = 7;
            this.CMB_relais4.Tag = "selectionRelaisAlarme4";
            this.CMB_relais4.Visible = false;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Dock = System.Windows.Forms.DockStyle.Left;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.Location = new System.Drawing.Point(194, 0);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(58, 29);
            this.label129.TabIndex = 10;
            this.label129.Tag = "SecuriteRelais4";
            this.label129.Text = "Sécurité :";
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label129.Visible = false;
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.RB_securiteAlarme4_ON);
            this.panel28.Controls.Add(this.RB_securiteAlarme4_OFF);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel28.Location = new System.Drawing.Point(258, 3);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(153, 23);
            this.panel28.TabIndex = 14;
            this.panel28.Tag = "SecuriteRelais4";
            this.panel28.Visible = false;
            // 
            // RB_securiteAlarme4_ON
            // 
            this.RB_securiteAlarme4_ON.AutoSize = true;
            this.RB_securiteAlarme4_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme4_ON.Location = new System.Drawing.Point(8, 2);
            this.RB_securiteAlarme4_ON.Name = "RB_securiteAlarme4_ON";
            this.RB_securiteAlarme4_ON.Size = new System.Drawing.Size(67, 19);
            this.RB_securiteAlarme4_ON.TabIndex = 11;
            this.RB_securiteAlarme4_ON.Tag = "SecuriteRelais4";
            this.RB_securiteAlarme4_ON.Text = "Positive";
            this.RB_securiteAlarme4_ON.UseVisualStyleBackColor = true;
            // 
            // RB_securiteAlarme4_OFF
            // 
            this.RB_securiteAlarme4_OFF.AutoSize = true;
            this.RB_securiteAlarme4_OFF.Checked = true;
            this.RB_securiteAlarme4_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme4_OFF.Location = new System.Drawing.Point(78, 2);
            this.RB_securiteAlarme4_OFF.Name = "RB_securiteAlarme4_OFF";
            this.RB_securiteAlarme4_OFF.Size = new System.Drawing.Size(73, 19);
            this.RB_securiteAlarme4_OFF.TabIndex = 12;
            this.RB_securiteAlarme4_OFF.TabStop = true;
            this.RB_securiteAlarme4_OFF.Tag = "SecuriteRelais4";
            this.RB_securiteAlarme4_OFF.Text = "Négative";
            this.RB_securiteAlarme4_OFF.UseVisualStyleBackColor = true;
            // 
            // BTN_testRelais4
            // 
            this.BTN_testRelais4.Dock = System.Windows.Forms.DockStyle.Left;
            this.BTN_testRelais4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testRelais4.Location = new System.Drawing.Point(417, 3);
            this.BTN_testRelais4.Name = "BTN_testRelais4";
            this.BTN_testRelais4.Size = new System.Drawing.Size(98, 23);
            this.BTN_testRelais4.TabIndex = 4;
            this.BTN_testRelais4.Text = "Test relais 4";
            this.BTN_testRelais4.UseVisualStyleBackColor = true;
            this.BTN_testRelais4.Click += new System.EventHandler(this.BTN_testRelais4_Click);
            // 
            // FLP_relais3
            // 
            this.FLP_relais3.BackColor = System.Drawing.Color.Transparent;
            this.FLP_relais3.Controls.Add(this.LBL_relais3);
            this.FLP_relais3.Controls.Add(this.CMB_relais3);
            this.FLP_relais3.Controls.Add(this.label124);
            this.FLP_relais3.Controls.Add(this.panel23);
            this.FLP_relais3.Controls.Add(this.BTN_testRelais3);
            this.FLP_relais3.Location = new System.Drawing.Point(5, 118);
            this.FLP_relais3.Name = "FLP_relais3";
            this.FLP_relais3.Size = new System.Drawing.Size(565, 28);
            this.FLP_relais3.TabIndex = 15;
            // 
            // LBL_relais3
            // 
            this.LBL_relais3.AutoSize = true;
            this.LBL_relais3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LBL_relais3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_relais3.Location = new System.Drawing.Point(3, 0);
            this.LBL_relais3.Name = "LBL_relais3";
            this.LBL_relais3.Size = new System.Drawing.Size(58, 29);
            this.LBL_relais3.TabIndex = 4;
            this.LBL_relais3.Tag = "selectionRelaisAlarme3";
            this.LBL_relais3.Text = "Relais 3 :";
            this.LBL_relais3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_relais3.Visible = false;
            // 
            // CMB_relais3
            // 
            this.CMB_relais3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_relais3.FormattingEnabled = true;
            this.CMB_relais3.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Alarme 1",
            "Alarme 2",
            "Alarme 3",
            "Alarme 4"});
            this.CMB_relais3.Location = new System.Drawing.Point(67, 3);
            this.CMB_relais3.Name = "CMB_relais3";
            this.CMB_relais3.Size = new System.Drawing.Size(121, 23);
            this.CMB_relais3.TabIndex = 5;
            this.CMB_relais3.Tag = "selectionRelaisAlarme3";
            this.CMB_relais3.Visible = false;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Dock = System.Windows.Forms.DockStyle.Left;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(194, 0);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(58, 29);
            this.label124.TabIndex = 10;
            this.label124.Tag = "SecuriteRelais3";
            this.label124.Text = "Sécurité :";
            this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label124.Visible = false;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.RB_securiteAlarme3_ON);
            this.panel23.Controls.Add(this.RB_securiteAlarme3_OFF);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel23.Location = new System.Drawing.Point(258, 3);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(153, 23);
            this.panel23.TabIndex = 14;
            this.panel23.Tag = "SecuriteRelais3";
            this.panel23.Visible = false;
            // 
            // RB_securiteAlarme3_ON
            // 
            this.RB_securiteAlarme3_ON.AutoSize = true;
            this.RB_securiteAlarme3_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme3_ON.Location = new System.Drawing.Point(8, 3);
            this.RB_securiteAlarme3_ON.Name = "RB_securiteAlarme3_ON";
            this.RB_securiteAlarme3_ON.Size = new System.Drawing.Size(67, 19);
            this.RB_securiteAlarme3_ON.TabIndex = 11;
            this.RB_securiteAlarme3_ON.Tag = "SecuriteRelais3";
            this.RB_securiteAlarme3_ON.Text = "Positive";
            this.RB_securiteAlarme3_ON.UseVisualStyleBackColor = true;
            // 
            // RB_securiteAlarme3_OFF
            // 
            this.RB_securiteAlarme3_OFF.AutoSize = true;
            this.RB_securiteAlarme3_OFF.Checked = true;
            this.RB_securiteAlarme3_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme3_OFF.Location = new System.Drawing.Point(78, 3);
            this.RB_securiteAlarme3_OFF.Name = "RB_securiteAlarme3_OFF";
            this.RB_securiteAlarme3_OFF.Size = new System.Drawing.Size(73, 19);
            this.RB_securiteAlarme3_OFF.TabIndex = 12;
            this.RB_securiteAlarme3_OFF.TabStop = true;
            this.RB_securiteAlarme3_OFF.Tag = "SecuriteRelais3";
            this.RB_securiteAlarme3_OFF.Text = "Négative";
            this.RB_securiteAlarme3_OFF.UseVisualStyleBackColor = true;
            // 
            // BTN_testRelais3
            // 
            this.BTN_testRelais3.Dock = System.Windows.Forms.DockStyle.Left;
            this.BTN_testRelais3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testRelais3.Location = new System.Drawing.Point(417, 3);
            this.BTN_testRelais3.Name = "BTN_testRelais3";
            this.BTN_testRelais3.Size = new System.Drawing.Size(98, 23);
            this.BTN_testRelais3.TabIndex = 2;
            this.BTN_testRelais3.Text = "Test relais 3";
            this.BTN_testRelais3.UseVisualStyleBackColor = true;
            this.BTN_testRelais3.Click += new System.EventHandler(this.BTN_testRelais3_Click);
            // 
            // FLP_relais2
            // 
            this.FLP_relais2.BackColor = System.Drawing.Color.Transparent;
            this.FLP_relais2.Controls.Add(this.LBL_relais2);
            this.FLP_relais2.Controls.Add(this.CMB_relais2);
            this.FLP_relais2.Controls.Add(this.label103);
            this.FLP_relais2.Controls.Add(this.panel18);
            this.FLP_relais2.Controls.Add(this.BTN_testRelais2);
            this.FLP_relais2.Location = new System.Drawing.Point(5, 76);
            this.FLP_relais2.Name = "FLP_relais2";
            this.FLP_relais2.Size = new System.Drawing.Size(565, 28);
            this.FLP_relais2.TabIndex = 1;
            // 
            // LBL_relais2
            // 
            this.LBL_relais2.AutoSize = true;
            this.LBL_relais2.Dock = System.Windows.Forms.DockStyle.Left;
            this.LBL_relais2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_relais2.Location = new System.Drawing.Point(3, 0);
            this.LBL_relais2.Name = "LBL_relais2";
            this.LBL_relais2.Size = new System.Drawing.Size(58, 29);
            this.LBL_relais2.TabIndex = 2;
            this.LBL_relais2.Tag = "selectionRelaisAlarme2";
            this.LBL_relais2.Text = "Relais 2 :";
            this.LBL_relais2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_relais2.Visible = false;
            // 
            // CMB_relais2
            // 
            this.CMB_relais2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_relais2.FormattingEnabled = true;
            this.CMB_relais2.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Alarme 1",
            "Alarme 2",
            "Alarme 3",
            "Alarme 4"});
            this.CMB_relais2.Location = new System.Drawing.Point(67, 3);
            this.CMB_relais2.Name = "CMB_relais2";
            this.CMB_relais2.Size = new System.Drawing.Size(121, 23);
            this.CMB_relais2.TabIndex = 3;
            this.CMB_relais2.Tag = "selectionRelaisAlarme2";
            this.CMB_relais2.Visible = false;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Dock = System.Windows.Forms.DockStyle.Left;
            this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(194, 0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(58, 29);
            this.label103.TabIndex = 10;
            this.label103.Tag = "SecuriteRelais2";
            this.label103.Text = "Sécurité :";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label103.Visible = false;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.RB_securiteAlarme2_ON);
            this.panel18.Controls.Add(this.RB_securiteAlarme2_OFF);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(258, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(153, 23);
            this.panel18.TabIndex = 14;
            this.panel18.Tag = "SecuriteRelais2";
            this.panel18.Visible = false;
            // 
            // RB_securiteAlarme2_ON
            // 
            this.RB_securiteAlarme2_ON.AutoSize = true;
            this.RB_securiteAlarme2_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme2_ON.Location = new System.Drawing.Point(8, 1);
            this.RB_securiteAlarme2_ON.Name = "RB_securiteAlarme2_ON";
            this.RB_securiteAlarme2_ON.Size = new System.Drawing.Size(67, 19);
            this.RB_securiteAlarme2_ON.TabIndex = 11;
            this.RB_securiteAlarme2_ON.Tag = "SecuriteRelais2";
            this.RB_securiteAlarme2_ON.Text = "Positive";
            this.RB_securiteAlarme2_ON.UseVisualStyleBackColor = true;
            // 
            // RB_securiteAlarme2_OFF
            // 
            this.RB_securiteAlarme2_OFF.AutoSize = true;
            this.RB_securiteAlarme2_OFF.Checked = true;
            this.RB_securiteAlarme2_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarme2_OFF.Location = new System.Drawing.Point(78, 1);
            this.RB_securiteAlarme2_OFF.Name = "RB_securiteAlarme2_OFF";
            this.RB_securiteAlarme2_OFF.Size = new System.Drawing.Size(73, 19);
            this.RB_securiteAlarme2_OFF.TabIndex = 12;
            this.RB_securiteAlarme2_OFF.TabStop = true;
            this.RB_securiteAlarme2_OFF.Tag = "SecuriteRelais2";
            this.RB_securiteAlarme2_OFF.Text = "Négative";
            this.RB_securiteAlarme2_OFF.UseVisualStyleBackColor = true;
            // 
            // BTN_testRelais2
            // 
            this.BTN_testRelais2.Dock = System.Windows.Forms.DockStyle.Left;
            this.BTN_testRelais2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testRelais2.Location = new System.Drawing.Point(417, 3);
            this.BTN_testRelais2.Name = "BTN_testRelais2";
            this.BTN_testRelais2.Size = new System.Drawing.Size(98, 23);
            this.BTN_testRelais2.TabIndex = 1;
            this.BTN_testRelais2.Text = "Test relais 2";
            this.BTN_testRelais2.UseVisualStyleBackColor = true;
            this.BTN_testRelais2.Click += new System.EventHandler(this.BTN_testRelais2_Click);
            // 
            // PNL_voiePF
            // 
            this.PNL_voiePF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_voiePF.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_voiePF.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_voiePF.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_voiePF.BorderWidth = 2;
            this.PNL_voiePF.Controls.Add(this.TC_voie);
            this.PNL_voiePF.Image = null;
            this.PNL_voiePF.Location = new System.Drawing.Point(118, 184);
            this.PNL_voiePF.Name = "PNL_voiePF";
            this.PNL_voiePF.RayonArc = 1F;
            this.PNL_voiePF.Shadow = false;
            this.PNL_voiePF.Sizable = false;
            this.PNL_voiePF.Size = new System.Drawing.Size(582, 521);
            this.PNL_voiePF.TabIndex = 19;
            this.PNL_voiePF.Title = "Voies";
            this.PNL_voiePF.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_voiePF.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_voiePF.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_voiePF.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_voiePF.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_voiePF.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            // 
            // TC_voie
            // 
            this.TC_voie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TC_voie.Controls.Add(this.tabPage5);
            this.TC_voie.Controls.Add(this.tabPage6);
            this.TC_voie.Location = new System.Drawing.Point(4, 32);
            this.TC_voie.Name = "TC_voie";
            this.TC_voie.SelectedIndex = 0;
            this.TC_voie.Size = new System.Drawing.Size(575, 484);
            this.TC_voie.TabIndex = 20;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.FLP_voie);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(567, 458);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Configuration";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // FLP_voie
            // 
            this.FLP_voie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_voie.BackColor = System.Drawing.Color.White;
            this.FLP_voie.Controls.Add(this.DEVICECONFIG_VOIE_1);
            this.FLP_voie.Controls.Add(this.DEVICECONFIG_VOIE_2);
            this.FLP_voie.Controls.Add(this.DEVICECONFIG_VOIE_3);
            this.FLP_voie.Controls.Add(this.DEVICECONFIG_VOIE_4);
            this.FLP_voie.Location = new System.Drawing.Point(0, 0);
            this.FLP_voie.Margin = new System.Windows.Forms.Padding(0);
            this.FLP_voie.Name = "FLP_voie";
            this.FLP_voie.Size = new System.Drawing.Size(562, 461);
            this.FLP_voie.TabIndex = 19;
            // 
            // DEVICECONFIG_VOIE_1
            // 
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.CMB_voieV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.CMB_appareilsV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.AD_1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.CMB_sondeV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.LBL_sondeV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.TXB_nomAkiV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.LBL_fixeNomV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.LBL_fixeUniteV1);
            this.DEVICECONFIG_VOIE_1.Controls.Add(this.CMB_unitV1);
            this.DEVICECONFIG_VOIE_1.Location = new System.Drawing.Point(0, 0);
            this.DEVICECONFIG_VOIE_1.Margin = new System.Windows.Forms.Padding(0);
            this.DEVICECONFIG_VOIE_1.Name = "DEVICECONFIG_VOIE_1";
            this.DEVICECONFIG_VOIE_1.Size = new System.Drawing.Size(556, 115);
            this.DEVICECONFIG_VOIE_1.TabIndex = 15;
            this.DEVICECONFIG_VOIE_1.Tag = "1";
            // 
            // CMB_voieV1
            // 
            this.CMB_voieV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_voieV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_voieV1.FormattingEnabled = true;
            this.CMB_voieV1.Location = new System.Drawing.Point(109, 38);
            this.CMB_voieV1.Name = "CMB_voieV1";
            this.CMB_voieV1.Size = new System.Drawing.Size(125, 23);
            this.CMB_voieV1.TabIndex = 18;
            this.CMB_voieV1.Tag = "";
            this.CMB_voieV1.Visible = false;
            // 
            // CMB_appareilsV1
            // 
            this.CMB_appareilsV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_appareilsV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_appareilsV1.FormattingEnabled = true;
            this.CMB_appareilsV1.Location = new System.Drawing.Point(109, 9);
            this.CMB_appareilsV1.Name = "CMB_appareilsV1";
            this.CMB_appareilsV1.Size = new System.Drawing.Size(125, 23);
            this.CMB_appareilsV1.TabIndex = 17;
            this.CMB_appareilsV1.Tag = "";
            this.CMB_appareilsV1.Visible = false;
            this.CMB_appareilsV1.SelectedIndexChanged += new System.EventHandler(this.CMB_appareilsV1_SelectedIndexChanged);
            // 
            // AD_1
            // 
            this.AD_1.CouleurBordure = System.Drawing.Color.DarkGray;
            this.AD_1.CouleurDigit = System.Drawing.Color.Red;
            this.AD_1.Location = new System.Drawing.Point(249, 1);
            this.AD_1.Name = "AD_1";
            this.AD_1.SetOnClick = true;
            this.AD_1.Size = new System.Drawing.Size(304, 119);
            this.AD_1.TabIndex = 16;
            this.AD_1.Tag = "afficheurV1_1|afficheurV1_2|afficheurV1_3|afficheurV1_4";
            this.AD_1.Taille = 4;
            this.AD_1.Visible = false;
            // 
            // CMB_sondeV1
            // 
            this.CMB_sondeV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_sondeV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_sondeV1.FormattingEnabled = true;
            this.CMB_sondeV1.Items.AddRange(new object[] {
            "Aucune",
            "Sonde 1",
            "Sonde 2",
            "Module"});
            this.CMB_sondeV1.Location = new System.Drawing.Point(109, 9);
            this.CMB_sondeV1.Name = "CMB_sondeV1";
            this.CMB_sondeV1.Size = new System.Drawing.Size(125, 23);
            this.CMB_sondeV1.TabIndex = 15;
            this.CMB_sondeV1.Tag = "capteurV1";
            this.CMB_sondeV1.Visible = false;
            this.CMB_sondeV1.SelectedIndexChanged += new System.EventHandler(this.CMB_sondeV1_SelectedIndexChanged);
            // 
            // LBL_sondeV1
            // 
            this.LBL_sondeV1.Location = new System.Drawing.Point(3, 13);
            this.LBL_sondeV1.Name = "LBL_sondeV1";
            this.LBL_sondeV1.Size = new System.Drawing.Size(103, 14);
            this.LBL_sondeV1.TabIndex = 14;
            this.LBL_sondeV1.Tag = "capteurV1";
            this.LBL_sondeV1.Text = "Sonde voie 1 :";
            this.LBL_sondeV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_sondeV1.Visible = false;
            // 
            // TXB_nomAkiV1
            // 
            this.TXB_nomAkiV1.Location = new System.Drawing.Point(109, 67);
            this.TXB_nomAkiV1.Name = "TXB_nomAkiV1";
            this.TXB_nomAkiV1.Size = new System.Drawing.Size(125, 20);
            this.TXB_nomAkiV1.TabIndex = 13;
            this.TXB_nomAkiV1.Visible = false;
            // 
            // LBL_fixeNomV1
            // 
            this.LBL_fixeNomV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeNomV1.Location = new System.Drawing.Point(3, 70);
            this.LBL_fixeNomV1.Name = "LBL_fixeNomV1";
            this.LBL_fixeNomV1.Size = new System.Drawing.Size(104, 14);
            this.LBL_fixeNomV1.TabIndex = 12;
            this.LBL_fixeNomV1.Tag = "LCC S";
            this.LBL_fixeNomV1.Text = "Nom voie 1 :";
            this.LBL_fixeNomV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeNomV1.Visible = false;
            // 
            // LBL_fixeUniteV1
            // 
            this.LBL_fixeUniteV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeUniteV1.Location = new System.Drawing.Point(3, 42);
            this.LBL_fixeUniteV1.Name = "LBL_fixeUniteV1";
            this.LBL_fixeUniteV1.Size = new System.Drawing.Size(104, 14);
            this.LBL_fixeUniteV1.TabIndex = 2;
            this.LBL_fixeUniteV1.Tag = "uniteV1";
            this.LBL_fixeUniteV1.Text = "Unité voie 1 :";
            this.LBL_fixeUniteV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeUniteV1.Visible = false;
            // 
            // CMB_unitV1
            // 
            this.CMB_unitV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unitV1.FormattingEnabled = true;
            this.CMB_unitV1.Location = new System.Drawing.Point(109, 38);
            this.CMB_unitV1.Name = "CMB_unitV1";
            this.CMB_unitV1.Size = new System.Drawing.Size(125, 23);
            this.CMB_unitV1.TabIndex = 3;
            this.CMB_unitV1.Tag = "uniteV1";
            this.CMB_unitV1.Visible = false;
            this.CMB_unitV1.SelectedIndexChanged += new System.EventHandler(this.CMB_unit_SelectedIndexChanged);
            // 
            // DEVICECONFIG_VOIE_2
            // 
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.CMB_voieV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.AD_2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.CMB_appareilsV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.CMB_sondeV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.LBL_sondeV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.TXB_nomAkiV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.LBL_fixeNomV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.LBL_fixeUniteV2);
            this.DEVICECONFIG_VOIE_2.Controls.Add(this.CMB_unitV2);
            this.DEVICECONFIG_VOIE_2.Location = new System.Drawing.Point(0, 115);
            this.DEVICECONFIG_VOIE_2.Margin = new System.Windows.Forms.Padding(0);
            this.DEVICECONFIG_VOIE_2.Name = "DEVICECONFIG_VOIE_2";
            this.DEVICECONFIG_VOIE_2.Size = new System.Drawing.Size(556, 115);
            this.DEVICECONFIG_VOIE_2.TabIndex = 16;
            this.DEVICECONFIG_VOIE_2.Tag = "2";
            // 
            // CMB_voieV2
            // 
            this.CMB_voieV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_voieV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_voieV2.FormattingEnabled = true;
            this.CMB_voieV2.Location = new System.Drawing.Point(109, 36);
            this.CMB_voieV2.Name = "CMB_voieV2";
            this.CMB_voieV2.Size = new System.Drawing.Size(125, 23);
            this.CMB_voieV2.TabIndex = 20;
            this.CMB_voieV2.Tag = "";
            this.CMB_voieV2.Visible = false;
            // 
            // AD_2
            // 
            this.AD_2.CouleurBordure = System.Drawing.Color.DarkGray;
            this.AD_2.CouleurDigit = System.Drawing.Color.Red;
            this.AD_2.Location = new System.Drawing.Point(249, 4);
            this.AD_2.Name = "AD_2";
            this.AD_2.SetOnClick = true;
            this.AD_2.Size = new System.Drawing.Size(304, 119);
            this.AD_2.TabIndex = 18;
            this.AD_2.Tag = "afficheurV2_1|afficheurV2_2|afficheurV2_3|afficheurV2_4";
            this.AD_2.Taille = 4;
            this.AD_2.Visible = false;
            // 
            // CMB_appareilsV2
            // 
            this.CMB_appareilsV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_appareilsV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_appareilsV2.FormattingEnabled = true;
            this.CMB_appareilsV2.Location = new System.Drawing.Point(109, 8);
            this.CMB_appareilsV2.Name = "CMB_appareilsV2";
            this.CMB_appareilsV2.Size = new System.Drawing.Size(125, 23);
            this.CMB_appareilsV2.TabIndex = 19;
            this.CMB_appareilsV2.Tag = "";
            this.CMB_appareilsV2.Visible = false;
            this.CMB_appareilsV2.SelectedIndexChanged += new System.EventHandler(this.CMB_appareilsV2_SelectedIndexChanged);
            // 
            // CMB_sondeV2
            // 
            this.CMB_sondeV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_sondeV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_sondeV2.FormattingEnabled = true;
            this.CMB_sondeV2.Items.AddRange(new object[] {
            "Aucune",
            "Sonde 1",
            "Sonde 2",
            "Module"});
            this.CMB_sondeV2.Location = new System.Drawing.Point(109, 8);
            this.CMB_sondeV2.Name = "CMB_sondeV2";
            this.CMB_sondeV2.Size = new System.Drawing.Size(125, 23);
            this.CMB_sondeV2.TabIndex = 17;
            this.CMB_sondeV2.Tag = "capteurV2";
            this.CMB_sondeV2.Visible = false;
            this.CMB_sondeV2.SelectedIndexChanged += new System.EventHandler(this.CMB_sondeV2_SelectedIndexChanged);
            // 
            // LBL_sondeV2
            // 
            this.LBL_sondeV2.Location = new System.Drawing.Point(4, 12);
            this.LBL_sondeV2.Name = "LBL_sondeV2";
            this.LBL_sondeV2.Size = new System.Drawing.Size(102, 16);
            this.LBL_sondeV2.TabIndex = 16;
            this.LBL_sondeV2.Tag = "capteurV2";
            this.LBL_sondeV2.Text = "Sonde voie 2 :";
            this.LBL_sondeV2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBL_sondeV2.Visible = false;
            // 
            // TXB_nomAkiV2
            // 
            this.TXB_nomAkiV2.Location = new System.Drawing.Point(109, 65);
            this.TXB_nomAkiV2.Name = "TXB_nomAkiV2";
            this.TXB_nomAkiV2.Size = new System.Drawing.Size(125, 20);
            this.TXB_nomAkiV2.TabIndex = 15;
            this.TXB_nomAkiV2.Visible = false;
            // 
            // LBL_fixeNomV2
            // 
            this.LBL_fixeNomV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeNomV2.Location = new System.Drawing.Point(3, 68);
            this.LBL_fixeNomV2.Name = "LBL_fixeNomV2";
            this.LBL_fixeNomV2.Size = new System.Drawing.Size(104, 14);
            this.LBL_fixeNomV2.TabIndex = 14;
            this.LBL_fixeNomV2.Tag = "LCC S";
            this.LBL_fixeNomV2.Text = "Nom voie 2 :";
            this.LBL_fixeNomV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeNomV2.Visible = false;
            // 
            // LBL_fixeUniteV2
            // 
            this.LBL_fixeUniteV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeUniteV2.Location = new System.Drawing.Point(14, 39);
            this.LBL_fixeUniteV2.Name = "LBL_fixeUniteV2";
            this.LBL_fixeUniteV2.Size = new System.Drawing.Size(93, 15);
            this.LBL_fixeUniteV2.TabIndex = 4;
            this.LBL_fixeUniteV2.Tag = "uniteV2";
            this.LBL_fixeUniteV2.Text = "Unité voie 2 :";
            this.LBL_fixeUniteV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeUniteV2.Visible = false;
            // 
            // CMB_unitV2
            // 
            this.CMB_unitV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unitV2.FormattingEnabled = true;
            this.CMB_unitV2.Location = new System.Drawing.Point(109, 36);
            this.CMB_unitV2.Name = "CMB_unitV2";
            this.CMB_unitV2.Size = new System.Drawing.Size(125, 23);
            this.CMB_unitV2.TabIndex = 5;
            this.CMB_unitV2.Tag = "uniteV2";
            this.CMB_unitV2.Visible = false;
            this.CMB_unitV2.SelectedIndexChanged += new System.EventHandler(this.CMB_unit_SelectedIndexChanged);
            // 
            // DEVICECONFIG_VOIE_3
            // 
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.CMB_voieV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.AD_3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.CMB_appareilsV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.CMB_sondeV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.LBL_sondeV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.TXB_nomAkiV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.LBL_fixeNomV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.LBL_fixeUniteV3);
            this.DEVICECONFIG_VOIE_3.Controls.Add(this.CMB_unitV3);
            this.DEVICECONFIG_VOIE_3.Location = new System.Drawing.Point(0, 230);
            this.DEVICECONFIG_VOIE_3.Margin = new System.Windows.Forms.Padding(0);
            this.DEVICECONFIG_VOIE_3.Name = "DEVICECONFIG_VOIE_3";
            this.DEVICECONFIG_VOIE_3.Size = new System.Drawing.Size(556, 115);
            this.DEVICECONFIG_VOIE_3.TabIndex = 17;
            this.DEVICECONFIG_VOIE_3.Tag = "3";
            // 
            // CMB_voieV3
            // 
            this.CMB_voieV3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_voieV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_voieV3.FormattingEnabled = true;
            this.CMB_voieV3.Location = new System.Drawing.Point(110, 36);
            this.CMB_voieV3.Name = "CMB_voieV3";
            this.CMB_voieV3.Size = new System.Drawing.Size(125, 23);
            this.CMB_voieV3.TabIndex = 22;
            this.CMB_voieV3.Tag = "";
            this.CMB_voieV3.Visible = false;
            // 
            // AD_3
            // 
            this.AD_3.CouleurBordure = System.Drawing.Color.DarkGray;
            this.AD_3.CouleurDigit = System.Drawing.Color.Red;
            this.AD_3.Location = new System.Drawing.Point(249, 5);
            this.AD_3.Name = "AD_3";
            this.AD_3.SetOnClick = true;
            this.AD_3.Size = new System.Drawing.Size(304, 119);
            this.AD_3.TabIndex = 20;
            this.AD_3.Tag = "afficheurV3_1|afficheurV3_2|afficheurV3_3|afficheurV3_4";
            this.AD_3.Taille = 4;
            this.AD_3.Visible = false;
            // 
            // CMB_appareilsV3
            // 
            this.CMB_appareilsV3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_appareilsV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_appareilsV3.FormattingEnabled = true;
            this.CMB_appareilsV3.Location = new System.Drawing.Point(110, 7);
            this.CMB_appareilsV3.Name = "CMB_appareilsV3";
            this.CMB_appareilsV3.Size = new System.Drawing.Size(125, 23);
            this.CMB_appareilsV3.TabIndex = 21;
            this.CMB_appareilsV3.Tag = "";
            this.CMB_appareilsV3.Visible = false;
            this.CMB_appareilsV3.SelectedIndexChanged += new System.EventHandler(this.CMB_appareilsV3_SelectedIndexChanged);
            // 
            // CMB_sondeV3
            // 
            this.CMB_sondeV3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_sondeV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_sondeV3.FormattingEnabled = true;
            this.CMB_sondeV3.Items.AddRange(new object[] {
            "Aucune",
            "Sonde 1",
            "Sonde 2",
            "Module"});
            this.CMB_sondeV3.Location = new System.Drawing.Point(110, 7);
            this.CMB_sondeV3.Name = "CMB_sondeV3";
            this.CMB_sondeV3.Size = new System.Drawing.Size(125, 23);
            this.CMB_sondeV3.TabIndex = 19;
            this.CMB_sondeV3.Tag = "capteurV3";
            this.CMB_sondeV3.Visible = false;
            this.CMB_sondeV3.SelectedIndexChanged += new System.EventHandler(this.CMB_sondeV3_SelectedIndexChanged);
            // 
            // LBL_sondeV3
            // 
            this.LBL_sondeV3.Location = new System.Drawing.Point(5, 11);
            this.LBL_sondeV3.Name = "LBL_sondeV3";
            this.LBL_sondeV3.Size = new System.Drawing.Size(102, 17);
            this.LBL_sondeV3.TabIndex = 18;
            this.LBL_sondeV3.Tag = "capteurV3";
            this.LBL_sondeV3.Text = "Sonde voie 3 :";
            this.LBL_sondeV3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBL_sondeV3.Visible = false;
            // 
            // TXB_nomAkiV3
            // 
            this.TXB_nomAkiV3.Location = new System.Drawing.Point(110, 65);
            this.TXB_nomAkiV3.Name = "TXB_nomAkiV3";
            this.TXB_nomAkiV3.Size = new System.Drawing.Size(125, 20);
            this.TXB_nomAkiV3.TabIndex = 17;
            this.TXB_nomAkiV3.Visible = false;
            // 
            // LBL_fixeNomV3
            // 
            this.LBL_fixeNomV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeNomV3.Location = new System.Drawing.Point(3, 68);
            this.LBL_fixeNomV3.Name = "LBL_fixeNomV3";
            this.LBL_fixeNomV3.Size = new System.Drawing.Size(104, 14);
            this.LBL_fixeNomV3.TabIndex = 16;
            this.LBL_fixeNomV3.Tag = "LCC S";
            this.LBL_fixeNomV3.Text = "Nom voie 3 :";
            this.LBL_fixeNomV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeNomV3.Visible = false;
            // 
            // LBL_fixeUniteV3
            // 
            this.LBL_fixeUniteV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeUniteV3.Location = new System.Drawing.Point(9, 38);
            this.LBL_fixeUniteV3.Name = "LBL_fixeUniteV3";
            this.LBL_fixeUniteV3.Size = new System.Drawing.Size(98, 15);
            this.LBL_fixeUniteV3.TabIndex = 6;
            this.LBL_fixeUniteV3.Tag = "uniteV3";
            this.LBL_fixeUniteV3.Text = "Unité voie 3 :";
            this.LBL_fixeUniteV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeUniteV3.Visible = false;
            // 
            // CMB_unitV3
            // 
            this.CMB_unitV3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unitV3.FormattingEnabled = true;
            this.CMB_unitV3.Location = new System.Drawing.Point(110, 36);
            this.CMB_unitV3.Name = "CMB_unitV3";
            this.CMB_unitV3.Size = new System.Drawing.Size(125, 23);
            this.CMB_unitV3.TabIndex = 7;
            this.CMB_unitV3.Tag = "uniteV3";
            this.CMB_unitV3.Visible = false;
            this.CMB_unitV3.SelectedIndexChanged += new System.EventHandler(this.CMB_unit_SelectedIndexChanged);
            // 
            // DEVICECONFIG_VOIE_4
            // 
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.CMB_voieV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.AD_4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.CMB_appareilsV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.CMB_sondeV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.LBL_sondeV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.TXB_nomAkiV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.LBL_fixeNomV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.LBL_fixeUniteV4);
            this.DEVICECONFIG_VOIE_4.Controls.Add(this.CMB_unitV4);
            this.DEVICECONFIG_VOIE_4.Location = new System.Drawing.Point(0, 345);
            this.DEVICECONFIG_VOIE_4.Margin = new System.Windows.Forms.Padding(0);
            this.DEVICECONFIG_VOIE_4.Name = "DEVICECONFIG_VOIE_4";
            this.DEVICECONFIG_VOIE_4.Size = new System.Drawing.Size(556, 115);
            this.DEVICECONFIG_VOIE_4.TabIndex = 18;
            this.DEVICECONFIG_VOIE_4.Tag = "4";
            // 
            // CMB_voieV4
            // 
            this.CMB_voieV4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_voieV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_voieV4.FormattingEnabled = true;
            this.CMB_voieV4.Location = new System.Drawing.Point(109, 37);
            this.CMB_voieV4.Name = "CMB_voieV4";
            this.CMB_voieV4.Size = new System.Drawing.Size(125, 23);
            this.CMB_voieV4.TabIndex = 24;
            this.CMB_voieV4.Tag = "";
            this.CMB_voieV4.Visible = false;
            // 
            // AD_4
            // 
            this.AD_4.CouleurBordure = System.Drawing.Color.DarkGray;
            this.AD_4.CouleurDigit = System.Drawing.Color.Red;
            this.AD_4.Location = new System.Drawing.Point(249, 5);
            this.AD_4.Name = "AD_4";
            this.AD_4.SetOnClick = true;
            this.AD_4.Size = new System.Drawing.Size(304, 119);
            this.AD_4.TabIndex = 22;
            this.AD_4.Tag = "afficheurV4_1|afficheurV4_2|afficheurV4_3|afficheurV4_4";
            this.AD_4.Taille = 4;
            this.AD_4.Visible = false;
            // 
            // CMB_appareilsV4
            // 
            this.CMB_appareilsV4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_appareilsV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_appareilsV4.FormattingEnabled = true;
            this.CMB_appareilsV4.Location = new System.Drawing.Point(109, 9);
            this.CMB_appareilsV4.Name = "CMB_appareilsV4";
            this.CMB_appareilsV4.Size = new System.Drawing.Size(125, 23);
            this.CMB_appareilsV4.TabIndex = 23;
            this.CMB_appareilsV4.Tag = "";
            this.CMB_appareilsV4.Visible = false;
            this.CMB_appareilsV4.SelectedIndexChanged += new System.EventHandler(this.CMB_appareilsV4_SelectedIndexChanged);
            // 
            // CMB_sondeV4
            // 
            this.CMB_sondeV4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_sondeV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_sondeV4.FormattingEnabled = true;
            this.CMB_sondeV4.Items.AddRange(new object[] {
            "Aucune",
            "Sonde 1",
            "Sonde 2",
            "Module"});
            this.CMB_sondeV4.Location = new System.Drawing.Point(109, 9);
            this.CMB_sondeV4.Name = "CMB_sondeV4";
            this.CMB_sondeV4.Size = new System.Drawing.Size(125, 23);
            this.CMB_sondeV4.TabIndex = 21;
            this.CMB_sondeV4.Tag = "capteurV4";
            this.CMB_sondeV4.Visible = false;
            this.CMB_sondeV4.SelectedIndexChanged += new System.EventHandler(this.CMB_sondeV4_SelectedIndexChanged);
            // 
            // LBL_sondeV4
            // 
            this.LBL_sondeV4.Location = new System.Drawing.Point(7, 13);
            this.LBL_sondeV4.Name = "LBL_sondeV4";
            this.LBL_sondeV4.Size = new System.Drawing.Size(99, 15);
            this.LBL_sondeV4.TabIndex = 20;
            this.LBL_sondeV4.Tag = "capteurV4";
            this.LBL_sondeV4.Text = "Sonde voie 4 :";
            this.LBL_sondeV4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBL_sondeV4.Visible = false;
            // 
            // TXB_nomAkiV4
            // 
            this.TXB_nomAkiV4.Location = new System.Drawing.Point(109, 66);
            this.TXB_nomAkiV4.Name = "TXB_nomAkiV4";
            this.TXB_nomAkiV4.Size = new System.Drawing.Size(125, 20);
            this.TXB_nomAkiV4.TabIndex = 19;
            this.TXB_nomAkiV4.Visible = false;
            // 
            // LBL_fixeNomV4
            // 
            this.LBL_fixeNomV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeNomV4.Location = new System.Drawing.Point(3, 69);
            this.LBL_fixeNomV4.Name = "LBL_fixeNomV4";
            this.LBL_fixeNomV4.Size = new System.Drawing.Size(104, 14);
            this.LBL_fixeNomV4.TabIndex = 18;
            this.LBL_fixeNomV4.Tag = "LCC S";
            this.LBL_fixeNomV4.Text = "Nom voie 4 :";
            this.LBL_fixeNomV4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeNomV4.Visible = false;
            // 
            // LBL_fixeUniteV4
            // 
            this.LBL_fixeUniteV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeUniteV4.Location = new System.Drawing.Point(15, 41);
            this.LBL_fixeUniteV4.Name = "LBL_fixeUniteV4";
            this.LBL_fixeUniteV4.Size = new System.Drawing.Size(92, 15);
            this.LBL_fixeUniteV4.TabIndex = 8;
            this.LBL_fixeUniteV4.Tag = "uniteV4";
            this.LBL_fixeUniteV4.Text = "Unité voie 4 :";
            this.LBL_fixeUniteV4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeUniteV4.Visible = false;
            // 
            // CMB_unitV4
            // 
            this.CMB_unitV4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unitV4.FormattingEnabled = true;
            this.CMB_unitV4.Location = new System.Drawing.Point(109, 37);
            this.CMB_unitV4.Name = "CMB_unitV4";
            this.CMB_unitV4.Size = new System.Drawing.Size(125, 23);
            this.CMB_unitV4.TabIndex = 9;
            this.CMB_unitV4.Tag = "uniteV4";
            this.CMB_unitV4.Visible = false;
            this.CMB_unitV4.SelectedIndexChanged += new System.EventHandler(this.CMB_unit_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.BTN_stop);
            this.tabPage6.Controls.Add(this.BTN_start);
            this.tabPage6.Controls.Add(this.GB_lectureInstant);
            this.tabPage6.Controls.Add(this.GB_graphique);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(567, 458);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Mesure";
            this.tabPage6.UseVisualStyleBackColor = true;
        }
    }
}
