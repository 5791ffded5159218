/*
 * Builds in code a fixed-size dialog asking for a COM port number and a speed. The speeds are
 * loaded through ParamIdent.SqlLoadSpeeds, and the one flagged Selected is preselected, or else
 * the first. OK carries DialogResult.OK, so its Click handler stores an IdentificationProperties
 * in ReturnObject before the form closes, while Cancel leaves ReturnObject null.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;

namespace SOFT_ACTIONS.MBUS.IDENTIFICATION
{
    /// <summary>
    /// Choix de la liaison série de l'identification MODBUS : numéro du port COM et vitesse (vitesses de la base
    /// GLOBAL, celle marquée choisie d'abord). OK rend un IdentificationProperties dans ReturnObject, Annuler null.
    /// </summary>
    public class MBUS_IdentificationForm : Form
    {
        protected AppSettingsSection settings = null;
        protected Database dataBase = null;
        private object returnObject = null;

        /// <summary>
        /// Port numbers from 1 to 999; the value is cast to int in btnOk_Click.
        /// </summary>
        public NumericUpDown nudPortCom = new NumericUpDown() { Minimum = 1, Maximum = 999, Value = 1, Left = 120, Top = 12 };
        public ComboBox cboSpeed = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 42 };
        public Button btnOk = new Button() { Text = "OK", Left = 40, Top = 80, DialogResult = DialogResult.OK };
        public Button btnCancel = new Button() { Text = "Annuler", Left = 130, Top = 80, DialogResult = DialogResult.Cancel };

        public object ReturnObject
        {
            get { return returnObject; }
        }

        public MBUS_IdentificationForm(object[] datas, AppSettingsSection Settings, Database Database)
        {
            settings = Settings;
            dataBase = Database;
            // datas must hold at least one element, since its first one names the dialog.
            Text = "Identification " + datas[0];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 115);
            Controls.AddRange(new Control[] { new Label() { Text = "Port COM", Left = 10, Top = 14 }, nudPortCom,
                new Label() { Text = "Vitesse", Left = 10, Top = 44 }, cboSpeed, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // Without a database the list is empty: nothing is selected and speedCom is never set.
            Speed[] speeds = dataBase == null ? new Speed[0] : new ParamIdent(dataBase).SqlLoadSpeeds();
            cboSpeed.DisplayMember = "Name";
            cboSpeed.Items.AddRange(speeds);
            // The speed flagged Selected wins; the ?? falls back to the first speed, or null when
            // the list is empty.
            cboSpeed.SelectedItem = speeds.FirstOrDefault(s => s.Selected) ?? speeds.FirstOrDefault();
            btnOk.Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            IdentificationProperties properties = new IdentificationProperties();
            properties.numPortCom = (int)nudPortCom.Value;
            // speedCom is set only when a speed is selected. Otherwise it keeps the default of
            // IdentificationProperties.
            if (cboSpeed.SelectedItem != null) properties.speedCom = (cboSpeed.SelectedItem as Speed).Speedvalue;
            returnObject = properties;
        }
    }
}
