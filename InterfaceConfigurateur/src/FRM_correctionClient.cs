/*
 * Lets the user edit the offset correction of one instrument channel and write it back. The
 * constructor fills the combo box and the voies list together, so combo index i maps to channel
 * voies[i]. Changing the selection reads that channel's current offset and unit into the controls.
 * Valider sends the mapped channel and the edited value to EcrireOffset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Appareils;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Dialog that edits one channel's offset correction and writes it to the instrument.
    /// </summary>
    public class FRM_correctionClient : EVBEBEX.AlphaForms.ShadowForm
    {
        internal Label LBL_domaine;
        internal ComboBox CMB_domaine;
        internal Label LBL_Offset;
        internal NumericUpDown NUD_offset;
        /// <summary>
        /// Keeps the designer text "Pa" until a selection finds a matching unit.
        /// </summary>
        internal Label LBL_unite;
        internal Button BTN_valider;
        internal Button BTN_annuler;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LBL_domaine = new System.Windows.Forms.Label();
            this.CMB_domaine = new System.Windows.Forms.ComboBox();
            this.LBL_Offset = new System.Windows.Forms.Label();
            this.NUD_offset = new System.Windows.Forms.NumericUpDown();
            this.LBL_unite = new System.Windows.Forms.Label();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_offset)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_domaine
            // 
            this.LBL_domaine.AutoSize = true;
            this.LBL_domaine.BackColor = System.Drawing.Color.Transparent;
            this.LBL_domaine.Location = new System.Drawing.Point(12, 43);
            this.LBL_domaine.Name = "LBL_domaine";
            this.LBL_domaine.Size = new System.Drawing.Size(58, 13);
            this.LBL_domaine.TabIndex = 0;
            this.LBL_domaine.Text = "Domaine : ";
            // 
            // CMB_domaine
            // 
            this.CMB_domaine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_domaine.FormattingEnabled = true;
            this.CMB_domaine.Location = new System.Drawing.Point(76, 40);
            this.CMB_domaine.Name = "CMB_domaine";
            this.CMB_domaine.Size = new System.Drawing.Size(167, 21);
            this.CMB_domaine.TabIndex = 1;
            this.CMB_domaine.SelectedIndexChanged += new System.EventHandler(this.CMB_domaine_SelectedIndexChanged);
            // 
            // LBL_Offset
            // 
            this.LBL_Offset.AutoSize = true;
            this.LBL_Offset.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Offset.Location = new System.Drawing.Point(12, 75);
            this.LBL_Offset.Name = "LBL_Offset";
            this.LBL_Offset.Size = new System.Drawing.Size(41, 13);
            this.LBL_Offset.TabIndex = 2;
            this.LBL_Offset.Text = "Offset :";
            // 
            // NUD_offset
            // 
            this.NUD_offset.DecimalPlaces = 2;
            this.NUD_offset.Location = new System.Drawing.Point(76, 73);
            this.NUD_offset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.NUD_offset.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.NUD_offset.Name = "NUD_offset";
            this.NUD_offset.Size = new System.Drawing.Size(78, 20);
            this.NUD_offset.TabIndex = 3;
            // 
            // LBL_unite
            // 
            this.LBL_unite.AutoSize = true;
            this.LBL_unite.BackColor = System.Drawing.Color.Transparent;
            this.LBL_unite.Location = new System.Drawing.Point(172, 75);
            this.LBL_unite.Name = "LBL_unite";
            this.LBL_unite.Size = new System.Drawing.Size(20, 13);
            this.LBL_unite.TabIndex = 4;
            this.LBL_unite.Text = "Pa";
            // 
            // BTN_valider
            // 
            this.BTN_valider.BackColor = System.Drawing.Color.Transparent;
            this.BTN_valider.Location = new System.Drawing.Point(209, 109);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 5;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = false;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
            this.BTN_annuler.Location = new System.Drawing.Point(128, 109);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 6;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = false;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // FRM_correctionClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(303, 154);
            this.Controls.Add(this.LBL_domaine);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.LBL_unite);
            this.Controls.Add(this.NUD_offset);
            this.Controls.Add(this.LBL_Offset);
            this.Controls.Add(this.CMB_domaine);
            this.CouleurBarreBottom = System.Drawing.Color.FromArgb(70, 95, 160);
            this.CouleurBarreMid = System.Drawing.Color.FromArgb(75, 100, 170);
            this.CouleurBarreTop = System.Drawing.Color.FromArgb(90, 120, 190);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LargeurContours = 1;
            this.Name = "FRM_correctionClient";
            this.PoliceTitre = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.RayonContours = 1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Correction client";
            this.TexteTitre = "Correction client";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.CMB_domaine, 0);
            this.Controls.SetChildIndex(this.LBL_Offset, 0);
            this.Controls.SetChildIndex(this.NUD_offset, 0);
            this.Controls.SetChildIndex(this.LBL_unite, 0);
            this.Controls.SetChildIndex(this.BTN_valider, 0);
            this.Controls.SetChildIndex(this.BTN_annuler, 0);
            this.Controls.SetChildIndex(this.LBL_domaine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_offset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Supplies UniteRef, Offset and Unites for display, and EcrireOffset for saving.
        /// </summary>
        private Poste_fixe_2013 appareil = null;
        // Channel index (0-based) of each listed entry
        private System.Collections.Generic.List<int> voies = new System.Collections.Generic.List<int>();

        public FRM_correctionClient(Poste_fixe_2013 appareil)
        {
            InitializeComponent();
            // Labels are 1-based ("V1" for the first entry) while voies stores the 0-based index.
            int indice = 1;
            this.appareil = appareil;
            Traduction.Traduire(this);
            CMB_domaine.Items.Clear();
            // indice counts every UniteRef entry, zero ones included, so labels keep the channel's
            // position: UniteRef {2, 0, 5} lists "V1" and "V3".
            foreach (byte indiceUnite in appareil.UniteRef)
            {
                if (indiceUnite > 0)
                {
                    // The domain text comes from the channel's unit index through RecupDomaine,
                    // then is translated.
                    CMB_domaine.Items.Add("V" + indice.ToString() + " : " + SOFT_UTILS.Traduction.GetTraduction(appareil.RecupDomaine(indiceUnite)));
                    voies.Add(indice - 1);
                }
                indice += 1;
            }
            // With nothing listed the selection stays at -1, so Valider is disabled and
            // EcrireOffset never gets that index.
            if (CMB_domaine.Items.Count > 0)
                CMB_domaine.SelectedIndex = 0;
            else
                BTN_valider.Enabled = false;
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // The dialog closes only after a successful write; on failure it stays open for
            // another try.
            if (appareil.EcrireOffset(voies[CMB_domaine.SelectedIndex], (float)NUD_offset.Value))
            {
                MessageBox.Show("Correction enregistrer avec succès.", "Correction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK tells the caller that a correction was stored; Annuler sets Cancel instead.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Erreur lors de l'écriture de la correction.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void CMB_domaine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reading Offset can fail for a missing entry, and setting Value throws outside
                // -999 to 9999; either way the field shows 0.
                NUD_offset.Value = (decimal)appareil.Offset[voies[CMB_domaine.SelectedIndex]];
            }
            catch (Exception)
            {
                NUD_offset.Value = 0;
            }
            // With no matching unit the label keeps its previous text.
            foreach (SOFT_BUSINESS.Classes.Unite u in appareil.Unites)
            {
                // The channel's UniteRef byte is matched against each unit's Indice to find the
                // label to show.
                if (u.Indice == appareil.UniteRef[voies[CMB_domaine.SelectedIndex]])
                {
                    LBL_unite.Text = u.UniteLabel;
                    break;
                }
            }
        }
    }
}
