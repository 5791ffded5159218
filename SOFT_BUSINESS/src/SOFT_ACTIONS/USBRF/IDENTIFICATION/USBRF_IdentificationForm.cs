/*
 * Dialog asking for a radio number from 1 to 254 and a pairing type. OK stores the number in
 * ReturnObject as a byte and closes through its DialogResult. TypeAppairage reads the combo box
 * directly, so it still returns a value after Cancel.
 */
using System;
using System.Windows.Forms;

namespace SOFT_ACTIONS.USBRF.IDENTIFICATION
{
    /// <summary>
    /// Numéro radio de l'enregistreur (ou de la navette) à identifier par la base USB. OK rend ce numéro (byte) dans
    /// ReturnObject, Annuler null.
    /// </summary>
    public class USBRF_IdentificationForm : Form
    {
        private object returnObject = null;

        /// <summary>
        /// The range fits in a byte, so the cast at OK cannot overflow.
        /// </summary>
        public NumericUpDown nudNumero = new NumericUpDown() { Minimum = 1, Maximum = 254, Value = 1, Left = 120, Top = 12 };
        public ComboBox cboTypeAppairage = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 42 };
        public Button btnOk = new Button() { Text = "OK", Left = 40, Top = 80, DialogResult = DialogResult.OK };
        public Button btnCancel = new Button() { Text = "Annuler", Left = 130, Top = 80, DialogResult = DialogResult.Cancel };

        public object ReturnObject
        {
            get { return returnObject; }
        }

        public eTypeAppairage TypeAppairage
        {
            // A direct cast of the selected item. Index 0 is selected in the constructor, so it
            // starts as appareil.
            get { return (eTypeAppairage)cboTypeAppairage.SelectedItem; }
        }

        public USBRF_IdentificationForm()
        {
            Text = "Identification RADIO FREQUENCE";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 115);
            cboTypeAppairage.Items.AddRange(new object[] { eTypeAppairage.appareil, eTypeAppairage.navette });
            cboTypeAppairage.SelectedIndex = 0;
            Controls.AddRange(new Control[] { new Label() { Text = "Numéro radio", Left = 10, Top = 14 }, nudNumero,
                new Label() { Text = "Type", Left = 10, Top = 44 }, cboTypeAppairage, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Runs before the form closes on DialogResult.OK. Cancel never sets ReturnObject.
            btnOk.Click += (sender, e) => returnObject = (byte)nudNumero.Value;
        }
    }
}
