/*
 * Lays out alarm tabs 2 to 4, giving each control its position, size, font and Tag key, with most
 * controls starting hidden.
 */
using Options_PF2013;
using SOFT_BUSINESS;
using SOFT_UTILS;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        /// <summary>
        /// In each decimal built from an int array, a fourth element of -2147483648 sets the sign
        /// bit, so a Minimum of 1000000 becomes -1000000.
        /// </summary>
        private void InitializeComponentPart8()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(FRM_configuration_PF2013));
            this.LB_legendeR2.Location = new Point(4, 35);
            this.LB_legendeR2.Name = "LB_legendeR2";
            this.LB_legendeR2.SelectionMode = SelectionMode.None;
            this.LB_legendeR2.Size = new Size(193, 165);
            this.LB_legendeR2.TabIndex = 0;
            this.PNL_seuilTemp2.Controls.Add(this.GB_seuilRelais2);
            this.PNL_seuilTemp2.Controls.Add(this.GB_tempoRelais2);
            this.PNL_seuilTemp2.Dock = DockStyle.Top;
            this.PNL_seuilTemp2.Location = new Point(0, 294);
            this.PNL_seuilTemp2.Margin = new Padding(0);
            this.PNL_seuilTemp2.Name = "PNL_seuilTemp2";
            this.PNL_seuilTemp2.Size = new Size(543, 80);
            this.PNL_seuilTemp2.TabIndex = 33;
            this.PNL_seuilTemp2.Tag = "seuil1Alarme2|seuil2Alarme2|tempo1Alarme2|tempo2Alarme2";
            this.PNL_seuilTemp2.Visible = false;
            this.GB_seuilRelais2.Controls.Add(this.LBL_unitSeuil2Alarme2);
            this.GB_seuilRelais2.Controls.Add(this.LBL_unitSeuil1Alarme2);
            this.GB_seuilRelais2.Controls.Add(this.NUD_seuil2Alarme2);
            this.GB_seuilRelais2.Controls.Add(this.NUD_seuil1Alarme2);
            this.GB_seuilRelais2.Controls.Add(this.LBL_fixeSeuilAlarme2);
            this.GB_seuilRelais2.Controls.Add(this.label52);
            this.GB_seuilRelais2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_seuilRelais2.Location = new Point(4, 3);
            this.GB_seuilRelais2.Name = "GB_seuilRelais2";
            this.GB_seuilRelais2.Size = new Size(265, 70);
            this.GB_seuilRelais2.TabIndex = 3;
            this.GB_seuilRelais2.TabStop = false;
            this.GB_seuilRelais2.Tag = "seuil1Alarme2|seuil2Alarme2";
            this.GB_seuilRelais2.Text = "Seuil";
            this.GB_seuilRelais2.Visible = false;
            this.LBL_unitSeuil2Alarme2.AutoSize = true;
            this.LBL_unitSeuil2Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil2Alarme2.Location = new Point(203, 42);
            this.LBL_unitSeuil2Alarme2.Name = "LBL_unitSeuil2Alarme2";
            this.LBL_unitSeuil2Alarme2.Size = new Size(48, 15);
            this.LBL_unitSeuil2Alarme2.TabIndex = 6;
            this.LBL_unitSeuil2Alarme2.Tag = "seuil2Alarme1";
            this.LBL_unitSeuil2Alarme2.Text = "Aucune";
            this.LBL_unitSeuil2Alarme2.Visible = false;
            this.LBL_unitSeuil1Alarme2.AutoSize = true;
            this.LBL_unitSeuil1Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil1Alarme2.Location = new Point(203, 19);
            this.LBL_unitSeuil1Alarme2.Name = "LBL_unitSeuil1Alarme2";
            this.LBL_unitSeuil1Alarme2.Size = new Size(48, 15);
            this.LBL_unitSeuil1Alarme2.TabIndex = 5;
            this.LBL_unitSeuil1Alarme2.Tag = "seuil1Alarme1";
            this.LBL_unitSeuil1Alarme2.Text = "Aucune";
            this.LBL_unitSeuil1Alarme2.Visible = false;
            this.NUD_seuil2Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil2Alarme2.Location = new Point(85, 41);
            this.NUD_seuil2Alarme2.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil2Alarme2.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil2Alarme2.Name = "NUD_seuil2Alarme2";
            this.NUD_seuil2Alarme2.Size = new Size(103, 21);
            this.NUD_seuil2Alarme2.TabIndex = 4;
            this.NUD_seuil2Alarme2.Tag = "seuil2Alarme2";
            this.NUD_seuil2Alarme2.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil2Alarme2.Visible = false;
            this.NUD_seuil1Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil1Alarme2.Location = new Point(85, 16);
            this.NUD_seuil1Alarme2.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil1Alarme2.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil1Alarme2.Name = "NUD_seuil1Alarme2";
            this.NUD_seuil1Alarme2.Size = new Size(103, 21);
            this.NUD_seuil1Alarme2.TabIndex = 3;
            this.NUD_seuil1Alarme2.Tag = "seuil1Alarme2";
            this.NUD_seuil1Alarme2.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil1Alarme2.Visible = false;
            this.LBL_fixeSeuilAlarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_fixeSeuilAlarme2.Location = new Point(5, 43);
            this.LBL_fixeSeuilAlarme2.Name = "LBL_fixeSeuilAlarme2";
            this.LBL_fixeSeuilAlarme2.Size = new Size(80, 15);
            this.LBL_fixeSeuilAlarme2.TabIndex = 2;
            this.LBL_fixeSeuilAlarme2.Tag = "seuil2Alarme1";
            this.LBL_fixeSeuilAlarme2.Text = "Seuil 2 :";
            this.LBL_fixeSeuilAlarme2.TextAlign = ContentAlignment.MiddleRight;
            this.LBL_fixeSeuilAlarme2.Visible = false;
            this.label52.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label52.Location = new Point(5, 18);
            this.label52.Name = "label52";
            this.label52.Size = new Size(80, 15);
            this.label52.TabIndex = 1;
            this.label52.Tag = "seuil1Alarme1";
            this.label52.Text = "Seuil 1 :";
            this.label52.TextAlign = ContentAlignment.MiddleRight;
            this.label52.Visible = false;
            this.GB_tempoRelais2.Controls.Add(this.label53);
            this.GB_tempoRelais2.Controls.Add(this.label84);
            this.GB_tempoRelais2.Controls.Add(this.NUD_tempo1Alarme2);
            this.GB_tempoRelais2.Controls.Add(this.NUD_tempo2Alarme2);
            this.GB_tempoRelais2.Controls.Add(this.label85);
            this.GB_tempoRelais2.Controls.Add(this.label86);
            this.GB_tempoRelais2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_tempoRelais2.Location = new Point(276, 3);
            this.GB_tempoRelais2.Name = "GB_tempoRelais2";
            this.GB_tempoRelais2.Size = new Size(258, 70);
            this.GB_tempoRelais2.TabIndex = 12;
            this.GB_tempoRelais2.TabStop = false;
            this.GB_tempoRelais2.Tag = "tempo1Alarme2|tempo2Alarme2";
            this.GB_tempoRelais2.Text = "Temporisation";
            this.GB_tempoRelais2.Visible = false;
            this.label53.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label53.Location = new Point(6, 18);
            this.label53.Name = "label53";
            this.label53.Size = new Size(115, 15);
            this.label53.TabIndex = 4;
            this.label53.Tag = "tempo1Alarme1";
            this.label53.Text = "Temporisation 1 :";
            this.label53.TextAlign = ContentAlignment.MiddleRight;
            this.label53.Visible = false;
            this.label84.AutoSize = true;
            this.label84.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label84.Location = new Point(216, 44);
            this.label84.Name = "label84";
            this.label84.Size = new Size(31, 15);
            this.label84.TabIndex = 11;
            this.label84.Tag = "tempo2Alarme1";
            this.label84.Text = "Sec.";
            this.NUD_tempo1Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo1Alarme2.Location = new Point(127, 16);
            this.NUD_tempo1Alarme2.Maximum = new decimal(new int[]
            {
            1000,
            0,
            0,
            0
            });
            this.NUD_tempo1Alarme2.Name = "NUD_tempo1Alarme2";
            this.NUD_tempo1Alarme2.Size = new Size(83, 21);
            this.NUD_tempo1Alarme2.TabIndex = 5;
            this.NUD_tempo1Alarme2.Tag = "tempo1Alarme2";
            this.NUD_tempo1Alarme2.TextAlign = HorizontalAlignment.Center;
            this.NUD_tempo1Alarme2.Visible = false;
            this.NUD_tempo2Alarme2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo2Alarme2.Location = new Point(127, 42);
            this.NUD_tempo2Alarme2.Maximum = new decimal(new int[]
            {
            1000,
            0,
            0,
            0
            });
            this.NUD_tempo2Alarme2.Name = "NUD_tempo2Alarme2";
            this.NUD_tempo2Alarme2.Size = new Size(83, 21);
            this.NUD_tempo2Alarme2.TabIndex = 10;
            this.NUD_tempo2Alarme2.Tag = "tempo2Alarme2";
            this.NUD_tempo2Alarme2.TextAlign = HorizontalAlignment.Center;
            this.label85.AutoSize = true;
            this.label85.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label85.Location = new Point(216, 18);
            this.label85.Name = "label85";
            this.label85.Size = new Size(31, 15);
            this.label85.TabIndex = 6;
            this.label85.Tag = "tempo1Alarme1";
            this.label85.Text = "Sec.";
            this.label85.Visible = false;
            this.label86.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label86.Location = new Point(6, 44);
            this.label86.Name = "label86";
            this.label86.Size = new Size(115, 15);
            this.label86.TabIndex = 9;
            this.label86.Tag = "tempo2Alarme1";
            this.label86.Text = "Temporisation 2 :";
            this.label86.TextAlign = ContentAlignment.MiddleRight;
            this.PNL_Securite2.Controls.Add(this.label87);
            this.PNL_Securite2.Controls.Add(this.panel19);
            this.PNL_Securite2.Dock = DockStyle.Top;
            this.PNL_Securite2.Location = new Point(0, 374);
            this.PNL_Securite2.Margin = new Padding(0);
            this.PNL_Securite2.Name = "PNL_Securite2";
            this.PNL_Securite2.Size = new Size(543, 35);
            this.PNL_Securite2.TabIndex = 34;
            this.PNL_Securite2.Tag = "AlarmeSonore2";
            this.PNL_Securite2.Visible = false;
            this.label87.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label87.Location = new Point(3, 13);
            this.label87.Name = "label87";
            this.label87.Size = new Size(99, 15);
            this.label87.TabIndex = 7;
            this.label87.Tag = "AlarmeSonore2";
            this.label87.Text = "Alarmes sonore :";
            this.label87.TextAlign = ContentAlignment.MiddleRight;
            this.label87.Visible = false;
            this.panel19.Controls.Add(this.RB_beepAlarme2_ON);
            this.panel19.Controls.Add(this.RB_beepAlarme2_OFF);
            this.panel19.Location = new Point(102, 7);
            this.panel19.Name = "panel19";
            this.panel19.Size = new Size(113, 25);
            this.panel19.TabIndex = 30;
            this.panel19.Tag = "AlarmeSonore2";
            this.panel19.Visible = false;
            this.RB_beepAlarme2_ON.AutoSize = true;
            this.RB_beepAlarme2_ON.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RB_beepAlarme2_ON.Location = new Point(13, 4);
            this.RB_beepAlarme2_ON.Name = "RB_beepAlarme2_ON";
            this.RB_beepAlarme2_ON.Size = new Size(43, 19);
            this.RB_beepAlarme2_ON.TabIndex = 22;
            this.RB_beepAlarme2_ON.Tag = "AlarmeSonore2";
            this.RB_beepAlarme2_ON.Text = "ON";
            this.RB_beepAlarme2_ON.UseVisualStyleBackColor = true;
            this.RB_beepAlarme2_OFF.AutoSize = true;
            this.RB_beepAlarme2_OFF.Checked = true;
            this.RB_beepAlarme2_OFF.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RB_beepAlarme2_OFF.Location = new Point(61, 4);
            this.RB_beepAlarme2_OFF.Name = "RB_beepAlarme2_OFF";
            this.RB_beepAlarme2_OFF.Size = new Size(48, 19);
            this.RB_beepAlarme2_OFF.TabIndex = 23;
            this.RB_beepAlarme2_OFF.TabStop = true;
            this.RB_beepAlarme2_OFF.Tag = "AlarmeSonore2";
            this.RB_beepAlarme2_OFF.Text = "OFF";
            this.RB_beepAlarme2_OFF.UseVisualStyleBackColor = true;
            this.tabPage3.BackColor = Color.White;
            this.tabPage3.Controls.Add(this.flowLayoutPanel2);
            this.tabPage3.Location = new Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(562, 420);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Alarme 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.flowLayoutPanel2.Controls.Add(this.panel5);
            this.flowLayoutPanel2.Controls.Add(this.PNL_mode3);
            this.flowLayoutPanel2.Controls.Add(this.PNL_condition3);
            this.flowLayoutPanel2.Controls.Add(this.PB_schematisation3);
            this.flowLayoutPanel2.Controls.Add(this.PNL_legendeR3);
            this.flowLayoutPanel2.Controls.Add(this.PNL_seuilTemp3);
            this.flowLayoutPanel2.Controls.Add(this.PNL_Securite3);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new Point(3, 3);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(556, 414);
            this.flowLayoutPanel2.TabIndex = 36;
            this.panel5.Controls.Add(this.label54);
            this.panel5.Controls.Add(this.NUD_voieRelais3);
            this.panel5.Controls.Add(this.LBL_unitAlarme3);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(550, 25);
            this.panel5.TabIndex = 35;
            this.panel5.Tag = "voieAlarme3";
            this.panel5.Visible = false;
            this.label54.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label54.Location = new Point(4, 3);
            this.label54.Name = "label54";
            this.label54.Size = new Size(109, 17);
            this.label54.TabIndex = 0;
            this.label54.Tag = "voieAlarme1";
            this.label54.Text = "Voie :";
            this.label54.TextAlign = ContentAlignment.MiddleRight;
            this.label54.Visible = false;
            this.NUD_voieRelais3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_voieRelais3.Location = new Point(119, 2);
            this.NUD_voieRelais3.Maximum = new decimal(new int[]
            {
            4,
            0,
            0,
            0
            });
            this.NUD_voieRelais3.Minimum = new decimal(new int[]
            {
            1,
            0,
            0,
            0
            });
            this.NUD_voieRelais3.Name = "NUD_voieRelais3";
            this.NUD_voieRelais3.Size = new Size(134, 21);
            this.NUD_voieRelais3.TabIndex = 1;
            this.NUD_voieRelais3.Tag = "voieAlarme3";
            this.NUD_voieRelais3.TextAlign = HorizontalAlignment.Center;
            this.NUD_voieRelais3.Value = new decimal(new int[]
            {
            1,
            0,
            0,
            0
            });
            this.NUD_voieRelais3.Visible = false;
            this.LBL_unitAlarme3.AutoSize = true;
            this.LBL_unitAlarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitAlarme3.Location = new Point(278, 4);
            this.LBL_unitAlarme3.Name = "LBL_unitAlarme3";
            this.LBL_unitAlarme3.Size = new Size(48, 15);
            this.LBL_unitAlarme3.TabIndex = 2;
            this.LBL_unitAlarme3.Tag = "voieAlarme1";
            this.LBL_unitAlarme3.Text = "Aucune";
            this.LBL_unitAlarme3.Visible = false;
            this.PNL_mode3.Controls.Add(this.label61);
            this.PNL_mode3.Controls.Add(this.CMB_modeAlarme3);
            this.PNL_mode3.Dock = DockStyle.Top;
            this.PNL_mode3.Location = new Point(0, 25);
            this.PNL_mode3.Margin = new Padding(0);
            this.PNL_mode3.Name = "PNL_mode3";
            this.PNL_mode3.Size = new Size(550, 30);
            this.PNL_mode3.TabIndex = 37;
            this.PNL_mode3.Tag = "modeAlarme3";
            this.PNL_mode3.Visible = false;
            this.label61.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label61.Location = new Point(3, 7);
            this.label61.Name = "label61";
            this.label61.Size = new Size(110, 15);
            this.label61.TabIndex = 7;
            this.label61.Tag = "modeAlarme1";
            this.label61.Text = "Mode de l'alarme :";
            this.label61.TextAlign = ContentAlignment.MiddleRight;
            this.label61.Visible = false;
            this.CMB_modeAlarme3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CMB_modeAlarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CMB_modeAlarme3.FormattingEnabled = true;
            this.CMB_modeAlarme3.Items.AddRange(new object[]
            {
            "Pas d'alarme",
            "Régulation (Seuil 1, seuil 2 et temporisation)",
            "Déclenchement front montant et temporisation",
            "Déclenchement front descendant et temporisation"
            });
            this.CMB_modeAlarme3.Location = new Point(119, 3);
            this.CMB_modeAlarme3.Name = "CMB_modeAlarme3";
            this.CMB_modeAlarme3.Size = new Size(350, 23);
            this.CMB_modeAlarme3.TabIndex = 8;
            this.CMB_modeAlarme3.Tag = "modeAlarme3";
            this.CMB_modeAlarme3.Visible = false;
            this.PNL_condition3.Controls.Add(this.BTN_modifierConditions3);
            this.PNL_condition3.Controls.Add(this.NUD_ConditionsAlarme3);
            this.PNL_condition3.Controls.Add(this.label60);
            this.PNL_condition3.Dock = DockStyle.Top;
            this.PNL_condition3.Location = new Point(0, 55);
            this.PNL_condition3.Margin = new Padding(0);
            this.PNL_condition3.Name = "PNL_condition3";
            this.PNL_condition3.Size = new Size(550, 29);
            this.PNL_condition3.TabIndex = 36;
            this.PNL_condition3.Tag = "ConditionsAlarme3";
            this.PNL_condition3.Visible = false;
            this.BTN_modifierConditions3.Location = new Point(119, 3);
            this.BTN_modifierConditions3.Name = "BTN_modifierConditions3";
            this.BTN_modifierConditions3.Size = new Size(138, 23);
            this.BTN_modifierConditions3.TabIndex = 18;
            this.BTN_modifierConditions3.Tag = "ConditionsAlarme3";
            this.BTN_modifierConditions3.Text = "Modifier conditions";
            this.BTN_modifierConditions3.UseVisualStyleBackColor = true;
            this.BTN_modifierConditions3.Visible = false;
            this.BTN_modifierConditions3.Click += new EventHandler(this.BTN_modifierConditions3_Click);
            this.NUD_ConditionsAlarme3.Location = new Point(121, 3);
            this.NUD_ConditionsAlarme3.Maximum = new decimal(new int[]
            {
            1000000000,
            0,
            0,
            0
            });
            this.NUD_ConditionsAlarme3.Minimum = new decimal(new int[]
            {
            1000000000,
            0,
            0,
            -2147483648
            });
            this.NUD_ConditionsAlarme3.Name = "NUD_ConditionsAlarme3";
            this.NUD_ConditionsAlarme3.Size = new Size(135, 21);
            this.NUD_ConditionsAlarme3.TabIndex = 17;
            this.NUD_ConditionsAlarme3.Tag = "ConditionsAlarme3";
            this.NUD_ConditionsAlarme3.TextAlign = HorizontalAlignment.Center;
            this.NUD_ConditionsAlarme3.Visible = false;
            this.label60.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label60.Location = new Point(3, 4);
            this.label60.Name = "label60";
            this.label60.Size = new Size(110, 17);
            this.label60.TabIndex = 13;
            this.label60.Tag = "ConditionsAlarme3";
            this.label60.Text = "Conditions :";
            this.label60.TextAlign = ContentAlignment.MiddleRight;
            this.label60.Visible = false;
            this.PB_schematisation3.Dock = DockStyle.Top;
            this.PB_schematisation3.Image = (Image)componentResourceManager.GetObject("PB_schematisation3.Image");
            this.PB_schematisation3.Location = new Point(0, 84);
            this.PB_schematisation3.Margin = new Padding(0);
            this.PB_schematisation3.Name = "PB_schematisation3";
            this.PB_schematisation3.Size = new Size(350, 210);
            this.PB_schematisation3.SizeMode = PictureBoxSizeMode.Zoom;
            this.PB_schematisation3.TabIndex = 32;
            this.PB_schematisation3.TabStop = false;
            this.PB_schematisation3.Visible = false;
            this.PNL_legendeR3.Controls.Add(this.LB_legendeR3);
            this.PNL_legendeR3.Location = new Point(350, 84);
            this.PNL_legendeR3.Margin = new Padding(0);
            this.PNL_legendeR3.Name = "PNL_legendeR3";
            this.PNL_legendeR3.Size = new Size(200, 210);
            this.PNL_legendeR3.TabIndex = 40;
            this.PNL_legendeR3.Visible = false;
            this.LB_legendeR3.BorderStyle = BorderStyle.None;
            this.LB_legendeR3.FormattingEnabled = true;
            this.LB_legendeR3.ItemHeight = 15;
            this.LB_legendeR3.Location = new Point(4, 35);
            this.LB_legendeR3.Name = "LB_legendeR3";
            this.LB_legendeR3.SelectionMode = SelectionMode.None;
            this.LB_legendeR3.Size = new Size(193, 165);
            this.LB_legendeR3.TabIndex = 0;
            this.PNL_seuilTemp3.Controls.Add(this.GB_seuilRelais3);
            this.PNL_seuilTemp3.Controls.Add(this.GB_tempoRelais3);
            this.PNL_seuilTemp3.Dock = DockStyle.Top;
            this.PNL_seuilTemp3.Location = new Point(0, 294);
            this.PNL_seuilTemp3.Margin = new Padding(0);
            this.PNL_seuilTemp3.Name = "PNL_seuilTemp3";
            this.PNL_seuilTemp3.Size = new Size(543, 80);
            this.PNL_seuilTemp3.TabIndex = 33;
            this.PNL_seuilTemp3.Tag = "seuil1Alarme3|seuil2Alarme3|tempo1Alarme3|tempo2Alarme3";
            this.PNL_seuilTemp3.Visible = false;
            this.GB_seuilRelais3.Controls.Add(this.LBL_unitSeuil2Alarme3);
            this.GB_seuilRelais3.Controls.Add(this.LBL_unitSeuil1Alarme3);
            this.GB_seuilRelais3.Controls.Add(this.NUD_seuil2Alarme3);
            this.GB_seuilRelais3.Controls.Add(this.NUD_seuil1Alarme3);
            this.GB_seuilRelais3.Controls.Add(this.LBL_fixeSeuilAlarme3);
            this.GB_seuilRelais3.Controls.Add(this.label65);
            this.GB_seuilRelais3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_seuilRelais3.Location = new Point(4, 3);
            this.GB_seuilRelais3.Name = "GB_seuilRelais3";
            this.GB_seuilRelais3.Size = new Size(265, 70);
            this.GB_seuilRelais3.TabIndex = 3;
            this.GB_seuilRelais3.TabStop = false;
            this.GB_seuilRelais3.Tag = "seuil1Alarme3|seuil2Alarme3";
            this.GB_seuilRelais3.Text = "Seuil";
            this.GB_seuilRelais3.Visible = false;
            this.LBL_unitSeuil2Alarme3.AutoSize = true;
            this.LBL_unitSeuil2Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil2Alarme3.Location = new Point(203, 42);
            this.LBL_unitSeuil2Alarme3.Name = "LBL_unitSeuil2Alarme3";
            this.LBL_unitSeuil2Alarme3.Size = new Size(48, 15);
            this.LBL_unitSeuil2Alarme3.TabIndex = 6;
            this.LBL_unitSeuil2Alarme3.Tag = "seuil2Alarme1";
            this.LBL_unitSeuil2Alarme3.Text = "Aucune";
            this.LBL_unitSeuil2Alarme3.Visible = false;
            this.LBL_unitSeuil1Alarme3.AutoSize = true;
            this.LBL_unitSeuil1Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil1Alarme3.Location = new Point(203, 19);
            this.LBL_unitSeuil1Alarme3.Name = "LBL_unitSeuil1Alarme3";
            this.LBL_unitSeuil1Alarme3.Size = new Size(48, 15);
            this.LBL_unitSeuil1Alarme3.TabIndex = 5;
            this.LBL_unitSeuil1Alarme3.Tag = "seuil1Alarme1";
            this.LBL_unitSeuil1Alarme3.Text = "Aucune";
            this.LBL_unitSeuil1Alarme3.Visible = false;
            this.NUD_seuil2Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil2Alarme3.Location = new Point(85, 41);
            this.NUD_seuil2Alarme3.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil2Alarme3.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil2Alarme3.Name = "NUD_seuil2Alarme3";
            this.NUD_seuil2Alarme3.Size = new Size(103, 21);
            this.NUD_seuil2Alarme3.TabIndex = 4;
            this.NUD_seuil2Alarme3.Tag = "seuil2Alarme3";
            this.NUD_seuil2Alarme3.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil2Alarme3.Visible = false;
            this.NUD_seuil1Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil1Alarme3.Location = new Point(85, 16);
            this.NUD_seuil1Alarme3.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil1Alarme3.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil1Alarme3.Name = "NUD_seuil1Alarme3";
            this.NUD_seuil1Alarme3.Size = new Size(103, 21);
            this.NUD_seuil1Alarme3.TabIndex = 3;
            this.NUD_seuil1Alarme3.Tag = "seuil1Alarme3";
            this.NUD_seuil1Alarme3.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil1Alarme3.Visible = false;
            this.LBL_fixeSeuilAlarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_fixeSeuilAlarme3.Location = new Point(5, 43);
            this.LBL_fixeSeuilAlarme3.Name = "LBL_fixeSeuilAlarme3";
            this.LBL_fixeSeuilAlarme3.Size = new Size(80, 15);
            this.LBL_fixeSeuilAlarme3.TabIndex = 2;
            this.LBL_fixeSeuilAlarme3.Tag = "seuil2Alarme1";
            this.LBL_fixeSeuilAlarme3.Text = "Seuil 2 :";
            this.LBL_fixeSeuilAlarme3.TextAlign = ContentAlignment.MiddleRight;
            this.LBL_fixeSeuilAlarme3.Visible = false;
            this.label65.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label65.Location = new Point(5, 18);
            this.label65.Name = "label65";
            this.label65.Size = new Size(80, 15);
            this.label65.TabIndex = 1;
            this.label65.Tag = "seuil1Alarme1";
            this.label65.Text = "Seuil 1 :";
            this.label65.TextAlign = ContentAlignment.MiddleRight;
            this.label65.Visible = false;
            this.GB_tempoRelais3.Controls.Add(this.label66);
            this.GB_tempoRelais3.Controls.Add(this.label104);
            this.GB_tempoRelais3.Controls.Add(this.NUD_tempo1Alarme3);
            this.GB_tempoRelais3.Controls.Add(this.NUD_tempo2Alarme3);
            this.GB_tempoRelais3.Controls.Add(this.label109);
            this.GB_tempoRelais3.Controls.Add(this.label110);
            this.GB_tempoRelais3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_tempoRelais3.Location = new Point(276, 3);
            this.GB_tempoRelais3.Name = "GB_tempoRelais3";
            this.GB_tempoRelais3.Size = new Size(258, 70);
            this.GB_tempoRelais3.TabIndex = 12;
            this.GB_tempoRelais3.TabStop = false;
            this.GB_tempoRelais3.Tag = "tempo1Alarme3|tempo2Alarme3";
            this.GB_tempoRelais3.Text = "Temporisation";
            this.GB_tempoRelais3.Visible = false;
            this.label66.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label66.Location = new Point(10, 19);
            this.label66.Name = "label66";
            this.label66.Size = new Size(112, 15);
            this.label66.TabIndex = 4;
            this.label66.Tag = "tempo1Alarme1";
            this.label66.Text = "Temporisation 1 :";
            this.label66.TextAlign = ContentAlignment.MiddleRight;
            this.label66.Visible = false;
            this.label104.AutoSize = true;
            this.label104.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label104.Location = new Point(216, 44);
            this.label104.Name = "label104";
            this.label104.Size = new Size(31, 15);
            this.label104.TabIndex = 11;
            this.label104.Tag = "tempo2Alarme1";
            this.label104.Text = "Sec.";
            this.NUD_tempo1Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo1Alarme3.Location = new Point(127, 17);
            this.NUD_tempo1Alarme3.Maximum = new decimal(new int[]
            {
            1000,
            0,
            0,
            0
            });
            this.NUD_tempo1Alarme3.Name = "NUD_tempo1Alarme3";
            this.NUD_tempo1Alarme3.Size = new Size(83, 21);
            this.NUD_tempo1Alarme3.TabIndex = 5;
            this.NUD_tempo1Alarme3.Tag = "tempo1Alarme3";
            this.NUD_tempo1Alarme3.TextAlign = HorizontalAlignment.Center;
            this.NUD_tempo1Alarme3.Visible = false;
            this.NUD_tempo2Alarme3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo2Alarme3.Location = new Point(127, 42);
            this.NUD_tempo2Alarme3.Maximum = new decimal(new int[]
            {
            1000,
            0,
            0,
            0
            });
            this.NUD_tempo2Alarme3.Name = "NUD_tempo2Alarme3";
            this.NUD_tempo2Alarme3.Size = new Size(83, 21);
            this.NUD_tempo2Alarme3.TabIndex = 10;
            this.NUD_tempo2Alarme3.Tag = "tempo2Alarme3";
            this.NUD_tempo2Alarme3.TextAlign = HorizontalAlignment.Center;
            this.label109.AutoSize = true;
            this.label109.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label109.Location = new Point(216, 19);
            this.label109.Name = "label109";
            this.label109.Size = new Size(31, 15);
            this.label109.TabIndex = 6;
            this.label109.Tag = "tempo1Alarme1";
            this.label109.Text = "Sec.";
            this.label109.Visible = false;
            this.label110.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label110.Location = new Point(9, 44);
            this.label110.Name = "label110";
            this.label110.Size = new Size(112, 15);
            this.label110.TabIndex = 9;
            this.label110.Tag = "tempo2Alarme1";
            this.label110.Text = "Temporisation 2 :";
            this.label110.TextAlign = ContentAlignment.MiddleRight;
            this.PNL_Securite3.Controls.Add(this.label123);
            this.PNL_Securite3.Controls.Add(this.panel24);
            this.PNL_Securite3.Dock = DockStyle.Top;
            this.PNL_Securite3.Location = new Point(0, 374);
            this.PNL_Securite3.Margin = new Padding(0);
            this.PNL_Securite3.Name = "PNL_Securite3";
            this.PNL_Securite3.Size = new Size(543, 35);
            this.PNL_Securite3.TabIndex = 34;
            this.PNL_Securite3.Tag = "AlarmeSonore3";
            this.PNL_Securite3.Visible = false;
            this.label123.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label123.Location = new Point(3, 13);
            this.label123.Name = "label123";
            this.label123.Size = new Size(99, 15);
            this.label123.TabIndex = 7;
            this.label123.Tag = "AlarmeSonore3";
            this.label123.Text = "Alarmes sonore :";
            this.label123.TextAlign = ContentAlignment.MiddleRight;
            this.label123.Visible = false;
            this.panel24.Controls.Add(this.RB_beepAlarme3_ON);
            this.panel24.Controls.Add(this.RB_beepAlarme3_OFF);
            this.panel24.Location = new Point(102, 4);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(113, 31);
            this.panel24.TabIndex = 30;
            this.panel24.Tag = "AlarmeSonore3";
            this.panel24.Visible = false;
            this.RB_beepAlarme3_ON.AutoSize = true;
            this.RB_beepAlarme3_ON.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RB_beepAlarme3_ON.Location = new Point(13, 7);
            this.RB_beepAlarme3_ON.Name = "RB_beepAlarme3_ON";
            this.RB_beepAlarme3_ON.Size = new Size(43, 19);
            this.RB_beepAlarme3_ON.TabIndex = 22;
            this.RB_beepAlarme3_ON.Tag = "AlarmeSonore3";
            this.RB_beepAlarme3_ON.Text = "ON";
            this.RB_beepAlarme3_ON.UseVisualStyleBackColor = true;
            this.RB_beepAlarme3_OFF.AutoSize = true;
            this.RB_beepAlarme3_OFF.Checked = true;
            this.RB_beepAlarme3_OFF.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RB_beepAlarme3_OFF.Location = new Point(61, 7);
            this.RB_beepAlarme3_OFF.Name = "RB_beepAlarme3_OFF";
            this.RB_beepAlarme3_OFF.Size = new Size(48, 19);
            this.RB_beepAlarme3_OFF.TabIndex = 23;
            this.RB_beepAlarme3_OFF.TabStop = true;
            this.RB_beepAlarme3_OFF.Tag = "AlarmeSonore3";
            this.RB_beepAlarme3_OFF.Text = "OFF";
            this.RB_beepAlarme3_OFF.UseVisualStyleBackColor = true;
            this.tabPage4.BackColor = Color.White;
            this.tabPage4.Controls.Add(this.flowLayoutPanel3);
            this.tabPage4.Location = new Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(562, 420);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Alarme 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.flowLayoutPanel3.Controls.Add(this.panel6);
            this.flowLayoutPanel3.Controls.Add(this.PNL_mode4);
            this.flowLayoutPanel3.Controls.Add(this.PNL_condition4);
            this.flowLayoutPanel3.Controls.Add(this.PB_schematisation4);
            this.flowLayoutPanel3.Controls.Add(this.PNL_legendeR4);
            this.flowLayoutPanel3.Controls.Add(this.PNL_seuilTemp4);
            this.flowLayoutPanel3.Controls.Add(this.PNL_Securite4);
            this.flowLayoutPanel3.Dock = DockStyle.Fill;
            this.flowLayoutPanel3.Location = new Point(3, 3);
            this.flowLayoutPanel3.Margin = new Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(556, 414);
            this.flowLayoutPanel3.TabIndex = 36;
            this.panel6.Controls.Add(this.label67);
            this.panel6.Controls.Add(this.NUD_voieRelais4);
            this.panel6.Controls.Add(this.LBL_unitAlarme4);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Margin = new Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(550, 25);
            this.panel6.TabIndex = 35;
            this.panel6.Tag = "voieAlarme4";
            this.panel6.Visible = false;
            this.label67.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label67.Location = new Point(0, 2);
            this.label67.Name = "label67";
            this.label67.Size = new Size(113, 19);
            this.label67.TabIndex = 0;
            this.label67.Tag = "voieAlarme1";
            this.label67.Text = "Voie :";
            this.label67.TextAlign = ContentAlignment.MiddleRight;
            this.label67.Visible = false;
            this.NUD_voieRelais4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_voieRelais4.Location = new Point(119, 2);
            this.NUD_voieRelais4.Maximum = new decimal(new int[]
            {
            4,
            0,
            0,
            0
            });
            this.NUD_voieRelais4.Minimum = new decimal(new int[]
            {
            1,
            0,
            0,
            0
            });
            this.NUD_voieRelais4.Name = "NUD_voieRelais4";
            this.NUD_voieRelais4.Size = new Size(134, 21);
            this.NUD_voieRelais4.TabIndex = 1;
            this.NUD_voieRelais4.Tag = "voieAlarme4";
            this.NUD_voieRelais4.TextAlign = HorizontalAlignment.Center;
            this.NUD_voieRelais4.Value = new decimal(new int[]
            {
            1,
            0,
            0,
            0
            });
            this.NUD_voieRelais4.Visible = false;
            this.LBL_unitAlarme4.AutoSize = true;
            this.LBL_unitAlarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitAlarme4.Location = new Point(278, 4);
            this.LBL_unitAlarme4.Name = "LBL_unitAlarme4";
            this.LBL_unitAlarme4.Size = new Size(48, 15);
            this.LBL_unitAlarme4.TabIndex = 2;
            this.LBL_unitAlarme4.Tag = "voieAlarme1";
            this.LBL_unitAlarme4.Text = "Aucune";
            this.LBL_unitAlarme4.Visible = false;
            this.PNL_mode4.Controls.Add(this.label70);
            this.PNL_mode4.Controls.Add(this.CMB_modeAlarme4);
            this.PNL_mode4.Dock = DockStyle.Top;
            this.PNL_mode4.Location = new Point(0, 25);
            this.PNL_mode4.Margin = new Padding(0);
            this.PNL_mode4.Name = "PNL_mode4";
            this.PNL_mode4.Size = new Size(550, 30);
            this.PNL_mode4.TabIndex = 37;
            this.PNL_mode4.Tag = "modeAlarme4";
            this.PNL_mode4.Visible = false;
            this.label70.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label70.Location = new Point(3, 7);
            this.label70.Name = "label70";
            this.label70.Size = new Size(110, 15);
            this.label70.TabIndex = 7;
            this.label70.Tag = "modeAlarme1";
            this.label70.Text = "Mode de l'alarme :";
            this.label70.TextAlign = ContentAlignment.MiddleRight;
            this.label70.Visible = false;
            this.CMB_modeAlarme4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CMB_modeAlarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CMB_modeAlarme4.FormattingEnabled = true;
            this.CMB_modeAlarme4.Items.AddRange(new object[]
            {
            "Pas d'alarme",
            "Régulation (Seuil 1, seuil 2 et temporisation)",
            "Déclenchement front montant et temporisation",
            "Déclenchement front descendant et temporisation"
            });
            this.CMB_modeAlarme4.Location = new Point(119, 3);
            this.CMB_modeAlarme4.Name = "CMB_modeAlarme4";
            this.CMB_modeAlarme4.Size = new Size(350, 23);
            this.CMB_modeAlarme4.TabIndex = 8;
            this.CMB_modeAlarme4.Tag = "modeAlarme4";
            this.CMB_modeAlarme4.Visible = false;
            this.PNL_condition4.Controls.Add(this.BTN_modifierConditions4);
            this.PNL_condition4.Controls.Add(this.NUD_ConditionsAlarme4);
            this.PNL_condition4.Controls.Add(this.label69);
            this.PNL_condition4.Dock = DockStyle.Top;
            this.PNL_condition4.Location = new Point(0, 55);
            this.PNL_condition4.Margin = new Padding(0);
            this.PNL_condition4.Name = "PNL_condition4";
            this.PNL_condition4.Size = new Size(550, 29);
            this.PNL_condition4.TabIndex = 36;
            this.PNL_condition4.Tag = "ConditionsAlarme4";
            this.PNL_condition4.Visible = false;
            this.BTN_modifierConditions4.Location = new Point(119, 3);
            this.BTN_modifierConditions4.Name = "BTN_modifierConditions4";
            this.BTN_modifierConditions4.Size = new Size(138, 23);
            this.BTN_modifierConditions4.TabIndex = 18;
            this.BTN_modifierConditions4.Tag = "ConditionsAlarme4";
            this.BTN_modifierConditions4.Text = "Modifier conditions";
            this.BTN_modifierConditions4.UseVisualStyleBackColor = true;
            this.BTN_modifierConditions4.Visible = false;
            this.BTN_modifierConditions4.Click += new EventHandler(this.BTN_modifierConditions4_Click);
            this.NUD_ConditionsAlarme4.Location = new Point(120, 4);
            this.NUD_ConditionsAlarme4.Maximum = new decimal(new int[]
            {
            1000000000,
            0,
            0,
            0
            });
            this.NUD_ConditionsAlarme4.Minimum = new decimal(new int[]
            {
            1000000000,
            0,
            0,
            -2147483648
            });
            this.NUD_ConditionsAlarme4.Name = "NUD_ConditionsAlarme4";
            this.NUD_ConditionsAlarme4.Size = new Size(135, 21);
            this.NUD_ConditionsAlarme4.TabIndex = 17;
            this.NUD_ConditionsAlarme4.Tag = "ConditionsAlarme4";
            this.NUD_ConditionsAlarme4.TextAlign = HorizontalAlignment.Center;
            this.NUD_ConditionsAlarme4.Visible = false;
            this.label69.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label69.Location = new Point(2, 4);
            this.label69.Name = "label69";
            this.label69.Size = new Size(111, 17);
            this.label69.TabIndex = 13;
            this.label69.Tag = "ConditionsAlarme4";
            this.label69.Text = "Conditions :";
            this.label69.TextAlign = ContentAlignment.MiddleRight;
            this.label69.Visible = false;
            this.PB_schematisation4.Dock = DockStyle.Top;
            this.PB_schematisation4.Image = (Image)componentResourceManager.GetObject("PB_schematisation4.Image");
            this.PB_schematisation4.Location = new Point(0, 84);
            this.PB_schematisation4.Margin = new Padding(0);
            this.PB_schematisation4.Name = "PB_schematisation4";
            this.PB_schematisation4.Size = new Size(350, 210);
            this.PB_schematisation4.SizeMode = PictureBoxSizeMode.Zoom;
            this.PB_schematisation4.TabIndex = 32;
            this.PB_schematisation4.TabStop = false;
            this.PB_schematisation4.Visible = false;
            this.PNL_legendeR4.Controls.Add(this.LB_legendeR4);
            this.PNL_legendeR4.Location = new Point(350, 84);
            this.PNL_legendeR4.Margin = new Padding(0);
            this.PNL_legendeR4.Name = "PNL_legendeR4";
            this.PNL_legendeR4.Size = new Size(200, 210);
            this.PNL_legendeR4.TabIndex = 41;
            this.PNL_legendeR4.Visible = false;
            this.LB_legendeR4.BorderStyle = BorderStyle.None;
            this.LB_legendeR4.FormattingEnabled = true;
            this.LB_legendeR4.ItemHeight = 15;
            this.LB_legendeR4.Location = new Point(4, 35);
            this.LB_legendeR4.Name = "LB_legendeR4";
            this.LB_legendeR4.SelectionMode = SelectionMode.None;
            this.LB_legendeR4.Size = new Size(193, 165);
            this.LB_legendeR4.TabIndex = 0;
            this.PNL_seuilTemp4.Controls.Add(this.GB_seuilRelais4);
            this.PNL_seuilTemp4.Controls.Add(this.GB_tempoRelais4);
            this.PNL_seuilTemp4.Dock = DockStyle.Top;
            this.PNL_seuilTemp4.Location = new Point(0, 294);
            this.PNL_seuilTemp4.Margin = new Padding(0);
            this.PNL_seuilTemp4.Name = "PNL_seuilTemp4";
            this.PNL_seuilTemp4.Size = new Size(543, 82);
            this.PNL_seuilTemp4.TabIndex = 33;
            this.PNL_seuilTemp4.Tag = "seuil1Alarme4|seuil2Alarme4|tempo1Alarme4|tempo2Alarme4";
            this.PNL_seuilTemp4.Visible = false;
            this.GB_seuilRelais4.Controls.Add(this.LBL_unitSeuil2Alarme4);
            this.GB_seuilRelais4.Controls.Add(this.LBL_unitSeuil1Alarme4);
            this.GB_seuilRelais4.Controls.Add(this.NUD_seuil2Alarme4);
            this.GB_seuilRelais4.Controls.Add(this.NUD_seuil1Alarme4);
            this.GB_seuilRelais4.Controls.Add(this.LBL_fixeSeuilAlarme4);
            this.GB_seuilRelais4.Controls.Add(this.label74);
            this.GB_seuilRelais4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_seuilRelais4.Location = new Point(4, 3);
            this.GB_seuilRelais4.Name = "GB_seuilRelais4";
            this.GB_seuilRelais4.Size = new Size(265, 70);
            this.GB_seuilRelais4.TabIndex = 3;
            this.GB_seuilRelais4.TabStop = false;
            this.GB_seuilRelais4.Tag = "seuil1Alarme4|seuil2Alarme4";
            this.GB_seuilRelais4.Text = "Seuil";
            this.GB_seuilRelais4.Visible = false;
            this.LBL_unitSeuil2Alarme4.AutoSize = true;
            this.LBL_unitSeuil2Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil2Alarme4.Location = new Point(203, 42);
            this.LBL_unitSeuil2Alarme4.Name = "LBL_unitSeuil2Alarme4";
            this.LBL_unitSeuil2Alarme4.Size = new Size(48, 15);
            this.LBL_unitSeuil2Alarme4.TabIndex = 6;
            this.LBL_unitSeuil2Alarme4.Tag = "seuil2Alarme1";
            this.LBL_unitSeuil2Alarme4.Text = "Aucune";
            this.LBL_unitSeuil2Alarme4.Visible = false;
            this.LBL_unitSeuil1Alarme4.AutoSize = true;
            this.LBL_unitSeuil1Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_unitSeuil1Alarme4.Location = new Point(203, 19);
            this.LBL_unitSeuil1Alarme4.Name = "LBL_unitSeuil1Alarme4";
            this.LBL_unitSeuil1Alarme4.Size = new Size(48, 15);
            this.LBL_unitSeuil1Alarme4.TabIndex = 5;
            this.LBL_unitSeuil1Alarme4.Tag = "seuil1Alarme1";
            this.LBL_unitSeuil1Alarme4.Text = "Aucune";
            this.LBL_unitSeuil1Alarme4.Visible = false;
            this.NUD_seuil2Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil2Alarme4.Location = new Point(85, 41);
            this.NUD_seuil2Alarme4.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil2Alarme4.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil2Alarme4.Name = "NUD_seuil2Alarme4";
            this.NUD_seuil2Alarme4.Size = new Size(103, 21);
            this.NUD_seuil2Alarme4.TabIndex = 4;
            this.NUD_seuil2Alarme4.Tag = "seuil2Alarme4";
            this.NUD_seuil2Alarme4.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil2Alarme4.Visible = false;
            this.NUD_seuil1Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_seuil1Alarme4.Location = new Point(85, 16);
            this.NUD_seuil1Alarme4.Maximum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            0
            });
            this.NUD_seuil1Alarme4.Minimum = new decimal(new int[]
            {
            1000000,
            0,
            0,
            -2147483648
            });
            this.NUD_seuil1Alarme4.Name = "NUD_seuil1Alarme4";
            this.NUD_seuil1Alarme4.Size = new Size(103, 21);
            this.NUD_seuil1Alarme4.TabIndex = 3;
            this.NUD_seuil1Alarme4.Tag = "seuil1Alarme4";
            this.NUD_seuil1Alarme4.TextAlign = HorizontalAlignment.Center;
            this.NUD_seuil1Alarme4.Visible = false;
            this.LBL_fixeSeuilAlarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LBL_fixeSeuilAlarme4.Location = new Point(5, 43);
            this.LBL_fixeSeuilAlarme4.Name = "LBL_fixeSeuilAlarme4";
            this.LBL_fixeSeuilAlarme4.Size = new Size(80, 15);
            this.LBL_fixeSeuilAlarme4.TabIndex = 2;
            this.LBL_fixeSeuilAlarme4.Tag = "seuil2Alarme1";
            this.LBL_fixeSeuilAlarme4.Text = "Seuil 2 :";
            this.LBL_fixeSeuilAlarme4.TextAlign = ContentAlignment.MiddleRight;
            this.LBL_fixeSeuilAlarme4.Visible = false;
            this.label74.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label74.Location = new Point(5, 18);
            this.label74.Name = "label74";
            this.label74.Size = new Size(80, 15);
            this.label74.TabIndex = 1;
            this.label74.Tag = "seuil1Alarme1";
            this.label74.Text = "Seuil 1 :";
            this.label74.TextAlign = ContentAlignment.MiddleRight;
            this.label74.Visible = false;
            this.GB_tempoRelais4.Controls.Add(this.label75);
            this.GB_tempoRelais4.Controls.Add(this.label125);
            this.GB_tempoRelais4.Controls.Add(this.NUD_tempo1Alarme4);
            this.GB_tempoRelais4.Controls.Add(this.NUD_tempo2Alarme4);
            this.GB_tempoRelais4.Controls.Add(this.label126);
            this.GB_tempoRelais4.Controls.Add(this.label127);
            this.GB_tempoRelais4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.GB_tempoRelais4.Location = new Point(276, 3);
            this.GB_tempoRelais4.Name = "GB_tempoRelais4";
            this.GB_tempoRelais4.Size = new Size(258, 70);
            this.GB_tempoRelais4.TabIndex = 12;
            this.GB_tempoRelais4.TabStop = false;
            this.GB_tempoRelais4.Tag = "tempo1Alarme4|tempo2Alarme4";
            this.GB_tempoRelais4.Text = "Temporisation";
            this.GB_tempoRelais4.Visible = false;
            this.label75.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label75.Location = new Point(10, 19);
            this.label75.Name = "label75";
            this.label75.Size = new Size(112, 15);
            this.label75.TabIndex = 4;
            this.label75.Tag = "tempo1Alarme1";
            this.label75.Text = "Temporisation 1 :";
            this.label75.TextAlign = ContentAlignment.MiddleRight;
            this.label75.Visible = false;
            this.label125.AutoSize = true;
            this.label125.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label125.Location = new Point(216, 44);
            this.label125.Name = "label125";
            this.label125.Size = new Size(31, 15);
            this.label125.TabIndex = 11;
            this.label125.Tag = "tempo2Alarme1";
            this.label125.Text = "Sec.";
            this.NUD_tempo1Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo1Alarme4.Location = new Point(127, 17);
            this.NUD_tempo1Alarme4.Maximum = new decimal(new int[]
            {
            1000,
            0,
            0,
            0
            });
            this.NUD_tempo1Alarme4.Name = "NUD_tempo1Alarme4";
            this.NUD_tempo1Alarme4.Size = new Size(83, 21);
            this.NUD_tempo1Alarme4.TabIndex = 5;
            this.NUD_tempo1Alarme4.Tag = "tempo1Alarme4";
            this.NUD_tempo1Alarme4.TextAlign = HorizontalAlignment.Center;
            this.NUD_tempo1Alarme4.Visible = false;
            this.NUD_tempo2Alarme4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_tempo2Alarme4.Location = new Point(127, 42);
        }
    }
}
