namespace InterfaceConfigurateur
{
    partial class FRM_configuration_PF2013
    {
        private void InitializeComponentPart10()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_configuration_PF2013));

            this.BTN_stop.Image = ((System.Drawing.Image)(resources.GetObject("BTN_stop.Image")));
            this.BTN_stop.Location = new System.Drawing.Point(54, 5);
            this.BTN_stop.Name = "BTN_stop";
            this.BTN_stop.Size = new System.Drawing.Size(41, 32);
            this.BTN_stop.TabIndex = 5;
            this.BTN_stop.UseVisualStyleBackColor = true;
            this.BTN_stop.Click += new System.EventHandler(this.BTN_stop_Click);
            this.BTN_start.Image = ((System.Drawing.Image)(resources.GetObject("BTN_start.Image")));
            this.BTN_start.Location = new System.Drawing.Point(10, 5);
            this.BTN_start.Name = "BTN_start";
            this.BTN_start.Size = new System.Drawing.Size(41, 32);
            this.BTN_start.TabIndex = 4;
            this.BTN_start.UseVisualStyleBackColor = true;
            this.BTN_start.Click += new System.EventHandler(this.BTN_start_Click);
            this.GB_lectureInstant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.GB_lectureInstant.Controls.Add(this.DGV_mesure);
            this.GB_lectureInstant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_lectureInstant.Location = new System.Drawing.Point(9, 37);
            this.GB_lectureInstant.Name = "GB_lectureInstant";
            this.GB_lectureInstant.Size = new System.Drawing.Size(549, 142);
            this.GB_lectureInstant.TabIndex = 3;
            this.GB_lectureInstant.TabStop = false;
            this.GB_lectureInstant.Text = "Mesures instantanées";
            this.DGV_mesure.AllowUserToAddRows = false;
            this.DGV_mesure.AllowUserToDeleteRows = false;
            this.DGV_mesure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_mesure.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Voie,
            this.Mesure});
            this.DGV_mesure.Location = new System.Drawing.Point(7, 18);
            this.DGV_mesure.Name = "DGV_mesure";
            this.DGV_mesure.ReadOnly = true;
            this.DGV_mesure.RowHeadersVisible = false;
            this.DGV_mesure.Size = new System.Drawing.Size(536, 118);
            this.DGV_mesure.TabIndex = 1;
            this.Voie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Voie.HeaderText = "Voie";
            this.Voie.Name = "Voie";
            this.Voie.ReadOnly = true;
            this.Voie.Width = 65;
            this.Mesure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mesure.HeaderText = "Mesure";
            this.Mesure.Name = "Mesure";
            this.Mesure.ReadOnly = true;
            this.GB_graphique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_graphique.Controls.Add(this.RB_tableau);
            this.GB_graphique.Controls.Add(this.RB_graphique);
            this.GB_graphique.Controls.Add(this.label82);
            this.GB_graphique.Controls.Add(this.UCC_mesure);
            this.GB_graphique.Controls.Add(this.LV_hist);
            this.GB_graphique.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_graphique.Location = new System.Drawing.Point(9, 177);
            this.GB_graphique.Name = "GB_graphique";
            this.GB_graphique.Size = new System.Drawing.Size(549, 272);
            this.GB_graphique.TabIndex = 2;
            this.GB_graphique.TabStop = false;
            this.GB_graphique.Text = "Historique";
            this.RB_tableau.AutoSize = true;
            this.RB_tableau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_tableau.Location = new System.Drawing.Point(193, 18);
            this.RB_tableau.Name = "RB_tableau";
            this.RB_tableau.Size = new System.Drawing.Size(70, 19);
            this.RB_tableau.TabIndex = 3;
            this.RB_tableau.Text = "Tableau";
            this.RB_tableau.UseVisualStyleBackColor = true;
            this.RB_graphique.AutoSize = true;
            this.RB_graphique.Checked = true;
            this.RB_graphique.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_graphique.Location = new System.Drawing.Point(100, 18);
            this.RB_graphique.Name = "RB_graphique";
            this.RB_graphique.Size = new System.Drawing.Size(83, 19);
            this.RB_graphique.TabIndex = 2;
            this.RB_graphique.TabStop = true;
            this.RB_graphique.Text = "Graphique";
            this.RB_graphique.UseVisualStyleBackColor = true;
            this.RB_graphique.CheckedChanged += new System.EventHandler(this.RB_graph_CheckedChanged);
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(6, 20);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(63, 15);
            this.label82.TabIndex = 1;
            this.label82.Text = "Affichage :";
            this.UCC_mesure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.UCC_mesure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UCC_mesure.Location = new System.Drawing.Point(10, 46);
            this.UCC_mesure.Margin = new System.Windows.Forms.Padding(4);
            this.UCC_mesure.Name = "UCC_mesure";
            this.UCC_mesure.Size = new System.Drawing.Size(533, 218);
            this.UCC_mesure.TabIndex = 0;
            this.LV_hist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_hist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.LV_hist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_hist.Location = new System.Drawing.Point(10, 46);
            this.LV_hist.Name = "LV_hist";
            this.LV_hist.Size = new System.Drawing.Size(533, 217);
            this.LV_hist.TabIndex = 4;
            this.LV_hist.UseCompatibleStateImageBehavior = false;
            this.LV_hist.View = System.Windows.Forms.View.Details;
            this.columnHeader7.Text = "Date / Heure";
            this.columnHeader7.Width = 200;
            this.columnHeader8.Text = "Voie 1";
            this.columnHeader8.Width = 80;
            this.columnHeader9.Text = "Voie 2";
            this.columnHeader9.Width = 80;
            this.columnHeader10.Text = "Voie 3";
            this.columnHeader10.Width = 80;
            this.columnHeader11.Text = "Voie 4";
            this.columnHeader11.Width = 80;
            this.PNL_reglages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_reglages.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_reglages.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_reglages.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_reglages.BorderWidth = 2;
            this.PNL_reglages.Controls.Add(this.FLP_reglage);
            this.PNL_reglages.Image = null;
            this.PNL_reglages.Location = new System.Drawing.Point(118, 184);
            this.PNL_reglages.Name = "PNL_reglages";
            this.PNL_reglages.RayonArc = 1F;
            this.PNL_reglages.Shadow = false;
            this.PNL_reglages.Sizable = false;
            this.PNL_reglages.Size = new System.Drawing.Size(582, 521);
            this.PNL_reglages.TabIndex = 20;
            this.PNL_reglages.Title = "Réglages";
            this.PNL_reglages.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_reglages.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_reglages.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_reglages.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_reglages.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_reglages.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FLP_reglage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_reglage.BackColor = System.Drawing.Color.White;
            this.FLP_reglage.Controls.Add(this.panel14);
            this.FLP_reglage.Controls.Add(this.GB_integration);
            this.FLP_reglage.Controls.Add(this.GB_valNormatives);
            this.FLP_reglage.Controls.Add(this.GB_purge);
            this.FLP_reglage.Controls.Add(this.GB_altitudeAppareil);
            this.FLP_reglage.Controls.Add(this.GB_compensation_S1);
            this.FLP_reglage.Controls.Add(this.GB_compensation_S2);
            this.FLP_reglage.Controls.Add(this.GB_offsets);
            this.FLP_reglage.Location = new System.Drawing.Point(7, 31);
            this.FLP_reglage.Name = "FLP_reglage";
            this.FLP_reglage.Size = new System.Drawing.Size(567, 487);
            this.FLP_reglage.TabIndex = 32;
            this.panel14.Controls.Add(this.label77);
            this.panel14.Controls.Add(this.NUD_tempAutoCal);
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(560, 25);
            this.panel14.TabIndex = 33;
            this.panel14.Tag = "tempoAutoCalibr";
            this.panel14.Visible = false;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(4, 4);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(362, 14);
            this.label77.TabIndex = 4;
            this.label77.Tag = "tempoAutoCalibr";
            this.label77.Text = "Temporisation entre 2 autocalibrations en minute (de 0 à 60) :";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label77.Visible = false;
            this.NUD_tempAutoCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_tempAutoCal.Location = new System.Drawing.Point(372, 2);
            this.NUD_tempAutoCal.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NUD_tempAutoCal.Name = "NUD_tempAutoCal";
            this.NUD_tempAutoCal.Size = new System.Drawing.Size(81, 21);
            this.NUD_tempAutoCal.TabIndex = 5;
            this.NUD_tempAutoCal.Tag = "tempoAutoCalibr";
            this.NUD_tempAutoCal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_tempAutoCal.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUD_tempAutoCal.Visible = false;
            this.GB_integration.Controls.Add(this.FLP_integration);
            this.GB_integration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_integration.Location = new System.Drawing.Point(0, 25);
            this.GB_integration.Margin = new System.Windows.Forms.Padding(0);
            this.GB_integration.Name = "GB_integration";
            this.GB_integration.Size = new System.Drawing.Size(560, 162);
            this.GB_integration.TabIndex = 31;
            this.GB_integration.TabStop = false;
            this.GB_integration.Tag = "integrationMesPre_Module|integrationMesVit_S1";
            this.GB_integration.Text = "Intégration";
            this.GB_integration.Visible = false;
            this.FLP_integration.Controls.Add(this.PNL_integrModulePression);
            this.FLP_integration.Controls.Add(this.PNL_integrSonde1Pression);
            this.FLP_integration.Controls.Add(this.PNL_integrSonde2Pression);
            this.FLP_integration.Controls.Add(this.PNL_integrSonde1Vitesse);
            this.FLP_integration.Controls.Add(this.PNL_integrSonde2Vitesse);
            this.FLP_integration.Location = new System.Drawing.Point(5, 17);
            this.FLP_integration.Name = "FLP_integration";
            this.FLP_integration.Size = new System.Drawing.Size(540, 142);
            this.FLP_integration.TabIndex = 34;
            this.PNL_integrModulePression.Controls.Add(this.LBL_integrationPressionModule);
            this.PNL_integrModulePression.Controls.Add(this.NUD_inter);
            this.PNL_integrModulePression.Location = new System.Drawing.Point(0, 0);
            this.PNL_integrModulePression.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_integrModulePression.Name = "PNL_integrModulePression";
            this.PNL_integrModulePression.Size = new System.Drawing.Size(540, 28);
            this.PNL_integrModulePression.TabIndex = 46;
            this.LBL_integrationPressionModule.AutoSize = true;
            this.LBL_integrationPressionModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_integrationPressionModule.Location = new System.Drawing.Point(6, 5);
            this.LBL_integrationPressionModule.Name = "LBL_integrationPressionModule";
            this.LBL_integrationPressionModule.Size = new System.Drawing.Size(330, 15);
            this.LBL_integrationPressionModule.TabIndex = 2;
            this.LBL_integrationPressionModule.Tag = "integrationMesPre_Module";
            this.LBL_integrationPressionModule.Text = "Intégration de la mesure de pression du module (de 0 à 9) :";
            this.LBL_integrationPressionModule.Visible = false;
            this.NUD_inter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_inter.Location = new System.Drawing.Point(369, 4);
            this.NUD_inter.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.NUD_inter.Name = "NUD_inter";
            this.NUD_inter.Size = new System.Drawing.Size(81, 21);
            this.NUD_inter.TabIndex = 37;
            this.NUD_inter.Tag = "integrationMesPre_Module";
            this.NUD_inter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_inter.Visible = false;
            this.PNL_integrSonde1Pression.Controls.Add(this.LBL_integrationPressionSonde1);
            this.PNL_integrSonde1Pression.Controls.Add(this.numericUpDown12);
            this.PNL_integrSonde1Pression.Location = new System.Drawing.Point(0, 28);
            this.PNL_integrSonde1Pression.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_integrSonde1Pression.Name = "PNL_integrSonde1Pression";
            this.PNL_integrSonde1Pression.Size = new System.Drawing.Size(540, 28);
            this.PNL_integrSonde1Pression.TabIndex = 47;
            this.LBL_integrationPressionSonde1.AutoSize = true;
            this.LBL_integrationPressionSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_integrationPressionSonde1.Location = new System.Drawing.Point(6, 7);
            this.LBL_integrationPressionSonde1.Name = "LBL_integrationPressionSonde1";
            this.LBL_integrationPressionSonde1.Size = new System.Drawing.Size(345, 15);
            this.LBL_integrationPressionSonde1.TabIndex = 40;
            this.LBL_integrationPressionSonde1.Tag = "integrationMesPre_S1";
            this.LBL_integrationPressionSonde1.Text = "Intégration de la mesure de pression de la sonde 1 (de 0 à 9) :";
            this.LBL_integrationPressionSonde1.Visible = false;
            this.numericUpDown12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown12.Location = new System.Drawing.Point(369, 5);
            this.numericUpDown12.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown12.Name = "numericUpDown12";
            this.numericUpDown12.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown12.TabIndex = 41;
            this.numericUpDown12.Tag = "integrationMesPre_S1";
            this.numericUpDown12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown12.Visible = false;
            this.PNL_integrSonde2Pression.Controls.Add(this.LBL_integrationPressionSonde2);
            this.PNL_integrSonde2Pression.Controls.Add(this.numericUpDown13);
            this.PNL_integrSonde2Pression.Location = new System.Drawing.Point(0, 56);
            this.PNL_integrSonde2Pression.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_integrSonde2Pression.Name = "PNL_integrSonde2Pression";
            this.PNL_integrSonde2Pression.Size = new System.Drawing.Size(540, 28);
            this.PNL_integrSonde2Pression.TabIndex = 48;
            this.LBL_integrationPressionSonde2.AutoSize = true;
            this.LBL_integrationPressionSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_integrationPressionSonde2.Location = new System.Drawing.Point(6, 6);
            this.LBL_integrationPressionSonde2.Name = "LBL_integrationPressionSonde2";
            this.LBL_integrationPressionSonde2.Size = new System.Drawing.Size(345, 15);
            this.LBL_integrationPressionSonde2.TabIndex = 42;
            this.LBL_integrationPressionSonde2.Tag = "integrationMesPre_S2";
            this.LBL_integrationPressionSonde2.Text = "Intégration de la mesure de pression de la sonde 2 (de 0 à 9) :";
            this.LBL_integrationPressionSonde2.Visible = false;
            this.numericUpDown13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown13.Location = new System.Drawing.Point(369, 3);
            this.numericUpDown13.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown13.Name = "numericUpDown13";
            this.numericUpDown13.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown13.TabIndex = 43;
            this.numericUpDown13.Tag = "integrationMesPre_S2";
            this.numericUpDown13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown13.Visible = false;
            this.PNL_integrSonde1Vitesse.Controls.Add(this.LBL_integrVitesseSonde1);
            this.PNL_integrSonde1Vitesse.Controls.Add(this.numericUpDown10);
            this.PNL_integrSonde1Vitesse.Location = new System.Drawing.Point(0, 84);
            this.PNL_integrSonde1Vitesse.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_integrSonde1Vitesse.Name = "PNL_integrSonde1Vitesse";
            this.PNL_integrSonde1Vitesse.Size = new System.Drawing.Size(540, 28);
            this.PNL_integrSonde1Vitesse.TabIndex = 49;
            this.LBL_integrVitesseSonde1.AutoSize = true;
            this.LBL_integrVitesseSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_integrVitesseSonde1.Location = new System.Drawing.Point(6, 6);
            this.LBL_integrVitesseSonde1.Name = "LBL_integrVitesseSonde1";
            this.LBL_integrVitesseSonde1.Size = new System.Drawing.Size(335, 15);
            this.LBL_integrVitesseSonde1.TabIndex = 38;
            this.LBL_integrVitesseSonde1.Tag = "integrationMesVit_S1";
            this.LBL_integrVitesseSonde1.Text = "Intégration de la mesure de vitesse de la sonde 1 (de 0 à 9) :";
            this.LBL_integrVitesseSonde1.Visible = false;
            this.numericUpDown10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown10.Location = new System.Drawing.Point(369, 4);
            this.numericUpDown10.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown10.TabIndex = 39;
            this.numericUpDown10.Tag = "integrationMesVit_S1";
            this.numericUpDown10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown10.Visible = false;
            this.PNL_integrSonde2Vitesse.Controls.Add(this.LBL_integrVitesseSonde2);
            this.PNL_integrSonde2Vitesse.Controls.Add(this.numericUpDown14);
            this.PNL_integrSonde2Vitesse.Location = new System.Drawing.Point(0, 112);
            this.PNL_integrSonde2Vitesse.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_integrSonde2Vitesse.Name = "PNL_integrSonde2Vitesse";
            this.PNL_integrSonde2Vitesse.Size = new System.Drawing.Size(540, 28);
            this.PNL_integrSonde2Vitesse.TabIndex = 50;
            this.LBL_integrVitesseSonde2.AutoSize = true;
            this.LBL_integrVitesseSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_integrVitesseSonde2.Location = new System.Drawing.Point(6, 7);
            this.LBL_integrVitesseSonde2.Name = "LBL_integrVitesseSonde2";
            this.LBL_integrVitesseSonde2.Size = new System.Drawing.Size(335, 15);
            this.LBL_integrVitesseSonde2.TabIndex = 44;
            this.LBL_integrVitesseSonde2.Tag = "integrationMesVit_S2";
            this.LBL_integrVitesseSonde2.Text = "Intégration de la mesure de vitesse de la sonde 2 (de 0 à 9) :";
            this.LBL_integrVitesseSonde2.Visible = false;
            this.numericUpDown14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown14.Location = new System.Drawing.Point(369, 5);
            this.numericUpDown14.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown14.Name = "numericUpDown14";
            this.numericUpDown14.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown14.TabIndex = 45;
            this.numericUpDown14.Tag = "integrationMesVit_S2";
            this.numericUpDown14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown14.Visible = false;
            this.GB_valNormatives.Controls.Add(this.LBL_fixeValeurNormative);
            this.GB_valNormatives.Controls.Add(this.CMB_valeurNormative);
            this.GB_valNormatives.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_valNormatives.Location = new System.Drawing.Point(0, 187);
            this.GB_valNormatives.Margin = new System.Windows.Forms.Padding(0);
            this.GB_valNormatives.Name = "GB_valNormatives";
            this.GB_valNormatives.Size = new System.Drawing.Size(560, 43);
            this.GB_valNormatives.TabIndex = 6;
            this.GB_valNormatives.TabStop = false;
            this.GB_valNormatives.Tag = "valeursNormatives";
            this.GB_valNormatives.Text = "Valeurs normatives";
            this.GB_valNormatives.Visible = false;
            this.LBL_fixeValeurNormative.AutoSize = true;
            this.LBL_fixeValeurNormative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeValeurNormative.Location = new System.Drawing.Point(17, 20);
            this.LBL_fixeValeurNormative.Name = "LBL_fixeValeurNormative";
            this.LBL_fixeValeurNormative.Size = new System.Drawing.Size(117, 15);
            this.LBL_fixeValeurNormative.TabIndex = 17;
            this.LBL_fixeValeurNormative.Tag = "valeursNormatives";
            this.LBL_fixeValeurNormative.Text = "Valeurs normatives :";
            this.LBL_fixeValeurNormative.Visible = false;
            this.CMB_valeurNormative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_valeurNormative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_valeurNormative.FormattingEnabled = true;
            this.CMB_valeurNormative.Items.AddRange(new object[] {
            "Aucune",
            "DIN1343",
            "ISO2533"});
            this.CMB_valeurNormative.Location = new System.Drawing.Point(138, 15);
            this.CMB_valeurNormative.Name = "CMB_valeurNormative";
            this.CMB_valeurNormative.Size = new System.Drawing.Size(121, 23);
            this.CMB_valeurNormative.TabIndex = 0;
            this.CMB_valeurNormative.Tag = "valeursNormatives";
            this.CMB_valeurNormative.Visible = false;
            this.GB_purge.Controls.Add(this.label16);
            this.GB_purge.Controls.Add(this.label22);
            this.GB_purge.Controls.Add(this.RB_ONPurge);
            this.GB_purge.Controls.Add(this.label21);
            this.GB_purge.Controls.Add(this.RB_OFFPurge);
            this.GB_purge.Controls.Add(this.label20);
            this.GB_purge.Controls.Add(this.label17);
            this.GB_purge.Controls.Add(this.NUD_interPurge);
            this.GB_purge.Controls.Add(this.label18);
            this.GB_purge.Controls.Add(this.NUD_tempoPurge);
            this.GB_purge.Controls.Add(this.label19);
            this.GB_purge.Controls.Add(this.NUD_tempPurge);
            this.GB_purge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_purge.Location = new System.Drawing.Point(0, 230);
            this.GB_purge.Margin = new System.Windows.Forms.Padding(0);
            this.GB_purge.Name = "GB_purge";
            this.GB_purge.Size = new System.Drawing.Size(560, 92);
            this.GB_purge.TabIndex = 28;
            this.GB_purge.TabStop = false;
            this.GB_purge.Tag = "modePurge|tempPurge|intervallePurge|tempoPurge";
            this.GB_purge.Text = "Purge";
            this.GB_purge.Visible = false;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 15);
            this.label16.TabIndex = 16;
            this.label16.Tag = "modePurge";
            this.label16.Text = "Activer :";
            this.label16.Visible = false;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(446, 43);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 17);
            this.label22.TabIndex = 27;
            this.label22.Tag = "intervallePurge";
            this.label22.Text = "Min.";
            this.label22.Visible = false;
            this.RB_ONPurge.AutoSize = true;
            this.RB_ONPurge.Checked = true;
            this.RB_ONPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_ONPurge.Location = new System.Drawing.Point(68, 17);
            this.RB_ONPurge.Name = "RB_ONPurge";
            this.RB_ONPurge.Size = new System.Drawing.Size(43, 19);
            this.RB_ONPurge.TabIndex = 17;
            this.RB_ONPurge.TabStop = true;
            this.RB_ONPurge.Tag = "modePurge";
            this.RB_ONPurge.Text = "ON";
            this.RB_ONPurge.UseVisualStyleBackColor = true;
            this.RB_ONPurge.Visible = false;
            this.RB_ONPurge.CheckedChanged += new System.EventHandler(this.RB_onPurge_CheckedChanged);
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(446, 68);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(36, 17);
            this.label21.TabIndex = 26;
            this.label21.Tag = "tempoPurge";
            this.label21.Text = "Sec.";
            this.label21.Visible = false;
            this.RB_OFFPurge.AutoSize = true;
            this.RB_OFFPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_OFFPurge.Location = new System.Drawing.Point(118, 16);
            this.RB_OFFPurge.Name = "RB_OFFPurge";
            this.RB_OFFPurge.Size = new System.Drawing.Size(48, 19);
            this.RB_OFFPurge.TabIndex = 18;
            this.RB_OFFPurge.Tag = "modePurge";
            this.RB_OFFPurge.Text = "OFF";
            this.RB_OFFPurge.UseVisualStyleBackColor = true;
            this.RB_OFFPurge.Visible = false;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(446, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 17);
            this.label20.TabIndex = 25;
            this.label20.Tag = "tempPurge";
            this.label20.Text = "Sec.";
            this.label20.Visible = false;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(169, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(162, 15);
            this.label17.TabIndex = 19;
            this.label17.Tag = "tempPurge";
            this.label17.Text = "Temps de purge :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Visible = false;
            this.NUD_interPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_interPurge.Location = new System.Drawing.Point(337, 40);
            this.NUD_interPurge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_interPurge.Name = "NUD_interPurge";
            this.NUD_interPurge.Size = new System.Drawing.Size(94, 21);
            this.NUD_interPurge.TabIndex = 24;
            this.NUD_interPurge.Tag = "intervallePurge";
            this.NUD_interPurge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_interPurge.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NUD_interPurge.Visible = false;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(146, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(185, 15);
            this.label18.TabIndex = 20;
            this.label18.Tag = "intervallePurge";
            this.label18.Text = "Intervalle entre 2 purges :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Visible = false;
            this.NUD_tempoPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_tempoPurge.Location = new System.Drawing.Point(337, 66);
            this.NUD_tempoPurge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_tempoPurge.Name = "NUD_tempoPurge";
            this.NUD_tempoPurge.Size = new System.Drawing.Size(94, 21);
            this.NUD_tempoPurge.TabIndex = 23;
            this.NUD_tempoPurge.Tag = "tempoPurge";
            this.NUD_tempoPurge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_tempoPurge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_tempoPurge.Visible = false;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(143, 69);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(188, 15);
            this.label19.TabIndex = 21;
            this.label19.Tag = "tempoPurge";
            this.label19.Text = "Temporisation :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.Visible = false;
            this.NUD_tempPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_tempPurge.Location = new System.Drawing.Point(337, 15);
            this.NUD_tempPurge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_tempPurge.Name = "NUD_tempPurge";
            this.NUD_tempPurge.Size = new System.Drawing.Size(94, 21);
            this.NUD_tempPurge.TabIndex = 22;
            this.NUD_tempPurge.Tag = "tempPurge";
            this.NUD_tempPurge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_tempPurge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_tempPurge.Visible = false;
            this.GB_altitudeAppareil.Controls.Add(this.label15);
            this.GB_altitudeAppareil.Controls.Add(this.NUD_Altitude);
            this.GB_altitudeAppareil.Controls.Add(this.NUD_pAtmo);
            this.GB_altitudeAppareil.Controls.Add(this.CMB_unitPAtmo);
            this.GB_altitudeAppareil.Controls.Add(this.LBL_uniteAltitude);
            this.GB_altitudeAppareil.Controls.Add(this.LBL_unitepAtmo);
            this.GB_altitudeAppareil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_altitudeAppareil.Location = new System.Drawing.Point(3, 325);
            this.GB_altitudeAppareil.Name = "GB_altitudeAppareil";
            this.GB_altitudeAppareil.Size = new System.Drawing.Size(275, 75);
            this.GB_altitudeAppareil.TabIndex = 9;
            this.GB_altitudeAppareil.TabStop = false;
            this.GB_altitudeAppareil.Tag = "Altitude_App|UniteCompensationPressionAtmo_App";
            this.GB_altitudeAppareil.Text = "Compensation appareil";
            this.GB_altitudeAppareil.Visible = false;
            this.GB_offsets.Controls.Add(this.label7);
            this.GB_offsets.Controls.Add(this.numericUpDown3);
            this.GB_offsets.Controls.Add(this.label6);
            this.GB_offsets.Controls.Add(this.numericUpDown2);
            this.GB_offsets.Controls.Add(this.label5);
            this.GB_offsets.Controls.Add(this.numericUpDown1);
            this.GB_offsets.Controls.Add(this.label4);
            this.GB_offsets.Controls.Add(this.label3);
            this.GB_offsets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_offsets.Location = new System.Drawing.Point(0, 484);
            this.GB_offsets.Margin = new System.Windows.Forms.Padding(0);
            this.GB_offsets.Name = "GB_offsets";
            this.GB_offsets.Size = new System.Drawing.Size(561, 68);
            this.GB_offsets.TabIndex = 32;
            this.GB_offsets.TabStop = false;
            this.GB_offsets.Tag = "offsetHygro|offsetTempC|offsetTempF";
            this.GB_offsets.Text = "Offsets";
            this.GB_offsets.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(428, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 15);
            this.label7.TabIndex = 24;
            this.label7.Tag = "offsetTempF";
            this.label7.Text = "°F";
            this.label7.Visible = false;
            this.numericUpDown3.DecimalPlaces = 1;
            this.numericUpDown3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown3.Location = new System.Drawing.Point(305, 42);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown3.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown3.TabIndex = 23;
            this.numericUpDown3.Tag = "offsetTempF";
            this.numericUpDown3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown3.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(253, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 15);
            this.label6.TabIndex = 22;
            this.label6.Tag = "offsetTempC";
            this.label6.Text = "°C";
            this.label6.Visible = false;
            this.numericUpDown2.DecimalPlaces = 1;
            this.numericUpDown2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown2.Location = new System.Drawing.Point(130, 42);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown2.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown2.TabIndex = 21;
            this.numericUpDown2.Tag = "offsetTempC";
            this.numericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown2.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(244, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 15);
            this.label5.TabIndex = 20;
            this.label5.Tag = "offsetHygro";
            this.label5.Text = "%HR";
            this.label5.Visible = false;
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown1.Location = new System.Drawing.Point(130, 17);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown1.TabIndex = 19;
            this.numericUpDown1.Tag = "offsetHygro";
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.Visible = false;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 15);
            this.label4.TabIndex = 18;
            this.label4.Tag = "offsetTempC|offsetTempF";
            this.label4.Text = "Température :";
            this.label4.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 15);
            this.label3.TabIndex = 17;
            this.label3.Tag = "offsetHygro";
            this.label3.Text = "Hygrométrie :";
            this.label3.Visible = false;
            this.PNL_historique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_historique.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_historique.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_historique.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_historique.BorderWidth = 2;
            this.PNL_historique.Controls.Add(this.FLP_historique);
            this.PNL_historique.Image = null;
            this.PNL_historique.Location = new System.Drawing.Point(118, 184);
            this.PNL_historique.Name = "PNL_historique";
            this.PNL_historique.RayonArc = 1F;
            this.PNL_historique.Shadow = false;
            this.PNL_historique.Sizable = false;
            this.PNL_historique.Size = new System.Drawing.Size(582, 521);
            this.PNL_historique.TabIndex = 21;
            this.PNL_historique.Title = "Historique";
            this.PNL_historique.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_historique.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.PNL_historique.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_historique.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_historique.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
            this.PNL_historique.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FLP_historique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_historique.BackColor = System.Drawing.Color.White;
            this.FLP_historique.Controls.Add(this.GB_statutsCapteur);
            this.FLP_historique.Controls.Add(this.GB_maintenanceEtalonnage);
            this.FLP_historique.Location = new System.Drawing.Point(14, 36);
            this.FLP_historique.Name = "FLP_historique";
            this.FLP_historique.Size = new System.Drawing.Size(555, 476);
            this.FLP_historique.TabIndex = 4;
            this.GB_statutsCapteur.BackColor = System.Drawing.Color.White;
            this.GB_statutsCapteur.Controls.Add(this.LV_statutCapteur);
            this.GB_statutsCapteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_statutsCapteur.Location = new System.Drawing.Point(3, 3);
            this.GB_statutsCapteur.Name = "GB_statutsCapteur";
            this.GB_statutsCapteur.Size = new System.Drawing.Size(550, 217);
            this.GB_statutsCapteur.TabIndex = 2;
            this.GB_statutsCapteur.TabStop = false;
            this.GB_statutsCapteur.Text = "Statut Capteur";
            this.LV_statutCapteur.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.LV_statutCapteur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_statutCapteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_statutCapteur.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LV_statutCapteur.Location = new System.Drawing.Point(3, 17);
            this.LV_statutCapteur.Name = "LV_statutCapteur";
            this.LV_statutCapteur.Size = new System.Drawing.Size(544, 197);
            this.LV_statutCapteur.TabIndex = 0;
            this.LV_statutCapteur.UseCompatibleStateImageBehavior = false;
            this.LV_statutCapteur.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Date / heure";
            this.columnHeader1.Width = 120;
            this.columnHeader2.Text = "Modèle / N° de série";
            this.columnHeader2.Width = 150;
            this.columnHeader3.Text = "Message";
            this.columnHeader3.Width = 270;
            this.GB_maintenanceEtalonnage.BackColor = System.Drawing.Color.White;
            this.GB_maintenanceEtalonnage.Controls.Add(this.LV_MaintEtalo);
            this.GB_maintenanceEtalonnage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_maintenanceEtalonnage.Location = new System.Drawing.Point(3, 226);
            this.GB_maintenanceEtalonnage.Name = "GB_maintenanceEtalonnage";
            this.GB_maintenanceEtalonnage.Size = new System.Drawing.Size(550, 240);
            this.GB_maintenanceEtalonnage.TabIndex = 3;
            this.GB_maintenanceEtalonnage.TabStop = false;
            this.GB_maintenanceEtalonnage.Text = "Maintenance / étalonnage";
            this.LV_MaintEtalo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.LV_MaintEtalo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_MaintEtalo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_MaintEtalo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LV_MaintEtalo.Location = new System.Drawing.Point(3, 17);
            this.LV_MaintEtalo.Name = "LV_MaintEtalo";
            this.LV_MaintEtalo.Size = new System.Drawing.Size(544, 220);
            this.LV_MaintEtalo.TabIndex = 1;
            this.LV_MaintEtalo.UseCompatibleStateImageBehavior = false;
            this.LV_MaintEtalo.View = System.Windows.Forms.View.Details;
            this.columnHeader4.Text = "Date / heure";
            this.columnHeader4.Width = 120;
            this.columnHeader5.Text = "Paramètre / N° de série";
            this.columnHeader5.Width = 170;
            this.columnHeader6.Text = "Action";
            this.columnHeader6.Width = 250;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(702, 739);
            this.Controls.Add(this.PNL_accueil);
            this.Controls.Add(this.PNL_Generalite);
            this.Controls.Add(this.PNL_es);
            this.Controls.Add(this.PNL_voiePF);
            this.Controls.Add(this.PNL_alarme);
            this.Controls.Add(this.PNL_reglages);
            this.Controls.Add(this.PNL_vitDeb);
            this.Controls.Add(this.PNL_Communication);
            this.Controls.Add(this.PNL_relais);
            this.Controls.Add(this.PNL_historique);
            this.Controls.Add(this.TLP_principal);
            this.Controls.Add(this.MS_menu);
            this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MS_menu;
            this.MinimumSize = new System.Drawing.Size(707, 598);
            this.Name = "FRM_configuration_PF2013";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LCC S";
            this.Load += new System.EventHandler(this.FRM_configuration_PF2013_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_configuration_PF2013_FormClosing);
            this.TLP_principal.ResumeLayout(false);
            this.graphicPanel2.ResumeLayout(false);
            this.PNL_onglet.ResumeLayout(false);
            this.graphicPanel1.ResumeLayout(false);
            this.PNL_titre.ResumeLayout(false);
            this.PNL_titre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPB_appareil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_typeCertifM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_typeCertifS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_typeCertifS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_typeCertifA)).EndInit();
            this.panel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            this.PNL_accueil.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_formule)).EndInit();
            this.PNL_Communication.ResumeLayout(false);
            this.FLP_com.ResumeLayout(false);
            this.GB_RS232ModBus.ResumeLayout(false);
            this.GB_RS232ModBus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown41)).EndInit();
            this.GB_ethernet.ResumeLayout(false);
            this.GB_ethernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_port)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.PNL_vitDeb.ResumeLayout(false);
            this.ctrL_ExtendedTabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.FLP_vitDeb.ResumeLayout(false);
            this.GB_mesure.ResumeLayout(false);
            this.GB_mesure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Cv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.GB_dimensions.ResumeLayout(false);

		}
	}
}
