/*
 * A WinForms user control for editing one temperature channel of an ADAM module. The constructor
 * fills the input-type list from the module, then copies the channel's label, offset, integration,
 * enabled flag and unit into the controls. Each control's change handler writes its value straight
 * back into the same Channel object as the user edits. Choosing °C or °F sets three unit fields
 * together. Choosing an input type sets the channel's reference, input type and both range pairs
 * from the module's data.
 */
namespace InterfaceConfigurateur
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SOFT_BUSINESS.Classes.Devices;
    using Appareils;
    using static Configurations.Global;
    using EVBEBEX.Panel;

    internal class CTRL_temperature : UserControl
    {
        private IContainer components = null;
        internal CheckBox CB_enregistrerVoie;
        internal Label Label_TypeEntree;
        internal Label Label_NomVoie;
        internal ComboBox CMB_typeEntree;
        internal System.Windows.Forms.Panel Panel_REGLAGES;
        internal Label Label_UniteOffset;
        internal NumericUpDown NUD_Integration;
        internal NumericUpDown NUD_Offset;
        internal Label LBL_Integration;
        internal Label LBL_Offset;
        internal Label LBL_REGLAGES;
        internal TextBox TXB_nomVoie;
        internal RadioButton RadioButton_F;
        internal RadioButton RadioButton_C;
        internal Label Label_UniteEntree;
        private GraphicPanel graphicPanel1;

        private Module_ADAM module = null;
        private Channel voie = null;

        public CTRL_temperature(ref Module_ADAM module, Channel voie, int indexVoie)
        {
            this.InitializeComponent();

            this.module = module;
            this.voie = voie;

            // The channel index is appended to the designer's base tags, so index 3 gives
            // "Type_Code_Channel3" and "Channel_EnableV3".
            CMB_typeEntree.Tag = "Type_Code_Channel" + indexVoie.ToString();
            CB_enregistrerVoie.Tag = "Channel_EnableV" + indexVoie.ToString();

            CMB_typeEntree.Items.Clear();

            int cnt = 0;
            // curIdx defaults to 1 and becomes the list position of TTC if the module offers that
            // code; it is used only for ADAM_6016 below.
            int curIdx = 1;
            
            foreach(Module_ADAM.Type_Code code in module.RecupListeTypeCode())
            {                
                ListItem item = new ListItem(module.labelTypeCode(code), (int)code);
                CMB_typeEntree.Items.Add(item);

                if(code == Module_ADAM.Type_Code.TTC)
                    curIdx = cnt;

                cnt++;
            }

            CMB_typeEntree.Visible    = true;
            Label_TypeEntree.Visible = true;

            TXB_nomVoie.Text           = voie.Label;
            // Setting these values raises the ValueChanged handlers, which write the same values
            // back into voie. NumericUpDown throws if a value falls outside its range: offset must
            // be between -10 and 10, integration between 0 and 9.
            NUD_Offset.Value           = ((decimal)voie.OffsetMesure);
            NUD_Integration.Value      = ((decimal)voie.Integration);
            CB_enregistrerVoie.Checked = voie.Enabled;



            // Any unit string other than "°F" falls back to Celsius.
            switch(voie.UniteCodeGlobal)
            {
                case "°C":
                    this.RadioButton_C.Checked   = true;
                    this.RadioButton_F.Checked   = false;
                    this.Label_UniteOffset.Text = "°C";
                    break;

                case "°F":
                    this.RadioButton_C.Checked   = false;
                    this.RadioButton_F.Checked   = true;
                    this.Label_UniteOffset.Text = "°F";
                    break;

                default:
                    this.RadioButton_C.Checked   = true;
                    this.RadioButton_F.Checked   = false;
                    this.Label_UniteOffset.Text = "°C";
                    break;
            }

            // Only an ADAM_6016 gets a locked list and an initial selection. Setting SelectedIndex
            // raises the selection handler, which fills in the reference, input type and ranges.
            // Other modules start with nothing selected.
            if(module.Type == Module_ADAM.Type_Appareil.ADAM_6016)
            {
                CMB_typeEntree.Enabled = false;

                CMB_typeEntree.SelectedIndex = curIdx;
            }

            // Called directly because RadioButton_C is already checked by the designer, and
            // setting Checked to an unchanged value raises no event. This makes sure voie's unit
            // fields are written either way.
            RadioButton_C_CheckedChanged(null, null);
        }

        /// <summary>
        /// Only RadioButton_C is wired to this handler. Checking °F unchecks °C in the same
        /// container, which raises this handler and takes the else branch.
        /// </summary>
        private void RadioButton_C_CheckedChanged(object sender, EventArgs e)
        {
            if(this.RadioButton_C.Checked)
            {
                this.Label_UniteOffset.Text      = "°C";
                this.voie.UniteCodeGlobal =  "°C";
                this.voie.Unite          =  "°C";
                this.voie.UniteCode      =  "U202";
            }
            else
            {
                this.Label_UniteOffset.Text      = "°F";
                this.voie.UniteCodeGlobal =  "°F";
                this.voie.Unite          =  "°F";
                this.voie.UniteCode      =  "U203";
            }
        }

        private void TXB_nomVoie_TextChanged(object sender, EventArgs e)
        {
            voie.Label = TXB_nomVoie.Text;
        }

        private void NUD_Offset_ValueChanged(object sender, EventArgs e)
        {
            this.voie.OffsetMesure = Convert.ToSingle(this.NUD_Offset.Value);
        }

        private void NUD_Integration_ValueChanged(object sender, EventArgs e)
        {
            this.voie.Integration = Convert.ToInt32(this.NUD_Integration.Value);
        }

        private void CB_enregistrerVoie_CheckedChanged(object sender, EventArgs e)
        {
            voie.Enabled = CB_enregistrerVoie.Checked;
        }

        private void CMB_typeEntree_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem item = (ListItem)CMB_typeEntree.SelectedItem;

            // Constant holds the Type_Code value stored as an int when the list was built.
            voie.Reference = (int)item.Constant;

            // If the lookup fails, the exception is swallowed and TypeEntree keeps its old value,
            // while the ranges below are still updated.
            try
            {
                voie.TypeEntree = module.RecupBDDTypeEntree((int)item.Constant);           
            }
            catch(System.Exception) { }

            Module_ADAM.Plage pl = module.RecupPlage((Module_ADAM.Type_Code)((byte)item.Constant));

            // The Range and Plage pairs both receive the same bounds from the module's range
            // table.
            voie.RangeMin = ((decimal)pl.min);
            voie.RangeMax = ((decimal)pl.max);

            voie.PlageMin = ((decimal)pl.min);
            voie.PlageMax = ((decimal)pl.max);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
                this.components.Dispose();
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            graphicPanel1 = new EVBEBEX.Panel.GraphicPanel();
            RadioButton_F = new RadioButton();
            RadioButton_C = new RadioButton();
            Label_UniteEntree = new Label();
            CB_enregistrerVoie = new CheckBox();
            Label_TypeEntree = new Label();
            Label_NomVoie = new Label();
            CMB_typeEntree = new ComboBox();
            TXB_nomVoie = new TextBox();
            Panel_REGLAGES = new System.Windows.Forms.Panel();
            Label_UniteOffset = new Label();
            NUD_Integration = new NumericUpDown();
            NUD_Offset = new NumericUpDown();
            LBL_Integration = new Label();
            LBL_Offset = new Label();
            LBL_REGLAGES = new Label();
            graphicPanel1.SuspendLayout();
            Panel_REGLAGES.SuspendLayout();
            ((ISupportInitialize)NUD_Integration).BeginInit();
            ((ISupportInitialize)NUD_Offset).BeginInit();
            SuspendLayout();
            // 
            // graphicPanel1
            // 
            this.graphicPanel1.BackGradientColor1 = Color.AliceBlue;
            this.graphicPanel1.BackGradientColor2 = Color.WhiteSmoke;
            this.graphicPanel1.BorderColor = Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = 3;
            this.graphicPanel1.Controls.Add(this.RadioButton_F);
            this.graphicPanel1.Controls.Add(this.RadioButton_C);
            this.graphicPanel1.Controls.Add(this.Label_UniteEntree);
            this.graphicPanel1.Controls.Add(this.CB_enregistrerVoie);
            this.graphicPanel1.Controls.Add(this.Label_TypeEntree);
            this.graphicPanel1.Controls.Add(this.Label_NomVoie);
            this.graphicPanel1.Controls.Add(this.CMB_typeEntree);
            this.graphicPanel1.Controls.Add(this.TXB_nomVoie);
            this.graphicPanel1.Controls.Add(this.Panel_REGLAGES);
            this.graphicPanel1.Image = null;
            this.graphicPanel1.Location = new Point(9, 10);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new Size(526, 298);
            this.graphicPanel1.TabIndex = 11;
            this.graphicPanel1.Title = "  ";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel1.TitleBottomColor = Color.AliceBlue;
            this.graphicPanel1.TitleFont = new Font("Arial", 12F, FontStyle.Bold);
            this.graphicPanel1.TitleForeColor = Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = Color.AliceBlue;
            this.graphicPanel1.TitleTopColor = Color.WhiteSmoke;
            // 
            // RadioButton_F
            // 
            RadioButton_F.FlatStyle = FlatStyle.System;
            RadioButton_F.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RadioButton_F.Location = new Point(436, 76);
            RadioButton_F.Name = "RadioButton_F";
            RadioButton_F.Size = new Size(72, 24);
            RadioButton_F.TabIndex = 15;
            RadioButton_F.Text = "°F";
            // 
            // RadioButton_C
            // 
            RadioButton_C.Checked = true;
            RadioButton_C.FlatStyle = FlatStyle.System;
            RadioButton_C.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RadioButton_C.Location = new Point(436, 52);
            RadioButton_C.Name = "RadioButton_C";
            RadioButton_C.Size = new Size(72, 24);
            RadioButton_C.TabIndex = 14;
            RadioButton_C.TabStop = true;
            RadioButton_C.Text = "°C";
            RadioButton_C.CheckedChanged += new EventHandler(RadioButton_C_CheckedChanged);
            // 
            // Label_UniteEntree
            // 
            Label_UniteEntree.BackColor = Color.Transparent;
            Label_UniteEntree.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_UniteEntree.Location = new Point(332, 52);
            Label_UniteEntree.Name = "Label_UniteEntree";
            Label_UniteEntree.Size = new Size(100, 23);
            Label_UniteEntree.TabIndex = 13;
            Label_UniteEntree.Text = "Unité entrée : ";
            Label_UniteEntree.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CB_enregistrerVoie
            // 
            CB_enregistrerVoie.BackColor = Color.AliceBlue;
            CB_enregistrerVoie.FlatStyle = FlatStyle.System;
            CB_enregistrerVoie.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            CB_enregistrerVoie.Location = new Point(13, 20);
            CB_enregistrerVoie.Name = "CB_enregistrerVoie";
            CB_enregistrerVoie.Size = new Size(296, 24);
            CB_enregistrerVoie.TabIndex = 9;
            CB_enregistrerVoie.Tag = "Channel_Enable";
            CB_enregistrerVoie.Text = "Enregistrer cette voie";
            CB_enregistrerVoie.UseVisualStyleBackColor = false;
            CB_enregistrerVoie.CheckedChanged += new EventHandler(CB_enregistrerVoie_CheckedChanged);
            // 
            // Label_TypeEntree
            // 
            Label_TypeEntree.BackColor = Color.Transparent;
            Label_TypeEntree.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_TypeEntree.Location = new Point(13, 53);
            Label_TypeEntree.Name = "Label_TypeEntree";
            Label_TypeEntree.Size = new Size(100, 23);
            Label_TypeEntree.TabIndex = 0;
            Label_TypeEntree.Text = "Type Entrée : ";
            Label_TypeEntree.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label_NomVoie
            // 
            Label_NomVoie.BackColor = Color.Transparent;
            Label_NomVoie.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_NomVoie.Location = new Point(13, 78);
            Label_NomVoie.Name = "Label_NomVoie";
            Label_NomVoie.Size = new Size(100, 23);
            Label_NomVoie.TabIndex = 5;
            Label_NomVoie.Text = "Description :";
            Label_NomVoie.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CMB_typeEntree
            // 
            CMB_typeEntree.DropDownStyle = ComboBoxStyle.DropDownList;
            CMB_typeEntree.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            CMB_typeEntree.Location = new Point(117, 53);
            CMB_typeEntree.Name = "CMB_typeEntree";
            CMB_typeEntree.Size = new Size(192, 22);
            CMB_typeEntree.TabIndex = 1;
            CMB_typeEntree.Tag = "Type_Code_Channel";
            CMB_typeEntree.SelectedIndexChanged += new EventHandler(CMB_typeEntree_SelectedIndexChanged);
            // 
            // TXB_nomVoie
            // 
            TXB_nomVoie.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TXB_nomVoie.Location = new Point(117, 78);
            TXB_nomVoie.Name = "TXB_nomVoie";
            TXB_nomVoie.Size = new Size(192, 20);
            TXB_nomVoie.TabIndex = 4;
            TXB_nomVoie.TextChanged += new EventHandler(TXB_nomVoie_TextChanged);
            // 
            // Panel_REGLAGES
            // 
            Panel_REGLAGES.BackColor = SystemColors.Info;
            Panel_REGLAGES.BorderStyle = BorderStyle.FixedSingle;
            Panel_REGLAGES.Controls.Add(Label_UniteOffset);
            Panel_REGLAGES.Controls.Add(NUD_Integration);
            Panel_REGLAGES.Controls.Add(NUD_Offset);
            Panel_REGLAGES.Controls.Add(LBL_Integration);
            Panel_REGLAGES.Controls.Add(LBL_Offset);
            Panel_REGLAGES.Controls.Add(LBL_REGLAGES);
            Panel_REGLAGES.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Panel_REGLAGES.Location = new Point(16, 123);
            Panel_REGLAGES.Name = "Panel_REGLAGES";
            Panel_REGLAGES.Size = new Size(176, 136);
            Panel_REGLAGES.TabIndex = 3;
            // 
            // Label_UniteOffset
            // 
            Label_UniteOffset.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_UniteOffset.Location = new Point(136, 37);
            Label_UniteOffset.Name = "Label_UniteOffset";
            Label_UniteOffset.Size = new Size(40, 23);
            Label_UniteOffset.TabIndex = 14;
            Label_UniteOffset.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // NUD_Integration
            // 
            NUD_Integration.Location = new Point(87, 96);
            NUD_Integration.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            NUD_Integration.Name = "NUD_Integration";
            NUD_Integration.Size = new Size(49, 20);
            NUD_Integration.TabIndex = 13;
            NUD_Integration.TextAlign = HorizontalAlignment.Center;
            NUD_Integration.ValueChanged += new EventHandler(NUD_Integration_ValueChanged);
            // 
            // NUD_Offset
            // 
            NUD_Offset.DecimalPlaces = 1;
            NUD_Offset.Location = new Point(72, 37);
            NUD_Offset.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            NUD_Offset.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            NUD_Offset.Name = "NUD_Offset";
            NUD_Offset.Size = new Size(64, 20);
            NUD_Offset.TabIndex = 12;
            NUD_Offset.ValueChanged += new EventHandler(NUD_Offset_ValueChanged);
            // 
            // LBL_Integration
            // 
            LBL_Integration.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LBL_Integration.Location = new Point(8, 72);
            LBL_Integration.Name = "LBL_Integration";
            LBL_Integration.Size = new Size(136, 23);
            LBL_Integration.TabIndex = 9;
            LBL_Integration.Text = "Intégration de la mesure :";
            LBL_Integration.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LBL_Offset
            // 
            LBL_Offset.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LBL_Offset.Location = new Point(8, 37);
            LBL_Offset.Name = "LBL_Offset";
            LBL_Offset.Size = new Size(64, 23);
            LBL_Offset.TabIndex = 8;
            LBL_Offset.Text = "Offset : ";
            LBL_Offset.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LBL_REGLAGES
            // 
            LBL_REGLAGES.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LBL_REGLAGES.Location = new Point(8, 8);
            LBL_REGLAGES.Name = "LBL_REGLAGES";
            LBL_REGLAGES.Size = new Size(128, 23);
            LBL_REGLAGES.TabIndex = 7;
            LBL_REGLAGES.Text = "REGLAGES";
            // 
            // CTRL_temperature
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(this.graphicPanel1);
            Name = "CTRL_temperature";
            Size = new Size(543, 320);
            graphicPanel1.ResumeLayout(false);
            graphicPanel1.PerformLayout();
            Panel_REGLAGES.ResumeLayout(false);
            ((ISupportInitialize)NUD_Integration).EndInit();
            ((ISupportInitialize)NUD_Offset).EndInit();
            ResumeLayout(false);

        }
    }
}
