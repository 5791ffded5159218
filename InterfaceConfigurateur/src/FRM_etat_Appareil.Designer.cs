namespace InterfaceConfigurateur
{
    partial class FRM_etat_Appareil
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
            this.PNL_appareil = new EVBEBEX.Panel.GraphicPanel();
            this.TXB_vSoft = new System.Windows.Forms.TextBox();
            this.TXB_numSeri = new System.Windows.Forms.TextBox();
            this.TXB_designation = new System.Windows.Forms.TextBox();
            this.LBL_vSoft = new System.Windows.Forms.Label();
            this.PB_appareil = new System.Windows.Forms.PictureBox();
            this.LBL_numSerie = new System.Windows.Forms.Label();
            this.LBL_type = new System.Windows.Forms.Label();
            this.RB_historiqueGraph = new System.Windows.Forms.RadioButton();
            this.LV_Voies = new System.Windows.Forms.ListView();
            this.ColumnIDVoie = new System.Windows.Forms.ColumnHeader();
            this.ColumnNom = new System.Windows.Forms.ColumnHeader();
            this.ColumnSonde = new System.Windows.Forms.ColumnHeader();
            this.ColumnUnite = new System.Windows.Forms.ColumnHeader();
            this.ColumnConversion = new System.Windows.Forms.ColumnHeader();
            this.ColumnGamme = new System.Windows.Forms.ColumnHeader();
            this.BTN_configurer = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.RB_historiqueTableau = new System.Windows.Forms.RadioButton();
            this.PNL_campagne = new EVBEBEX.Panel.GraphicPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PNL_graphique = new System.Windows.Forms.Panel();
            this.UCC_graph = new ElvaLia.UserChartControl();
            this.PNL_tableau = new System.Windows.Forms.Panel();
            this.LV_mesure = new System.Windows.Forms.ListView();
            this.PNL_etatAppareil = new EVBEBEX.Panel.GraphicPanel();
            this.LV_alarmes = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.BTN_annuler = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.PNL_appareil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_appareil)).BeginInit();
            this.PNL_campagne.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PNL_graphique.SuspendLayout();
            this.PNL_tableau.SuspendLayout();
            this.PNL_etatAppareil.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_appareil
            // 
            this.PNL_appareil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_appareil.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_appareil.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_appareil.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_appareil.BorderWidth = 1;
            this.PNL_appareil.Controls.Add(this.TXB_vSoft);
            this.PNL_appareil.Controls.Add(this.TXB_numSeri);
            this.PNL_appareil.Controls.Add(this.TXB_designation);
            this.PNL_appareil.Controls.Add(this.LBL_vSoft);
            this.PNL_appareil.Controls.Add(this.PB_appareil);
            this.PNL_appareil.Controls.Add(this.LBL_numSerie);
            this.PNL_appareil.Controls.Add(this.LBL_type);
            this.PNL_appareil.Image = null;
            this.PNL_appareil.Location = new System.Drawing.Point(8, 8);
            this.PNL_appareil.Name = "PNL_appareil";
            this.PNL_appareil.RayonArc = 1F;
            this.PNL_appareil.Shadow = false;
            this.PNL_appareil.Sizable = false;
            this.PNL_appareil.Size = new System.Drawing.Size(377, 170);
            this.PNL_appareil.TabIndex = 22;
            this.PNL_appareil.Title = "Appareil";
            this.PNL_appareil.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Gauche;
            this.PNL_appareil.TitleBottomColor = System.Drawing.Color.FromArgb(4, 30, 60);
            this.PNL_appareil.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_appareil.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_appareil.TitleMidColor = System.Drawing.Color.FromArgb(14, 49, 82);
            this.PNL_appareil.TitleTopColor = System.Drawing.Color.FromArgb(25, 67, 105);
            // 
            // TXB_vSoft
            // 
            this.TXB_vSoft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_vSoft.BackColor = System.Drawing.Color.White;
            this.TXB_vSoft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_vSoft.Location = new System.Drawing.Point(257, 120);
            this.TXB_vSoft.Name = "TXB_vSoft";
            this.TXB_vSoft.ReadOnly = true;
            this.TXB_vSoft.Size = new System.Drawing.Size(106, 13);
            this.TXB_vSoft.TabIndex = 7;
            this.TXB_vSoft.Tag = "vSoft";
            // 
            // TXB_numSeri
            // 
            this.TXB_numSeri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_numSeri.BackColor = System.Drawing.Color.White;
            this.TXB_numSeri.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_numSeri.Location = new System.Drawing.Point(257, 82);
            this.TXB_numSeri.Name = "TXB_numSeri";
            this.TXB_numSeri.ReadOnly = true;
            this.TXB_numSeri.Size = new System.Drawing.Size(106, 13);
            this.TXB_numSeri.TabIndex = 6;
            this.TXB_numSeri.Tag = "NumSerie";
            // 
            // TXB_designation
            // 
            this.TXB_designation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_designation.BackColor = System.Drawing.Color.White;
            this.TXB_designation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_designation.Location = new System.Drawing.Point(257, 43);
            this.TXB_designation.Name = "TXB_designation";
            this.TXB_designation.ReadOnly = true;
            this.TXB_designation.Size = new System.Drawing.Size(106, 13);
            this.TXB_designation.TabIndex = 5;
            // 
            // LBL_vSoft
            // 
            this.LBL_vSoft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_vSoft.AutoSize = true;
            this.LBL_vSoft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_vSoft.Location = new System.Drawing.Point(146, 120);
            this.LBL_vSoft.Name = "LBL_vSoft";
            this.LBL_vSoft.Size = new System.Drawing.Size(100, 13);
            this.LBL_vSoft.TabIndex = 4;
            this.LBL_vSoft.Text = "Version de soft :";
            // 
            // PB_appareil
            // 
            this.PB_appareil.Location = new System.Drawing.Point(7, 42);
            this.PB_appareil.Name = "PB_appareil";
            this.PB_appareil.Size = new System.Drawing.Size(118, 116);
            this.PB_appareil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_appareil.TabIndex = 1;
            this.PB_appareil.TabStop = false;
            // 
            // LBL_numSerie
            // 
            this.LBL_numSerie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_numSerie.AutoSize = true;
            this.LBL_numSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_numSerie.Location = new System.Drawing.Point(146, 82);
            this.LBL_numSerie.Name = "LBL_numSerie";
            this.LBL_numSerie.Size = new System.Drawing.Size(107, 13);
            this.LBL_numSerie.TabIndex = 3;
            this.LBL_numSerie.Text = "Numéro de série :";
            // 
            // LBL_type
            // 
            this.LBL_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_type.AutoSize = true;
            this.LBL_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_type.Location = new System.Drawing.Point(146, 43);
            this.LBL_type.Name = "LBL_type";
            this.LBL_type.Size = new System.Drawing.Size(43, 13);
            this.LBL_type.TabIndex = 2;
            this.LBL_type.Text = "Type :";
            // 
            // RB_historiqueGraph
            // 
            this.RB_historiqueGraph.AutoSize = true;
            this.RB_historiqueGraph.Checked = true;
            this.RB_historiqueGraph.Location = new System.Drawing.Point(54, 33);
            this.RB_historiqueGraph.Name = "RB_historiqueGraph";
            this.RB_historiqueGraph.Size = new System.Drawing.Size(122, 17);
            this.RB_historiqueGraph.TabIndex = 36;
            this.RB_historiqueGraph.TabStop = true;
            this.RB_historiqueGraph.Text = "Historique graphique";
            this.RB_historiqueGraph.UseVisualStyleBackColor = true;
            this.RB_historiqueGraph.CheckedChanged += new System.EventHandler(this.RB_historiqueGraph_CheckedChanged);
            // 
            // LV_Voies
            // 
            this.LV_Voies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnIDVoie,
            this.ColumnNom,
            this.ColumnSonde,
            this.ColumnUnite,
            this.ColumnConversion,
            this.ColumnGamme});
            this.LV_Voies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Voies.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_Voies.FullRowSelect = true;
            this.LV_Voies.GridLines = true;
            this.LV_Voies.Location = new System.Drawing.Point(3, 16);
            this.LV_Voies.Name = "LV_Voies";
            this.LV_Voies.Size = new System.Drawing.Size(720, 86);
            this.LV_Voies.TabIndex = 13;
            this.LV_Voies.UseCompatibleStateImageBehavior = false;
            this.LV_Voies.View = System.Windows.Forms.View.Details;
            // 
            // ColumnIDVoie
            // 
            this.ColumnIDVoie.Text = "Voies";
            this.ColumnIDVoie.Width = 45;
            // 
            // ColumnNom
            // 
            this.ColumnNom.Text = "Nom";
            this.ColumnNom.Width = 153;
            // 
            // ColumnSonde
            // 
            this.ColumnSonde.Text = "Sonde";
            this.ColumnSonde.Width = 257;
            // 
            // ColumnUnite
            // 
            this.ColumnUnite.Text = "Unité";
            // 
            // ColumnConversion
            // 
            this.ColumnConversion.Text = "Conv.";
            this.ColumnConversion.Width = 78;
            // 
            // ColumnGamme
            // 
            this.ColumnGamme.Text = "Gamme";
            this.ColumnGamme.Width = 95;
            // 
            // BTN_configurer
            // 
            this.BTN_configurer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_configurer.BackColor = System.Drawing.Color.Transparent;
            this.BTN_configurer.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_configurer.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_configurer.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_configurer.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_configurer.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_configurer.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_configurer.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_configurer.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_configurer.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_configurer.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_configurer.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_configurer.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_configurer.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_configurer.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_configurer.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_configurer.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_configurer.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_configurer.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_configurer.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_configurer.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_configurer.HoverForeColor = System.Drawing.Color.White;
            this.BTN_configurer.Location = new System.Drawing.Point(8, 603);
            this.BTN_configurer.Name = "BTN_configurer";
            this.BTN_configurer.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_configurer.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_configurer.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_configurer.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_configurer.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_configurer.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_configurer.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_configurer.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_configurer.Size = new System.Drawing.Size(132, 36);
            this.BTN_configurer.TabIndex = 25;
            this.BTN_configurer.Text = "Configurer";
            this.BTN_configurer.ToolTipActive = true;
            this.BTN_configurer.Click += new System.EventHandler(this.BTN_configurer_Click);
            // 
            // RB_historiqueTableau
            // 
            this.RB_historiqueTableau.AutoSize = true;
            this.RB_historiqueTableau.Location = new System.Drawing.Point(197, 33);
            this.RB_historiqueTableau.Name = "RB_historiqueTableau";
            this.RB_historiqueTableau.Size = new System.Drawing.Size(110, 17);
            this.RB_historiqueTableau.TabIndex = 37;
            this.RB_historiqueTableau.Text = "Historique tableau";
            this.RB_historiqueTableau.UseVisualStyleBackColor = true;
            // 
            // PNL_campagne
            // 
            this.PNL_campagne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_campagne.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_campagne.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_campagne.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_campagne.BorderWidth = 1;
            this.PNL_campagne.Controls.Add(this.groupBox1);
            this.PNL_campagne.Controls.Add(this.RB_historiqueTableau);
            this.PNL_campagne.Controls.Add(this.RB_historiqueGraph);
            this.PNL_campagne.Controls.Add(this.PNL_graphique);
            this.PNL_campagne.Controls.Add(this.PNL_tableau);
            this.PNL_campagne.Image = null;
            this.PNL_campagne.Location = new System.Drawing.Point(8, 185);
            this.PNL_campagne.Name = "PNL_campagne";
            this.PNL_campagne.RayonArc = 1F;
            this.PNL_campagne.Shadow = false;
            this.PNL_campagne.Sizable = false;
            this.PNL_campagne.Size = new System.Drawing.Size(750, 412);
            this.PNL_campagne.TabIndex = 24;
            this.PNL_campagne.Title = "Voies mesurées";
            this.PNL_campagne.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Gauche;
            this.PNL_campagne.TitleBottomColor = System.Drawing.Color.FromArgb(4, 30, 60);
            this.PNL_campagne.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_campagne.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_campagne.TitleMidColor = System.Drawing.Color.FromArgb(14, 49, 82);
            this.PNL_campagne.TitleTopColor = System.Drawing.Color.FromArgb(25, 67, 105);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.LV_Voies);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(9, 300);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(726, 105);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voies";
            // 
            // PNL_graphique
            // 
            this.PNL_graphique.Controls.Add(this.UCC_graph);
            this.PNL_graphique.Location = new System.Drawing.Point(9, 59);
            this.PNL_graphique.Name = "PNL_graphique";
            this.PNL_graphique.Size = new System.Drawing.Size(726, 235);
            this.PNL_graphique.TabIndex = 38;
            // 
            // UCC_graph
            // 
            this.UCC_graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCC_graph.Location = new System.Drawing.Point(0, 0);
            this.UCC_graph.Name = "UCC_graph";
            this.UCC_graph.Size = new System.Drawing.Size(726, 235);
            this.UCC_graph.TabIndex = 0;
            // 
            // PNL_tableau
            // 
            this.PNL_tableau.Controls.Add(this.LV_mesure);
            this.PNL_tableau.Location = new System.Drawing.Point(9, 59);
            this.PNL_tableau.Name = "PNL_tableau";
            this.PNL_tableau.Size = new System.Drawing.Size(726, 235);
            this.PNL_tableau.TabIndex = 39;
            // 
            // LV_mesure
            // 
            this.LV_mesure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_mesure.Location = new System.Drawing.Point(0, 0);
            this.LV_mesure.Name = "LV_mesure";
            this.LV_mesure.Size = new System.Drawing.Size(726, 235);
            this.LV_mesure.TabIndex = 0;
            this.LV_mesure.UseCompatibleStateImageBehavior = false;
            this.LV_mesure.View = System.Windows.Forms.View.Details;
            // 
            // PNL_etatAppareil
            // 
            this.PNL_etatAppareil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_etatAppareil.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_etatAppareil.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_etatAppareil.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_etatAppareil.BorderWidth = 1;
            this.PNL_etatAppareil.Controls.Add(this.LV_alarmes);
            this.PNL_etatAppareil.Image = null;
            this.PNL_etatAppareil.Location = new System.Drawing.Point(391, 8);
            this.PNL_etatAppareil.Name = "PNL_etatAppareil";
            this.PNL_etatAppareil.RayonArc = 1F;
            this.PNL_etatAppareil.Shadow = false;
            this.PNL_etatAppareil.Sizable = false;
            this.PNL_etatAppareil.Size = new System.Drawing.Size(367, 170);
            this.PNL_etatAppareil.TabIndex = 23;
            this.PNL_etatAppareil.Title = "Etat appareil";
            this.PNL_etatAppareil.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Gauche;
            this.PNL_etatAppareil.TitleBottomColor = System.Drawing.Color.FromArgb(4, 30, 60);
            this.PNL_etatAppareil.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PNL_etatAppareil.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_etatAppareil.TitleMidColor = System.Drawing.Color.FromArgb(14, 49, 82);
            this.PNL_etatAppareil.TitleTopColor = System.Drawing.Color.FromArgb(25, 67, 105);
            // 
            // LV_alarmes
            // 
            this.LV_alarmes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LV_alarmes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
            this.LV_alarmes.FullRowSelect = true;
            this.LV_alarmes.Location = new System.Drawing.Point(11, 36);
            this.LV_alarmes.MultiSelect = false;
            this.LV_alarmes.Name = "LV_alarmes";
            this.LV_alarmes.Size = new System.Drawing.Size(348, 122);
            this.LV_alarmes.TabIndex = 1;
            this.LV_alarmes.UseCompatibleStateImageBehavior = false;
            this.LV_alarmes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Alarme";
            this.columnHeader6.Width = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Désignation";
            this.columnHeader7.Width = 180;
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
            this.BTN_annuler.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_annuler.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_annuler.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_annuler.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_annuler.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_annuler.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_annuler.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_annuler.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_annuler.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_annuler.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_annuler.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_annuler.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_annuler.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_annuler.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_annuler.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_annuler.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_annuler.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_annuler.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_annuler.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_annuler.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_annuler.HoverForeColor = System.Drawing.Color.White;
            this.BTN_annuler.Location = new System.Drawing.Point(622, 603);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_annuler.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_annuler.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_annuler.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_annuler.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_annuler.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_annuler.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_annuler.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_annuler.Size = new System.Drawing.Size(132, 36);
            this.BTN_annuler.TabIndex = 26;
            this.BTN_annuler.Text = "Fermer";
            this.BTN_annuler.ToolTipActive = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // FRM_etat_Appareil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(766, 646);
            this.Controls.Add(this.PNL_appareil);
            this.Controls.Add(this.BTN_configurer);
            this.Controls.Add(this.PNL_campagne);
            this.Controls.Add(this.PNL_etatAppareil);
            this.Controls.Add(this.BTN_annuler);
            this.Name = "FRM_etat_Appareil";
            this.Text = "Etat PF2004";
            this.Load += new System.EventHandler(this.FRM_etat_PF2004_Load);
            this.PNL_appareil.ResumeLayout(false);
            this.PNL_appareil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_appareil)).EndInit();
            this.PNL_campagne.ResumeLayout(false);
            this.PNL_campagne.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.PNL_graphique.ResumeLayout(false);
            this.PNL_tableau.ResumeLayout(false);
            this.PNL_etatAppareil.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private EVBEBEX.Panel.GraphicPanel PNL_appareil;
        private System.Windows.Forms.TextBox TXB_vSoft;
        private System.Windows.Forms.TextBox TXB_numSeri;
        private System.Windows.Forms.TextBox TXB_designation;
        private System.Windows.Forms.Label LBL_vSoft;
        private System.Windows.Forms.PictureBox PB_appareil;
        private System.Windows.Forms.Label LBL_numSerie;
        private System.Windows.Forms.Label LBL_type;
        private System.Windows.Forms.RadioButton RB_historiqueGraph;
        internal System.Windows.Forms.ListView LV_Voies;
        internal System.Windows.Forms.ColumnHeader ColumnIDVoie;
        internal System.Windows.Forms.ColumnHeader ColumnNom;
        internal System.Windows.Forms.ColumnHeader ColumnSonde;
        internal System.Windows.Forms.ColumnHeader ColumnUnite;
        internal System.Windows.Forms.ColumnHeader ColumnConversion;
        internal System.Windows.Forms.ColumnHeader ColumnGamme;
        private EVBEBEX.MenuToolbar.HoverGradientButton BTN_configurer;
        private System.Windows.Forms.RadioButton RB_historiqueTableau;
        private EVBEBEX.Panel.GraphicPanel PNL_campagne;
        private System.Windows.Forms.GroupBox groupBox1;
        private EVBEBEX.Panel.GraphicPanel PNL_etatAppareil;
        private EVBEBEX.MenuToolbar.HoverGradientButton BTN_annuler;
        private System.Windows.Forms.Panel PNL_graphique;
        private ElvaLia.UserChartControl UCC_graph;
        private System.Windows.Forms.Panel PNL_tableau;
        private System.Windows.Forms.ListView LV_mesure;
        private System.Windows.Forms.ListView LV_alarmes;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
