/*
 * Dialog asking for an IPv4 address and a TCP port. OK has no DialogResult of its own, so the form
 * closes only when btnOk_Click accepts the text as an IPv4 address. It then fills ReturnObject
 * with a single-address search and sets DialogResult itself. Invalid text leaves the form open and
 * ReturnObject unchanged.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes;

namespace SOFT_ACTIONS.TCPIP.IDENTIFICATION
{
    /// <summary>
    /// Adresse IP et port de l'identification TCP MODBUS. OK rend un TcpIpIdentificationProperties (recherche à une
    /// adresse) dans ReturnObject ; une adresse illisible garde le dialogue ouvert ; Annuler rend null.
    /// </summary>
    public class TCPIP_IdentificationForm : Form
    {
        protected AppSettingsSection settings = null;
        protected Database dataBase = null;
        private object returnObject = null;

        public TextBox txtIpAdress = new TextBox() { Left = 120, Top = 12, Width = 120 };
        /// <summary>
        /// Starts at TcpIpIdentificationProperties.cstDefautNumPort and is limited to valid TCP
        /// ports.
        /// </summary>
        public NumericUpDown nudPort = new NumericUpDown() { Minimum = 1, Maximum = 65535, Value = TcpIpIdentificationProperties.cstDefautNumPort, Left = 120, Top = 42 };
        /// <summary>
        /// No DialogResult, so a click does not close the form by itself.
        /// </summary>
        public Button btnOk = new Button() { Text = "OK", Left = 40, Top = 80 };
        public Button btnCancel = new Button() { Text = "Annuler", Left = 130, Top = 80, DialogResult = DialogResult.Cancel };

        public object ReturnObject
        {
            get { return returnObject; }
        }

        public TCPIP_IdentificationForm(object[] datas, AppSettingsSection Settings, Database Database)
        {
            settings = Settings;
            dataBase = Database;
            Text = "Identification " + datas[0];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 115);
            Controls.AddRange(new Control[] { new Label() { Text = "Adresse IP", Left = 10, Top = 14 }, txtIpAdress,
                new Label() { Text = "Port", Left = 10, Top = 44 }, nudPort, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            IPAddress adresse;
            // Four address bytes means IPv4, so IPv6 text such as ::1 (16 bytes) is refused.
            // IPAddress.TryParse also accepts short forms, so 10.1 becomes 10.0.0.1.
            if (!IPAddress.TryParse(txtIpAdress.Text, out adresse) || adresse.GetAddressBytes().Length != 4)
                return;
            TcpIpIdentificationProperties properties = new TcpIpIdentificationProperties();
            properties.SearchMode = TcpIpIdentificationProperties.eTypeSearch.Adresse;
            properties.NumPortCom = (int)nudPort.Value;
            // A list holding exactly the one entered address, as four bytes.
            properties.IpAdressList = new List<byte[]>() { adresse.GetAddressBytes() };
            properties.CurrentIpAdress = adresse.ToString();
            returnObject = properties;
            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
