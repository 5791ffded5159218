namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_configuration_PF2013));
            this.LBL_nomSonde2.Text = "Designation :"; this.LBL_nomSonde2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_nomSonde2.Visible = false;
            
            
            this.GB_module.Controls.Add(this.TXB_dateEtalonnageModule);
            this.GB_module.Controls.Add(this.LBL_dateEtalonnageModule);
            this.GB_module.Controls.Add(this.TXB_versionModule);
            this.GB_module.Controls.Add(this.LBL_versionModule);
            this.GB_module.Controls.Add(this.TXB_numSerieModule);
            this.GB_module.Controls.Add(this.TXB_nomModule);
            this.GB_module.Controls.Add(this.LBL_numSerieModule);
            this.GB_module.Controls.Add(this.LBL_nomModule);
            this.GB_module.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_module.Location = new System.Drawing.Point(3, 324);
            this.GB_module.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.GB_module.Name = "GB_module";
            this.GB_module.Size = new System.Drawing.Size(277, 108);
            this.GB_module.TabIndex = 17;
            this.GB_module.TabStop = false;
            this.GB_module.Tag = "Code_M";
            this.GB_module.Text = "Module";this.GB_module.Visible = false;
            this.TXB_dateEtalonnageModule.BackColor = System.Drawing.Color.White;
            this.TXB_dateEtalonnageModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dateEtalonnageModule.Location = new System.Drawing.Point(126, 85);
            this.TXB_dateEtalonnageModule.Name = "TXB_dateEtalonnageModule";
            this.TXB_dateEtalonnageModule.ReadOnly = true;
            this.TXB_dateEtalonnageModule.Size = new System.Drawing.Size(139, 16);
            this.TXB_dateEtalonnageModule.TabIndex = 9;
            this.TXB_dateEtalonnageModule.Tag = "DateCertif_M";this.TXB_dateEtalonnageModule.Visible = false;
            this.LBL_dateEtalonnageModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_dateEtalonnageModule.Location = new System.Drawing.Point(7, 85);
            this.LBL_dateEtalonnageModule.Name = "LBL_dateEtalonnageModule";
            this.LBL_dateEtalonnageModule.Size = new System.Drawing.Size(114, 15);
            this.LBL_dateEtalonnageModule.TabIndex = 8;
            this.LBL_dateEtalonnageModule.Tag = "DateCertif_M";
            this.LBL_dateEtalonnageModule.Text = "Date d\'étalonnage :";
            this.LBL_dateEtalonnageModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_dateEtalonnageModule.Visible = false;
            this.TXB_versionModule.BackColor = System.Drawing.Color.White;
            this.TXB_versionModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_versionModule.Location = new System.Drawing.Point(126, 64);
            this.TXB_versionModule.Name = "TXB_versionModule";
            this.TXB_versionModule.ReadOnly = true;
            this.TXB_versionModule.Size = new System.Drawing.Size(139, 16);
            this.TXB_versionModule.TabIndex = 5;
            this.TXB_versionModule.Tag = "vSoft_M";this.TXB_versionModule.Visible = false;
            this.LBL_versionModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_versionModule.Location = new System.Drawing.Point(11, 64);
            this.LBL_versionModule.Name = "LBL_versionModule";
            this.LBL_versionModule.Size = new System.Drawing.Size(110, 15);
            this.LBL_versionModule.TabIndex = 4;
            this.LBL_versionModule.Tag = "vSoft_M";
            this.LBL_versionModule.Text = "Version :";
            this.LBL_versionModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_versionModule.Visible = false;
            this.TXB_numSerieModule.BackColor = System.Drawing.Color.White;
            this.TXB_numSerieModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_numSerieModule.Location = new System.Drawing.Point(126, 42);
            this.TXB_numSerieModule.Name = "TXB_numSerieModule";
            this.TXB_numSerieModule.ReadOnly = true;
            this.TXB_numSerieModule.Size = new System.Drawing.Size(139, 16);
            this.TXB_numSerieModule.TabIndex = 3;
            this.TXB_numSerieModule.Tag = "NumSerie_M";this.TXB_numSerieModule.Visible = false;
            this.TXB_nomModule.BackColor = System.Drawing.Color.White;
            this.TXB_nomModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nomModule.Location = new System.Drawing.Point(126, 20);
            this.TXB_nomModule.Name = "TXB_nomModule";
            this.TXB_nomModule.ReadOnly = true;
            this.TXB_nomModule.Size = new System.Drawing.Size(139, 16);
            this.TXB_nomModule.TabIndex = 2;
            this.TXB_nomModule.Tag = "Code_M";this.TXB_nomModule.Visible = false;
            this.TXB_nomModule.TextChanged += new System.EventHandler(this.TXB_nomSondeModule_TextChanged);
            this.LBL_numSerieModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_numSerieModule.Location = new System.Drawing.Point(11, 42);
            this.LBL_numSerieModule.Name = "LBL_numSerieModule";
            this.LBL_numSerieModule.Size = new System.Drawing.Size(110, 15);
            this.LBL_numSerieModule.TabIndex = 1;
            this.LBL_numSerieModule.Tag = "NumSerie_M";
            this.LBL_numSerieModule.Text = "N° de série :";
            this.LBL_numSerieModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_numSerieModule.Visible = false;
            this.LBL_nomModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomModule.Location = new System.Drawing.Point(11, 20);
            this.LBL_nomModule.Name = "LBL_nomModule";
            this.LBL_nomModule.Size = new System.Drawing.Size(110, 15);
            this.LBL_nomModule.TabIndex = 0;
            this.LBL_nomModule.Tag = "Code_M";
            this.LBL_nomModule.Text = "Designation :";
            this.LBL_nomModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_nomModule.Visible = false;
            
            this.GB_typeEntree.Controls.Add(this.RDB_analogOFF);
            this.GB_typeEntree.Controls.Add(this.RDB_numeriqueON);
            this.GB_typeEntree.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_typeEntree.Location = new System.Drawing.Point(286, 324);
            this.GB_typeEntree.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.GB_typeEntree.Name = "GB_typeEntree";
            this.GB_typeEntree.Size = new System.Drawing.Size(277, 108);
            this.GB_typeEntree.TabIndex = 12;
            this.GB_typeEntree.TabStop = false;
            this.GB_typeEntree.Tag = "typeEntree"; this.GB_typeEntree.Text = "Type entrée";this.GB_typeEntree.Visible =false;
            this.RDB_analogOFF.AutoSize = true;
            this.RDB_analogOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RDB_analogOFF.Location = new System.Drawing.Point(45, 60);
            this.RDB_analogOFF.Name = "RDB_analogOFF";
            this.RDB_analogOFF.Size = new System.Drawing.Size(87, 19);
            this.RDB_analogOFF.TabIndex = 17;
            this.RDB_analogOFF.Tag = "typeEntree"; this.RDB_analogOFF.Text = "Analogique";
            this.RDB_analogOFF.UseVisualStyleBackColor = true;this.RDB_analogOFF.Visible = false;
            this.RDB_numeriqueON.AutoSize = true;
            this.RDB_numeriqueON.Checked = true;
            this.RDB_numeriqueON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RDB_numeriqueON.Location = new System.Drawing.Point(45, 27);
            this.RDB_numeriqueON.Name = "RDB_numeriqueON";
            this.RDB_numeriqueON.Size = new System.Drawing.Size(87, 19);
            this.RDB_numeriqueON.TabIndex = 16;
            this.RDB_numeriqueON.TabStop = true;
            this.RDB_numeriqueON.Tag = "typeEntree"; this.RDB_numeriqueON.Text = "Numérique";
            this.RDB_numeriqueON.UseVisualStyleBackColor = true;this.RDB_numeriqueON.Visible = false;
            this.RDB_numeriqueON.CheckedChanged += new System.EventHandler(this.RDB_numeriqueON_CheckedChanged);
            
            this.GB_switch.Controls.Add(this.SWC_2);
            this.GB_switch.Controls.Add(this.LBL_switch2);
            this.GB_switch.Controls.Add(this.PB_configPC);
            this.GB_switch.Controls.Add(this.SWC_1);
            this.GB_switch.Controls.Add(this.LBL_switch1);
            this.GB_switch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_switch.Location = new System.Drawing.Point(3, 432);
            this.GB_switch.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.GB_switch.Name = "GB_switch";
            this.GB_switch.Size = new System.Drawing.Size(277, 108);
            this.GB_switch.TabIndex = 13;
            this.GB_switch.TabStop = false;
            this.GB_switch.Tag = "  "; this.GB_switch.Text = "Switch";this.GB_switch.Visible =false;
            this.SWC_2.ActiverClick = false;
            this.SWC_2.Bordure = true;
            this.SWC_2.Espacement = ((byte)(5));
            this.SWC_2.LargeurSwitch = ((byte)(15));
            this.SWC_2.Location = new System.Drawing.Point(161, 39);
            this.SWC_2.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.SWC_2.Name = "SWC_2";
            this.SWC_2.NombreSwitch = ((byte)(4));
            this.SWC_2.Orientation = CTRL_SwitchComplet.Type_Orientation.Verticale;
            this.SWC_2.Size = new System.Drawing.Size(79, 62);
            this.SWC_2.TabIndex = 4;
            this.SWC_2.Theme = CTRL_SwitchComplet.Type_Theme.Gris;
            this.LBL_switch2.AutoSize = true;
            this.LBL_switch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_switch2.Location = new System.Drawing.Point(175, 20);
            this.LBL_switch2.Name = "LBL_switch2";
            this.LBL_switch2.Size = new System.Drawing.Size(56, 13);
            this.LBL_switch2.TabIndex = 3;
            this.LBL_switch2.Text = "Switch 2";
            this.PB_configPC.Location = new System.Drawing.Point(194, 50);
            this.PB_configPC.Name = "PB_configPC";
            this.PB_configPC.Size = new System.Drawing.Size(36, 35);
            this.PB_configPC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_configPC.TabIndex = 5;
            this.PB_configPC.TabStop = false;this.PB_configPC.Visible = false;
            this.SWC_1.ActiverClick = false;
            this.SWC_1.Bordure = true;
            this.SWC_1.Espacement = ((byte)(5));
            this.SWC_1.LargeurSwitch = ((byte)(15));
            this.SWC_1.Location = new System.Drawing.Point(51, 39);
            this.SWC_1.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.SWC_1.Name = "SWC_1";
            this.SWC_1.NombreSwitch = ((byte)(4));
            this.SWC_1.Orientation = CTRL_SwitchComplet.Type_Orientation.Verticale;
            this.SWC_1.Size = new System.Drawing.Size(79, 62);
            this.SWC_1.TabIndex = 2;
            this.SWC_1.Theme = CTRL_SwitchComplet.Type_Theme.Gris;
            this.LBL_switch1.AutoSize = true;
            this.LBL_switch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_switch1.Location = new System.Drawing.Point(60, 20);
            this.LBL_switch1.Name = "LBL_switch1";
            this.LBL_switch1.Size = new System.Drawing.Size(56, 13);
            this.LBL_switch1.TabIndex = 1;
            this.LBL_switch1.Text = "Switch 1";
            
            this.GB_SortieAnalog.Controls.Add(this.LBL_typeSortie);
            this.GB_SortieAnalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_SortieAnalog.Location = new System.Drawing.Point(286, 432);
            this.GB_SortieAnalog.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.GB_SortieAnalog.Name = "GB_SortieAnalog";
            this.GB_SortieAnalog.Size = new System.Drawing.Size(277, 108);
            this.GB_SortieAnalog.TabIndex = 14;
            this.GB_SortieAnalog.TabStop = false;
            this.GB_SortieAnalog.Tag = "  typeSortie"; this.GB_SortieAnalog.Text = "Type sortie analogique";this.GB_SortieAnalog.Visible = false;
            this.LBL_typeSortie.AutoSize = true;
            this.LBL_typeSortie.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeSortie.Location = new System.Drawing.Point(30, 30);
            this.LBL_typeSortie.Name = "LBL_typeSortie";
            this.LBL_typeSortie.Size = new System.Drawing.Size(77, 20);
            this.LBL_typeSortie.TabIndex = 0;
            this.LBL_typeSortie.Tag = "typeSortie"; this.LBL_typeSortie.Text = "4 - 20 mA";
            
            this.GB_typeThermocouple.Controls.Add(this.LBL_typeThermocouple);
            this.GB_typeThermocouple.Controls.Add(this.CMB_typeThermocouple);
            this.GB_typeThermocouple.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_typeThermocouple.Location = new System.Drawing.Point(3, 540);
            this.GB_typeThermocouple.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.GB_typeThermocouple.Name = "GB_typeThermocouple";
            this.GB_typeThermocouple.Size = new System.Drawing.Size(277, 108);
            this.GB_typeThermocouple.TabIndex = 18;
            this.GB_typeThermocouple.TabStop = false;
            this.GB_typeThermocouple.Tag = "typeThermocouple";
            this.GB_typeThermocouple.Text = "Type thermocouple";this.GB_typeThermocouple.Visible = false;
            this.LBL_typeThermocouple.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeThermocouple.Location = new System.Drawing.Point(5, 46);
            this.LBL_typeThermocouple.Name = "LBL_typeThermocouple";
            this.LBL_typeThermocouple.Size = new System.Drawing.Size(86, 21);
            this.LBL_typeThermocouple.TabIndex = 1;
            this.LBL_typeThermocouple.Tag = "typeThermocouple";
            this.LBL_typeThermocouple.Text = "Type :"; this.LBL_typeThermocouple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_typeThermocouple.Visible = false;
            this.CMB_typeThermocouple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeThermocouple.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeThermocouple.FormattingEnabled = true;
            this.CMB_typeThermocouple.Items.AddRange(new object[] { "Type K", "Type T", "Type J", "Type N" });
            this.CMB_typeThermocouple.Location = new System.Drawing.Point(100, 46);
            this.CMB_typeThermocouple.Name = "CMB_typeThermocouple";
            this.CMB_typeThermocouple.Size = new System.Drawing.Size(161, 24);
            this.CMB_typeThermocouple.TabIndex = 0;
            this.CMB_typeThermocouple.Tag = "typeThermocouple";this.CMB_typeThermocouple.Visible = false;
            
            // 
            // PNL_alarme
            // 
            this.PNL_alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_alarme.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_alarme.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_alarme.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_alarme.BorderWidth = 2;
            this.PNL_alarme.Controls.Add(this.panel13);
            this.PNL_alarme.Controls.Add(this.label2);
            this.PNL_alarme.Controls.Add(this.label1);
            this.PNL_alarme.Controls.Add(this.panel2);
            this.PNL_alarme.Controls.Add(this.TC_alarmes);
            this.PNL_alarme.Image = null;
            this.PNL_alarme.Location = new System.Drawing.Point(118, 184);
            this.PNL_alarme.Name = "PNL_alarme";
            this.PNL_alarme.RayonArc = 1F;
            this.PNL_alarme.Shadow = false;
            this.PNL_alarme.Sizable = false;
            this.PNL_alarme.Size = new System.Drawing.Size(582, 521);
            this.PNL_alarme.TabIndex = 18;
            this.PNL_alarme.Title = "Alarmes";
            this.PNL_alarme.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.LEFT;
            this.PNL_alarme.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_alarme.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_alarme.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_alarme.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_alarme.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel13.BackColor = System.Drawing.Color.White;
            this.panel13.Controls.Add(this.RB_securiteAlarmes_ON);
            this.panel13.Controls.Add(this.RB_securiteAlarmes_OFF);
            this.panel13.Location = new System.Drawing.Point(409, 31);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(169, 37);
            this.panel13.TabIndex = 34; this.panel13.Tag = "securiteAlarme";this.panel13.Visible = false;
            this.RB_securiteAlarmes_ON.AutoSize = true;
            this.RB_securiteAlarmes_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarmes_ON.Location = new System.Drawing.Point(13, 8);
            this.RB_securiteAlarmes_ON.Name = "RB_securiteAlarmes_ON";
            this.RB_securiteAlarmes_ON.Size = new System.Drawing.Size(67, 19);
            this.RB_securiteAlarmes_ON.TabIndex = 11;
            this.RB_securiteAlarmes_ON.Tag = "securiteAlarme"; this.RB_securiteAlarmes_ON.Text = "Positive";
            this.RB_securiteAlarmes_ON.UseVisualStyleBackColor = true;
            // 
            // RB_securiteAlarmes_OFF
            // 
            this.RB_securiteAlarmes_OFF.AutoSize = true;
            this.RB_securiteAlarmes_OFF.Checked = true;
            this.RB_securiteAlarmes_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_securiteAlarmes_OFF.Location = new System.Drawing.Point(91, 8);
            this.RB_securiteAlarmes_OFF.Name = "RB_securiteAlarmes_OFF";
            this.RB_securiteAlarmes_OFF.Size = new System.Drawing.Size(73, 19);
            this.RB_securiteAlarmes_OFF.TabIndex = 12;
            this.RB_securiteAlarmes_OFF.TabStop = true;
            this.RB_securiteAlarmes_OFF.Tag = "securiteAlarme"; this.RB_securiteAlarmes_OFF.Text = "Négative";
            this.RB_securiteAlarmes_OFF.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(235, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 15);
            this.label2.TabIndex = 33;
            this.label2.Tag = "securiteAlarme"; this.label2.Text = "Sécurité des alarmes relais :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 15);
            this.label1.TabIndex = 31;
            this.label1.Tag = "beepAlarme"; this.label1.Text = "Alarmes sonore :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.RB_beepAlarmes_ON);
            this.panel2.Controls.Add(this.RB_beepAlarmes_OFF);
            this.panel2.Location = new System.Drawing.Point(102, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(127, 34);
            this.panel2.TabIndex = 32; this.panel2.Tag = "beepAlarme";this.panel2.Visible = false;
            // 
            // RB_beepAlarmes_ON
            // 
            this.RB_beepAlarmes_ON.AutoSize = true;
            this.RB_beepAlarmes_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarmes_ON.Location = new System.Drawing.Point(13, 10);
            this.RB_beepAlarmes_ON.Name = "RB_beepAlarmes_ON";
            this.RB_beepAlarmes_ON.Size = new System.Drawing.Size(43, 19);
            this.RB_beepAlarmes_ON.TabIndex = 22;
            this.RB_beepAlarmes_ON.Tag = "beepAlarme"; this.RB_beepAlarmes_ON.Text = "ON";
            this.RB_beepAlarmes_ON.UseVisualStyleBackColor = true;
            // 
            // RB_beepAlarmes_OFF
            // 
            this.RB_beepAlarmes_OFF.AutoSize = true;
            this.RB_beepAlarmes_OFF.Checked = true;
            this.RB_beepAlarmes_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarmes_OFF.Location = new System.Drawing.Point(70, 10);
            this.RB_beepAlarmes_OFF.Name = "RB_beepAlarmes_OFF";
            this.RB_beepAlarmes_OFF.Size = new System.Drawing.Size(48, 19);
            this.RB_beepAlarmes_OFF.TabIndex = 23;
            this.RB_beepAlarmes_OFF.TabStop = true;
            this.RB_beepAlarmes_OFF.Tag = "beepAlarme"; this.RB_beepAlarmes_OFF.Text = "OFF";
            this.RB_beepAlarmes_OFF.UseVisualStyleBackColor = true;
            // 
            // TC_alarmes
            // 
            this.TC_alarmes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TC_alarmes.Controls.Add(this.tabPage1);
            this.TC_alarmes.Controls.Add(this.tabPage2);
            this.TC_alarmes.Controls.Add(this.tabPage3);
            this.TC_alarmes.Controls.Add(this.tabPage4);
            this.TC_alarmes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TC_alarmes.Location = new System.Drawing.Point(6, 70);
            this.TC_alarmes.Name = "TC_alarmes";
            this.TC_alarmes.SelectedIndex = 0;
            this.TC_alarmes.Size = new System.Drawing.Size(570, 448);
            this.TC_alarmes.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.FLP_alarme1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(562, 420);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Alarme 1 ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FLP_alarme1
            // 
            this.FLP_alarme1.Controls.Add(this.PNL_voie1);
            this.FLP_alarme1.Controls.Add(this.PNL_mode1);
            this.FLP_alarme1.Controls.Add(this.PNL_condition1);
            this.FLP_alarme1.Controls.Add(this.PB_schematisation1);
            this.FLP_alarme1.Controls.Add(this.PNL_legendeR1);
            this.FLP_alarme1.Controls.Add(this.PNL_seuilTemp1);
            this.FLP_alarme1.Controls.Add(this.PNL_Securite1);
            this.FLP_alarme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLP_alarme1.Location = new System.Drawing.Point(3, 3);
            this.FLP_alarme1.Margin = new System.Windows.Forms.Padding(0);
            this.FLP_alarme1.Name = "FLP_alarme1";
            this.FLP_alarme1.Size = new System.Drawing.Size(556, 414);
            this.FLP_alarme1.TabIndex = 35;
            // 
            // PNL_voie1
            // 
            this.PNL_voie1.Controls.Add(this.label36);
            this.PNL_voie1.Controls.Add(this.NUD_voieRelais1);
            this.PNL_voie1.Controls.Add(this.LBL_unitAlarme1);
            this.PNL_voie1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_voie1.Location = new System.Drawing.Point(0, 0);
            this.PNL_voie1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_voie1.Name = "PNL_voie1";
            this.PNL_voie1.Size = new System.Drawing.Size(551, 25);
            this.PNL_voie1.TabIndex = 35;
            this.PNL_voie1.Tag = "voieAlarme1";this.PNL_voie1.Visible = false;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(7, 4);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(106, 15);
            this.label36.TabIndex = 0;
            this.label36.Tag = "voieAlarme1";
            this.label36.Text = "Voie :";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label36.Visible = false;
            // 
            // NUD_voieRelais1
            // 
            this.NUD_voieRelais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_voieRelais1.Location = new System.Drawing.Point(119, 2);
            this.NUD_voieRelais1.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.NUD_voieRelais1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_voieRelais1.Name = "NUD_voieRelais1";
            this.NUD_voieRelais1.Size = new System.Drawing.Size(134, 21);
            this.NUD_voieRelais1.TabIndex = 1;
            this.NUD_voieRelais1.Tag = "voieAlarme1";
            this.NUD_voieRelais1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_voieRelais1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});this.NUD_voieRelais1.Visible = false;
            // 
            // LBL_unitAlarme1
            // 
            this.LBL_unitAlarme1.AutoSize = true;
            this.LBL_unitAlarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitAlarme1.Location = new System.Drawing.Point(278, 4);
            this.LBL_unitAlarme1.Name = "LBL_unitAlarme1";
            this.LBL_unitAlarme1.Size = new System.Drawing.Size(48, 15);
            this.LBL_unitAlarme1.TabIndex = 2;
            this.LBL_unitAlarme1.Tag = "voieAlarme1";
            this.LBL_unitAlarme1.Text = "Aucune";this.LBL_unitAlarme1.Visible = false;
            // 
            // PNL_mode1
            // 
            this.PNL_mode1.Controls.Add(this.label44);
            this.PNL_mode1.Controls.Add(this.CMB_modeAlarme1);
            this.PNL_mode1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_mode1.Location = new System.Drawing.Point(0, 25);
            this.PNL_mode1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_mode1.Name = "PNL_mode1";
            this.PNL_mode1.Size = new System.Drawing.Size(551, 30);
            this.PNL_mode1.TabIndex = 37;
            this.PNL_mode1.Tag = "modeAlarme1";this.PNL_mode1.Visible = false;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(3, 7);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(110, 15);
            this.label44.TabIndex = 7;
            this.label44.Tag = "modeAlarme1";
            this.label44.Text = "Mode de l\'alarme :"; this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label44.Visible = false;
            // 
            // CMB_modeAlarme1
            // 
            this.CMB_modeAlarme1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_modeAlarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_modeAlarme1.FormattingEnabled = true;
            this.CMB_modeAlarme1.Items.AddRange(new object[] {
            "Pas d\'alarme",
            "Régulation (Seuil 1, seuil 2 et temporisation)",
            "Déclenchement front montant et temporisation",
            "Déclenchement front descendant et temporisation"});
            this.CMB_modeAlarme1.Location = new System.Drawing.Point(119, 3);
            this.CMB_modeAlarme1.Name = "CMB_modeAlarme1";
            this.CMB_modeAlarme1.Size = new System.Drawing.Size(350, 23);
            this.CMB_modeAlarme1.TabIndex = 8;
            this.CMB_modeAlarme1.Tag = "modeAlarme1"; this.CMB_modeAlarme1.Visible = false;
            // 
            // PNL_condition1
            // 
            this.PNL_condition1.Controls.Add(this.BTN_modifierConditions1);
            this.PNL_condition1.Controls.Add(this.NUD_ConditionsAlarme1);
            this.PNL_condition1.Controls.Add(this.label122);
            this.PNL_condition1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_condition1.Location = new System.Drawing.Point(0, 55);
            this.PNL_condition1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_condition1.Name = "PNL_condition1";
            this.PNL_condition1.Size = new System.Drawing.Size(551, 29);
            this.PNL_condition1.TabIndex = 36;
            this.PNL_condition1.Tag = "ConditionsAlarme1";this.PNL_condition1.Visible = false;
            // 
            // BTN_modifierConditions1
            // 
            this.BTN_modifierConditions1.Location = new System.Drawing.Point(119, 3);
            this.BTN_modifierConditions1.Name = "BTN_modifierConditions1";
            this.BTN_modifierConditions1.Size = new System.Drawing.Size(138, 23);
            this.BTN_modifierConditions1.TabIndex = 16;
            this.BTN_modifierConditions1.Tag = "ConditionsAlarme1"; this.BTN_modifierConditions1.Text = "Modifier conditions";
            this.BTN_modifierConditions1.UseVisualStyleBackColor = true;this.BTN_modifierConditions1.Visible = false;
            this.BTN_modifierConditions1.Click += new System.EventHandler(this.BTN_modifierConditions1_Click);
            // 
            // NUD_ConditionsAlarme1
            // 
            this.NUD_ConditionsAlarme1.Location = new System.Drawing.Point(120, 4);
            this.NUD_ConditionsAlarme1.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.NUD_ConditionsAlarme1.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.NUD_ConditionsAlarme1.Name = "NUD_ConditionsAlarme1";
            this.NUD_ConditionsAlarme1.Size = new System.Drawing.Size(135, 21);
            this.NUD_ConditionsAlarme1.TabIndex = 15;
            this.NUD_ConditionsAlarme1.Tag = "ConditionsAlarme1"; this.NUD_ConditionsAlarme1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;this.NUD_ConditionsAlarme1.Visible = false;
            // 
            // label122
            // 
            this.label122.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new System.Drawing.Point(15, 5);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(98, 15);
            this.label122.TabIndex = 13;
            this.label122.Tag = "ConditionsAlarme1"; this.label122.Text = "Conditions :";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label122.Visible = false;
            // 
            // PB_schematisation1
            // 
            this.PB_schematisation1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PB_schematisation1.Image = ((System.Drawing.Image)(resources.GetObject("PB_schematisation1.Image")));
            this.PB_schematisation1.Location = new System.Drawing.Point(0, 84);
            this.PB_schematisation1.Margin = new System.Windows.Forms.Padding(0);
            this.PB_schematisation1.Name = "PB_schematisation1";
            this.PB_schematisation1.Size = new System.Drawing.Size(350, 210);
            this.PB_schematisation1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_schematisation1.TabIndex = 32;
            this.PB_schematisation1.TabStop = false;this.PB_schematisation1.Visible = false;
            // 
            // PNL_legendeR1
            // 
            this.PNL_legendeR1.Controls.Add(this.LB_legendeR1);
            this.PNL_legendeR1.Location = new System.Drawing.Point(350, 84);
            this.PNL_legendeR1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_legendeR1.Name = "PNL_legendeR1";
            this.PNL_legendeR1.Size = new System.Drawing.Size(200, 210);
            this.PNL_legendeR1.TabIndex = 38;this.PNL_legendeR1.Visible = false;
            // 
            // LB_legendeR1
            // 
            this.LB_legendeR1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB_legendeR1.FormattingEnabled = true;
            this.LB_legendeR1.ItemHeight = 15;
            this.LB_legendeR1.Location = new System.Drawing.Point(4, 35);
            this.LB_legendeR1.Name = "LB_legendeR1";
            this.LB_legendeR1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LB_legendeR1.Size = new System.Drawing.Size(193, 165);
            this.LB_legendeR1.TabIndex = 0;
            // 
            // PNL_seuilTemp1
            // 
            this.PNL_seuilTemp1.Controls.Add(this.GB_seuilRelais1);
            this.PNL_seuilTemp1.Controls.Add(this.GB_tempoRelais1);
            this.PNL_seuilTemp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_seuilTemp1.Location = new System.Drawing.Point(0, 294);
            this.PNL_seuilTemp1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_seuilTemp1.Name = "PNL_seuilTemp1";
            this.PNL_seuilTemp1.Size = new System.Drawing.Size(551, 78);
            this.PNL_seuilTemp1.TabIndex = 33;
            this.PNL_seuilTemp1.Tag = "seuil1Alarme1|seuil2Alarme1|tempo1Alarme1|tempo2Alarme1";this.PNL_seuilTemp1.Visible = false;
            // 
            // GB_seuilRelais1
            // 
            this.GB_seuilRelais1.Controls.Add(this.LBL_unitSeuil2Alarme1);
            this.GB_seuilRelais1.Controls.Add(this.LBL_unitSeuil1Alarme1);
            this.GB_seuilRelais1.Controls.Add(this.NUD_seuil2Alarme1);
            this.GB_seuilRelais1.Controls.Add(this.NUD_seuil1Alarme1);
            this.GB_seuilRelais1.Controls.Add(this.LBL_fixeSeuilAlarme1);
            this.GB_seuilRelais1.Controls.Add(this.label38);
            this.GB_seuilRelais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_seuilRelais1.Location = new System.Drawing.Point(4, 3);
            this.GB_seuilRelais1.Name = "GB_seuilRelais1";
            this.GB_seuilRelais1.Size = new System.Drawing.Size(265, 70);
            this.GB_seuilRelais1.TabIndex = 3;
            this.GB_seuilRelais1.TabStop = false;
            this.GB_seuilRelais1.Tag = "seuil1Alarme1|seuil2Alarme1"; this.GB_seuilRelais1.Text = "Seuil";this.GB_seuilRelais1.Visible = false;
            // 
            // LBL_unitSeuil2Alarme1
            // 
            this.LBL_unitSeuil2Alarme1.AutoSize = true;
            this.LBL_unitSeuil2Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitSeuil2Alarme1.Location = new System.Drawing.Point(203, 42);
            this.LBL_unitSeuil2Alarme1.Name = "LBL_unitSeuil2Alarme1";
            this.LBL_unitSeuil2Alarme1.Size = new System.Drawing.Size(48, 15);
            this.LBL_unitSeuil2Alarme1.TabIndex = 6;
            this.LBL_unitSeuil2Alarme1.Tag = "seuil2Alarme1";
            this.LBL_unitSeuil2Alarme1.Text = "Aucune";this.LBL_unitSeuil2Alarme1.Visible = false;
            // 
            // LBL_unitSeuil1Alarme1
            // 
            this.LBL_unitSeuil1Alarme1.AutoSize = true;
            this.LBL_unitSeuil1Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitSeuil1Alarme1.Location = new System.Drawing.Point(203, 19);
            this.LBL_unitSeuil1Alarme1.Name = "LBL_unitSeuil1Alarme1";
            this.LBL_unitSeuil1Alarme1.Size = new System.Drawing.Size(48, 15);
            this.LBL_unitSeuil1Alarme1.TabIndex = 5;
            this.LBL_unitSeuil1Alarme1.Tag = "seuil1Alarme1";
            this.LBL_unitSeuil1Alarme1.Text = "Aucune";this.LBL_unitSeuil1Alarme1.Visible = false;
            // 
            // NUD_seuil2Alarme1
            // 
            this.NUD_seuil2Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_seuil2Alarme1.Location = new System.Drawing.Point(85, 41);
            this.NUD_seuil2Alarme1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_seuil2Alarme1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_seuil2Alarme1.Name = "NUD_seuil2Alarme1";
            this.NUD_seuil2Alarme1.Size = new System.Drawing.Size(103, 21);
            this.NUD_seuil2Alarme1.TabIndex = 4;
            this.NUD_seuil2Alarme1.Tag = "seuil2Alarme1"; this.NUD_seuil2Alarme1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;this.NUD_seuil2Alarme1.Visible = false;
            // 
            // NUD_seuil1Alarme1
            // 
            this.NUD_seuil1Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_seuil1Alarme1.Location = new System.Drawing.Point(85, 16);
            this.NUD_seuil1Alarme1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_seuil1Alarme1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_seuil1Alarme1.Name = "NUD_seuil1Alarme1";
            this.NUD_seuil1Alarme1.Size = new System.Drawing.Size(103, 21);
            this.NUD_seuil1Alarme1.TabIndex = 3;
            this.NUD_seuil1Alarme1.Tag = "seuil1Alarme1"; this.NUD_seuil1Alarme1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;this.NUD_seuil1Alarme1.Visible = false;
            // 
            // LBL_fixeSeuilAlarme1
            // 
            this.LBL_fixeSeuilAlarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeSeuilAlarme1.Location = new System.Drawing.Point(5, 43);
            this.LBL_fixeSeuilAlarme1.Name = "LBL_fixeSeuilAlarme1";
            this.LBL_fixeSeuilAlarme1.Size = new System.Drawing.Size(80, 15);
            this.LBL_fixeSeuilAlarme1.TabIndex = 2;
            this.LBL_fixeSeuilAlarme1.Tag = "seuil2Alarme1";
            this.LBL_fixeSeuilAlarme1.Text = "Seuil 2 :"; this.LBL_fixeSeuilAlarme1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.LBL_fixeSeuilAlarme1.Visible = false;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(5, 18);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 15);
            this.label38.TabIndex = 1;
            this.label38.Tag = "seuil1Alarme1";
            this.label38.Text = "Seuil 1 :"; this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label38.Visible = false;
            // 
            // GB_tempoRelais1
            // 
            this.GB_tempoRelais1.Controls.Add(this.label42);
            this.GB_tempoRelais1.Controls.Add(this.label8);
            this.GB_tempoRelais1.Controls.Add(this.NUD_tempo1Alarme1);
            this.GB_tempoRelais1.Controls.Add(this.NUD_tempo2Alarme1);
            this.GB_tempoRelais1.Controls.Add(this.label43);
            this.GB_tempoRelais1.Controls.Add(this.label11);
            this.GB_tempoRelais1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_tempoRelais1.Location = new System.Drawing.Point(276, 3);
            this.GB_tempoRelais1.Name = "GB_tempoRelais1";
            this.GB_tempoRelais1.Size = new System.Drawing.Size(258, 70);
            this.GB_tempoRelais1.TabIndex = 12;
            this.GB_tempoRelais1.TabStop = false;
            this.GB_tempoRelais1.Tag = "tempo1Alarme1|tempo2Alarme1";
            this.GB_tempoRelais1.Text = "Temporisation";this.GB_tempoRelais1.Visible = false;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(8, 18);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(113, 15);
            this.label42.TabIndex = 4;
            this.label42.Tag = "tempo1Alarme1";
            this.label42.Text = "Temporisation 1 :"; this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label42.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(216, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.TabIndex = 11;
            this.label8.Tag = "tempo2Alarme1"; this.label8.Text = "Sec.";
            // 
            // NUD_tempo1Alarme1
            // 
            this.NUD_tempo1Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_tempo1Alarme1.Location = new System.Drawing.Point(127, 16);
            this.NUD_tempo1Alarme1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_tempo1Alarme1.Name = "NUD_tempo1Alarme1";
            this.NUD_tempo1Alarme1.Size = new System.Drawing.Size(83, 21);
            this.NUD_tempo1Alarme1.TabIndex = 5;
            this.NUD_tempo1Alarme1.Tag = "tempo1Alarme1"; this.NUD_tempo1Alarme1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;this.NUD_tempo1Alarme1.Visible = false;
            // 
            // NUD_tempo2Alarme1
            // 
            this.NUD_tempo2Alarme1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_tempo2Alarme1.Location = new System.Drawing.Point(127, 42);
            this.NUD_tempo2Alarme1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_tempo2Alarme1.Name = "NUD_tempo2Alarme1";
            this.NUD_tempo2Alarme1.Size = new System.Drawing.Size(83, 21);
            this.NUD_tempo2Alarme1.TabIndex = 10;
            this.NUD_tempo2Alarme1.Tag = "tempo2Alarme1"; this.NUD_tempo2Alarme1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(216, 18);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(31, 15);
            this.label43.TabIndex = 6;
            this.label43.Tag = "tempo1Alarme1"; this.label43.Text = "Sec.";this.label43.Visible = false;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(10, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 15);
            this.label11.TabIndex = 9;
            this.label11.Tag = "tempo2Alarme1";
            this.label11.Text = "Temporisation 2 :"; this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_Securite1
            // 
            this.PNL_Securite1.Controls.Add(this.label34);
            this.PNL_Securite1.Controls.Add(this.panel8);
            this.PNL_Securite1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_Securite1.Location = new System.Drawing.Point(0, 372);
            this.PNL_Securite1.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_Securite1.Name = "PNL_Securite1";
            this.PNL_Securite1.Size = new System.Drawing.Size(551, 40);
            this.PNL_Securite1.TabIndex = 34;
            this.PNL_Securite1.Tag = "AlarmeSonore1";this.PNL_Securite1.Visible = false;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(3, 15);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(99, 15);
            this.label34.TabIndex = 7;
            this.label34.Tag = "AlarmeSonore1"; this.label34.Text = "Alarmes sonore :";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label34.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.RB_beepAlarme1_ON);
            this.panel8.Controls.Add(this.RB_beepAlarme1_OFF);
            this.panel8.Location = new System.Drawing.Point(102, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(113, 34);
            this.panel8.TabIndex = 30;
            this.panel8.Tag = "AlarmeSonore1";this.panel8.Visible = false;
            // 
            // RB_beepAlarme1_ON
            // 
            this.RB_beepAlarme1_ON.AutoSize = true;
            this.RB_beepAlarme1_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarme1_ON.Location = new System.Drawing.Point(13, 10);
            this.RB_beepAlarme1_ON.Name = "RB_beepAlarme1_ON";
            this.RB_beepAlarme1_ON.Size = new System.Drawing.Size(43, 19);
            this.RB_beepAlarme1_ON.TabIndex = 22;
            this.RB_beepAlarme1_ON.Tag = "AlarmeSonore1"; this.RB_beepAlarme1_ON.Text = "ON";
            this.RB_beepAlarme1_ON.UseVisualStyleBackColor = true;
            // 
            // RB_beepAlarme1_OFF
            // 
            this.RB_beepAlarme1_OFF.AutoSize = true;
            this.RB_beepAlarme1_OFF.Checked = true;
            this.RB_beepAlarme1_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_beepAlarme1_OFF.Location = new System.Drawing.Point(61, 10);
            this.RB_beepAlarme1_OFF.Name = "RB_beepAlarme1_OFF";
            this.RB_beepAlarme1_OFF.Size = new System.Drawing.Size(48, 19);
            this.RB_beepAlarme1_OFF.TabIndex = 23;
            this.RB_beepAlarme1_OFF.TabStop = true;
            this.RB_beepAlarme1_OFF.Tag = "AlarmeSonore1"; this.RB_beepAlarme1_OFF.Text = "OFF";
            this.RB_beepAlarme1_OFF.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.flowLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(562, 420);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Alarme 2 ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.PNL_mode2);
            this.flowLayoutPanel1.Controls.Add(this.PNL_condition2);
            this.flowLayoutPanel1.Controls.Add(this.PB_schematisation2);
            this.flowLayoutPanel1.Controls.Add(this.PNL_legendeR2);
            this.flowLayoutPanel1.Controls.Add(this.PNL_seuilTemp2);
            this.flowLayoutPanel1.Controls.Add(this.PNL_Securite2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(556, 414);
            this.flowLayoutPanel1.TabIndex = 36;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.NUD_voieRelais2);
            this.panel4.Controls.Add(this.LBL_unitAlarme2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(550, 25);
            this.panel4.TabIndex = 35;
            this.panel4.Tag = "voieAlarme2";this.panel4.Visible = false;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(6, 3);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(107, 17);
            this.label45.TabIndex = 0;
            this.label45.Tag = "voieAlarme1";
            this.label45.Text = "Voie :";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label45.Visible = false;
            // 
            // NUD_voieRelais2
            // 
            this.NUD_voieRelais2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_voieRelais2.Location = new System.Drawing.Point(119, 2);
            this.NUD_voieRelais2.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.NUD_voieRelais2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_voieRelais2.Name = "NUD_voieRelais2";
            this.NUD_voieRelais2.Size = new System.Drawing.Size(134, 21);
            this.NUD_voieRelais2.TabIndex = 1;
            this.NUD_voieRelais2.Tag = "voieAlarme2"; this.NUD_voieRelais2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_voieRelais2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});this.NUD_voieRelais2.Visible = false;
            // 
            // LBL_unitAlarme2
            // 
            this.LBL_unitAlarme2.AutoSize = true;
            this.LBL_unitAlarme2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitAlarme2.Location = new System.Drawing.Point(278, 4);
            this.LBL_unitAlarme2.Name = "LBL_unitAlarme2";
            this.LBL_unitAlarme2.Size = new System.Drawing.Size(48, 15);
            this.LBL_unitAlarme2.TabIndex = 2;
            this.LBL_unitAlarme2.Tag = "voieAlarme1";
            this.LBL_unitAlarme2.Text = "Aucune";this.LBL_unitAlarme2.Visible = false;
            // 
            // PNL_mode2
            // 
            this.PNL_mode2.Controls.Add(this.label48);
            this.PNL_mode2.Controls.Add(this.CMB_modeAlarme2);
            this.PNL_mode2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_mode2.Location = new System.Drawing.Point(0, 25);
            this.PNL_mode2.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_mode2.Name = "PNL_mode2";
            this.PNL_mode2.Size = new System.Drawing.Size(550, 30);
            this.PNL_mode2.TabIndex = 37;
            this.PNL_mode2.Tag = "modeAlarme2";this.PNL_mode2.Visible = false;
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(3, 7);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(110, 15);
            this.label48.TabIndex = 7;
            this.label48.Tag = "modeAlarme1";
            this.label48.Text = "Mode de l\'alarme :"; this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label48.Visible = false;
            // 
            // CMB_modeAlarme2
            // 
            this.CMB_modeAlarme2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_modeAlarme2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_modeAlarme2.FormattingEnabled = true;
            this.CMB_modeAlarme2.Items.AddRange(new object[] {
            "Pas d\'alarme",
            "Régulation (Seuil 1, seuil 2 et temporisation)",
            "Déclenchement front montant et temporisation",
            "Déclenchement front descendant et temporisation"});
            this.CMB_modeAlarme2.Location = new System.Drawing.Point(119, 3);
            this.CMB_modeAlarme2.Name = "CMB_modeAlarme2";
            this.CMB_modeAlarme2.Size = new System.Drawing.Size(350, 23);
            this.CMB_modeAlarme2.TabIndex = 8;
            this.CMB_modeAlarme2.Tag = "modeAlarme2"; this.CMB_modeAlarme2.Visible = false;
            // 
            // PNL_condition2
            // 
            this.PNL_condition2.Controls.Add(this.BTN_modifierConditions2);
            this.PNL_condition2.Controls.Add(this.NUD_ConditionsAlarme2);
            this.PNL_condition2.Controls.Add(this.label47);
            this.PNL_condition2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_condition2.Location = new System.Drawing.Point(0, 55);
            this.PNL_condition2.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_condition2.Name = "PNL_condition2";
            this.PNL_condition2.Size = new System.Drawing.Size(550, 29);
            this.PNL_condition2.TabIndex = 36;
            this.PNL_condition2.Tag = "ConditionsAlarme2";this.PNL_condition2.Visible = false;
            // 
            // BTN_modifierConditions2
            // 
            this.BTN_modifierConditions2.Location = new System.Drawing.Point(119, 3);
            this.BTN_modifierConditions2.Name = "BTN_modifierConditions2";
            this.BTN_modifierConditions2.Size = new System.Drawing.Size(138, 23);
            this.BTN_modifierConditions2.TabIndex = 18;
            this.BTN_modifierConditions2.Tag = "ConditionsAlarme2"; this.BTN_modifierConditions2.Text = "Modifier conditions";
            this.BTN_modifierConditions2.UseVisualStyleBackColor = true;this.BTN_modifierConditions2.Visible = false;
            this.BTN_modifierConditions2.Click += new System.EventHandler(this.BTN_modifierConditions2_Click);
            // 
            // NUD_ConditionsAlarme2
            // 
            this.NUD_ConditionsAlarme2.Location = new System.Drawing.Point(120, 3);
            this.NUD_ConditionsAlarme2.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.NUD_ConditionsAlarme2.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.NUD_ConditionsAlarme2.Name = "NUD_ConditionsAlarme2";
            this.NUD_ConditionsAlarme2.Size = new System.Drawing.Size(135, 21);
            this.NUD_ConditionsAlarme2.TabIndex = 17;
            this.NUD_ConditionsAlarme2.Tag = "ConditionsAlarme2"; this.NUD_ConditionsAlarme2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;this.NUD_ConditionsAlarme2.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(42, 5);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(71, 15);
            this.label47.TabIndex = 13;
            this.label47.Tag = "ConditionsAlarme2"; this.label47.Text = "Conditions :";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;this.label47.Visible = false;
            // 
            // PB_schematisation2
            // 
            this.PB_schematisation2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PB_schematisation2.Image = ((System.Drawing.Image)(resources.GetObject("PB_schematisation2.Image")));
            this.PB_schematisation2.Location = new System.Drawing.Point(0, 84);
            this.PB_schematisation2.Margin = new System.Windows.Forms.Padding(0);
            this.PB_schematisation2.Name = "PB_schematisation2";
            this.PB_schematisation2.Size = new System.Drawing.Size(350, 210);
            this.PB_schematisation2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_schematisation2.TabIndex = 32;
            this.PB_schematisation2.TabStop = false;this.PB_schematisation2.Visible = false;
            // 
            // PNL_legendeR2
            // 
            this.PNL_legendeR2.Controls.Add(this.LB_legendeR2);
            this.PNL_legendeR2.Location = new System.Drawing.Point(350, 84);
            this.PNL_legendeR2.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_legendeR2.Name = "PNL_legendeR2";
            this.PNL_legendeR2.Size = new System.Drawing.Size(200, 210);
            this.PNL_legendeR2.TabIndex = 39;this.PNL_legendeR2.Visible = false;
            // 
            // LB_legendeR2
            // 
            this.LB_legendeR2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB_legendeR2.FormattingEnabled = true;
            this.LB_legendeR2.ItemHeight = 15;
        }
    }
}
