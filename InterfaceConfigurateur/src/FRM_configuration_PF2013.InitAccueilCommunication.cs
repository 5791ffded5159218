using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        /// <summary>
        /// En-tête, bouton d'écriture, accueil, panneaux Communication et Vitesse / Débit.
        /// Un contrôle dont le Tag nomme une option de l'appareil reste caché tant que l'appareil
        /// chargé n'a pas cette option (ChargerAppareil le montre).
        /// </summary>
        private void InitializeComponentPart3()
        {
            #region PNL_titre
            this.LBL_fixeNumSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LBL_fixeNumSerie.ForeColor = System.Drawing.Color.Black;
            this.LBL_fixeNumSerie.Location = new System.Drawing.Point(11, 66);
            this.LBL_fixeNumSerie.Name = "LBL_fixeNumSerie";
            this.LBL_fixeNumSerie.Size = new System.Drawing.Size(170, 17);
            this.LBL_fixeNumSerie.TabIndex = 5;
            this.LBL_fixeNumSerie.Text = "N° de série :";
            this.LBL_fixeNumSerie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.LBL_fixeVsoft.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeVsoft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LBL_fixeVsoft.ForeColor = System.Drawing.Color.Black;
            this.LBL_fixeVsoft.Location = new System.Drawing.Point(11, 42);
            this.LBL_fixeVsoft.Name = "LBL_fixeVsoft";
            this.LBL_fixeVsoft.Size = new System.Drawing.Size(170, 17);
            this.LBL_fixeVsoft.TabIndex = 3;
            this.LBL_fixeVsoft.Text = "Version :";
            this.LBL_fixeVsoft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.LBL_designation.BackColor = System.Drawing.Color.Transparent;
            this.LBL_designation.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LBL_designation.ForeColor = System.Drawing.Color.Black;
            this.LBL_designation.Location = new System.Drawing.Point(11, 8);
            this.LBL_designation.Name = "LBL_designation";
            this.LBL_designation.Size = new System.Drawing.Size(420, 26);
            this.LBL_designation.TabIndex = 1;

            // Types de certificat : valeurs lues pour Finalisation, rangées derrière l'image de l'appareil
            this.NUD_typeCertifA.Location = new System.Drawing.Point(445, 10);
            this.NUD_typeCertifA.Name = "NUD_typeCertifA";
            this.NUD_typeCertifA.Size = new System.Drawing.Size(50, 20);
            this.NUD_typeCertifA.Tag = "TypeCertif_A";
            this.NUD_typeCertifA.Visible = false;
            this.NUD_typeCertifS1.Location = new System.Drawing.Point(445, 35);
            this.NUD_typeCertifS1.Name = "NUD_typeCertifS1";
            this.NUD_typeCertifS1.Size = new System.Drawing.Size(50, 20);
            this.NUD_typeCertifS1.Tag = "TypeCertif_S1";
            this.NUD_typeCertifS1.Visible = false;
            this.NUD_typeCertifS2.Location = new System.Drawing.Point(445, 60);
            this.NUD_typeCertifS2.Name = "NUD_typeCertifS2";
            this.NUD_typeCertifS2.Size = new System.Drawing.Size(50, 20);
            this.NUD_typeCertifS2.Tag = "TypeCertif_S2";
            this.NUD_typeCertifS2.Visible = false;
            this.NUD_typeCertifM.Location = new System.Drawing.Point(445, 85);
            this.NUD_typeCertifM.Name = "NUD_typeCertifM";
            this.NUD_typeCertifM.Size = new System.Drawing.Size(50, 20);
            this.NUD_typeCertifM.Tag = "TypeCertif_M";
            this.NUD_typeCertifM.Visible = false;
            #endregion

            #region panel31
            this.panel31.Controls.Add(this.BTN_ecrire);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel31.Margin = new System.Windows.Forms.Padding(0);
            this.panel31.Name = "panel31";
            this.panel31.TabIndex = 12;

            this.BTN_ecrire.Dock = System.Windows.Forms.DockStyle.Right;
            this.BTN_ecrire.Enabled = false;
            this.BTN_ecrire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_ecrire.Name = "BTN_ecrire";
            this.BTN_ecrire.Size = new System.Drawing.Size(200, 26);
            this.BTN_ecrire.TabIndex = 0;
            this.BTN_ecrire.Text = "Ecrire configuration";
            this.BTN_ecrire.Click += new System.EventHandler(this.BTN_ecrire_Click);
            #endregion

            #region PNL_accueil
            this.PNL_accueil.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_accueil.BackColor = System.Drawing.Color.White;
            this.PNL_accueil.Controls.Add(this.panel30);
            this.PNL_accueil.Location = new System.Drawing.Point(118, 184);
            this.PNL_accueil.Name = "PNL_accueil";
            this.PNL_accueil.Size = new System.Drawing.Size(582, 521);
            this.PNL_accueil.TabIndex = 24;

            this.panel30.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel30.Controls.Add(this.BTN_lireConf);
            this.panel30.Controls.Add(this.BTN_chargerConf);
            this.panel30.Location = new System.Drawing.Point(131, 200);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(320, 100);
            this.panel30.TabIndex = 0;

            this.BTN_lireConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_lireConf.Location = new System.Drawing.Point(0, 0);
            this.BTN_lireConf.Name = "BTN_lireConf";
            this.BTN_lireConf.Size = new System.Drawing.Size(150, 100);
            this.BTN_lireConf.TabIndex = 0;
            this.BTN_lireConf.Text = "Lire\n ";
            this.BTN_lireConf.UseVisualStyleBackColor = true;
            this.BTN_lireConf.Click += new System.EventHandler(this.lireConfigurationToolStripMenuItem1_Click);

            this.BTN_chargerConf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTN_chargerConf.Location = new System.Drawing.Point(170, 0);
            this.BTN_chargerConf.Name = "BTN_chargerConf";
            this.BTN_chargerConf.Size = new System.Drawing.Size(150, 100);
            this.BTN_chargerConf.TabIndex = 1;
            this.BTN_chargerConf.Text = "Charger\n ";
            this.BTN_chargerConf.UseVisualStyleBackColor = true;
            this.BTN_chargerConf.Click += new System.EventHandler(this.chargerConfigurationToolStripMenuItem_Click);
            #endregion

            #region PNL_Communication
            this.PNL_Communication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Communication.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_Communication.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_Communication.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_Communication.BorderWidth = 2;
            this.PNL_Communication.Controls.Add(this.FLP_com);
            this.PNL_Communication.Image = null;
            this.PNL_Communication.Location = new System.Drawing.Point(118, 184);
            this.PNL_Communication.Name = "PNL_Communication";
            this.PNL_Communication.RayonArc = 1F;
            this.PNL_Communication.Shadow = false;
            this.PNL_Communication.Sizable = false;
            this.PNL_Communication.Size = new System.Drawing.Size(582, 521);
            this.PNL_Communication.TabIndex = 17;
            this.PNL_Communication.Title = "Communication";
            this.PNL_Communication.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_Communication.TitleBottomColor = System.Drawing.Color.FromArgb(54, 102, 200);
            this.PNL_Communication.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.PNL_Communication.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_Communication.TitleMidColor = System.Drawing.Color.FromArgb(54, 102, 180);
            this.PNL_Communication.TitleTopColor = System.Drawing.Color.FromArgb(142, 192, 255);

            this.FLP_com.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_com.BackColor = System.Drawing.Color.White;
            this.FLP_com.Controls.Add(this.GB_RS232ModBus);
            this.FLP_com.Controls.Add(this.GB_ethernet);
            this.FLP_com.Location = new System.Drawing.Point(7, 34);
            this.FLP_com.Name = "FLP_com";
            this.FLP_com.Size = new System.Drawing.Size(568, 481);
            this.FLP_com.TabIndex = 0;
            #endregion

            #region GB_RS232ModBus
            this.GB_RS232ModBus.Controls.Add(this.label114);
            this.GB_RS232ModBus.Controls.Add(this.numericUpDown41);
            this.GB_RS232ModBus.Controls.Add(this.label113);
            this.GB_RS232ModBus.Controls.Add(this.CMB_vitesseTransmission);
            this.GB_RS232ModBus.Controls.Add(this.label115);
            this.GB_RS232ModBus.Controls.Add(this.RB_emission_ON);
            this.GB_RS232ModBus.Controls.Add(this.RB_reception_OFF);
            this.GB_RS232ModBus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.GB_RS232ModBus.Location = new System.Drawing.Point(3, 3);
            this.GB_RS232ModBus.Name = "GB_RS232ModBus";
            this.GB_RS232ModBus.Size = new System.Drawing.Size(560, 120);
            this.GB_RS232ModBus.TabIndex = 0;
            this.GB_RS232ModBus.TabStop = false;
            this.GB_RS232ModBus.Tag = "NumEsclave|vitesseCom";
            this.GB_RS232ModBus.Text = "RS232 / ModBus";
            this.GB_RS232ModBus.Visible = false;

            this.label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label114.Location = new System.Drawing.Point(6, 27);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(180, 17);
            this.label114.Tag = "NumEsclave";
            this.label114.Text = "N° d\'esclave :";
            this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label114.Visible = false;

            this.numericUpDown41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.numericUpDown41.Location = new System.Drawing.Point(192, 25);
            this.numericUpDown41.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown41.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown41.Name = "numericUpDown41";
            this.numericUpDown41.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown41.TabIndex = 1;
            this.numericUpDown41.Tag = "NumEsclave";
            this.numericUpDown41.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown41.Visible = false;

            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label113.Location = new System.Drawing.Point(6, 55);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(180, 17);
            this.label113.Tag = "vitesseCom";
            this.label113.Text = "Vitesse de transmission :";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label113.Visible = false;

            // La position dans la liste est le code de vitesse écrit dans l'appareil
            this.CMB_vitesseTransmission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_vitesseTransmission.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_vitesseTransmission.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "115200" });
            this.CMB_vitesseTransmission.Location = new System.Drawing.Point(192, 52);
            this.CMB_vitesseTransmission.Name = "CMB_vitesseTransmission";
            this.CMB_vitesseTransmission.Size = new System.Drawing.Size(100, 23);
            this.CMB_vitesseTransmission.TabIndex = 2;
            this.CMB_vitesseTransmission.Tag = "vitesseCom";
            this.CMB_vitesseTransmission.Visible = false;

            // Mode RS232 : aucune option de l'appareil ne le nomme, il reste caché
            this.label115.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label115.Location = new System.Drawing.Point(6, 85);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(180, 17);
            this.label115.Text = "Mode RS232 :";
            this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label115.Visible = false;
            this.RB_emission_ON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.RB_emission_ON.Location = new System.Drawing.Point(192, 83);
            this.RB_emission_ON.Name = "RB_emission_ON";
            this.RB_emission_ON.Size = new System.Drawing.Size(110, 21);
            this.RB_emission_ON.Text = "Emission";
            this.RB_emission_ON.Visible = false;
            this.RB_reception_OFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.RB_reception_OFF.Location = new System.Drawing.Point(310, 83);
            this.RB_reception_OFF.Name = "RB_reception_OFF";
            this.RB_reception_OFF.Size = new System.Drawing.Size(110, 21);
            this.RB_reception_OFF.Text = "Réception";
            this.RB_reception_OFF.Visible = false;
            #endregion

            #region GB_ethernet
            this.GB_ethernet.Controls.Add(this.label112);
            this.GB_ethernet.Controls.Add(this.TXB_adresseIP);
            this.GB_ethernet.Controls.Add(this.label117);
            this.GB_ethernet.Controls.Add(this.TXB_Masque);
            this.GB_ethernet.Controls.Add(this.label118);
            this.GB_ethernet.Controls.Add(this.TXB_passerelle);
            this.GB_ethernet.Controls.Add(this.LBL_AdresseMAC);
            this.GB_ethernet.Controls.Add(this.TXB_AdresseMAC);
            this.GB_ethernet.Controls.Add(this.LBL_port);
            this.GB_ethernet.Controls.Add(this.NUD_port);
            this.GB_ethernet.Controls.Add(this.label121);
            this.GB_ethernet.Controls.Add(this.panel12);
            this.GB_ethernet.Controls.Add(this.label120);
            this.GB_ethernet.Controls.Add(this.panel11);
            this.GB_ethernet.Controls.Add(this.label116);
            this.GB_ethernet.Controls.Add(this.label111);
            this.GB_ethernet.Controls.Add(this.label119);
            this.GB_ethernet.Controls.Add(this.textBox6);
            this.GB_ethernet.Controls.Add(this.textBox10);
            this.GB_ethernet.Controls.Add(this.textBox14);
            this.GB_ethernet.Controls.Add(this.textBox15);
            this.GB_ethernet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.GB_ethernet.Location = new System.Drawing.Point(3, 129);
            this.GB_ethernet.Name = "GB_ethernet";
            this.GB_ethernet.Size = new System.Drawing.Size(560, 175);
            this.GB_ethernet.TabIndex = 1;
            this.GB_ethernet.TabStop = false;
            this.GB_ethernet.Tag = "AdresseIP|Masque|Passerelle|AdresseMAC|Port";
            this.GB_ethernet.Text = "Ethernet";
            this.GB_ethernet.Visible = false;

            this.label112.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label112.Location = new System.Drawing.Point(6, 27);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(180, 17);
            this.label112.Tag = "AdresseIP";
            this.label112.Text = "Adresse IP :";
            this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label112.Visible = false;
            this.TXB_adresseIP.AllowInternalTab = false;
            this.TXB_adresseIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TXB_adresseIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TXB_adresseIP.Location = new System.Drawing.Point(192, 25);
            this.TXB_adresseIP.Name = "TXB_adresseIP";
            this.TXB_adresseIP.Size = new System.Drawing.Size(129, 21);
            this.TXB_adresseIP.TabIndex = 1;
            this.TXB_adresseIP.Tag = "AdresseIP";
            this.TXB_adresseIP.Text = "127.0.0.1";
            this.TXB_adresseIP.Visible = false;

            this.label117.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label117.Location = new System.Drawing.Point(6, 54);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(180, 17);
            this.label117.Tag = "Masque";
            this.label117.Text = "Masque de sous-réseau :";
            this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label117.Visible = false;
            this.TXB_Masque.AllowInternalTab = false;
            this.TXB_Masque.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TXB_Masque.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TXB_Masque.Location = new System.Drawing.Point(192, 52);
            this.TXB_Masque.Name = "TXB_Masque";
            this.TXB_Masque.Size = new System.Drawing.Size(129, 21);
            this.TXB_Masque.TabIndex = 2;
            this.TXB_Masque.Tag = "Masque";
            this.TXB_Masque.Text = "255.255.255.0";
            this.TXB_Masque.Visible = false;

            this.label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label118.Location = new System.Drawing.Point(6, 81);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(180, 17);
            this.label118.Tag = "Passerelle";
            this.label118.Text = "Passerelle :";
            this.label118.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label118.Visible = false;
            this.TXB_passerelle.AllowInternalTab = false;
            this.TXB_passerelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TXB_passerelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TXB_passerelle.Location = new System.Drawing.Point(192, 79);
            this.TXB_passerelle.Name = "TXB_passerelle";
            this.TXB_passerelle.Size = new System.Drawing.Size(129, 21);
            this.TXB_passerelle.TabIndex = 3;
            this.TXB_passerelle.Tag = "Passerelle";
            this.TXB_passerelle.Text = "0.0.0.0";
            this.TXB_passerelle.Visible = false;

            this.LBL_AdresseMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_AdresseMAC.Location = new System.Drawing.Point(6, 108);
            this.LBL_AdresseMAC.Name = "LBL_AdresseMAC";
            this.LBL_AdresseMAC.Size = new System.Drawing.Size(180, 17);
            this.LBL_AdresseMAC.Tag = "AdresseMAC";
            this.LBL_AdresseMAC.Text = "Adresse MAC :";
            this.LBL_AdresseMAC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_AdresseMAC.Visible = false;
            this.TXB_AdresseMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TXB_AdresseMAC.Location = new System.Drawing.Point(192, 106);
            this.TXB_AdresseMAC.Name = "TXB_AdresseMAC";
            this.TXB_AdresseMAC.ReadOnly = true;
            this.TXB_AdresseMAC.Size = new System.Drawing.Size(129, 21);
            this.TXB_AdresseMAC.TabIndex = 4;
            this.TXB_AdresseMAC.Tag = "AdresseMAC";
            this.TXB_AdresseMAC.Visible = false;

            this.LBL_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_port.Location = new System.Drawing.Point(6, 135);
            this.LBL_port.Name = "LBL_port";
            this.LBL_port.Size = new System.Drawing.Size(180, 17);
            this.LBL_port.Tag = "Port";
            this.LBL_port.Text = "Port :";
            this.LBL_port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBL_port.Visible = false;
            this.NUD_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_port.Location = new System.Drawing.Point(192, 133);
            this.NUD_port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NUD_port.Name = "NUD_port";
            this.NUD_port.Size = new System.Drawing.Size(80, 21);
            this.NUD_port.TabIndex = 5;
            this.NUD_port.Tag = "Port";
            this.NUD_port.Visible = false;

            // DHCP, DNS, adresses appareil / base : aucune option de l'appareil ne les nomme, ils restent cachés
            this.label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label121.Location = new System.Drawing.Point(340, 27);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(60, 17);
            this.label121.Text = "DHCP :";
            this.label121.Visible = false;
            this.panel12.Controls.Add(this.radioButton3);
            this.panel12.Controls.Add(this.radioButton4);
            this.panel12.Location = new System.Drawing.Point(400, 22);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(150, 26);
            this.panel12.Visible = false;
            this.radioButton3.Location = new System.Drawing.Point(0, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(60, 20);
            this.radioButton3.Text = "Oui";
            this.radioButton4.Location = new System.Drawing.Point(70, 3);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(60, 20);
            this.radioButton4.Text = "Non";
            this.label120.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label120.Location = new System.Drawing.Point(340, 54);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(60, 17);
            this.label120.Text = "DNS :";
            this.label120.Visible = false;
            this.panel11.Controls.Add(this.radioButton22);
            this.panel11.Controls.Add(this.radioButton21);
            this.panel11.Location = new System.Drawing.Point(400, 49);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(150, 26);
            this.panel11.Visible = false;
            this.radioButton22.Location = new System.Drawing.Point(0, 3);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(60, 20);
            this.radioButton22.Text = "Oui";
            this.radioButton21.Location = new System.Drawing.Point(70, 3);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(60, 20);
            this.radioButton21.Text = "Non";
            this.label116.Location = new System.Drawing.Point(340, 81);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(80, 17);
            this.label116.Text = "Appareil :";
            this.label116.Visible = false;
            this.label111.Location = new System.Drawing.Point(340, 108);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(80, 17);
            this.label111.Text = "Base :";
            this.label111.Visible = false;
            this.label119.Location = new System.Drawing.Point(340, 135);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(80, 17);
            this.label119.Text = "Adresse IP :";
            this.label119.Visible = false;
            this.textBox6.Location = new System.Drawing.Point(420, 133);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(30, 20);
            this.textBox6.Visible = false;
            this.textBox10.Location = new System.Drawing.Point(452, 133);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(30, 20);
            this.textBox10.Visible = false;
            this.textBox14.Location = new System.Drawing.Point(484, 133);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(30, 20);
            this.textBox14.Visible = false;
            this.textBox15.Location = new System.Drawing.Point(516, 133);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(30, 20);
            this.textBox15.Visible = false;
            #endregion

            #region PNL_vitDeb
            this.PNL_vitDeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_vitDeb.BackGradientColor1 = System.Drawing.Color.White;
            this.PNL_vitDeb.BackGradientColor2 = System.Drawing.Color.White;
            this.PNL_vitDeb.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_vitDeb.BorderWidth = 2;
            this.PNL_vitDeb.Controls.Add(this.ctrL_ExtendedTabControl1);
            this.PNL_vitDeb.Image = null;
            this.PNL_vitDeb.Location = new System.Drawing.Point(118, 184);
            this.PNL_vitDeb.Name = "PNL_vitDeb";
            this.PNL_vitDeb.RayonArc = 1F;
            this.PNL_vitDeb.Shadow = false;
            this.PNL_vitDeb.Sizable = false;
            this.PNL_vitDeb.Size = new System.Drawing.Size(582, 521);
            this.PNL_vitDeb.TabIndex = 21;
            this.PNL_vitDeb.Title = "Vitesse / Débit";
            this.PNL_vitDeb.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_vitDeb.TitleBottomColor = System.Drawing.Color.FromArgb(54, 102, 200);
            this.PNL_vitDeb.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.PNL_vitDeb.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_vitDeb.TitleMidColor = System.Drawing.Color.FromArgb(54, 102, 180);
            this.PNL_vitDeb.TitleTopColor = System.Drawing.Color.FromArgb(142, 192, 255);

            // Ordre des pages : appareil, sonde 1, sonde 2 (Finalisation les cache par index)
            this.ctrL_ExtendedTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrL_ExtendedTabControl1.Controls.Add(this.tabPage7);
            this.ctrL_ExtendedTabControl1.Controls.Add(this.tabPage8);
            this.ctrL_ExtendedTabControl1.Controls.Add(this.tabPage9);
            this.ctrL_ExtendedTabControl1.Location = new System.Drawing.Point(4, 32);
            this.ctrL_ExtendedTabControl1.Name = "ctrL_ExtendedTabControl1";
            this.ctrL_ExtendedTabControl1.SelectedIndex = 0;
            this.ctrL_ExtendedTabControl1.Size = new System.Drawing.Size(575, 484);
            this.ctrL_ExtendedTabControl1.TabIndex = 0;

            this.tabPage7.Controls.Add(this.FLP_vitDeb);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(567, 458);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "Appareil";
            this.tabPage7.UseVisualStyleBackColor = true;

            this.FLP_vitDeb.AutoScroll = true;
            this.FLP_vitDeb.BackColor = System.Drawing.Color.White;
            this.FLP_vitDeb.Controls.Add(this.GB_mesure);
            this.FLP_vitDeb.Controls.Add(this.GB_dimensions);
            this.FLP_vitDeb.Controls.Add(this.GB_compensation);
            this.FLP_vitDeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLP_vitDeb.Location = new System.Drawing.Point(3, 3);
            this.FLP_vitDeb.Name = "FLP_vitDeb";
            this.FLP_vitDeb.Size = new System.Drawing.Size(561, 452);
            this.FLP_vitDeb.TabIndex = 0;
            #endregion

            #region GB_mesure
            this.GB_mesure.Controls.Add(this.label23);
            this.GB_mesure.Controls.Add(this.CMB_moyenMesure);
            this.GB_mesure.Controls.Add(this.label31);
            this.GB_mesure.Controls.Add(this.NUD_Cv);
            this.GB_mesure.Controls.Add(this.label24);
            this.GB_mesure.Controls.Add(this.numericUpDown4);
            this.GB_mesure.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.GB_mesure.Location = new System.Drawing.Point(3, 3);
            this.GB_mesure.Name = "GB_mesure";
            this.GB_mesure.Size = new System.Drawing.Size(548, 112);
            this.GB_mesure.TabIndex = 3;
            this.GB_mesure.TabStop = false;
            this.GB_mesure.Tag = "choixCoeffVit_App|valeurCoeffVit_App|coeffCorVit_App";
            this.GB_mesure.Text = "Mesures";
            this.GB_mesure.Visible = false;

            this.CMB_moyenMesure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_moyenMesure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CMB_moyenMesure.Location = new System.Drawing.Point(125, 16);
            this.CMB_moyenMesure.Name = "CMB_moyenMesure";
            this.CMB_moyenMesure.Size = new System.Drawing.Size(180, 23);
            this.CMB_moyenMesure.TabIndex = 1;
            this.CMB_moyenMesure.Tag = "choixCoeffVit_App";
            this.CMB_moyenMesure.Visible = false;

            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label31.Location = new System.Drawing.Point(7, 50);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(215, 15);
            this.label31.Tag = "valeurCoeffVit_App";
            this.label31.Text = "Coefficient de vitesse (Cv)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.Visible = false;
            this.NUD_Cv.DecimalPlaces = 4;
            this.NUD_Cv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NUD_Cv.Location = new System.Drawing.Point(230, 47);
            this.NUD_Cv.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.NUD_Cv.Name = "NUD_Cv";
            this.NUD_Cv.Size = new System.Drawing.Size(114, 21);
            this.NUD_Cv.TabIndex = 2;
            this.NUD_Cv.Tag = "valeurCoeffVit_App";
            this.NUD_Cv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Cv.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD_Cv.Visible = false;

            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label24.Location = new System.Drawing.Point(7, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(215, 15);
            this.label24.Tag = "coeffCorVit_App";
            this.label24.Text = "Coefficient de correction (Cc)";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label24.Visible = false;
            this.numericUpDown4.DecimalPlaces = 4;
            this.numericUpDown4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.numericUpDown4.Location = new System.Drawing.Point(230, 77);
            this.numericUpDown4.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(114, 21);
            this.numericUpDown4.TabIndex = 3;
            this.numericUpDown4.Tag = "coeffCorVit_App";
            this.numericUpDown4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown4.Visible = false;

            // Schéma du calcul par coefficient de débit (montré par Finalisation)
            this.GB_dimensions.Controls.Add(this.PB_formule);
            this.PB_formule.Location = new System.Drawing.Point(160, 180);
            this.PB_formule.Name = "PB_formule";
            this.PB_formule.Size = new System.Drawing.Size(100, 80);
            this.PB_formule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_formule.TabStop = false;
            this.PB_formule.Visible = false;
            #endregion
        }
    }
}
