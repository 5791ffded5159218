/*
 * Configures menus, layout grid, device header and hidden tab buttons whose Tag names a panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Collections.Generic;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_configuration_PF2013));
            // 
            // commandesToolStripMenuItem
            // 
            this.commandesToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.commandesToolStripMenuItem.Text = "Commandes";
            // 
            // lireConfigurationToolStripMenuItem
            // 
            this.lireConfigurationToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("lireConfigurationToolStripMenuItem.Image");
            this.lireConfigurationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lireConfigurationToolStripMenuItem.Name = "lireConfigurationToolStripMenuItem";
            this.lireConfigurationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.lireConfigurationToolStripMenuItem.Text = "Lire configuration";
            this.lireConfigurationToolStripMenuItem.Click += new System.EventHandler(this.lireConfigurationToolStripMenuItem1_Click);
            // 
            // ecrireConfigurationToolStripMenuItem
            // 
            this.ecrireConfigurationToolStripMenuItem.Enabled = false;
            this.ecrireConfigurationToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ecrireConfigurationToolStripMenuItem.Image");
            this.ecrireConfigurationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ecrireConfigurationToolStripMenuItem.Name = "ecrireConfigurationToolStripMenuItem";
            this.ecrireConfigurationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ecrireConfigurationToolStripMenuItem.Text = "Ecrire configuration";
            this.ecrireConfigurationToolStripMenuItem.Click += new System.EventHandler(this.ecrireConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // chargerConfigurationToolStripMenuItem
            // 
            this.chargerConfigurationToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("chargerConfigurationToolStripMenuItem.Image");
            this.chargerConfigurationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.chargerConfigurationToolStripMenuItem.Name = "chargerConfigurationToolStripMenuItem";
            this.chargerConfigurationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.chargerConfigurationToolStripMenuItem.Text = "Charger configuration";
            this.chargerConfigurationToolStripMenuItem.Click += new System.EventHandler(this.chargerConfigurationToolStripMenuItem_Click);
            // 
            // enregistrerConfigurationToolStripMenuItem
            // 
            this.enregistrerConfigurationToolStripMenuItem.Enabled = false;
            this.enregistrerConfigurationToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("enregistrerConfigurationToolStripMenuItem.Image");
            this.enregistrerConfigurationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.enregistrerConfigurationToolStripMenuItem.Name = "enregistrerConfigurationToolStripMenuItem";
            this.enregistrerConfigurationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.enregistrerConfigurationToolStripMenuItem.Text = "Enregistrer configuration";
            this.enregistrerConfigurationToolStripMenuItem.Click += new System.EventHandler(this.enregistrerConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
            // 
            // ajustageSortiesAnalogiquesToolStripMenuItem
            // 
            this.ajustageSortiesAnalogiquesToolStripMenuItem.Enabled = false;
            this.ajustageSortiesAnalogiquesToolStripMenuItem.Name = "ajustageSortiesAnalogiquesToolStripMenuItem";
            this.ajustageSortiesAnalogiquesToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.ajustageSortiesAnalogiquesToolStripMenuItem.Text = "Ajustage sorties analogiques";
            this.ajustageSortiesAnalogiquesToolStripMenuItem.Click += new System.EventHandler(this.ajustageSortiesAnalogiquesToolStripMenuItem_Click);
            // 
            // correctionsCmeToolStripMenuItem
            // 
            this.correctionsCmeToolStripMenuItem.Enabled = false;
            this.correctionsCmeToolStripMenuItem.Name = "correctionsCmeToolStripMenuItem";
            this.correctionsCmeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.correctionsCmeToolStripMenuItem.Text = "Corrections mesures";
            this.correctionsCmeToolStripMenuItem.Click += new System.EventHandler(this.correctionsCmeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            // 
            // bootloaderToolStripMenuItem
            // 
            this.bootloaderToolStripMenuItem.Name = "bootloaderToolStripMenuItem";
            this.bootloaderToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.bootloaderToolStripMenuItem.Text = "Bootloader";
            this.bootloaderToolStripMenuItem.Click += new System.EventHandler(this.bootloaderToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // quitterToolStripMenuItem
            // 
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            this.quitterToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.quitterToolStripMenuItem.Text = "Quitter";
            this.quitterToolStripMenuItem.Click += new System.EventHandler(this.quitterToolStripMenuItem1_Click);
            // 
            // paramètresToolStripMenuItem
            // 
            this.paramètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communicationToolStripMenuItem,
            this.toolStripSeparator4,
            this.langueToolStripMenuItem,
            this.toolStripSeparator5,
            this.optionToolStripMenuItem});
            this.paramètresToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.paramètresToolStripMenuItem.Name = "paramètresToolStripMenuItem";
            this.paramètresToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.paramètresToolStripMenuItem.Text = "Paramètres";
            // 
            // communicationToolStripMenuItem
            // 
            this.communicationToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("communicationToolStripMenuItem.Image");
            this.communicationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
            this.communicationToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.communicationToolStripMenuItem.Text = "Communication";
            this.communicationToolStripMenuItem.Click += new System.EventHandler(this.choixDuPortCOMToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(158, 6);
            // 
            // langueToolStripMenuItem
            // 
            this.langueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.françaisToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.langueToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("langueToolStripMenuItem.Image");
            this.langueToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            this.langueToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.langueToolStripMenuItem.Text = "Langue";
            // 
            // françaisToolStripMenuItem
            // 
            this.françaisToolStripMenuItem.Name = "françaisToolStripMenuItem";
            this.françaisToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.françaisToolStripMenuItem.Tag = "fr";
            this.françaisToolStripMenuItem.Text = "Français";
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.languesToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.englishToolStripMenuItem.Tag = "en";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.languesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(158, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("optionToolStripMenuItem.Image");
            this.optionToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.optionToolStripMenuItem.Text = "Options";
            this.optionToolStripMenuItem.Visible = false;
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aProposToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(25, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.aProposToolStripMenuItem.Text = "À propos";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.aProposToolStripMenuItem1_Click);
            // 
            // retourAccueilToolStripMenuItem
            // 
            this.retourAccueilToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.retourAccueilToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("retourAccueilToolStripMenuItem.Image");
            this.retourAccueilToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.retourAccueilToolStripMenuItem.Name = "retourAccueilToolStripMenuItem";
            this.retourAccueilToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.retourAccueilToolStripMenuItem.Visible = false;
            this.retourAccueilToolStripMenuItem.Click += new System.EventHandler(this.retourAccueilToolStripMenuItem_Click);
            // 
            // TLP_principal
            // 
            this.TLP_principal.AutoScroll = true;
            this.TLP_principal.ColumnCount = 2;
            this.TLP_principal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.TLP_principal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_principal.Controls.Add(this.graphicPanel2, 0, 0);
            this.TLP_principal.Controls.Add(this.graphicPanel1, 1, 0);
            this.TLP_principal.Controls.Add(this.panel31, 1, 2);
            this.TLP_principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_principal.Location = new System.Drawing.Point(0, 24);
            this.TLP_principal.Name = "TLP_principal";
            this.TLP_principal.RowCount = 3;
            this.TLP_principal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.TLP_principal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_principal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_principal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_principal.Size = new System.Drawing.Size(702, 715);
            this.TLP_principal.TabIndex = 1;
            // 
            // graphicPanel2
            // 
            this.graphicPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphicPanel2.BackGradientColor1 = System.Drawing.Color.White;
            this.graphicPanel2.BackGradientColor2 = System.Drawing.Color.White;
            this.graphicPanel2.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel2.BorderWidth = 1;
            this.graphicPanel2.Controls.Add(this.PNL_onglet);
            this.graphicPanel2.Image = null;
            this.graphicPanel2.Location = new System.Drawing.Point(3, 3);
            this.graphicPanel2.Name = "graphicPanel2";
            this.graphicPanel2.RayonArc = 1F;
            this.TLP_principal.SetRowSpan(this.graphicPanel2, 3);
            this.graphicPanel2.Shadow = false;
            this.graphicPanel2.Sizable = false;
            this.graphicPanel2.Size = new System.Drawing.Size(112, 709);
            this.graphicPanel2.TabIndex = 22;
            this.graphicPanel2.Title = " erreur ";
            this.graphicPanel2.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel2.TitleBottomColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.graphicPanel2.TitleForeColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleMidColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleTopColor = System.Drawing.Color.White;
            // 
            // PNL_onglet
            // 
            this.PNL_onglet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_onglet.BackColor = System.Drawing.Color.White;
            this.PNL_onglet.Controls.Add(this.BTN_generalite);
            this.PNL_onglet.Controls.Add(this.BTN_communications);
            this.PNL_onglet.Controls.Add(this.BTN_voies);
            this.PNL_onglet.Controls.Add(this.BTN_es);
            this.PNL_onglet.Controls.Add(this.BTN_alarme);
            this.PNL_onglet.Controls.Add(this.BTN_historique);
            this.PNL_onglet.Controls.Add(this.BTN_relais);
            this.PNL_onglet.Controls.Add(this.BTN_vitDeb);
            this.PNL_onglet.Controls.Add(this.BTN_reglages);
            this.PNL_onglet.Location = new System.Drawing.Point(4, 5);
            this.PNL_onglet.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.PNL_onglet.Name = "PNL_onglet";
            this.PNL_onglet.Size = new System.Drawing.Size(104, 700);
            this.PNL_onglet.TabIndex = 10;
            // 
            // BTN_generalite
            // 
            this.BTN_generalite.BackColor = System.Drawing.Color.Transparent;
            this.BTN_generalite.BackColorBottom1 = System.Drawing.Color.FromArgb(70, 94, 139);
            this.BTN_generalite.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 74, 111);
            this.BTN_generalite.BackColorTop1 = System.Drawing.Color.FromArgb(84, 112, 164);
            this.BTN_generalite.BackColorTop2 = System.Drawing.Color.FromArgb(70, 94, 139);
            this.BTN_generalite.BorderHover = false;
            this.BTN_generalite.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_generalite.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_generalite.BorderNormal = false;
            this.BTN_generalite.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_generalite.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_generalite.BorderSelected = false;
            this.BTN_generalite.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_generalite.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_generalite.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_generalite.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_generalite.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_generalite.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_generalite.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_generalite.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_generalite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_generalite.ForeColor = System.Drawing.Color.White;
            this.BTN_generalite.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_generalite.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_generalite.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_generalite.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_generalite.HoverForeColor = System.Drawing.Color.White;
            this.BTN_generalite.Image = (System.Drawing.Image)resources.GetObject("BTN_generalite.Image");
            this.BTN_generalite.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_generalite.Location = new System.Drawing.Point(3, 1);
            this.BTN_generalite.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_generalite.Name = "BTN_generalite";
            this.BTN_generalite.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_generalite.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_generalite.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_generalite.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_generalite.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_generalite.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_generalite.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_generalite.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_generalite.Size = new System.Drawing.Size(98, 75);
            this.BTN_generalite.TabIndex = 9;
            this.BTN_generalite.Tag = "PNL_Generalite";
            this.BTN_generalite.Text = "Généralités";
            this.BTN_generalite.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_generalite.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_generalite.ToolTipActive = false;
            this.BTN_generalite.Visible = false;
            this.BTN_generalite.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_communications
            // 
            this.BTN_communications.BackColor = System.Drawing.Color.Transparent;
            this.BTN_communications.BackColorBottom1 = System.Drawing.Color.FromArgb(70, 94, 139);
            this.BTN_communications.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 74, 111);
            this.BTN_communications.BackColorTop1 = System.Drawing.Color.FromArgb(84, 112, 164);
            this.BTN_communications.BackColorTop2 = System.Drawing.Color.FromArgb(70, 94, 139);
            this.BTN_communications.BorderHover = false;
            this.BTN_communications.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_communications.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_communications.BorderNormal = false;
            this.BTN_communications.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_communications.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_communications.BorderSelected = false;
            this.BTN_communications.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_communications.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_communications.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_communications.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_communications.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_communications.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_communications.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_communications.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_communications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_communications.ForeColor = System.Drawing.Color.White;
            this.BTN_communications.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_communications.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_communications.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_communications.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_communications.HoverForeColor = System.Drawing.Color.White;
            this.BTN_communications.Image = (System.Drawing.Image)resources.GetObject("BTN_communications.Image");
            this.BTN_communications.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_communications.Location = new System.Drawing.Point(3, 78);
            this.BTN_communications.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_communications.Name = "BTN_communications";
            this.BTN_communications.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_communications.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_communications.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_communications.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_communications.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_communications.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_communications.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_communications.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_communications.Size = new System.Drawing.Size(98, 75);
            this.BTN_communications.TabIndex = 17;
            this.BTN_communications.Tag = "PNL_Communication";
            this.BTN_communications.Text = "Communication";
            this.BTN_communications.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_communications.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_communications.ToolTipActive = true;
            this.BTN_communications.Visible = false;
            this.BTN_communications.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_voies
            // 
            this.BTN_voies.BackColor = System.Drawing.Color.Transparent;
            this.BTN_voies.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_voies.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_voies.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_voies.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_voies.BorderHover = false;
            this.BTN_voies.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_voies.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_voies.BorderNormal = false;
            this.BTN_voies.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_voies.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_voies.BorderSelected = false;
            this.BTN_voies.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_voies.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_voies.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_voies.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_voies.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_voies.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_voies.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_voies.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_voies.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_voies.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_voies.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_voies.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_voies.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_voies.HoverForeColor = System.Drawing.Color.White;
            this.BTN_voies.Image = (System.Drawing.Image)resources.GetObject("BTN_voies.Image");
            this.BTN_voies.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_voies.Location = new System.Drawing.Point(3, 155);
            this.BTN_voies.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_voies.Name = "BTN_voies";
            this.BTN_voies.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_voies.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_voies.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_voies.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_voies.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_voies.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_voies.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_voies.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_voies.Size = new System.Drawing.Size(98, 75);
            this.BTN_voies.TabIndex = 10;
            this.BTN_voies.Tag = "PNL_voiePF";
            this.BTN_voies.Text = "Voies";
            this.BTN_voies.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_voies.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_voies.ToolTipActive = true;
            this.BTN_voies.Visible = false;
            this.BTN_voies.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_es
            // 
            this.BTN_es.BackColor = System.Drawing.Color.Transparent;
            this.BTN_es.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_es.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_es.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_es.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_es.BorderHover = false;
            this.BTN_es.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_es.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_es.BorderNormal = false;
            this.BTN_es.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_es.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_es.BorderSelected = false;
            this.BTN_es.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_es.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_es.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_es.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_es.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_es.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_es.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_es.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_es.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_es.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_es.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_es.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_es.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_es.HoverForeColor = System.Drawing.Color.White;
            this.BTN_es.Image = (System.Drawing.Image)resources.GetObject("BTN_es.Image");
            this.BTN_es.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_es.Location = new System.Drawing.Point(3, 232);
            this.BTN_es.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_es.Name = "BTN_es";
            this.BTN_es.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_es.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_es.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_es.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_es.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_es.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_es.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_es.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_es.Size = new System.Drawing.Size(98, 75);
            this.BTN_es.TabIndex = 11;
            this.BTN_es.Tag = "PNL_es";
            this.BTN_es.Text = "E/S Analogiques";
            this.BTN_es.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_es.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_es.ToolTipActive = true;
            this.BTN_es.Visible = false;
            this.BTN_es.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_alarme
            // 
            this.BTN_alarme.BackColor = System.Drawing.Color.Transparent;
            this.BTN_alarme.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_alarme.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_alarme.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_alarme.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_alarme.BorderHover = false;
            this.BTN_alarme.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_alarme.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_alarme.BorderNormal = false;
            this.BTN_alarme.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_alarme.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_alarme.BorderSelected = false;
            this.BTN_alarme.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_alarme.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_alarme.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_alarme.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_alarme.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_alarme.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_alarme.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_alarme.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_alarme.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_alarme.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_alarme.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_alarme.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_alarme.HoverForeColor = System.Drawing.Color.White;
            this.BTN_alarme.Image = (System.Drawing.Image)resources.GetObject("BTN_alarme.Image");
            this.BTN_alarme.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_alarme.Location = new System.Drawing.Point(3, 309);
            this.BTN_alarme.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_alarme.Name = "BTN_alarme";
            this.BTN_alarme.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_alarme.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_alarme.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_alarme.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_alarme.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_alarme.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_alarme.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_alarme.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_alarme.Size = new System.Drawing.Size(98, 75);
            this.BTN_alarme.TabIndex = 12;
            this.BTN_alarme.Tag = "PNL_alarme";
            this.BTN_alarme.Text = "Alarmes";
            this.BTN_alarme.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_alarme.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_alarme.ToolTipActive = true;
            this.BTN_alarme.Visible = false;
            this.BTN_alarme.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_historique
            // 
            this.BTN_historique.BackColor = System.Drawing.Color.Transparent;
            this.BTN_historique.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_historique.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_historique.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_historique.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_historique.BorderHover = false;
            this.BTN_historique.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_historique.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_historique.BorderNormal = false;
            this.BTN_historique.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_historique.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_historique.BorderSelected = false;
            this.BTN_historique.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_historique.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_historique.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_historique.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_historique.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_historique.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_historique.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_historique.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_historique.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_historique.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_historique.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_historique.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_historique.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_historique.HoverForeColor = System.Drawing.Color.White;
            this.BTN_historique.Image = (System.Drawing.Image)resources.GetObject("BTN_historique.Image");
            this.BTN_historique.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_historique.Location = new System.Drawing.Point(3, 386);
            this.BTN_historique.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_historique.Name = "BTN_historique";
            this.BTN_historique.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_historique.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_historique.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_historique.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_historique.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_historique.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_historique.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_historique.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_historique.Size = new System.Drawing.Size(98, 75);
            this.BTN_historique.TabIndex = 15;
            this.BTN_historique.Tag = "PNL_historique";
            this.BTN_historique.Text = "Historique";
            this.BTN_historique.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_historique.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_historique.ToolTipActive = true;
            this.BTN_historique.Visible = false;
            this.BTN_historique.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_relais
            // 
            this.BTN_relais.BackColor = System.Drawing.Color.Transparent;
            this.BTN_relais.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_relais.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_relais.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_relais.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_relais.BorderHover = false;
            this.BTN_relais.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_relais.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_relais.BorderNormal = false;
            this.BTN_relais.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_relais.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_relais.BorderSelected = false;
            this.BTN_relais.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_relais.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_relais.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_relais.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_relais.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_relais.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_relais.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_relais.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_relais.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_relais.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_relais.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_relais.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_relais.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_relais.HoverForeColor = System.Drawing.Color.White;
            this.BTN_relais.Image = (System.Drawing.Image)resources.GetObject("BTN_relais.Image");
            this.BTN_relais.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_relais.Location = new System.Drawing.Point(3, 463);
            this.BTN_relais.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_relais.Name = "BTN_relais";
            this.BTN_relais.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_relais.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_relais.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_relais.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_relais.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_relais.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_relais.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_relais.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_relais.Size = new System.Drawing.Size(98, 75);
            this.BTN_relais.TabIndex = 18;
            this.BTN_relais.Tag = "PNL_relais";
            this.BTN_relais.Text = "Relais";
            this.BTN_relais.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_relais.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_relais.ToolTipActive = true;
            this.BTN_relais.Visible = false;
            this.BTN_relais.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_vitDeb
            // 
            this.BTN_vitDeb.BackColor = System.Drawing.Color.Transparent;
            this.BTN_vitDeb.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_vitDeb.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_vitDeb.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_vitDeb.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_vitDeb.BorderHover = false;
            this.BTN_vitDeb.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_vitDeb.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_vitDeb.BorderNormal = false;
            this.BTN_vitDeb.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_vitDeb.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_vitDeb.BorderSelected = false;
            this.BTN_vitDeb.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_vitDeb.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_vitDeb.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_vitDeb.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_vitDeb.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_vitDeb.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_vitDeb.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_vitDeb.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_vitDeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_vitDeb.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_vitDeb.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_vitDeb.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_vitDeb.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_vitDeb.HoverForeColor = System.Drawing.Color.White;
            this.BTN_vitDeb.Image = (System.Drawing.Image)resources.GetObject("BTN_vitDeb.Image");
            this.BTN_vitDeb.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_vitDeb.Location = new System.Drawing.Point(3, 540);
            this.BTN_vitDeb.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_vitDeb.Name = "BTN_vitDeb";
            this.BTN_vitDeb.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_vitDeb.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_vitDeb.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_vitDeb.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_vitDeb.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_vitDeb.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_vitDeb.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_vitDeb.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_vitDeb.Size = new System.Drawing.Size(98, 75);
            this.BTN_vitDeb.TabIndex = 14;
            this.BTN_vitDeb.Tag = "PNL_vitDeb";
            this.BTN_vitDeb.Text = "Vitesse et débit";
            this.BTN_vitDeb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_vitDeb.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_vitDeb.ToolTipActive = true;
            this.BTN_vitDeb.Visible = false;
            this.BTN_vitDeb.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // BTN_reglages
            // 
            this.BTN_reglages.BackColor = System.Drawing.Color.Transparent;
            this.BTN_reglages.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_reglages.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_reglages.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_reglages.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_reglages.BorderHover = false;
            this.BTN_reglages.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_reglages.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_reglages.BorderNormal = false;
            this.BTN_reglages.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_reglages.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_reglages.BorderSelected = false;
            this.BTN_reglages.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_reglages.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_reglages.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_reglages.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_reglages.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_reglages.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_reglages.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_reglages.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_reglages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_reglages.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_reglages.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_reglages.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_reglages.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_reglages.HoverForeColor = System.Drawing.Color.White;
            this.BTN_reglages.Image = (System.Drawing.Image)resources.GetObject("BTN_reglages.Image");
            this.BTN_reglages.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTN_reglages.Location = new System.Drawing.Point(3, 617);
            this.BTN_reglages.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BTN_reglages.Name = "BTN_reglages";
            this.BTN_reglages.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_reglages.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_reglages.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_reglages.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_reglages.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_reglages.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_reglages.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_reglages.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_reglages.Size = new System.Drawing.Size(98, 75);
            this.BTN_reglages.TabIndex = 13;
            this.BTN_reglages.Tag = "PNL_reglages";
            this.BTN_reglages.Text = "Réglages";
            this.BTN_reglages.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_reglages.TextQuality = EVBEBEX.DesignModule.TextRendering.ClearType_VeryHigh;
            this.BTN_reglages.ToolTipActive = true;
            this.BTN_reglages.Visible = false;
            this.BTN_reglages.Click += new System.EventHandler(this.BTN_onglet_Click);
            // 
            // graphicPanel1
            // 
            this.graphicPanel1.BackGradientColor1 = System.Drawing.Color.White;
            this.graphicPanel1.BackGradientColor2 = System.Drawing.Color.White;
            this.graphicPanel1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = 2;
            this.graphicPanel1.Controls.Add(this.PNL_titre);
            this.graphicPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicPanel1.Image = null;
            this.graphicPanel1.Location = new System.Drawing.Point(118, 3);
            this.graphicPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new System.Drawing.Size(581, 152);
            this.graphicPanel1.TabIndex = 11;
            this.graphicPanel1.Title = "Appareils";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel1.TitleBottomColor = System.Drawing.Color.FromArgb(54, 102, 200);
            this.graphicPanel1.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.graphicPanel1.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = System.Drawing.Color.FromArgb(54, 102, 180);
            this.graphicPanel1.TitleTopColor = System.Drawing.Color.FromArgb(142, 192, 255);
            // 
            // PNL_titre
            // 
            this.PNL_titre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_titre.BackColor = System.Drawing.Color.White;
            this.PNL_titre.Controls.Add(this.TXB_vSoft);
            this.PNL_titre.Controls.Add(this.TXB_dateEtalonnageApp);
            this.PNL_titre.Controls.Add(this.LBL_fixeDateEtalonnage);
            this.PNL_titre.Controls.Add(this.LBL_numSerie);
            this.PNL_titre.Controls.Add(this.RPB_appareil);
            this.PNL_titre.Controls.Add(this.LBL_fixeNumSerie);
            this.PNL_titre.Controls.Add(this.LBL_fixeVsoft);
            this.PNL_titre.Controls.Add(this.LBL_designation);
            this.PNL_titre.Controls.Add(this.NUD_typeCertifM);
            this.PNL_titre.Controls.Add(this.NUD_typeCertifS2);
            this.PNL_titre.Controls.Add(this.NUD_typeCertifS1);
            this.PNL_titre.Controls.Add(this.NUD_typeCertifA);
            this.PNL_titre.Location = new System.Drawing.Point(4, 31);
            this.PNL_titre.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.PNL_titre.Name = "PNL_titre";
            this.PNL_titre.Size = new System.Drawing.Size(572, 118);
            this.PNL_titre.TabIndex = 3;
            // 
            // TXB_vSoft
            // 
            this.TXB_vSoft.BackColor = System.Drawing.Color.White;
            this.TXB_vSoft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_vSoft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TXB_vSoft.Location = new System.Drawing.Point(187, 43);
            this.TXB_vSoft.Name = "TXB_vSoft";
            this.TXB_vSoft.ReadOnly = true;
            this.TXB_vSoft.Size = new System.Drawing.Size(100, 16);
            this.TXB_vSoft.TabIndex = 14;
            this.TXB_vSoft.Text = "_._";
            // 
            // TXB_dateEtalonnageApp
            // 
            this.TXB_dateEtalonnageApp.BackColor = System.Drawing.Color.White;
            this.TXB_dateEtalonnageApp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dateEtalonnageApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TXB_dateEtalonnageApp.Location = new System.Drawing.Point(184, 91);
            this.TXB_dateEtalonnageApp.Name = "TXB_dateEtalonnageApp";
            this.TXB_dateEtalonnageApp.ReadOnly = true;
            this.TXB_dateEtalonnageApp.Size = new System.Drawing.Size(100, 16);
            this.TXB_dateEtalonnageApp.TabIndex = 9;
            this.TXB_dateEtalonnageApp.Tag = "DateCertif_A";
            this.TXB_dateEtalonnageApp.Text = "01/01/2000";
            this.TXB_dateEtalonnageApp.Visible = false;
            // 
            // LBL_fixeDateEtalonnage
            // 
            this.LBL_fixeDateEtalonnage.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeDateEtalonnage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LBL_fixeDateEtalonnage.ForeColor = System.Drawing.Color.Black;
            this.LBL_fixeDateEtalonnage.Location = new System.Drawing.Point(11, 90);
            this.LBL_fixeDateEtalonnage.Name = "LBL_fixeDateEtalonnage";
            this.LBL_fixeDateEtalonnage.Size = new System.Drawing.Size(170, 17);
            this.LBL_fixeDateEtalonnage.TabIndex = 7;
            this.LBL_fixeDateEtalonnage.Tag = "DateCertif_A";
            this.LBL_fixeDateEtalonnage.Text = "Date d\'étalonnage :";
            this.LBL_fixeDateEtalonnage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_fixeDateEtalonnage.Visible = false;
            // 
            // LBL_numSerie
            // 
            this.LBL_numSerie.AutoSize = true;
            this.LBL_numSerie.BackColor = System.Drawing.Color.Transparent;
            this.LBL_numSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LBL_numSerie.ForeColor = System.Drawing.Color.Black;
            this.LBL_numSerie.Location = new System.Drawing.Point(184, 66);
            this.LBL_numSerie.Name = "LBL_numSerie";
            this.LBL_numSerie.Size = new System.Drawing.Size(80, 17);
            this.LBL_numSerie.TabIndex = 6;
            this.LBL_numSerie.Tag = "NumSerie";
            this.LBL_numSerie.Text = "__.__.____";
            // 
            // RPB_appareil
            // 
            this.RPB_appareil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RPB_appareil.BackColor = System.Drawing.Color.White;
            this.RPB_appareil.Border = true;
            this.RPB_appareil.BorderColor = System.Drawing.Color.Black;
            this.RPB_appareil.BorderWidth = 1;
            this.RPB_appareil.Location = new System.Drawing.Point(438, 3);
            this.RPB_appareil.Margin = new System.Windows.Forms.Padding(5);
            this.RPB_appareil.Name = "RPB_appareil";
            this.RPB_appareil.RayonArc = 1F;
            this.RPB_appareil.Shadow = false;
            this.RPB_appareil.Size = new System.Drawing.Size(131, 111);
            this.RPB_appareil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RPB_appareil.TabIndex = 4;
            this.RPB_appareil.TabStop = false;
            this.RPB_appareil.Visible = false;
            // 
            // LBL_fixeNumSerie
            // 
            this.LBL_fixeNumSerie.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
