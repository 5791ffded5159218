namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013
    {
        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.NUD_pAtmo_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_pAtmo_S1.Visible = false;

            this.NUD_Altitude_S1.DecimalPlaces = 1;
            this.NUD_Altitude_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Altitude_S1.Location = new System.Drawing.Point(106, 47);
            this.NUD_Altitude_S1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_Altitude_S1.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.NUD_Altitude_S1.Name = "NUD_Altitude_S1";
            this.NUD_Altitude_S1.Size = new System.Drawing.Size(92, 21);
            this.NUD_Altitude_S1.TabIndex = 28;
            this.NUD_Altitude_S1.Tag = "Altitude_S1";
            this.NUD_Altitude_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Altitude_S1.Visible = false;
            
            // 
            // LBL_uniteAltitude_S1
            // 
            this.LBL_uniteAltitude_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_uniteAltitude_S1.Location = new System.Drawing.Point(213, 49);
            this.LBL_uniteAltitude_S1.Name = "LBL_uniteAltitude_S1";
            this.LBL_uniteAltitude_S1.Size = new System.Drawing.Size(55, 19);
            this.LBL_uniteAltitude_S1.TabIndex = 29;
            this.LBL_uniteAltitude_S1.Tag = "Altitude_S1";
            this.LBL_uniteAltitude_S1.Text = "m";
            
            // 
            // LBL_unitepAtmo_S1
            // 
            this.LBL_unitepAtmo_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitepAtmo_S1.Location = new System.Drawing.Point(213, 49);
            this.LBL_unitepAtmo_S1.Name = "LBL_unitepAtmo_S1";
            this.LBL_unitepAtmo_S1.Size = new System.Drawing.Size(55, 19);
            this.LBL_unitepAtmo_S1.TabIndex = 33;
            this.LBL_unitepAtmo_S1.Tag = "pressionAtmoCompensation_S1";
            this.LBL_unitepAtmo_S1.Text = "hpa";
            this.LBL_unitepAtmo_S1.Visible = false;
            // 
            // GB_compensation_S2
            // 
            this.GB_compensation_S2.Controls.Add(this.LBL_altitude_S2);
            this.GB_compensation_S2.Controls.Add(this.CMB_unitPAtmo_S2);
            this.GB_compensation_S2.Controls.Add(this.LBL_uniteAltitude_S2);
            this.GB_compensation_S2.Controls.Add(this.NUD_pAtmo_S2);
            this.GB_compensation_S2.Controls.Add(this.NUD_Altitude_S2);
            this.GB_compensation_S2.Controls.Add(this.LBL_unitepAtmo_S2);
            this.GB_compensation_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_compensation_S2.Location = new System.Drawing.Point(3, 406);
            this.GB_compensation_S2.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.GB_compensation_S2.Name = "GB_compensation_S2";
            this.GB_compensation_S2.Size = new System.Drawing.Size(275, 75);
            this.GB_compensation_S2.TabIndex = 7;
            this.GB_compensation_S2.TabStop = false;
            this.GB_compensation_S2.Tag = "Altitude_S2|UniteCompensationPressionAtmo_S2";
            this.GB_compensation_S2.Text = "Compensation sonde 2";
            this.GB_compensation_S2.Visible = false;
            // 
            // LBL_altitude_S2
            // 
            this.LBL_altitude_S2.AutoSize = true;
            this.LBL_altitude_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_altitude_S2.Location = new System.Drawing.Point(6, 22);
            this.LBL_altitude_S2.Name = "LBL_altitude_S2";
            this.LBL_altitude_S2.Size = new System.Drawing.Size(190, 15);
            this.LBL_altitude_S2.TabIndex = 26;
            this.LBL_altitude_S2.Tag = "Altitude_S2|UniteCompensationPressionAtmo_S2";
            this.LBL_altitude_S2.Text = "Altitude / Pression atmosphèrique";
            this.LBL_altitude_S2.Visible = false;
            // 
            // CMB_unitPAtmo_S2
            // 
            this.CMB_unitPAtmo_S2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitPAtmo_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unitPAtmo_S2.FormattingEnabled = true;
            this.CMB_unitPAtmo_S2.Items.AddRange(new object[] {
            "hPa",
            "mbar",
            "mmHg",
            "m (Altitude)"});
            this.CMB_unitPAtmo_S2.Location = new System.Drawing.Point(9, 48);
            this.CMB_unitPAtmo_S2.Name = "CMB_unitPAtmo_S2";
            this.CMB_unitPAtmo_S2.Size = new System.Drawing.Size(92, 21);
            this.CMB_unitPAtmo_S2.TabIndex = 24;
            this.CMB_unitPAtmo_S2.Tag = "UniteCompensationPressionAtmo_S2";
            this.CMB_unitPAtmo_S2.Visible = false;
            this.CMB_unitPAtmo_S2.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // LBL_uniteAltitude_S2
            // 
            this.LBL_uniteAltitude_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_uniteAltitude_S2.Location = new System.Drawing.Point(214, 50);
            this.LBL_uniteAltitude_S2.Name = "LBL_uniteAltitude_S2";
            this.LBL_uniteAltitude_S2.Size = new System.Drawing.Size(55, 19);
            this.LBL_uniteAltitude_S2.TabIndex = 22;
            this.LBL_uniteAltitude_S2.Tag = "Altitude_S2";
            this.LBL_uniteAltitude_S2.Text = "m";
            // 
            // NUD_pAtmo_S2
            // 
            this.NUD_pAtmo_S2.DecimalPlaces = 1;
            this.NUD_pAtmo_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_pAtmo_S2.Location = new System.Drawing.Point(107, 48);
            this.NUD_pAtmo_S2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_pAtmo_S2.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.NUD_pAtmo_S2.Name = "NUD_pAtmo_S2";
            this.NUD_pAtmo_S2.Size = new System.Drawing.Size(92, 21);
            this.NUD_pAtmo_S2.TabIndex = 26;
            this.NUD_pAtmo_S2.Tag = "pressionAtmoCompensation_S2";
            this.NUD_pAtmo_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_pAtmo_S2.Visible = false;
            // 
            // NUD_Altitude_S2
            // 
            this.NUD_Altitude_S2.DecimalPlaces = 1;
            this.NUD_Altitude_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Altitude_S2.Location = new System.Drawing.Point(107, 48);
            this.NUD_Altitude_S2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NUD_Altitude_S2.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.NUD_Altitude_S2.Name = "NUD_Altitude_S2";
            this.NUD_Altitude_S2.Size = new System.Drawing.Size(92, 21);
            this.NUD_Altitude_S2.TabIndex = 21;
            this.NUD_Altitude_S2.Tag = "Altitude_S2";
            this.NUD_Altitude_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Altitude_S2.Visible = false;
            // 
            // LBL_unitepAtmo_S2
            // 
            this.LBL_unitepAtmo_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_unitepAtmo_S2.Location = new System.Drawing.Point(214, 50);
            this.LBL_unitepAtmo_S2.Name = "LBL_unitepAtmo_S2";
            this.LBL_unitepAtmo_S2.Size = new System.Drawing.Size(55, 19);
            this.LBL_unitepAtmo_S2.TabIndex = 27;
            this.LBL_unitepAtmo_S2.Tag = "pressionAtmoCompensation_S2";
            this.LBL_unitepAtmo_S2.Text = "hpa";
            this.LBL_unitepAtmo_S2.Visible = false;
            // 
            // PNL_es
            // 
            this.PNL_es.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_es.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_es.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_es.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_es.BorderWidth = 2;
            this.PNL_es.Controls.Add(this.FLP_es);
            this.PNL_es.Image = null;
            this.PNL_es.Location = new System.Drawing.Point(118, 184);
            this.PNL_es.Name = "PNL_es";
            this.PNL_es.RayonArc = 1F;
            this.PNL_es.Shadow = false;
            this.PNL_es.Sizable = false;
            this.PNL_es.Size = new System.Drawing.Size(582, 521);
            this.PNL_es.TabIndex = 13;
            this.PNL_es.Title = "E/S Analogiques";
            this.PNL_es.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.left;
            this.PNL_es.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_es.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_es.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_es.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_es.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            // 
            // FLP_es
            // 
            this.FLP_es.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_es.BackColor = System.Drawing.Color.White;
            this.FLP_es.Controls.Add(this.PNL_typeSortie);
            this.FLP_es.Controls.Add(this.GB_entreV1);
            this.FLP_es.Controls.Add(this.GB_entreV2);
            this.FLP_es.Controls.Add(this.GB_entreV3);
            this.FLP_es.Controls.Add(this.GB_sortieV1);
            this.FLP_es.Controls.Add(this.GB_sortieV2);
            this.FLP_es.Controls.Add(this.GB_sortieV3);
            this.FLP_es.Controls.Add(this.GB_sortieV4);
            this.FLP_es.Location = new System.Drawing.Point(7, 34);
            this.FLP_es.Name = "FLP_es";
            this.FLP_es.Size = new System.Drawing.Size(568, 481);
            this.FLP_es.TabIndex = 12;
            // 
            // PNL_typeSortie
            // 
            this.PNL_typeSortie.Controls.Add(this.label107);
            this.PNL_typeSortie.Controls.Add(this.CMB_typeSortieAnalog);
            this.PNL_typeSortie.Location = new System.Drawing.Point(3, 3);
            this.PNL_typeSortie.Name = "PNL_typeSortie";
            this.PNL_typeSortie.Size = new System.Drawing.Size(563, 37);
            this.PNL_typeSortie.TabIndex = 13;
            this.PNL_typeSortie.Tag = "TypeSortie";
            this.PNL_typeSortie.Visible = false;
            // 
            // label107
            // 
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.Location = new System.Drawing.Point(11, 10);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(167, 16);
            this.label107.TabIndex = 7;
            this.label107.Tag = "TypeSortie";
            this.label107.Text = "Type de sortie analogiques :";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label107.Visible = false;
            // 
            // CMB_typeSortieAnalog
            // 
            this.CMB_typeSortieAnalog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeSortieAnalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeSortieAnalog.FormattingEnabled = true;
            this.CMB_typeSortieAnalog.Items.AddRange(new object[] {
            "0 - 5 V",
            "0 - 10 V",
            "0 - 20 mA",
            "4 - 20 mA"});
            this.CMB_typeSortieAnalog.Location = new System.Drawing.Point(187, 7);
            this.CMB_typeSortieAnalog.Name = "CMB_typeSortieAnalog";
            this.CMB_typeSortieAnalog.Size = new System.Drawing.Size(127, 23);
            this.CMB_typeSortieAnalog.TabIndex = 11;
            this.CMB_typeSortieAnalog.Tag = "TypeSortie";
            this.CMB_typeSortieAnalog.Visible = false;
            // 
            // GB_entreV1
            // 
            this.GB_entreV1.Controls.Add(this.CMB_typeEntre1);
            this.GB_entreV1.Controls.Add(this.LBL_fixeTypeEntre1);
            this.GB_entreV1.Controls.Add(this.CMB_posVirV1);
            this.GB_entreV1.Controls.Add(this.LBL_posVirguleV1);
            this.GB_entreV1.Controls.Add(this.radioButton1);
            this.GB_entreV1.Controls.Add(this.radioButton2);
            this.GB_entreV1.Controls.Add(this.label30);
            this.GB_entreV1.Controls.Add(this.LBL_UmaxEntreV1);
            this.GB_entreV1.Controls.Add(this.LBL_UminEntreV1);
            this.GB_entreV1.Controls.Add(this.NUD_maxEntreV1);
            this.GB_entreV1.Controls.Add(this.NUD_minEntreV1);
            this.GB_entreV1.Controls.Add(this.LBL_maxEntreV1);
            this.GB_entreV1.Controls.Add(this.LBL_minEntreV1);
            this.GB_entreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_entreV1.Location = new System.Drawing.Point(3, 46);
            this.GB_entreV1.Name = "GB_entreV1";
            this.GB_entreV1.Size = new System.Drawing.Size(563, 75);
            this.GB_entreV1.TabIndex = 14;
            this.GB_entreV1.TabStop = false;
            this.GB_entreV1.Tag = "";
            this.GB_entreV1.Text = "Entrée analogique voie 1";
            this.GB_entreV1.Visible = false;
            // 
            // CMB_typeEntre1
            // 
            this.CMB_typeEntre1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeEntre1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeEntre1.FormattingEnabled = true;
            this.CMB_typeEntre1.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V",
            "0 - 2.5 V"});
            this.CMB_typeEntre1.Location = new System.Drawing.Point(140, 20);
            this.CMB_typeEntre1.Name = "CMB_typeEntre1";
            this.CMB_typeEntre1.Size = new System.Drawing.Size(95, 23);
            this.CMB_typeEntre1.TabIndex = 13;
            this.CMB_typeEntre1.Tag = "TypeEntre1";
            this.CMB_typeEntre1.Visible = false;
            // 
            // LBL_fixeTypeEntre1
            // 
            this.LBL_fixeTypeEntre1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeTypeEntre1.Location = new System.Drawing.Point(9, 22);
            this.LBL_fixeTypeEntre1.Name = "LBL_fixeTypeEntre1";
            this.LBL_fixeTypeEntre1.Size = new System.Drawing.Size(125, 15);
            this.LBL_fixeTypeEntre1.TabIndex = 12;
            this.LBL_fixeTypeEntre1.Tag = "TypeEntre1";
            this.LBL_fixeTypeEntre1.Text = "Type :";
            this.LBL_fixeTypeEntre1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeTypeEntre1.Visible = false;
            // 
            // CMB_posVirV1
            // 
            this.CMB_posVirV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_posVirV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_posVirV1.FormattingEnabled = true;
            this.CMB_posVirV1.Items.AddRange(new object[] {
            "0",
            "0,0",
            "0,00",
            "0,000"});
            this.CMB_posVirV1.Location = new System.Drawing.Point(140, 45);
            this.CMB_posVirV1.Name = "CMB_posVirV1";
            this.CMB_posVirV1.Size = new System.Drawing.Size(95, 23);
            this.CMB_posVirV1.TabIndex = 10;
            this.CMB_posVirV1.Tag = "virguleV1";
            this.CMB_posVirV1.Visible = false;
            this.CMB_posVirV1.SelectedIndexChanged += new System.EventHandler(this.CMB_posVirV1_SelectedIndexChanged);
            // 
            // LBL_posVirguleV1
            // 
            this.LBL_posVirguleV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_posVirguleV1.Location = new System.Drawing.Point(4, 48);
            this.LBL_posVirguleV1.Name = "LBL_posVirguleV1";
            this.LBL_posVirguleV1.Size = new System.Drawing.Size(133, 15);
            this.LBL_posVirguleV1.TabIndex = 9;
            this.LBL_posVirguleV1.Tag = "virguleV1";
            this.LBL_posVirguleV1.Text = "Position de la virgule :";
            this.LBL_posVirguleV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_posVirguleV1.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(190, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(48, 19);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.Tag = "selectV1";
            this.radioButton1.Text = "OFF";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(140, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(43, 19);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.TabStop = true;
            this.radioButton2.Tag = "selectV1";
            this.radioButton2.Text = "ON";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(8, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(125, 15);
            this.label30.TabIndex = 6;
            this.label30.Tag = "selectV1";
            this.label30.Text = "Sélectionner :";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label30.Visible = false;
            // 
            // LBL_UmaxEntreV1
            // 
            this.LBL_UmaxEntreV1.AutoSize = true;
            this.LBL_UmaxEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UmaxEntreV1.Location = new System.Drawing.Point(479, 51);
            this.LBL_UmaxEntreV1.Name = "LBL_UmaxEntreV1";
            this.LBL_UmaxEntreV1.Size = new System.Drawing.Size(22, 15);
            this.LBL_UmaxEntreV1.TabIndex = 5;
            this.LBL_UmaxEntreV1.Tag = "maxEntreV1";
            this.LBL_UmaxEntreV1.Text = "Pa";
            this.LBL_UmaxEntreV1.Visible = false;
            // 
            // LBL_UminEntreV1
            // 
            this.LBL_UminEntreV1.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_UminEntreV1.AutoSize = true;
            this.LBL_UminEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UminEntreV1.Location = new System.Drawing.Point(479, 16);
            this.LBL_UminEntreV1.Name = "LBL_UminEntreV1";
            this.LBL_UminEntreV1.Size = new System.Drawing.Size(22, 15);
            this.LBL_UminEntreV1.TabIndex = 4;
            this.LBL_UminEntreV1.Tag = "minEntreV1";
            this.LBL_UminEntreV1.Text = "Pa";
            this.LBL_UminEntreV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_UminEntreV1.Visible = false;
            // 
            // NUD_maxEntreV1
            // 
            this.NUD_maxEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_maxEntreV1.Location = new System.Drawing.Point(344, 49);
            this.NUD_maxEntreV1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_maxEntreV1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_maxEntreV1.Name = "NUD_maxEntreV1";
            this.NUD_maxEntreV1.Size = new System.Drawing.Size(120, 21);
            this.NUD_maxEntreV1.TabIndex = 3;
            this.NUD_maxEntreV1.Tag = "maxEntreV1";
            this.NUD_maxEntreV1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_maxEntreV1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_maxEntreV1.Visible = false;
            // 
            // NUD_minEntreV1
            // 
            this.NUD_minEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_minEntreV1.Location = new System.Drawing.Point(344, 20);
            this.NUD_minEntreV1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_minEntreV1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_minEntreV1.Name = "NUD_minEntreV1";
            this.NUD_minEntreV1.Size = new System.Drawing.Size(120, 21);
            this.NUD_minEntreV1.TabIndex = 2;
            this.NUD_minEntreV1.Tag = "minEntreV1";
            this.NUD_minEntreV1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_minEntreV1.Visible = false;
            // 
            // LBL_maxEntreV1
            // 
            this.LBL_maxEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_maxEntreV1.Location = new System.Drawing.Point(242, 49);
            this.LBL_maxEntreV1.Name = "LBL_maxEntreV1";
            this.LBL_maxEntreV1.Size = new System.Drawing.Size(93, 15);
            this.LBL_maxEntreV1.TabIndex = 1;
            this.LBL_maxEntreV1.Tag = "maxEntreV1";
            this.LBL_maxEntreV1.Text = "Maximum :";
            this.LBL_maxEntreV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_maxEntreV1.Visible = false;
            // 
            // LBL_minEntreV1
            // 
            this.LBL_minEntreV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_minEntreV1.Location = new System.Drawing.Point(254, 23);
            this.LBL_minEntreV1.Name = "LBL_minEntreV1";
            this.LBL_minEntreV1.Size = new System.Drawing.Size(81, 15);
            this.LBL_minEntreV1.TabIndex = 0;
            this.LBL_minEntreV1.Tag = "minEntreV1";
            this.LBL_minEntreV1.Text = "Minimum :";
            this.LBL_minEntreV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_minEntreV1.Visible = false;
            // 
            // GB_entreV2
            // 
            this.GB_entreV2.Controls.Add(this.CMB_typeEntre2);
            this.GB_entreV2.Controls.Add(this.LBL_fixeTypeEntre2);
            this.GB_entreV2.Controls.Add(this.CMB_posVirV2);
            this.GB_entreV2.Controls.Add(this.LBL_posVirguleV2);
            this.GB_entreV2.Controls.Add(this.radioButton5);
            this.GB_entreV2.Controls.Add(this.radioButton6);
            this.GB_entreV2.Controls.Add(this.label46);
            this.GB_entreV2.Controls.Add(this.LBL_UmaxEntreV2);
            this.GB_entreV2.Controls.Add(this.LBL_UminEntreV2);
            this.GB_entreV2.Controls.Add(this.NUD_maxEntreV2);
            this.GB_entreV2.Controls.Add(this.NUD_minEntreV2);
            this.GB_entreV2.Controls.Add(this.LBL_maxEntreV2);
            this.GB_entreV2.Controls.Add(this.LBL_minEntreV2);
            this.GB_entreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_entreV2.Location = new System.Drawing.Point(3, 127);
            this.GB_entreV2.Name = "GB_entreV2";
            this.GB_entreV2.Size = new System.Drawing.Size(563, 75);
            this.GB_entreV2.TabIndex = 15;
            this.GB_entreV2.TabStop = false;
            this.GB_entreV2.Tag = "";
            this.GB_entreV2.Text = "Entrée analogique voie 2";
            this.GB_entreV2.Visible = false;
            // 
            // CMB_typeEntre2
            // 
            this.CMB_typeEntre2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeEntre2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeEntre2.FormattingEnabled = true;
            this.CMB_typeEntre2.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V",
            "0 - 2.5 V"});
            this.CMB_typeEntre2.Location = new System.Drawing.Point(140, 20);
            this.CMB_typeEntre2.Name = "CMB_typeEntre2";
            this.CMB_typeEntre2.Size = new System.Drawing.Size(95, 23);
            this.CMB_typeEntre2.TabIndex = 13;
            this.CMB_typeEntre2.Tag = "TypeEntre2";
            this.CMB_typeEntre2.Visible = false;
            // 
            // LBL_fixeTypeEntre2
            // 
            this.LBL_fixeTypeEntre2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeTypeEntre2.Location = new System.Drawing.Point(9, 22);
            this.LBL_fixeTypeEntre2.Name = "LBL_fixeTypeEntre2";
            this.LBL_fixeTypeEntre2.Size = new System.Drawing.Size(125, 15);
            this.LBL_fixeTypeEntre2.TabIndex = 12;
            this.LBL_fixeTypeEntre2.Tag = "TypeEntre2";
            this.LBL_fixeTypeEntre2.Text = "Type :";
            this.LBL_fixeTypeEntre2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeTypeEntre2.Visible = false;
            // 
            // CMB_posVirV2
            // 
            this.CMB_posVirV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_posVirV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_posVirV2.FormattingEnabled = true;
            this.CMB_posVirV2.Items.AddRange(new object[] {
            "0",
            "0,0",
            "0,00",
            "0,000"});
            this.CMB_posVirV2.Location = new System.Drawing.Point(140, 45);
            this.CMB_posVirV2.Name = "CMB_posVirV2";
            this.CMB_posVirV2.Size = new System.Drawing.Size(95, 23);
            this.CMB_posVirV2.TabIndex = 10;
            this.CMB_posVirV2.Tag = "virguleV2";
            this.CMB_posVirV2.Visible = false;
            this.CMB_posVirV2.SelectedIndexChanged += new System.EventHandler(this.CMB_posVirV2_SelectedIndexChanged);
            // 
            // LBL_posVirguleV2
            // 
            this.LBL_posVirguleV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_posVirguleV2.Location = new System.Drawing.Point(4, 48);
            this.LBL_posVirguleV2.Name = "LBL_posVirguleV2";
            this.LBL_posVirguleV2.Size = new System.Drawing.Size(133, 15);
            this.LBL_posVirguleV2.TabIndex = 9;
            this.LBL_posVirguleV2.Tag = "virguleV2";
            this.LBL_posVirguleV2.Text = "Position de la virgule :";
            this.LBL_posVirguleV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_posVirguleV2.Visible = false;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton5.Location = new System.Drawing.Point(190, 20);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(48, 19);
            this.radioButton5.TabIndex = 8;
            this.radioButton5.Tag = "selectV2";
            this.radioButton5.Text = "OFF";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.Visible = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Checked = true;
            this.radioButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton6.Location = new System.Drawing.Point(140, 20);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(43, 19);
            this.radioButton6.TabIndex = 7;
            this.radioButton6.TabStop = true;
            this.radioButton6.Tag = "selectV2";
            this.radioButton6.Text = "ON";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Visible = false;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(8, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(125, 15);
            this.label46.TabIndex = 6;
            this.label46.Tag = "selectV2";
            this.label46.Text = "Sélectionner :";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label46.Visible = false;
            // 
            // LBL_UmaxEntreV2
            // 
            this.LBL_UmaxEntreV2.AutoSize = true;
            this.LBL_UmaxEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UmaxEntreV2.Location = new System.Drawing.Point(479, 51);
            this.LBL_UmaxEntreV2.Name = "LBL_UmaxEntreV2";
            this.LBL_UmaxEntreV2.Size = new System.Drawing.Size(22, 15);
            this.LBL_UmaxEntreV2.TabIndex = 5;
            this.LBL_UmaxEntreV2.Tag = "maxEntreV2";
            this.LBL_UmaxEntreV2.Text = "Pa";
            this.LBL_UmaxEntreV2.Visible = false;
            // 
            // LBL_UminEntreV2
            // 
            this.LBL_UminEntreV2.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_UminEntreV2.AutoSize = true;
            this.LBL_UminEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UminEntreV2.Location = new System.Drawing.Point(479, 16);
            this.LBL_UminEntreV2.Name = "LBL_UminEntreV2";
            this.LBL_UminEntreV2.Size = new System.Drawing.Size(22, 15);
            this.LBL_UminEntreV2.TabIndex = 4;
            this.LBL_UminEntreV2.Tag = "minEntreV2";
            this.LBL_UminEntreV2.Text = "Pa";
            this.LBL_UminEntreV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_UminEntreV2.Visible = false;
            // 
            // NUD_maxEntreV2
            // 
            this.NUD_maxEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_maxEntreV2.Location = new System.Drawing.Point(345, 49);
            this.NUD_maxEntreV2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_maxEntreV2.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_maxEntreV2.Name = "NUD_maxEntreV2";
            this.NUD_maxEntreV2.Size = new System.Drawing.Size(120, 21);
            this.NUD_maxEntreV2.TabIndex = 3;
            this.NUD_maxEntreV2.Tag = "maxEntreV2";
            this.NUD_maxEntreV2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_maxEntreV2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_maxEntreV2.Visible = false;
            // 
            // NUD_minEntreV2
            // 
            this.NUD_minEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_minEntreV2.Location = new System.Drawing.Point(345, 20);
            this.NUD_minEntreV2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_minEntreV2.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_minEntreV2.Name = "NUD_minEntreV2";
            this.NUD_minEntreV2.Size = new System.Drawing.Size(120, 21);
            this.NUD_minEntreV2.TabIndex = 2;
            this.NUD_minEntreV2.Tag = "minEntreV2";
            this.NUD_minEntreV2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_minEntreV2.Visible = false;
            // 
            // LBL_maxEntreV2
            // 
            this.LBL_maxEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_maxEntreV2.Location = new System.Drawing.Point(243, 49);
            this.LBL_maxEntreV2.Name = "LBL_maxEntreV2";
            this.LBL_maxEntreV2.Size = new System.Drawing.Size(93, 15);
            this.LBL_maxEntreV2.TabIndex = 1;
            this.LBL_maxEntreV2.Tag = "maxEntreV2";
            this.LBL_maxEntreV2.Text = "Maximum :";
            this.LBL_maxEntreV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_maxEntreV2.Visible = false;
            // 
            // LBL_minEntreV2
            // 
            this.LBL_minEntreV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_minEntreV2.Location = new System.Drawing.Point(255, 23);
            this.LBL_minEntreV2.Name = "LBL_minEntreV2";
            this.LBL_minEntreV2.Size = new System.Drawing.Size(81, 15);
            this.LBL_minEntreV2.TabIndex = 0;
            this.LBL_minEntreV2.Tag = "minEntreV2";
            this.LBL_minEntreV2.Text = "Minimum :";
            this.LBL_minEntreV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_minEntreV2.Visible = false;
            // 
            // GB_entreV3
            // 
            this.GB_entreV3.Controls.Add(this.CMB_typeEntre3);
            this.GB_entreV3.Controls.Add(this.LBL_fixeTypeEntre3);
            this.GB_entreV3.Controls.Add(this.CMB_posVirV3);
            this.GB_entreV3.Controls.Add(this.LBL_posVirguleV3);
            this.GB_entreV3.Controls.Add(this.radioButton7);
            this.GB_entreV3.Controls.Add(this.radioButton8);
            this.GB_entreV3.Controls.Add(this.label49);
            this.GB_entreV3.Controls.Add(this.LBL_UmaxEntreV3);
            this.GB_entreV3.Controls.Add(this.LBL_UminEntreV3);
            this.GB_entreV3.Controls.Add(this.NUD_maxEntreV3);
            this.GB_entreV3.Controls.Add(this.NUD_minEntreV3);
            this.GB_entreV3.Controls.Add(this.LBL_maxEntreV3);
            this.GB_entreV3.Controls.Add(this.LBL_minEntreV3);
            this.GB_entreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_entreV3.Location = new System.Drawing.Point(3, 208);
            this.GB_entreV3.Name = "GB_entreV3";
            this.GB_entreV3.Size = new System.Drawing.Size(563, 75);
            this.GB_entreV3.TabIndex = 15;
            this.GB_entreV3.TabStop = false;
            this.GB_entreV3.Tag = "";
            this.GB_entreV3.Text = "Entrée analogique voie 3";
            this.GB_entreV3.Visible = false;
            // 
            // CMB_typeEntre3
            // 
            this.CMB_typeEntre3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeEntre3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeEntre3.FormattingEnabled = true;
            this.CMB_typeEntre3.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V",
            "0 - 2.5 V"});
            this.CMB_typeEntre3.Location = new System.Drawing.Point(140, 20);
            this.CMB_typeEntre3.Name = "CMB_typeEntre3";
            this.CMB_typeEntre3.Size = new System.Drawing.Size(95, 23);
            this.CMB_typeEntre3.TabIndex = 13;
            this.CMB_typeEntre3.Tag = "TypeEntre3";
            this.CMB_typeEntre3.Visible = false;
            // 
            // LBL_fixeTypeEntre3
            // 
            this.LBL_fixeTypeEntre3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeTypeEntre3.Location = new System.Drawing.Point(9, 22);
            this.LBL_fixeTypeEntre3.Name = "LBL_fixeTypeEntre3";
            this.LBL_fixeTypeEntre3.Size = new System.Drawing.Size(125, 15);
            this.LBL_fixeTypeEntre3.TabIndex = 12;
            this.LBL_fixeTypeEntre3.Tag = "TypeEntre3";
            this.LBL_fixeTypeEntre3.Text = "Type :";
            this.LBL_fixeTypeEntre3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeTypeEntre3.Visible = false;
            // 
            // CMB_posVirV3
            // 
            this.CMB_posVirV3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_posVirV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_posVirV3.FormattingEnabled = true;
            this.CMB_posVirV3.Items.AddRange(new object[] {
            "0",
            "0,0",
            "0,00",
            "0,000"});
            this.CMB_posVirV3.Location = new System.Drawing.Point(140, 45);
            this.CMB_posVirV3.Name = "CMB_posVirV3";
            this.CMB_posVirV3.Size = new System.Drawing.Size(95, 23);
            this.CMB_posVirV3.TabIndex = 10;
            this.CMB_posVirV3.Tag = "virguleV3";
            this.CMB_posVirV3.Visible = false;
            this.CMB_posVirV3.SelectedIndexChanged += new System.EventHandler(this.CMB_posVirV3_SelectedIndexChanged);
            // 
            // LBL_posVirguleV3
            // 
            this.LBL_posVirguleV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_posVirguleV3.Location = new System.Drawing.Point(4, 48);
            this.LBL_posVirguleV3.Name = "LBL_posVirguleV3";
            this.LBL_posVirguleV3.Size = new System.Drawing.Size(133, 15);
            this.LBL_posVirguleV3.TabIndex = 9;
            this.LBL_posVirguleV3.Tag = "virguleV3";
            this.LBL_posVirguleV3.Text = "Position de la virgule :";
            this.LBL_posVirguleV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_posVirguleV3.Visible = false;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton7.Location = new System.Drawing.Point(190, 20);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(48, 19);
            this.radioButton7.TabIndex = 8;
            this.radioButton7.Tag = "selectV3";
            this.radioButton7.Text = "OFF";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.Visible = false;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Checked = true;
            this.radioButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton8.Location = new System.Drawing.Point(140, 20);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(43, 19);
            this.radioButton8.TabIndex = 7;
            this.radioButton8.TabStop = true;
            this.radioButton8.Tag = "selectV3";
            this.radioButton8.Text = "ON";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.Visible = false;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(8, 21);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(125, 15);
            this.label49.TabIndex = 6;
            this.label49.Tag = "selectV3";
            this.label49.Text = "Sélectionner :";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label49.Visible = false;
            // 
            // LBL_UmaxEntreV3
            // 
            this.LBL_UmaxEntreV3.AutoSize = true;
            this.LBL_UmaxEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UmaxEntreV3.Location = new System.Drawing.Point(479, 51);
            this.LBL_UmaxEntreV3.Name = "LBL_UmaxEntreV3";
            this.LBL_UmaxEntreV3.Size = new System.Drawing.Size(22, 15);
            this.LBL_UmaxEntreV3.TabIndex = 5;
            this.LBL_UmaxEntreV3.Tag = "maxEntreV3";
            this.LBL_UmaxEntreV3.Text = "Pa";
            this.LBL_UmaxEntreV3.Visible = false;
            // 
            // LBL_UminEntreV3
            // 
            this.LBL_UminEntreV3.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_UminEntreV3.AutoSize = true;
            this.LBL_UminEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UminEntreV3.Location = new System.Drawing.Point(479, 16);
            this.LBL_UminEntreV3.Name = "LBL_UminEntreV3";
            this.LBL_UminEntreV3.Size = new System.Drawing.Size(22, 15);
            this.LBL_UminEntreV3.TabIndex = 4;
            this.LBL_UminEntreV3.Tag = "minEntreV3";
            this.LBL_UminEntreV3.Text = "Pa";
            this.LBL_UminEntreV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_UminEntreV3.Visible = false;
            // 
            // NUD_maxEntreV3
            // 
            this.NUD_maxEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_maxEntreV3.Location = new System.Drawing.Point(344, 49);
            this.NUD_maxEntreV3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_maxEntreV3.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_maxEntreV3.Name = "NUD_maxEntreV3";
            this.NUD_maxEntreV3.Size = new System.Drawing.Size(120, 21);
            this.NUD_maxEntreV3.TabIndex = 3;
            this.NUD_maxEntreV3.Tag = "maxEntreV3";
            this.NUD_maxEntreV3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_maxEntreV3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_maxEntreV3.Visible = false;
            // 
            // NUD_minEntreV3
            // 
            this.NUD_minEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_minEntreV3.Location = new System.Drawing.Point(344, 20);
            this.NUD_minEntreV3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_minEntreV3.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_minEntreV3.Name = "NUD_minEntreV3";
            this.NUD_minEntreV3.Size = new System.Drawing.Size(120, 21);
            this.NUD_minEntreV3.TabIndex = 2;
            this.NUD_minEntreV3.Tag = "minEntreV3";
            this.NUD_minEntreV3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_minEntreV3.Visible = false;
            // 
            // LBL_maxEntreV3
            // 
            this.LBL_maxEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_maxEntreV3.Location = new System.Drawing.Point(242, 49);
            this.LBL_maxEntreV3.Name = "LBL_maxEntreV3";
            this.LBL_maxEntreV3.Size = new System.Drawing.Size(93, 15);
            this.LBL_maxEntreV3.TabIndex = 1;
            this.LBL_maxEntreV3.Tag = "maxEntreV3";
            this.LBL_maxEntreV3.Text = "Maximum :";
            this.LBL_maxEntreV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_maxEntreV3.Visible = false;
            // 
            // LBL_minEntreV3
            // 
            this.LBL_minEntreV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_minEntreV3.Location = new System.Drawing.Point(254, 23);
            this.LBL_minEntreV3.Name = "LBL_minEntreV3";
            this.LBL_minEntreV3.Size = new System.Drawing.Size(81, 15);
            this.LBL_minEntreV3.TabIndex = 0;
            this.LBL_minEntreV3.Tag = "minEntreV3";
            this.LBL_minEntreV3.Text = "Minimum :";
            this.LBL_minEntreV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_minEntreV3.Visible = false;
            // 
            // GB_sortieV1
            // 
            this.GB_sortieV1.Controls.Add(this.CMB_typeES1);
            this.GB_sortieV1.Controls.Add(this.LBL_fixeTypeES1);
            this.GB_sortieV1.Controls.Add(this.BTN_testV1);
            this.GB_sortieV1.Controls.Add(this.RB_OFF_ESv1);
            this.GB_sortieV1.Controls.Add(this.RB_ON_ESv1);
            this.GB_sortieV1.Controls.Add(this.label90);
            this.GB_sortieV1.Controls.Add(this.LBL_UmaxV1);
            this.GB_sortieV1.Controls.Add(this.LBL_UminV1);
            this.GB_sortieV1.Controls.Add(this.NUD_maxV1);
            this.GB_sortieV1.Controls.Add(this.NUD_minV1);
            this.GB_sortieV1.Controls.Add(this.label79);
            this.GB_sortieV1.Controls.Add(this.label78);
            this.GB_sortieV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_sortieV1.Location = new System.Drawing.Point(3, 289);
            this.GB_sortieV1.Name = "GB_sortieV1";
            this.GB_sortieV1.Size = new System.Drawing.Size(563, 75);
            this.GB_sortieV1.TabIndex = 2;
            this.GB_sortieV1.TabStop = false;
            this.GB_sortieV1.Tag = "minSortieV1|maxSortieV1|TypeSortie1";
            this.GB_sortieV1.Text = "Sortie analogique voie 1";
            this.GB_sortieV1.Visible = false;
            // 
            // CMB_typeES1
            // 
            this.CMB_typeES1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeES1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeES1.FormattingEnabled = true;
            this.CMB_typeES1.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V"});
            this.CMB_typeES1.Location = new System.Drawing.Point(140, 20);
            this.CMB_typeES1.Name = "CMB_typeES1";
            this.CMB_typeES1.Size = new System.Drawing.Size(95, 23);
            this.CMB_typeES1.TabIndex = 13;
            this.CMB_typeES1.Tag = "TypeSortie1";
            this.CMB_typeES1.Visible = false;
            // 
            // LBL_fixeTypeES1
            // 
            this.LBL_fixeTypeES1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeTypeES1.Location = new System.Drawing.Point(9, 22);
            this.LBL_fixeTypeES1.Name = "LBL_fixeTypeES1";
            this.LBL_fixeTypeES1.Size = new System.Drawing.Size(125, 15);
            this.LBL_fixeTypeES1.TabIndex = 12;
            this.LBL_fixeTypeES1.Tag = "TypeSortie1";
            this.LBL_fixeTypeES1.Text = "Type :";
            this.LBL_fixeTypeES1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeTypeES1.Visible = false;
            // 
            // BTN_testV1
            // 
            this.BTN_testV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testV1.Location = new System.Drawing.Point(141, 47);
            this.BTN_testV1.Name = "BTN_testV1";
            this.BTN_testV1.Size = new System.Drawing.Size(95, 23);
            this.BTN_testV1.TabIndex = 11;
            this.BTN_testV1.Text = "Test";
            this.BTN_testV1.UseVisualStyleBackColor = true;
            this.BTN_testV1.Click += new System.EventHandler(this.BTN_test_Click);
            // 
            // RB_OFF_ESv1
            // 
            this.RB_OFF_ESv1.AutoSize = true;
            this.RB_OFF_ESv1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_OFF_ESv1.Location = new System.Drawing.Point(190, 20);
            this.RB_OFF_ESv1.Name = "RB_OFF_ESv1";
            this.RB_OFF_ESv1.Size = new System.Drawing.Size(48, 19);
            this.RB_OFF_ESv1.TabIndex = 8;
            this.RB_OFF_ESv1.Tag = "selectV1";
            this.RB_OFF_ESv1.Text = "OFF";
            this.RB_OFF_ESv1.UseVisualStyleBackColor = true;
            this.RB_OFF_ESv1.Visible = false;
            // 
            // RB_ON_ESv1
            // 
            this.RB_ON_ESv1.AutoSize = true;
            this.RB_ON_ESv1.Checked = true;
            this.RB_ON_ESv1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_ON_ESv1.Location = new System.Drawing.Point(140, 20);
            this.RB_ON_ESv1.Name = "RB_ON_ESv1";
            this.RB_ON_ESv1.Size = new System.Drawing.Size(43, 19);
            this.RB_ON_ESv1.TabIndex = 7;
            this.RB_ON_ESv1.TabStop = true;
            this.RB_ON_ESv1.Tag = "selectV1";
            this.RB_ON_ESv1.Text = "ON";
            this.RB_ON_ESv1.UseVisualStyleBackColor = true;
            this.RB_ON_ESv1.Visible = false;
            this.RB_ON_ESv1.CheckedChanged += new System.EventHandler(this.RB_onES_CheckedChanged);
            // 
            // label90
            // 
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(8, 21);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(125, 15);
            this.label90.TabIndex = 6;
            this.label90.Tag = "selectV1";
            this.label90.Text = "Sélectionner :";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label90.Visible = false;
            // 
            // LBL_UmaxV1
            // 
            this.LBL_UmaxV1.AutoSize = true;
            this.LBL_UmaxV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UmaxV1.Location = new System.Drawing.Point(479, 51);
            this.LBL_UmaxV1.Name = "LBL_UmaxV1";
            this.LBL_UmaxV1.Size = new System.Drawing.Size(22, 15);
            this.LBL_UmaxV1.TabIndex = 5;
            this.LBL_UmaxV1.Tag = "maxSortieV1";
            this.LBL_UmaxV1.Text = "Pa";
            this.LBL_UmaxV1.Visible = false;
            this.LBL_UmaxV1.TextChanged += new System.EventHandler(this.LBL_UmaxV1_TextChanged);
            // 
            // LBL_UminV1
            // 
            this.LBL_UminV1.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_UminV1.AutoSize = true;
            this.LBL_UminV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UminV1.Location = new System.Drawing.Point(479, 16);
            this.LBL_UminV1.Name = "LBL_UminV1";
            this.LBL_UminV1.Size = new System.Drawing.Size(22, 15);
            this.LBL_UminV1.TabIndex = 4;
            this.LBL_UminV1.Tag = "minSortieV1";
            this.LBL_UminV1.Text = "Pa";
            this.LBL_UminV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_UminV1.Visible = false;
            this.LBL_UminV1.TextChanged += new System.EventHandler(this.LBL_UminV1_TextChanged);
            // 
            // NUD_maxV1
            // 
            this.NUD_maxV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_maxV1.Location = new System.Drawing.Point(344, 49);
            this.NUD_maxV1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_maxV1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_maxV1.Name = "NUD_maxV1";
            this.NUD_maxV1.Size = new System.Drawing.Size(120, 21);
            this.NUD_maxV1.TabIndex = 3;
            this.NUD_maxV1.Tag = "maxSortieV1";
            this.NUD_maxV1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_maxV1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NUD_maxV1.Visible = false;
            // 
            // NUD_minV1
            // 
            this.NUD_minV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_minV1.Location = new System.Drawing.Point(344, 20);
            this.NUD_minV1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_minV1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_minV1.Name = "NUD_minV1";
            this.NUD_minV1.Size = new System.Drawing.Size(120, 21);
            this.NUD_minV1.TabIndex = 2;
            this.NUD_minV1.Tag = "minSortieV1";
            this.NUD_minV1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_minV1.Visible = false;
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(242, 49);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(93, 15);
            this.label79.TabIndex = 1;
            this.label79.Tag = "maxSortieV1";
            this.label79.Text = "Maximum :";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label79.Visible = false;
            // 
            // label78
            // 
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(254, 23);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(81, 15);
            this.label78.TabIndex = 0;
            this.label78.Tag = "minSortieV1";
            this.label78.Text = "Minimum :";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label78.Visible = false;
            // 
            // GB_sortieV2
            // 
            this.GB_sortieV2.Controls.Add(this.CMB_typeES2);
            this.GB_sortieV2.Controls.Add(this.BTN_testV2);
            this.GB_sortieV2.Controls.Add(this.LBL_fixeTypeES2);
            this.GB_sortieV2.Controls.Add(this.label93);
            this.GB_sortieV2.Controls.Add(this.RB_OFF_ESv2);
            this.GB_sortieV2.Controls.Add(this.RB_ON_ESv2);
            this.GB_sortieV2.Controls.Add(this.LBL_UmaxV2);
            this.GB_sortieV2.Controls.Add(this.LBL_UminV2);
            this.GB_sortieV2.Controls.Add(this.NUD_maxV2);
            this.GB_sortieV2.Controls.Add(this.NUD_minV2);
            this.GB_sortieV2.Controls.Add(this.label80);
            this.GB_sortieV2.Controls.Add(this.label81);
            this.GB_sortieV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_sortieV2.Location = new System.Drawing.Point(3, 370);
            this.GB_sortieV2.Name = "GB_sortieV2";
            this.GB_sortieV2.Size = new System.Drawing.Size(563, 75);
            this.GB_sortieV2.TabIndex = 3;
            this.GB_sortieV2.TabStop = false;
            this.GB_sortieV2.Tag = "minSortieV2|maxSortieV2|TypeSortie2";
            this.GB_sortieV2.Text = "Sortie analogique voie 2";
            this.GB_sortieV2.Visible = false;
            // 
            // CMB_typeES2
            // 
            this.CMB_typeES2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeES2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeES2.FormattingEnabled = true;
            this.CMB_typeES2.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V"});
            this.CMB_typeES2.Location = new System.Drawing.Point(140, 22);
            this.CMB_typeES2.Name = "CMB_typeES2";
            this.CMB_typeES2.Size = new System.Drawing.Size(95, 23);
            this.CMB_typeES2.TabIndex = 15;
            this.CMB_typeES2.Tag = "TypeSortie2";
            this.CMB_typeES2.Visible = false;
            // 
            // BTN_testV2
            // 
            this.BTN_testV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_testV2.Location = new System.Drawing.Point(140, 50);
        }
        #endregion
    }
}
