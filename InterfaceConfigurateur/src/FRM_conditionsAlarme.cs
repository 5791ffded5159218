/*
 * Shows a register value as checkboxes, one per bit, and rebuilds the value from the checks when
 * Valider is pressed, so the caller reads valeurRegistre after an OK result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    public partial class FRM_conditionsAlarme : Form
    {
        public int valeurRegistre = 0;

        public FRM_conditionsAlarme(int valeurRegistre)
        {
            InitializeComponent();

            this.valeurRegistre = valeurRegistre;

            // Bit i, counted from the least significant, checks item i; for example, 5 checks the
            // first and third items.
            BitArray bitsValeurRegistre = new BitArray(new int[] {valeurRegistre});
            
            for ( int i = 0; i < CLB_conditions.Items.Count; i++ )
            {
                CLB_conditions.SetItemChecked(i, bitsValeurRegistre[i]);
            }
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // Bits past the item count stay false, so higher bits of the incoming value are
            // cleared on validation.
            BitArray bit = new BitArray(32);
            int[] valeurInt = new int[1];

            for ( int i = 0; i < CLB_conditions.Items.Count; i++ )
            {
                bit[i] = CLB_conditions.GetItemChecked(i);
            }

            // Packs bit 0 into the lowest bit of the single int.
            bit.CopyTo(valeurInt, 0);
            this.valeurRegistre = valeurInt[0];

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
