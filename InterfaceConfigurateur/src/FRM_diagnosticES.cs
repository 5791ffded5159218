/*
 * Small fixed-size window that forces one output channel of a Poste_fixe_2013 device to 0 %, 50 %
 * or 100 %, or resets it. Each button makes a single forcerSortie call with its
 * Type_Emission_Sortie value and the stored channel. A false return shows a communication-error
 * box, and success shows nothing. The type label and combo box are hidden and have no effect on
 * what is sent.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Appareils;

#endregion

namespace InterfaceConfigurateur
{
    internal class FRM_diagnosticES : Form
    {
        private Poste_fixe_2013 appareil;
        private IContainer components = null;
        internal Button BTN_reset;
        internal Button BTN_3;
        internal Button BTN_2;
        internal Button BTN_1;
        internal Label LBL_type;
        internal ComboBox CMB_type;
        /// <summary>
        /// Channel index given by the caller and passed unchanged to every forcerSortie call.
        /// </summary>
        private int voie = 0;

        internal FRM_diagnosticES(Poste_fixe_2013 appareil, int voie)
        {
            // Controls must exist before translation and before an item is selected.
            this.InitializeComponent();
            this.appareil = appareil;
            this.voie = voie;
            Traduction.Traduire(this);
            // Selecting the first entry raises SelectedIndexChanged, whose handler does nothing.
            CMB_type.SelectedIndex = 0;
        }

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
            this.BTN_reset = new Button();
            this.BTN_3 = new Button();
            this.BTN_2 = new Button();
            this.BTN_1 = new Button();
            this.LBL_type = new Label();
            this.CMB_type = new ComboBox();
            this.SuspendLayout();
            // 
            // BTN_reset
            // 
            this.BTN_reset.BackColor = Color.Transparent;
            this.BTN_reset.Location = new Point(198, 6);
            this.BTN_reset.Name = "BTN_reset";
            this.BTN_reset.Size = new Size(54, 23);
            this.BTN_reset.TabIndex = 12;
            this.BTN_reset.Text = "Reset";
            this.BTN_reset.UseVisualStyleBackColor = false;
            this.BTN_reset.Click += new EventHandler(this.BTN_reset_Click);
            // 
            // BTN_3
            // 
            this.BTN_3.BackColor = Color.Transparent;
            this.BTN_3.Location = new Point(136, 6);
            this.BTN_3.Name = "BTN_3";
            this.BTN_3.Size = new Size(56, 23);
            this.BTN_3.TabIndex = 11;
            this.BTN_3.Text = "100%";
            this.BTN_3.UseVisualStyleBackColor = false;
            this.BTN_3.Click += new EventHandler(this.BTN_3_Click);
            // 
            // BTN_2
            // 
            this.BTN_2.BackColor = Color.Transparent;
            this.BTN_2.Location = new Point(74, 6);
            this.BTN_2.Name = "BTN_2";
            this.BTN_2.Size = new Size(56, 23);
            this.BTN_2.TabIndex = 10;
            this.BTN_2.Text = "50%";
            this.BTN_2.UseVisualStyleBackColor = false;
            this.BTN_2.Click += new EventHandler(this.BTN_2_Click);
            // 
            // BTN_1
            // 
            this.BTN_1.BackColor = Color.Transparent;
            this.BTN_1.Location = new Point(12, 6);
            this.BTN_1.Name = "BTN_1";
            this.BTN_1.Size = new Size(56, 23);
            this.BTN_1.TabIndex = 9;
            this.BTN_1.Text = "0%";
            this.BTN_1.UseVisualStyleBackColor = false;
            this.BTN_1.Click += new EventHandler(this.BTN_1_Click);
            // 
            // LBL_type
            // 
            this.LBL_type.AutoSize = true;
            this.LBL_type.BackColor = Color.AliceBlue;
            this.LBL_type.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_type.Location = new Point(12, 9);
            this.LBL_type.Name = "LBL_type";
            this.LBL_type.Size = new Size(39, 15);
            this.LBL_type.TabIndex = 8;
            this.LBL_type.Text = "Type :";
            this.LBL_type.Visible = false;
            // 
            // CMB_type
            // 
            this.CMB_type.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CMB_type.FormattingEnabled = true;
            this.CMB_type.Items.AddRange(new object[] {
            "0 / 10 / 20 mA",
            "4 / 12 / 20 mA",
            "0 / 0,5 / 1 V",
            "0 / 2,5 / 5 V",
            "0 / 5 / 10 V"});
            this.CMB_type.Location = new Point(57, 6);
            this.CMB_type.Name = "CMB_type";
            this.CMB_type.Size = new Size(240, 23);
            this.CMB_type.TabIndex = 7;
            this.CMB_type.Visible = false;
            this.CMB_type.SelectedIndexChanged += new EventHandler(this.CMB_type_SelectedIndexChanged_1);
            // 
            // FRM_diagnosticES
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(263, 39);
            this.Controls.Add(this.BTN_reset);
            this.Controls.Add(this.BTN_3);
            this.Controls.Add(this.BTN_2);
            this.Controls.Add(this.BTN_1);
            this.Controls.Add(this.LBL_type);
            this.Controls.Add(this.CMB_type);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(271, 73);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(271, 73);
            this.Name = "FRM_diagnosticES";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Diagnostique";
            this.TransparencyKey = Color.Pink;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CMB_type_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends ZERO for the button labelled "0%".
        /// </summary>
        private void BTN_1_Click(object sender, EventArgs e)
        {
            if (appareil.forcerSortie(Poste_fixe_2013.Type_Emission_Sortie.ZERO, this.voie))
            {
            }
            else
            {
                MessageBox.Show("Erreur de communication");
            }
        }

        private void BTN_2_Click(object sender, EventArgs e)
        {
            if (appareil.forcerSortie(Poste_fixe_2013.Type_Emission_Sortie.CINQUANTE, this.voie))
            {
                // ok
            }
            else
            {
                MessageBox.Show("Erreur de communication");
            }
        }

        private void BTN_3_Click(object sender, EventArgs e)
        {
            if (appareil.forcerSortie(Poste_fixe_2013.Type_Emission_Sortie.CENT, this.voie))
            {
            }
            else
            {
                MessageBox.Show("Erreur de communication");
            }
        }

        /// <summary>
        /// Sends RESET for this channel, with the same error handling as the other buttons.
        /// </summary>
        private void BTN_reset_Click(object sender, EventArgs e)
        {
            //reset
            if (appareil.forcerSortie(Poste_fixe_2013.Type_Emission_Sortie.RESET, this.voie))
            {
                // ok
            }
            else
            {
                MessageBox.Show("Erreur de communication");
            }
        }
    }
}
