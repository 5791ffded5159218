namespace InterfaceConfigurateur
{
    partial class CTRL_CourantTension
    {

        //UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.CB_enregistrerVoie = new System.Windows.Forms.CheckBox();
            this.Label_TypeEntree = new System.Windows.Forms.Label();
            this.CMB_typeEntree = new System.Windows.Forms.ComboBox();
            this.CB_convertirEntree = new System.Windows.Forms.CheckBox();
            this.Panel_REGLAGES = new System.Windows.Forms.Panel();
            this.Label_UniteOffset = new System.Windows.Forms.Label();
            this.NUD_Integration = new System.Windows.Forms.NumericUpDown();
            this.NUD_Offset = new System.Windows.Forms.NumericUpDown();
            this.LBL_Integration = new System.Windows.Forms.Label();
            this.LBL_Offset = new System.Windows.Forms.Label();
            this.LBL_REGLAGES = new System.Windows.Forms.Label();
            this.Label_NomVoie = new System.Windows.Forms.Label();
            this.TXB_nomVoie = new System.Windows.Forms.TextBox();
            this.Panel_CONVERSION = new System.Windows.Forms.Panel();
            this.NUD_DecimalesConv = new System.Windows.Forms.NumericUpDown();
            this.LBL_decimalesConv = new System.Windows.Forms.Label();
            this.LBL_MaxVoie = new System.Windows.Forms.Label();
            this.LBL_MinVoie = new System.Windows.Forms.Label();
            this.Label_UniteConvMax = new System.Windows.Forms.Label();
            this.Label_UniteConvMin = new System.Windows.Forms.Label();
            this.NUD_MaxVoie = new System.Windows.Forms.NumericUpDown();
            this.NUD_MinVoie = new System.Windows.Forms.NumericUpDown();
            this.LBL_Maximum = new System.Windows.Forms.Label();
            this.LBL_Minimum = new System.Windows.Forms.Label();
            this.LBL_Preciser = new System.Windows.Forms.Label();
            this.TXB_autreUnit = new System.Windows.Forms.TextBox();
            this.LBL_CONVERSION = new System.Windows.Forms.Label();
            this.LBL_UniteConversion = new System.Windows.Forms.Label();
            this.CMB_unite = new System.Windows.Forms.ComboBox();
            this.graphicPanel1 = new EVBEBEX.Panel.GraphicPanel();
            this.Panel_REGLAGES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Integration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Offset)).BeginInit();
            this.Panel_CONVERSION.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DecimalesConv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxVoie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinVoie)).BeginInit();
            this.graphicPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_enregistrerVoie
            // 
            this.CB_enregistrerVoie.BackColor = System.Drawing.Color.AliceBlue;
            this.CB_enregistrerVoie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CB_enregistrerVoie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_enregistrerVoie.Location = new System.Drawing.Point(13, 11);
            this.CB_enregistrerVoie.Name = "CB_enregistrerVoie";
            this.CB_enregistrerVoie.Size = new System.Drawing.Size(296, 24);
            this.CB_enregistrerVoie.TabIndex = 9;
            this.CB_enregistrerVoie.Tag = "Channel_Enable";
            this.CB_enregistrerVoie.Text = "Enregistrer cette voie";
            this.CB_enregistrerVoie.UseVisualStyleBackColor = false;
            this.CB_enregistrerVoie.CheckedChanged += new System.EventHandler(this.CB_enregistrerVoie_CheckedChanged);
            // 
            // Label_TypeEntree
            // 
            this.Label_TypeEntree.BackColor = System.Drawing.Color.Transparent;
            this.Label_TypeEntree.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_TypeEntree.Location = new System.Drawing.Point(13, 40);
            this.Label_TypeEntree.Name = "Label_TypeEntree";
            this.Label_TypeEntree.Size = new System.Drawing.Size(100, 23);
            this.Label_TypeEntree.TabIndex = 0;
            this.Label_TypeEntree.Text = "Type Entrée : ";
            this.Label_TypeEntree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CMB_typeEntree
            // 
            this.CMB_typeEntree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeEntree.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_typeEntree.Location = new System.Drawing.Point(117, 40);
            this.CMB_typeEntree.Name = "CMB_typeEntree";
            this.CMB_typeEntree.Size = new System.Drawing.Size(192, 22);
            this.CMB_typeEntree.TabIndex = 1;
            this.CMB_typeEntree.Tag = "Type_Code_Channel";
            this.CMB_typeEntree.SelectedIndexChanged += new System.EventHandler(this.CMB_typeEntree_SelectedIndexChanged);
            // 
            // CB_convertirEntree
            // 
            this.CB_convertirEntree.BackColor = System.Drawing.Color.AliceBlue;
            this.CB_convertirEntree.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_convertirEntree.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CB_convertirEntree.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_convertirEntree.Location = new System.Drawing.Point(13, 93);
            this.CB_convertirEntree.Name = "CB_convertirEntree";
            this.CB_convertirEntree.Size = new System.Drawing.Size(288, 24);
            this.CB_convertirEntree.TabIndex = 8;
            this.CB_convertirEntree.Text = "Souhaitez vous convertir cette entrée ?";
            this.CB_convertirEntree.UseVisualStyleBackColor = false;
            this.CB_convertirEntree.CheckedChanged += new System.EventHandler(this.CB_convertirEntree_CheckedChanged);
            // 
            // Panel_REGLAGES
            // 
            this.Panel_REGLAGES.BackColor = System.Drawing.SystemColors.Info;
            this.Panel_REGLAGES.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_REGLAGES.Controls.Add(this.Label_UniteOffset);
            this.Panel_REGLAGES.Controls.Add(this.NUD_Integration);
            this.Panel_REGLAGES.Controls.Add(this.NUD_Offset);
            this.Panel_REGLAGES.Controls.Add(this.LBL_Integration);
            this.Panel_REGLAGES.Controls.Add(this.LBL_Offset);
            this.Panel_REGLAGES.Controls.Add(this.LBL_REGLAGES);
            this.Panel_REGLAGES.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panel_REGLAGES.Location = new System.Drawing.Point(317, 127);
            this.Panel_REGLAGES.Name = "Panel_REGLAGES";
            this.Panel_REGLAGES.Size = new System.Drawing.Size(176, 152);
            this.Panel_REGLAGES.TabIndex = 3;
            // 
            // Label_UniteOffset
            // 
            this.Label_UniteOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_UniteOffset.Location = new System.Drawing.Point(136, 40);
            this.Label_UniteOffset.Name = "Label_UniteOffset";
            this.Label_UniteOffset.Size = new System.Drawing.Size(40, 23);
            this.Label_UniteOffset.TabIndex = 14;
            this.Label_UniteOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NUD_Integration
            // 
            this.NUD_Integration.Location = new System.Drawing.Point(87, 96);
            this.NUD_Integration.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.NUD_Integration.Name = "NUD_Integration";
            this.NUD_Integration.Size = new System.Drawing.Size(49, 20);
            this.NUD_Integration.TabIndex = 13;
            this.NUD_Integration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Integration.ValueChanged += new System.EventHandler(this.NUD_Integration_ValueChanged);
            // 
            // NUD_Offset
            // 
            this.NUD_Offset.Location = new System.Drawing.Point(72, 40);
            this.NUD_Offset.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NUD_Offset.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.NUD_Offset.Name = "NUD_Offset";
            this.NUD_Offset.Size = new System.Drawing.Size(64, 20);
            this.NUD_Offset.TabIndex = 12;
            this.NUD_Offset.ValueChanged += new System.EventHandler(this.NUD_Offset_ValueChanged);
            // 
            // LBL_Integration
            // 
            this.LBL_Integration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Integration.Location = new System.Drawing.Point(8, 72);
            this.LBL_Integration.Name = "LBL_Integration";
            this.LBL_Integration.Size = new System.Drawing.Size(136, 23);
            this.LBL_Integration.TabIndex = 9;
            this.LBL_Integration.Text = "Intégration de la mesure :";
            this.LBL_Integration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Offset
            // 
            this.LBL_Offset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Offset.Location = new System.Drawing.Point(8, 40);
            this.LBL_Offset.Name = "LBL_Offset";
            this.LBL_Offset.Size = new System.Drawing.Size(64, 23);
            this.LBL_Offset.TabIndex = 8;
            this.LBL_Offset.Text = "Offset : ";
            this.LBL_Offset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_REGLAGES
            // 
            this.LBL_REGLAGES.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_REGLAGES.Location = new System.Drawing.Point(8, 8);
            this.LBL_REGLAGES.Name = "LBL_REGLAGES";
            this.LBL_REGLAGES.Size = new System.Drawing.Size(128, 23);
            this.LBL_REGLAGES.TabIndex = 7;
            this.LBL_REGLAGES.Text = "REGLAGES";
            //
            // Label_NomVoie
            // 
            this.Label_NomVoie.BackColor = System.Drawing.Color.Transparent;
            this.Label_NomVoie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_NomVoie.Location = new System.Drawing.Point(13, 64);
            this.Label_NomVoie.Name = "Label_NomVoie";
            this.Label_NomVoie.Size = new System.Drawing.Size(100, 23);
            this.Label_NomVoie.TabIndex = 5;
            this.Label_NomVoie.Text = "Description :";
            this.Label_NomVoie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_nomVoie
            //
            this.TXB_nomVoie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomVoie.Location = new System.Drawing.Point(117, 64);
            this.TXB_nomVoie.Name = "TXB_nomVoie";
            this.TXB_nomVoie.Size = new System.Drawing.Size(192, 20);
            this.TXB_nomVoie.TabIndex = 4;
            this.TXB_nomVoie.TextChanged += new System.EventHandler(this.TXB_nomVoie_TextChanged);
            // 
            // Panel_CONVERSION
            // 
            this.Panel_CONVERSION.BackColor = System.Drawing.SystemColors.Info;
            this.Panel_CONVERSION.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_CONVERSION.Controls.Add(this.NUD_DecimalesConv);
            this.Panel_CONVERSION.Controls.Add(this.LBL_decimalesConv);
            this.Panel_CONVERSION.Controls.Add(this.LBL_MaxVoie);
            this.Panel_CONVERSION.Controls.Add(this.LBL_MinVoie);
            this.Panel_CONVERSION.Controls.Add(this.Label_UniteConvMax);
            this.Panel_CONVERSION.Controls.Add(this.Label_UniteConvMin);
            this.Panel_CONVERSION.Controls.Add(this.NUD_MaxVoie);
            this.Panel_CONVERSION.Controls.Add(this.NUD_MinVoie);
            this.Panel_CONVERSION.Controls.Add(this.LBL_Maximum);
            this.Panel_CONVERSION.Controls.Add(this.LBL_Minimum);
            this.Panel_CONVERSION.Controls.Add(this.LBL_Preciser);
            this.Panel_CONVERSION.Controls.Add(this.TXB_autreUnit);
            this.Panel_CONVERSION.Controls.Add(this.LBL_CONVERSION);
            this.Panel_CONVERSION.Controls.Add(this.LBL_UniteConversion);
            this.Panel_CONVERSION.Controls.Add(this.CMB_unite);
            this.Panel_CONVERSION.Enabled = false;
            this.Panel_CONVERSION.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panel_CONVERSION.Location = new System.Drawing.Point(13, 127);
            this.Panel_CONVERSION.Name = "Panel_CONVERSION";
            this.Panel_CONVERSION.Size = new System.Drawing.Size(296, 152);
            this.Panel_CONVERSION.TabIndex = 2;
            // 
            // NUD_DecimalesConv
            // 
            this.NUD_DecimalesConv.Location = new System.Drawing.Point(80, 64);
            this.NUD_DecimalesConv.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.NUD_DecimalesConv.Name = "NUD_DecimalesConv";
            this.NUD_DecimalesConv.Size = new System.Drawing.Size(40, 20);
            this.NUD_DecimalesConv.TabIndex = 18;
            this.NUD_DecimalesConv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_DecimalesConv.ValueChanged += new System.EventHandler(this.NUD_DecimalesConv_ValueChanged);
            // 
            // LBL_decimalesConv
            // 
            this.LBL_decimalesConv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_decimalesConv.Location = new System.Drawing.Point(8, 64);
            this.LBL_decimalesConv.Name = "LBL_decimalesConv";
            this.LBL_decimalesConv.Size = new System.Drawing.Size(72, 23);
            this.LBL_decimalesConv.TabIndex = 17;
            this.LBL_decimalesConv.Text = "Décimales :";
            this.LBL_decimalesConv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_MaxVoie
            // 
            this.LBL_MaxVoie.BackColor = System.Drawing.Color.AliceBlue;
            this.LBL_MaxVoie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_MaxVoie.Location = new System.Drawing.Point(80, 120);
            this.LBL_MaxVoie.Name = "LBL_MaxVoie";
            this.LBL_MaxVoie.Size = new System.Drawing.Size(64, 23);
            this.LBL_MaxVoie.TabIndex = 16;
            this.LBL_MaxVoie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_MinVoie
            // 
            this.LBL_MinVoie.BackColor = System.Drawing.Color.AliceBlue;
            this.LBL_MinVoie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_MinVoie.Location = new System.Drawing.Point(80, 96);
            this.LBL_MinVoie.Name = "LBL_MinVoie";
            this.LBL_MinVoie.Size = new System.Drawing.Size(64, 23);
            this.LBL_MinVoie.TabIndex = 15;
            this.LBL_MinVoie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_UniteConvMax
            // 
            this.Label_UniteConvMax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_UniteConvMax.Location = new System.Drawing.Point(224, 120);
            this.Label_UniteConvMax.Name = "Label_UniteConvMax";
            this.Label_UniteConvMax.Size = new System.Drawing.Size(56, 23);
            this.Label_UniteConvMax.TabIndex = 14;
            this.Label_UniteConvMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_UniteConvMin
            // 
            this.Label_UniteConvMin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_UniteConvMin.Location = new System.Drawing.Point(224, 96);
            this.Label_UniteConvMin.Name = "Label_UniteConvMin";
            this.Label_UniteConvMin.Size = new System.Drawing.Size(56, 23);
            this.Label_UniteConvMin.TabIndex = 13;
            this.Label_UniteConvMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NUD_MaxVoie
            // 
            this.NUD_MaxVoie.Location = new System.Drawing.Point(152, 120);
            this.NUD_MaxVoie.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_MaxVoie.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_MaxVoie.Name = "NUD_MaxVoie";
            this.NUD_MaxVoie.Size = new System.Drawing.Size(72, 20);
            this.NUD_MaxVoie.TabIndex = 12;
            this.NUD_MaxVoie.ValueChanged += new System.EventHandler(this.NUD_MaxVoie_ValueChanged);
            // 
            // NUD_MinVoie
            // 
            this.NUD_MinVoie.Location = new System.Drawing.Point(152, 96);
            this.NUD_MinVoie.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NUD_MinVoie.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.NUD_MinVoie.Name = "NUD_MinVoie";
            this.NUD_MinVoie.Size = new System.Drawing.Size(72, 20);
            this.NUD_MinVoie.TabIndex = 11;
            this.NUD_MinVoie.ValueChanged += new System.EventHandler(this.NUD_MinVoie_ValueChanged);
            // 
            // LBL_Maximum
            // 
            this.LBL_Maximum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Maximum.Location = new System.Drawing.Point(8, 120);
            this.LBL_Maximum.Name = "LBL_Maximum";
            this.LBL_Maximum.Size = new System.Drawing.Size(72, 23);
            this.LBL_Maximum.TabIndex = 10;
            this.LBL_Maximum.Text = "Maximum :";
            this.LBL_Maximum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Minimum
            // 
            this.LBL_Minimum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Minimum.Location = new System.Drawing.Point(8, 96);
            this.LBL_Minimum.Name = "LBL_Minimum";
            this.LBL_Minimum.Size = new System.Drawing.Size(72, 23);
            this.LBL_Minimum.TabIndex = 9;
            this.LBL_Minimum.Text = "Minimum :";
            this.LBL_Minimum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_Preciser
            // 
            this.LBL_Preciser.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Preciser.Location = new System.Drawing.Point(152, 16);
            this.LBL_Preciser.Name = "LBL_Preciser";
            this.LBL_Preciser.Size = new System.Drawing.Size(80, 23);
            this.LBL_Preciser.TabIndex = 8;
            this.LBL_Preciser.Text = "Préciser :";
            this.LBL_Preciser.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.LBL_Preciser.Visible = false;
            // 
            // TXB_autreUnit
            // 
            this.TXB_autreUnit.Enabled = false;
            this.TXB_autreUnit.Location = new System.Drawing.Point(152, 40);
            this.TXB_autreUnit.MaxLength = 10;
            this.TXB_autreUnit.Name = "TXB_autreUnit";
            this.TXB_autreUnit.Size = new System.Drawing.Size(80, 20);
            this.TXB_autreUnit.TabIndex = 7;
            this.TXB_autreUnit.Text = "N/A";
            this.TXB_autreUnit.Visible = false;
            this.TXB_autreUnit.TextChanged += new System.EventHandler(this.TXB_autreUnit_TextChanged);
            // 
            // LBL_CONVERSION
            // 
            this.LBL_CONVERSION.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CONVERSION.Location = new System.Drawing.Point(8, 8);
            this.LBL_CONVERSION.Name = "LBL_CONVERSION";
            this.LBL_CONVERSION.Size = new System.Drawing.Size(136, 23);
            this.LBL_CONVERSION.TabIndex = 6;
            this.LBL_CONVERSION.Text = "CONVERSION";
            // 
            // LBL_UniteConversion
            // 
            this.LBL_UniteConversion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_UniteConversion.Location = new System.Drawing.Point(8, 40);
            this.LBL_UniteConversion.Name = "LBL_UniteConversion";
            this.LBL_UniteConversion.Size = new System.Drawing.Size(72, 23);
            this.LBL_UniteConversion.TabIndex = 5;
            this.LBL_UniteConversion.Text = "Unité :";
            this.LBL_UniteConversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CMB_unite
            // 
            this.CMB_unite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_unite.Location = new System.Drawing.Point(80, 40);
            this.CMB_unite.Name = "CMB_unite";
            this.CMB_unite.Size = new System.Drawing.Size(72, 22);
            this.CMB_unite.TabIndex = 4;
            this.CMB_unite.SelectedIndexChanged += new System.EventHandler(this.CMB_unite_SelectedIndexChanged);
            //
            // graphicPanel1
            //
            this.graphicPanel1.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = ((byte)(3));
            this.graphicPanel1.Controls.Add(this.CB_enregistrerVoie);
            this.graphicPanel1.Controls.Add(this.Label_TypeEntree);
            this.graphicPanel1.Controls.Add(this.Label_NomVoie);
            this.graphicPanel1.Controls.Add(this.CMB_typeEntree);
            this.graphicPanel1.Controls.Add(this.Panel_REGLAGES);
            this.graphicPanel1.Controls.Add(this.Panel_CONVERSION);
            this.graphicPanel1.Controls.Add(this.TXB_nomVoie);
            this.graphicPanel1.Controls.Add(this.CB_convertirEntree);
            this.graphicPanel1.Image = null;
            this.graphicPanel1.Location = new System.Drawing.Point(9, 10);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new System.Drawing.Size(526, 298);
            this.graphicPanel1.TabIndex = 10;
            this.graphicPanel1.Title = "  ";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.LEFT;
            this.graphicPanel1.TitleBottomColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.graphicPanel1.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleTopColor = System.Drawing.Color.WhiteSmoke;
            //
            // CTRL_CourantTension
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.graphicPanel1);
            this.Name = "CTRL_CourantTension";
            this.Size = new System.Drawing.Size(543, 320);
            this.Panel_REGLAGES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Integration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Offset)).EndInit();
            this.Panel_CONVERSION.ResumeLayout(false);
            this.Panel_CONVERSION.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_DecimalesConv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MaxVoie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MinVoie)).EndInit();
            this.graphicPanel1.ResumeLayout(false);
            this.graphicPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
