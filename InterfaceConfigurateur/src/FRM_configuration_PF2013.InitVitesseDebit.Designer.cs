using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SOFT_BUSINESS;
using EVBEBEX;
using SOFT_UTILS;
using Options_PF2013;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        private void InitializeComponentPart4()
        {
            #region GB_mesure
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label23.Location = new System.Drawing.Point(7, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(112, 15);
            this.label23.TabIndex = 0;
            this.label23.Tag = "choixCoeffVit_App";
            this.label23.Text = "Moyen de mesure :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.Visible = false;
            #endregion

            #region GB_dimensions
            this.GB_dimensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_dimensions.Location = new System.Drawing.Point(3, 177);
            this.GB_dimensions.Name = "GB_dimensions";
            this.GB_dimensions.Size = new System.Drawing.Size(272, 270);
            this.GB_dimensions.TabIndex = 5;
            this.GB_dimensions.TabStop = false;
            this.GB_dimensions.Tag = "choixCoeffDebit_App|longueur_App|largeur_App|diametre_App";
            this.GB_dimensions.Text = "Dimensions";
            this.GB_dimensions.Visible = false;

            this.GB_dimensions.Controls.Add(this.label33);
            this.GB_dimensions.Controls.Add(this.CMB_unitePression);
            this.GB_dimensions.Controls.Add(this.CMB_uniteDimension);
            this.GB_dimensions.Controls.Add(this.LBL_unitSection);
            this.GB_dimensions.Controls.Add(this.NUD_coeffDeb);
            this.GB_dimensions.Controls.Add(this.label32);
            this.GB_dimensions.Controls.Add(this.label12);
            this.GB_dimensions.Controls.Add(this.label13);
            this.GB_dimensions.Controls.Add(this.label14);
            this.GB_dimensions.Controls.Add(this.NUD_LargeurMM);
            this.GB_dimensions.Controls.Add(this.NUD_longueurMM);
            this.GB_dimensions.Controls.Add(this.NUD_diametreMM);
            this.GB_dimensions.Controls.Add(this.LBL_fixeLargeur);
            this.GB_dimensions.Controls.Add(this.LBL_fixeLongueur);
            this.GB_dimensions.Controls.Add(this.LBL_fixeDiametre);
            this.GB_dimensions.Controls.Add(this.CMB_typeSection);
            this.GB_dimensions.Controls.Add(this.label27);

            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label33.Location = new System.Drawing.Point(8, 180);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(225, 15);
            this.label33.TabIndex = 8;
            this.label33.Tag = "unitePress_App";
            this.label33.Text = "Unité de pression pour le calul avec Cd :";
            this.label33.Visible = false;

            // 
            // CMB_unitePression
            // 
            this.CMB_unitePression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitePression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_unitePression.FormattingEnabled = true;
            this.CMB_unitePression.Items.AddRange(new object[] { "Pa", "mmH2O", "inWg", "mbar", "mmHg" });
            this.CMB_unitePression.Location = new System.Drawing.Point(58, 199);
            this.CMB_unitePression.Name = "CMB_unitePression";
            this.CMB_unitePression.Size = new System.Drawing.Size(89, 23);
            this.CMB_unitePression.TabIndex = 9;
            this.CMB_unitePression.Tag = "unitePress_App";
            this.CMB_unitePression.Visible = false;
            // 
            // CMB_uniteDimension
            // 
            this.CMB_uniteDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_uniteDimension.FormattingEnabled = true;
            this.CMB_uniteDimension.Items.AddRange(new object[] { "mm", "inch" });
            this.CMB_uniteDimension.Location = new System.Drawing.Point(85, 55);
            this.CMB_uniteDimension.Name = "CMB_uniteDimension";
            this.CMB_uniteDimension.Size = new System.Drawing.Size(62, 23);
            this.CMB_uniteDimension.TabIndex = 19;
            this.CMB_uniteDimension.Tag = "UniteDimension_App";
            this.CMB_uniteDimension.Visible = false;
            this.CMB_uniteDimension.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // LBL_unitSection
            // 
            this.LBL_unitSection.AutoSize = true;
            this.LBL_unitSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_unitSection.Location = new System.Drawing.Point(9, 57);
            this.LBL_unitSection.Name = "LBL_unitSection";
            this.LBL_unitSection.Size = new System.Drawing.Size(42, 15);
            this.LBL_unitSection.TabIndex = 18;
            this.LBL_unitSection.Tag = "UniteDimension_App";
            this.LBL_unitSection.Text = "Unité :";
            this.LBL_unitSection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_unitSection.Visible = false;
            // 
            // NUD_coeffDeb
            // 
            this.NUD_coeffDeb.DecimalPlaces = 2;
            this.NUD_coeffDeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_coeffDeb.Location = new System.Drawing.Point(58, 242);
            this.NUD_coeffDeb.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_coeffDeb.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_coeffDeb.Name = "NUD_coeffDeb";
            this.NUD_coeffDeb.Size = new System.Drawing.Size(89, 21);
            this.NUD_coeffDeb.TabIndex = 7;
            this.NUD_coeffDeb.Tag = "coeffDebit_App";
            this.NUD_coeffDeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_coeffDeb.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_coeffDeb.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label32.Location = new System.Drawing.Point(9, 224);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(137, 15);
            this.label32.TabIndex = 6;
            this.label32.Tag = "coeffDebit_App";
            this.label32.Text = "Coefficient de débit (Cd)";
            this.label32.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label12.Location = new System.Drawing.Point(157, 122);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 15);
            this.label12.TabIndex = 17;
            this.label12.Tag = "largeur_App";
            this.label12.Text = "mm";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label13.Location = new System.Drawing.Point(157, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 15);
            this.label13.TabIndex = 16;
            this.label13.Tag = "longueur_App";
            this.label13.Text = "mm";
            this.label13.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label14.Location = new System.Drawing.Point(156, 154);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 15);
            this.label14.TabIndex = 15;
            this.label14.Tag = "diametre_App";
            this.label14.Text = "mm";
            this.label14.Visible = false;
            // 
            // NUD_LargeurMM
            // 
            this.NUD_LargeurMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_LargeurMM.Location = new System.Drawing.Point(85, 119);
            this.NUD_LargeurMM.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_LargeurMM.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_LargeurMM.Name = "NUD_LargeurMM";
            this.NUD_LargeurMM.Size = new System.Drawing.Size(62, 21);
            this.NUD_LargeurMM.TabIndex = 14;
            this.NUD_LargeurMM.Tag = "largeur_App";
            this.NUD_LargeurMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_LargeurMM.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.NUD_LargeurMM.Visible = false;
            // 
            // NUD_longueurMM
            // 
            this.NUD_longueurMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_longueurMM.Location = new System.Drawing.Point(85, 88);
            this.NUD_longueurMM.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_longueurMM.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_longueurMM.Name = "NUD_longueurMM";
            this.NUD_longueurMM.Size = new System.Drawing.Size(62, 21);
            this.NUD_longueurMM.TabIndex = 12;
            this.NUD_longueurMM.Tag = "longueur_App";
            this.NUD_longueurMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_longueurMM.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.NUD_longueurMM.Visible = false;
            // 
            // NUD_diametreMM
            // 
            this.NUD_diametreMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_diametreMM.Location = new System.Drawing.Point(85, 150);
            this.NUD_diametreMM.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_diametreMM.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_diametreMM.Name = "NUD_diametreMM";
            this.NUD_diametreMM.Size = new System.Drawing.Size(62, 21);
            this.NUD_diametreMM.TabIndex = 10;
            this.NUD_diametreMM.Tag = "diametre_App";
            this.NUD_diametreMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_diametreMM.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.NUD_diametreMM.Visible = false;
            // 
            // LBL_fixeLargeur
            // 
            this.LBL_fixeLargeur.AutoSize = true;
            this.LBL_fixeLargeur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_fixeLargeur.Location = new System.Drawing.Point(8, 121);
            this.LBL_fixeLargeur.Name = "LBL_fixeLargeur";
            this.LBL_fixeLargeur.Size = new System.Drawing.Size(56, 15);
            this.LBL_fixeLargeur.TabIndex = 9;
            this.LBL_fixeLargeur.Tag = "largeur_App";
            this.LBL_fixeLargeur.Text = "Largeur :";
            this.LBL_fixeLargeur.Visible = false;
            // 
            // LBL_fixeLongueur
            // 
            this.LBL_fixeLongueur.AutoSize = true;
            this.LBL_fixeLongueur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_fixeLongueur.Location = new System.Drawing.Point(9, 89);
            this.LBL_fixeLongueur.Name = "LBL_fixeLongueur";
            this.LBL_fixeLongueur.Size = new System.Drawing.Size(66, 15);
            this.LBL_fixeLongueur.TabIndex = 8;
            this.LBL_fixeLongueur.Tag = "longueur_App";
            this.LBL_fixeLongueur.Text = "Longueur :";
            this.LBL_fixeLongueur.Visible = false;
            // 
            // LBL_fixeDiametre
            // 
            this.LBL_fixeDiametre.AutoSize = true;
            this.LBL_fixeDiametre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_fixeDiametre.Location = new System.Drawing.Point(8, 153);
            this.LBL_fixeDiametre.Name = "LBL_fixeDiametre";
            this.LBL_fixeDiametre.Size = new System.Drawing.Size(64, 15);
            this.LBL_fixeDiametre.TabIndex = 7;
            this.LBL_fixeDiametre.Tag = "diametre_App";
            this.LBL_fixeDiametre.Text = "Diamètre :";
            this.LBL_fixeDiametre.Visible = false;
            // 
            // CMB_typeSection
            // 
            this.CMB_typeSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_typeSection.FormattingEnabled = true;
            this.CMB_typeSection.Items.AddRange(new object[] { "Rectangulaire", "Circulaire", "Coeff. débit" });
            this.CMB_typeSection.Location = new System.Drawing.Point(124, 21);
            this.CMB_typeSection.Name = "CMB_typeSection";
            this.CMB_typeSection.Size = new System.Drawing.Size(131, 23);
            this.CMB_typeSection.TabIndex = 6;
            this.CMB_typeSection.Tag = "choixCoeffDebit_App";
            this.CMB_typeSection.Visible = false;
            this.CMB_typeSection.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label27.Location = new System.Drawing.Point(10, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(98, 15);
            this.label27.TabIndex = 2;
            this.label27.Tag = "choixCoeffDebit_App";
            this.label27.Text = "Type de section :";
            this.label27.Visible = false;
            #endregion

            #region GB_compensation
            this.GB_compensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_compensation.Location = new System.Drawing.Point(281, 177);
            this.GB_compensation.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.GB_compensation.Name = "GB_compensation";
            this.GB_compensation.Size = new System.Drawing.Size(270, 270);
            this.GB_compensation.TabIndex = 4;
            this.GB_compensation.TabStop = false;
            this.GB_compensation.Tag = "choixCompensation_App|tempCompensation_App|UniteCompensationT_App|Altitude|Altitude_App";
            this.GB_compensation.Text = "Compensations";
            this.GB_compensation.Visible = false;

            this.GB_compensation.Controls.Add(this.comboBox2);
            this.GB_compensation.Controls.Add(this.CMB_copensation);
            this.GB_compensation.Controls.Add(this.numericUpDown5);
            this.GB_compensation.Controls.Add(this.label26);
            this.GB_compensation.Controls.Add(this.label25);

            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "°C", "°F" });
            this.comboBox2.Location = new System.Drawing.Point(119, 96);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(62, 21);
            this.comboBox2.TabIndex = 25;
            this.comboBox2.Tag = "UniteCompensationT_App";
            this.comboBox2.Visible = false;
            // 
            // CMB_copensation
            // 
            this.CMB_copensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_copensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_copensation.FormattingEnabled = true;
            this.CMB_copensation.Items.AddRange(new object[] { "Valeur", "Thermocouple", "Sonde N°1" });
            this.CMB_copensation.Location = new System.Drawing.Point(58, 43);
            this.CMB_copensation.Name = "CMB_copensation";
            this.CMB_copensation.Size = new System.Drawing.Size(175, 23);
            this.CMB_copensation.TabIndex = 5;
            this.CMB_copensation.Tag = "choixCompensation_App";
            this.CMB_copensation.Visible = false;
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.numericUpDown5.Location = new System.Drawing.Point(58, 96);
            this.numericUpDown5.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown5.TabIndex = 3;
            this.numericUpDown5.Tag = "tempCompensation_App";
            this.numericUpDown5.Value = new decimal(new int[] { 21, 0, 0, 0 });
            this.numericUpDown5.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label26.Location = new System.Drawing.Point(19, 72);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(217, 15);
            this.label26.TabIndex = 2;
            this.label26.Tag = "tempCompensation_App|UniteCompensationT_App";
            this.label26.Text = "Temp.  de compensation fixe (T comp)";
            this.label26.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label25.Location = new System.Drawing.Point(19, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(174, 15);
            this.label25.TabIndex = 1;
            this.label25.Tag = "choixCompensation_App";
            this.label25.Text = "Compensation en température";
            this.label25.Visible = false;
            #endregion

            #region tabPage8
            this.tabPage8.Controls.Add(this.flowLayoutPanel8);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(565, 458);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "Sonde 1";
            this.tabPage8.UseVisualStyleBackColor = true;

            this.flowLayoutPanel8.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel8.Controls.Add(this.GB_mesure_S1);
            this.flowLayoutPanel8.Controls.Add(this.GB_dimension_S1);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(559, 452);
            this.flowLayoutPanel8.TabIndex = 7;
            #endregion

            #region GB_mesure_S1
            this.GB_mesure_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_mesure_S1.Location = new System.Drawing.Point(3, 3);
            this.GB_mesure_S1.Name = "GB_mesure_S1";
            this.GB_mesure_S1.Size = new System.Drawing.Size(286, 56);
            this.GB_mesure_S1.TabIndex = 3;
            this.GB_mesure_S1.TabStop = false;
            this.GB_mesure_S1.Tag = "valeurCoeffVit_S1";
            this.GB_mesure_S1.Text = "Mesures";
            this.GB_mesure_S1.Visible = false;

            this.GB_mesure_S1.Controls.Add(this.NUD_Cv_S1);
            this.GB_mesure_S1.Controls.Add(this.LBL_coeffVitesse_S1);

            // 
            // NUD_Cv_S1
            // 
            this.NUD_Cv_S1.DecimalPlaces = 4;
            this.NUD_Cv_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_Cv_S1.Location = new System.Drawing.Point(141, 24);
            this.NUD_Cv_S1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_Cv_S1.Name = "NUD_Cv_S1";
            this.NUD_Cv_S1.Size = new System.Drawing.Size(114, 21);
            this.NUD_Cv_S1.TabIndex = 5;
            this.NUD_Cv_S1.Tag = "valeurCoeffVit_S1";
            this.NUD_Cv_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Cv_S1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_Cv_S1.Visible = false;
            // 
            // LBL_coeffVitesse_S1
            // 
            this.LBL_coeffVitesse_S1.AutoSize = true;
            this.LBL_coeffVitesse_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_coeffVitesse_S1.Location = new System.Drawing.Point(3, 26);
            this.LBL_coeffVitesse_S1.Name = "LBL_coeffVitesse_S1";
            this.LBL_coeffVitesse_S1.Size = new System.Drawing.Size(128, 15);
            this.LBL_coeffVitesse_S1.TabIndex = 4;
            this.LBL_coeffVitesse_S1.Tag = "valeurCoeffVit_S1";
            this.LBL_coeffVitesse_S1.Text = "Coefficient vitesse (Cv)";
            this.LBL_coeffVitesse_S1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_coeffVitesse_S1.Visible = false;
            #endregion

            #region GB_dimension_S1
            this.GB_dimension_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_dimension_S1.Location = new System.Drawing.Point(3, 65);
            this.GB_dimension_S1.Name = "GB_dimension_S1";
            this.GB_dimension_S1.Size = new System.Drawing.Size(286, 186);
            this.GB_dimension_S1.TabIndex = 5;
            this.GB_dimension_S1.TabStop = false;
            this.GB_dimension_S1.Tag = "choixCoeffDebit_S1|longueur_S1|largeur_S1|diametre_S1";
            this.GB_dimension_S1.Text = "Dimensions";
            this.GB_dimension_S1.Visible = false;

            this.GB_dimension_S1.Controls.Add(this.CMB_uniteDimension_S1);
            this.GB_dimension_S1.Controls.Add(this.LBL_uniteDimensions_S1);
            this.GB_dimension_S1.Controls.Add(this.label39);
            this.GB_dimension_S1.Controls.Add(this.label40);
            this.GB_dimension_S1.Controls.Add(this.label41);
            this.GB_dimension_S1.Controls.Add(this.NUD_LargeurMM_S1);
            this.GB_dimension_S1.Controls.Add(this.NUD_longueurMM_S1);
            this.GB_dimension_S1.Controls.Add(this.NUD_diametreMM_S1);
            this.GB_dimension_S1.Controls.Add(this.LBL_largeur_S1);
            this.GB_dimension_S1.Controls.Add(this.LBL_longueur_S1);
            this.GB_dimension_S1.Controls.Add(this.LBL_diametre_S1);
            this.GB_dimension_S1.Controls.Add(this.CMB_typeSection_S1);
            this.GB_dimension_S1.Controls.Add(this.LBL_typeSection_S1);
            //
            // CMB_uniteDimension_S1
            // 
            this.CMB_uniteDimension_S1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteDimension_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_uniteDimension_S1.FormattingEnabled = true;
            this.CMB_uniteDimension_S1.Items.AddRange(new object[] { "mm", "inch" });
            this.CMB_uniteDimension_S1.Location = new System.Drawing.Point(85, 55);
            this.CMB_uniteDimension_S1.Name = "CMB_uniteDimension_S1";
            this.CMB_uniteDimension_S1.Size = new System.Drawing.Size(62, 23);
            this.CMB_uniteDimension_S1.TabIndex = 19;
            this.CMB_uniteDimension_S1.Tag = "UniteDimension_S1";
            this.CMB_uniteDimension_S1.Visible = false;
            this.CMB_uniteDimension_S1.SelectedIndexChanged += new System.EventHandler(this.CMB_uniteDimension_S1_SelectedIndexChanged);
            // 
            // LBL_uniteDimensions_S1
            // 
            this.LBL_uniteDimensions_S1.AutoSize = true;
            this.LBL_uniteDimensions_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_uniteDimensions_S1.Location = new System.Drawing.Point(9, 57);
            this.LBL_uniteDimensions_S1.Name = "LBL_uniteDimensions_S1";
            this.LBL_uniteDimensions_S1.Size = new System.Drawing.Size(42, 15);
            this.LBL_uniteDimensions_S1.TabIndex = 18;
            this.LBL_uniteDimensions_S1.Tag = "UniteDimension_S1";
            this.LBL_uniteDimensions_S1.Text = "Unité :";
            this.LBL_uniteDimensions_S1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_uniteDimensions_S1.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label39.Location = new System.Drawing.Point(157, 122);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 15);
            this.label39.TabIndex = 17;
            this.label39.Tag = "largeur_S1";
            this.label39.Text = "mm";
            this.label39.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label40.Location = new System.Drawing.Point(157, 90);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 15);
            this.label40.TabIndex = 16;
            this.label40.Tag = "longueur_S1";
            this.label40.Text = "mm";
            this.label40.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label41.Location = new System.Drawing.Point(156, 154);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 15);
            this.label41.TabIndex = 15;
            this.label41.Tag = "diametre_S1";
            this.label41.Text = "mm";
            this.label41.Visible = false;
            // 
            // NUD_LargeurMM_S1
            // 
            this.NUD_LargeurMM_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_LargeurMM_S1.Location = new System.Drawing.Point(85, 119);
            this.NUD_LargeurMM_S1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_LargeurMM_S1.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_LargeurMM_S1.Name = "NUD_LargeurMM_S1";
            this.NUD_LargeurMM_S1.Size = new System.Drawing.Size(62, 21);
            this.NUD_LargeurMM_S1.TabIndex = 14;
            this.NUD_LargeurMM_S1.Tag = "largeur_S1";
            this.NUD_LargeurMM_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_LargeurMM_S1.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.NUD_LargeurMM_S1.Visible = false;
            // 
            // NUD_longueurMM_S1
            // 
            this.NUD_longueurMM_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_longueurMM_S1.Location = new System.Drawing.Point(85, 88);
            this.NUD_longueurMM_S1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_longueurMM_S1.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_longueurMM_S1.Name = "NUD_longueurMM_S1";
            this.NUD_longueurMM_S1.Size = new System.Drawing.Size(62, 21);
            this.NUD_longueurMM_S1.TabIndex = 12;
            this.NUD_longueurMM_S1.Tag = "longueur_S1";
            this.NUD_longueurMM_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_longueurMM_S1.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.NUD_longueurMM_S1.Visible = false;
            // 
            // NUD_diametreMM_S1
            // 
            this.NUD_diametreMM_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_diametreMM_S1.Location = new System.Drawing.Point(85, 150);
            this.NUD_diametreMM_S1.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_diametreMM_S1.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_diametreMM_S1.Name = "NUD_diametreMM_S1";
            this.NUD_diametreMM_S1.Size = new System.Drawing.Size(62, 21);
            this.NUD_diametreMM_S1.TabIndex = 10;
            this.NUD_diametreMM_S1.Tag = "diametre_S1";
            this.NUD_diametreMM_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_diametreMM_S1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.NUD_diametreMM_S1.Visible = false;
            // 
            // LBL_largeur_S1
            // 
            this.LBL_largeur_S1.AutoSize = true;
            this.LBL_largeur_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_largeur_S1.Location = new System.Drawing.Point(8, 121);
            this.LBL_largeur_S1.Name = "LBL_largeur_S1";
            this.LBL_largeur_S1.Size = new System.Drawing.Size(56, 15);
            this.LBL_largeur_S1.TabIndex = 9;
            this.LBL_largeur_S1.Tag = "largeur_S1";
            this.LBL_largeur_S1.Text = "Largeur :";
            this.LBL_largeur_S1.Visible = false;
            // 
            // LBL_longueur_S1
            // 
            this.LBL_longueur_S1.AutoSize = true;
            this.LBL_longueur_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_longueur_S1.Location = new System.Drawing.Point(9, 89);
            this.LBL_longueur_S1.Name = "LBL_longueur_S1";
            this.LBL_longueur_S1.Size = new System.Drawing.Size(66, 15);
            this.LBL_longueur_S1.TabIndex = 8;
            this.LBL_longueur_S1.Tag = "longueur_S1";
            this.LBL_longueur_S1.Text = "Longueur :";
            this.LBL_longueur_S1.Visible = false;
            // 
            // LBL_diametre_S1
            // 
            this.LBL_diametre_S1.AutoSize = true;
            this.LBL_diametre_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_diametre_S1.Location = new System.Drawing.Point(8, 153);
            this.LBL_diametre_S1.Name = "LBL_diametre_S1";
            this.LBL_diametre_S1.Size = new System.Drawing.Size(64, 15);
            this.LBL_diametre_S1.TabIndex = 7;
            this.LBL_diametre_S1.Tag = "diametre_S1";
            this.LBL_diametre_S1.Text = "Diamètre :";
            this.LBL_diametre_S1.Visible = false;
            // 
            // CMB_typeSection_S1
            // 
            this.CMB_typeSection_S1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeSection_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_typeSection_S1.FormattingEnabled = true;
            this.CMB_typeSection_S1.Items.AddRange(new object[] { "Rectangulaire", "Circulaire", "Coeff. débit" });
            this.CMB_typeSection_S1.Location = new System.Drawing.Point(124, 21);
            this.CMB_typeSection_S1.Name = "CMB_typeSection_S1";
            this.CMB_typeSection_S1.Size = new System.Drawing.Size(131, 23);
            this.CMB_typeSection_S1.TabIndex = 6;
            this.CMB_typeSection_S1.Tag = "choixCoeffDebit_S1";
            this.CMB_typeSection_S1.Visible = false;
            this.CMB_typeSection_S1.SelectedIndexChanged += new System.EventHandler(this.CMB_typeSection_S1_SelectedIndexChanged);
            // 
            // LBL_typeSection_S1
            // 
            this.LBL_typeSection_S1.AutoSize = true;
            this.LBL_typeSection_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_typeSection_S1.Location = new System.Drawing.Point(10, 24);
            this.LBL_typeSection_S1.Name = "LBL_typeSection_S1";
            this.LBL_typeSection_S1.Size = new System.Drawing.Size(98, 15);
            this.LBL_typeSection_S1.TabIndex = 2;
            this.LBL_typeSection_S1.Tag = "choixCoeffDebit_S1";
            this.LBL_typeSection_S1.Text = "Type de section :";
            this.LBL_typeSection_S1.Visible = false;
            #endregion

            #region tabPage9
            this.tabPage9.Controls.Add(this.flowLayoutPanel9);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(565, 458);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "Sonde 2";
            this.tabPage9.UseVisualStyleBackColor = true;

            this.flowLayoutPanel9.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel9.Controls.Add(this.GB_mesure_S2);
            this.flowLayoutPanel9.Controls.Add(this.GB_dimension_S2);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(559, 452);
            this.flowLayoutPanel9.TabIndex = 7;
            #endregion

            #region GB_mesure_S2
            this.GB_mesure_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_mesure_S2.Location = new System.Drawing.Point(3, 3);
            this.GB_mesure_S2.Name = "GB_mesure_S2";
            this.GB_mesure_S2.Size = new System.Drawing.Size(286, 56);
            this.GB_mesure_S2.TabIndex = 3;
            this.GB_mesure_S2.TabStop = false;
            this.GB_mesure_S2.Tag = "valeurCoeffVit_S2";
            this.GB_mesure_S2.Text = "Mesures";
            this.GB_mesure_S2.Visible = false;

            this.GB_mesure_S2.Controls.Add(this.NUD_Cv_S2);
            this.GB_mesure_S2.Controls.Add(this.LBL_coeffVitesse_S2);

            // 
            // NUD_Cv_S2
            // 
            this.NUD_Cv_S2.DecimalPlaces = 4;
            this.NUD_Cv_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_Cv_S2.Location = new System.Drawing.Point(141, 24);
            this.NUD_Cv_S2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_Cv_S2.Name = "NUD_Cv_S2";
            this.NUD_Cv_S2.Size = new System.Drawing.Size(114, 21);
            this.NUD_Cv_S2.TabIndex = 5;
            this.NUD_Cv_S2.Tag = "valeurCoeffVit_S2";
            this.NUD_Cv_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Cv_S2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_Cv_S2.Visible = false;
            // 
            // LBL_coeffVitesse_S2
            // 
            this.LBL_coeffVitesse_S2.AutoSize = true;
            this.LBL_coeffVitesse_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_coeffVitesse_S2.Location = new System.Drawing.Point(3, 26);
            this.LBL_coeffVitesse_S2.Name = "LBL_coeffVitesse_S2";
            this.LBL_coeffVitesse_S2.Size = new System.Drawing.Size(128, 15);
            this.LBL_coeffVitesse_S2.TabIndex = 4;
            this.LBL_coeffVitesse_S2.Tag = "valeurCoeffVit_S2";
            this.LBL_coeffVitesse_S2.Text = "Coefficient vitesse (Cv)";
            this.LBL_coeffVitesse_S2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_coeffVitesse_S2.Visible = false;

            #endregion

            #region GB_dimension_S2
            this.GB_dimension_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_dimension_S2.Location = new System.Drawing.Point(3, 65);
            this.GB_dimension_S2.Name = "GB_dimension_S2";
            this.GB_dimension_S2.Size = new System.Drawing.Size(286, 186);
            this.GB_dimension_S2.TabIndex = 5;
            this.GB_dimension_S2.TabStop = false;
            this.GB_dimension_S2.Tag = "choixCoeffDebit_S2|longueur_S2|largeur_S2|diametre_S2";
            this.GB_dimension_S2.Text = "Dimensions";
            this.GB_dimension_S2.Visible = false;

          
            this.GB_dimension_S2.Controls.Add(this.CMB_uniteDimension_S2);
            this.GB_dimension_S2.Controls.Add(this.LBL_uniteDimensions_S2);
            this.GB_dimension_S2.Controls.Add(this.label130);
            this.GB_dimension_S2.Controls.Add(this.label131);
            this.GB_dimension_S2.Controls.Add(this.label134);
            this.GB_dimension_S2.Controls.Add(this.NUD_LargeurMM_S2);
            this.GB_dimension_S2.Controls.Add(this.NUD_longueurMM_S2);
            this.GB_dimension_S2.Controls.Add(this.NUD_diametreMM_S2);
            this.GB_dimension_S2.Controls.Add(this.LBL_largeur_S2);
            this.GB_dimension_S2.Controls.Add(this.LBL_longueur_S2);
            this.GB_dimension_S2.Controls.Add(this.LBL_diametre_S2);
            this.GB_dimension_S2.Controls.Add(this.CMB_typeSection_S2);
            this.GB_dimension_S2.Controls.Add(this.LBL_typeSection_S2);

            // 
            // CMB_uniteDimension_S2
            // 
            this.CMB_uniteDimension_S2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteDimension_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_uniteDimension_S2.FormattingEnabled = true;
            this.CMB_uniteDimension_S2.Items.AddRange(new object[] { "mm", "inch" });
            this.CMB_uniteDimension_S2.Location = new System.Drawing.Point(85, 55);
            this.CMB_uniteDimension_S2.Name = "CMB_uniteDimension_S2";
            this.CMB_uniteDimension_S2.Size = new System.Drawing.Size(62, 23);
            this.CMB_uniteDimension_S2.TabIndex = 19;
            this.CMB_uniteDimension_S2.Tag = "UniteDimension_S2";
            this.CMB_uniteDimension_S2.Visible = false;
            this.CMB_uniteDimension_S2.SelectedIndexChanged += new System.EventHandler(this.CMB_uniteDimension_S2_SelectedIndexChanged);
            // 
            // LBL_uniteDimensions_S2
            // 
            this.LBL_uniteDimensions_S2.AutoSize = true;
            this.LBL_uniteDimensions_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_uniteDimensions_S2.Location = new System.Drawing.Point(9, 57);
            this.LBL_uniteDimensions_S2.Name = "LBL_uniteDimensions_S2";
            this.LBL_uniteDimensions_S2.Size = new System.Drawing.Size(42, 15);
            this.LBL_uniteDimensions_S2.TabIndex = 18;
            this.LBL_uniteDimensions_S2.Tag = "UniteDimension_S2";
            this.LBL_uniteDimensions_S2.Text = "Unité :";
            this.LBL_uniteDimensions_S2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_uniteDimensions_S2.Visible = false;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label130.Location = new System.Drawing.Point(157, 122);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(29, 15);
            this.label130.TabIndex = 17;
            this.label130.Tag = "largeur_S2";
            this.label130.Text = "mm";
            this.label130.Visible = false;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label131.Location = new System.Drawing.Point(157, 90);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(29, 15);
            this.label131.TabIndex = 16;
            this.label131.Tag = "longueur_S2";
            this.label131.Text = "mm";
            this.label131.Visible = false;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label134.Location = new System.Drawing.Point(156, 154);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(29, 15);
            this.label134.TabIndex = 15;
            this.label134.Tag = "diametre_S2";
            this.label134.Text = "mm";
            this.label134.Visible = false;
            // 
            // NUD_LargeurMM_S2
            // 
            this.NUD_LargeurMM_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_LargeurMM_S2.Location = new System.Drawing.Point(85, 119);
            this.NUD_LargeurMM_S2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_LargeurMM_S2.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_LargeurMM_S2.Name = "NUD_LargeurMM_S2";
            this.NUD_LargeurMM_S2.Size = new System.Drawing.Size(62, 21);
            this.NUD_LargeurMM_S2.TabIndex = 14;
            this.NUD_LargeurMM_S2.Tag = "largeur_S2";
            this.NUD_LargeurMM_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_LargeurMM_S2.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.NUD_LargeurMM_S2.Visible = false;
            // 
            // NUD_longueurMM_S2
            // 
            this.NUD_longueurMM_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_longueurMM_S2.Location = new System.Drawing.Point(85, 88);
            this.NUD_longueurMM_S2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_longueurMM_S2.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_longueurMM_S2.Name = "NUD_longueurMM_S2";
            this.NUD_longueurMM_S2.Size = new System.Drawing.Size(62, 21);
            this.NUD_longueurMM_S2.TabIndex = 12;
            this.NUD_longueurMM_S2.Tag = "longueur_S2";
            this.NUD_longueurMM_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_longueurMM_S2.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.NUD_longueurMM_S2.Visible = false;
            // 
            // NUD_diametreMM_S2
            // 
            this.NUD_diametreMM_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_diametreMM_S2.Location = new System.Drawing.Point(85, 150);
            this.NUD_diametreMM_S2.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_diametreMM_S2.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.NUD_diametreMM_S2.Name = "NUD_diametreMM_S2";
            this.NUD_diametreMM_S2.Size = new System.Drawing.Size(62, 21);
            this.NUD_diametreMM_S2.TabIndex = 10;
            this.NUD_diametreMM_S2.Tag = "diametre_S2";
            this.NUD_diametreMM_S2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_diametreMM_S2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.NUD_diametreMM_S2.Visible = false;
            // 
            // LBL_largeur_S2
            // 
            this.LBL_largeur_S2.AutoSize = true;
            this.LBL_largeur_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_largeur_S2.Location = new System.Drawing.Point(8, 121);
            this.LBL_largeur_S2.Name = "LBL_largeur_S2";
            this.LBL_largeur_S2.Size = new System.Drawing.Size(56, 15);
            this.LBL_largeur_S2.TabIndex = 9;
            this.LBL_largeur_S2.Tag = "largeur_S2";
            this.LBL_largeur_S2.Text = "Largeur :";
            this.LBL_largeur_S2.Visible = false;
            // 
            // LBL_longueur_S2
            // 
            this.LBL_longueur_S2.AutoSize = true;
            this.LBL_longueur_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_longueur_S2.Location = new System.Drawing.Point(9, 89);
            this.LBL_longueur_S2.Name = "LBL_longueur_S2";
            this.LBL_longueur_S2.Size = new System.Drawing.Size(66, 15);
            this.LBL_longueur_S2.TabIndex = 8;
            this.LBL_longueur_S2.Tag = "longueur_S2";
            this.LBL_longueur_S2.Text = "Longueur :";
            this.LBL_longueur_S2.Visible = false;
            // 
            // LBL_diametre_S2
            // 
            this.LBL_diametre_S2.AutoSize = true;
            this.LBL_diametre_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_diametre_S2.Location = new System.Drawing.Point(8, 153);
            this.LBL_diametre_S2.Name = "LBL_diametre_S2";
            this.LBL_diametre_S2.Size = new System.Drawing.Size(64, 15);
            this.LBL_diametre_S2.TabIndex = 7;
            this.LBL_diametre_S2.Tag = "diametre_S2";
            this.LBL_diametre_S2.Text = "Diamètre :";
            this.LBL_diametre_S2.Visible = false;
            // 
            // CMB_typeSection_S2
            // 
            this.CMB_typeSection_S2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeSection_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_typeSection_S2.FormattingEnabled = true;
            this.CMB_typeSection_S2.Items.AddRange(new object[] { "Rectangulaire", "Circulaire", "Coeff. débit" });
            this.CMB_typeSection_S2.Location = new System.Drawing.Point(124, 21);
            this.CMB_typeSection_S2.Name = "CMB_typeSection_S2";
            this.CMB_typeSection_S2.Size = new System.Drawing.Size(131, 23);
            this.CMB_typeSection_S2.TabIndex = 6;
            this.CMB_typeSection_S2.Tag = "choixCoeffDebit_S2";
            this.CMB_typeSection_S2.Visible = false;
            this.CMB_typeSection_S2.SelectedIndexChanged += new System.EventHandler(this.CMB_typeSection_S2_SelectedIndexChanged);
            // 
            // LBL_typeSection_S2
            // 
            this.LBL_typeSection_S2.AutoSize = true;
            this.LBL_typeSection_S2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_typeSection_S2.Location = new System.Drawing.Point(10, 24);
            this.LBL_typeSection_S2.Name = "LBL_typeSection_S2";
            this.LBL_typeSection_S2.Size = new System.Drawing.Size(98, 15);
            this.LBL_typeSection_S2.TabIndex = 2;
            this.LBL_typeSection_S2.Tag = "choixCoeffDebit_S2";
            this.LBL_typeSection_S2.Text = "Type de section :";
            this.LBL_typeSection_S2.Visible = false;
            #endregion

            #region PAtmo
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label15.Location = new System.Drawing.Point(7, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(190, 15);
            this.label15.TabIndex = 26;
            this.label15.Tag = "Altitude_App|UniteCompensationPressionAtmo_App";
            this.label15.Text = "Altitude / Pression atmosphèrique";
            this.label15.Visible = false;

            // CMB_unitPAtmo
            // 
            this.CMB_unitPAtmo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitPAtmo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CMB_unitPAtmo.FormattingEnabled = true;
            this.CMB_unitPAtmo.Items.AddRange(new object[] { "hPa", "mbar", "mmHg", "m (Altitude)" });
            this.CMB_unitPAtmo.Location = new System.Drawing.Point(6, 45);
            this.CMB_unitPAtmo.Name = "CMB_unitPAtmo";
            this.CMB_unitPAtmo.Size = new System.Drawing.Size(92, 21);
            this.CMB_unitPAtmo.TabIndex = 24;
            this.CMB_unitPAtmo.Tag = "UniteCompensationPressionAtmo_App";
            this.CMB_unitPAtmo.Visible = false;
            this.CMB_unitPAtmo.SelectedIndexChanged += new System.EventHandler(this.CMB_unitPAtmo_SelectedIndexChanged);
            // 
            // LBL_unitepAtmo
            // 
            this.LBL_unitepAtmo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_unitepAtmo.Location = new System.Drawing.Point(211, 47);
            this.LBL_unitepAtmo.Name = "LBL_unitepAtmo";
            this.LBL_unitepAtmo.Size = new System.Drawing.Size(55, 19);
            this.LBL_unitepAtmo.TabIndex = 27;
            this.LBL_unitepAtmo.Tag = "pressionAtmoCompensation_App";
            this.LBL_unitepAtmo.Text = "hpa";
            this.LBL_unitepAtmo.Visible = false;
            // 
            // LBL_uniteAltitude
            // 
            this.LBL_uniteAltitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_uniteAltitude.Location = new System.Drawing.Point(211, 47);
            this.LBL_uniteAltitude.Name = "LBL_uniteAltitude";
            this.LBL_uniteAltitude.Size = new System.Drawing.Size(55, 19);
            this.LBL_uniteAltitude.TabIndex = 22;
            this.LBL_uniteAltitude.Tag = "Altitude";
            this.LBL_uniteAltitude.Text = "m";
            this.LBL_uniteAltitude.Visible = false;
            // 
            // NUD_pAtmo
            // 
            this.NUD_pAtmo.DecimalPlaces = 1;
            this.NUD_pAtmo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_pAtmo.Location = new System.Drawing.Point(104, 45);
            this.NUD_pAtmo.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NUD_pAtmo.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.NUD_pAtmo.Name = "NUD_pAtmo";
            this.NUD_pAtmo.Size = new System.Drawing.Size(92, 21);
            this.NUD_pAtmo.TabIndex = 26;
            this.NUD_pAtmo.Tag = "pressionAtmoCompensation_App";
            this.NUD_pAtmo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_pAtmo.Visible = false;
            // 
            // NUD_Altitude
            // 
            this.NUD_Altitude.DecimalPlaces = 1;
            this.NUD_Altitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_Altitude.Location = new System.Drawing.Point(104, 45);
            this.NUD_Altitude.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NUD_Altitude.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.NUD_Altitude.Name = "NUD_Altitude";
            this.NUD_Altitude.Size = new System.Drawing.Size(92, 21);
            this.NUD_Altitude.TabIndex = 21;
            this.NUD_Altitude.Tag = "Altitude_App|Altitude";
            this.NUD_Altitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Altitude.Visible = false;
            #endregion

            #region GB_compensation_S1
            this.GB_compensation_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_compensation_S1.Location = new System.Drawing.Point(284, 325);
            this.GB_compensation_S1.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.GB_compensation_S1.Name = "GB_compensation_S1";
            this.GB_compensation_S1.Size = new System.Drawing.Size(275, 75);
            this.GB_compensation_S1.TabIndex = 6;
            this.GB_compensation_S1.TabStop = false;
            this.GB_compensation_S1.Tag = "Altitude_S1|UniteCompensationPressionAtmo_S1";
            this.GB_compensation_S1.Text = "Compensation sonde 1";
            this.GB_compensation_S1.Visible = false;
            
            this.GB_compensation_S1.Controls.Add(this.LBL_altitude_S1);
            this.GB_compensation_S1.Controls.Add(this.CMB_unitPAtmo_S1);
            this.GB_compensation_S1.Controls.Add(this.NUD_pAtmo_S1);
            this.GB_compensation_S1.Controls.Add(this.NUD_Altitude_S1);
            this.GB_compensation_S1.Controls.Add(this.LBL_uniteAltitude_S1);
            this.GB_compensation_S1.Controls.Add(this.LBL_unitepAtmo_S1);
            
            // 
            // LBL_altitude_S1
            // 
            this.LBL_altitude_S1.AutoSize = true;
            this.LBL_altitude_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_altitude_S1.Location = new System.Drawing.Point(9, 21);
            this.LBL_altitude_S1.Name = "LBL_altitude_S1";
            this.LBL_altitude_S1.Size = new System.Drawing.Size(190, 15);
            this.LBL_altitude_S1.TabIndex = 32;
            this.LBL_altitude_S1.Tag = "Altitude_S1|UniteCompensationPressionAtmo_S1";
            this.LBL_altitude_S1.Text = "Altitude / Pression atmosphèrique";
            this.LBL_altitude_S1.Visible = false;
            // 
            // CMB_unitPAtmo_S1
            // 
            this.CMB_unitPAtmo_S1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unitPAtmo_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CMB_unitPAtmo_S1.FormattingEnabled = true;
            this.CMB_unitPAtmo_S1.Items.AddRange(new object[] { "hPa", "mbar", "mmHg", "m (Altitude)" });
            this.CMB_unitPAtmo_S1.Location = new System.Drawing.Point(8, 48);
            this.CMB_unitPAtmo_S1.Name = "CMB_unitPAtmo_S1";
            this.CMB_unitPAtmo_S1.Size = new System.Drawing.Size(92, 21);
            this.CMB_unitPAtmo_S1.TabIndex = 30;
            this.CMB_unitPAtmo_S1.Tag = "UniteCompensationPressionAtmo_S1";
            this.CMB_unitPAtmo_S1.Visible = false;
            this.CMB_unitPAtmo_S1.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // NUD_pAtmo_S1
            // 
            this.NUD_pAtmo_S1.DecimalPlaces = 1;
            this.NUD_pAtmo_S1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_pAtmo_S1.Location = new System.Drawing.Point(106, 47);
            this.NUD_pAtmo_S1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NUD_pAtmo_S1.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.NUD_pAtmo_S1.Name = "NUD_pAtmo_S1";
            this.NUD_pAtmo_S1.Size = new System.Drawing.Size(92, 21);
            this.NUD_pAtmo_S1.TabIndex = 31;
            this.NUD_pAtmo_S1.Tag = "pressionAtmoCompensation_S1";
            #endregion
        }
    }
}
