/*
 * A small fixed-size dialog for editing the value of one configuration entry. The constructor puts
 * the entry's key in a label, its value in a text box and its encryption key in the label's Tag,
 * and keeps the configuration object for later. Ok (or Enter) picks the settings key, writes the
 * new value through the configuration and closes the dialog. Annuler (or Escape) closes the dialog
 * without writing.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_UTILS
{
    public class ConfigurationKey : Form, IDisposable
    {
        private GroupBox grbKey;
        private ImageList imageList1;
        private TextBox txtKeyValue;
        private Label lblKey;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// Used by btnSave_Click to write the value, and disposed when the form is released through
        /// IDisposable.
        /// </summary>
        private Configuration _theConfiguration = null;

        /*******************
         * Initialisation du formulaire de saisie de la cle de configuration
         *******************/
        public ConfigurationKey(Configuration theConfiguration, Section dicoEntry)
        {
            InitializeComponent();
            // Each entry member is converted with ToString, so a null Key, Value or EncryptKey
            // throws NullReferenceException here.
            lblKey.Text = dicoEntry.Key.ToString();
            txtKeyValue.Text = dicoEntry.Value.ToString();
            // The encryption key is kept in the label's Tag so the save handler can read it back
            // without another field.
            lblKey.Tag = dicoEntry.EncryptKey.ToString();
            _theConfiguration = theConfiguration;
        }

        #region evenements composants
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only a zero-length value is rejected, and the dialog stays open; a value made of
            // spaces is written.
            if (txtKeyValue.Text.Length == 0)
            {
                MessageBox.Show("La cle ne peut pas être vide !");
            }
            else
            {
                string keyType = "";
                // If EncryptKey is empty, the value is written under the displayed key, e.g.
                // "Port". Otherwise it is written under EncryptKey, e.g. "X1".
                if (lblKey.Tag.ToString() == "")
                    keyType = lblKey.Text;
                else
                    keyType = lblKey.Tag.ToString();
                // sauver la cle
                _theConfiguration.WriteSettings(keyType, txtKeyValue.Text, true);

                Close();
            }
        }
        #endregion

        #region IDisposable membres
        /// <summary>
        /// A using block, or any call through IDisposable, lands here and disposes only the
        /// configuration; the form's components are released by Dispose(bool).
        /// </summary>
        void IDisposable.Dispose()
        {
            _theConfiguration.Dispose();
        }
        /// <summary>
        /// valeurs disposées
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// comportements IHM du formulaire IHM gérant la saisie d'une section de configuration
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationKey));
            this.grbKey = new GroupBox();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.txtKeyValue = new TextBox();
            this.lblKey = new Label();
            this.imageList1 = new ImageList(this.components);
            this.grbKey.SuspendLayout();
            this.SuspendLayout();
            this.grbKey.Controls.Add(this.btnSave);
            this.grbKey.Controls.Add(this.btnClose);
            this.grbKey.Controls.Add(this.txtKeyValue);
            this.grbKey.Controls.Add(this.lblKey);
            this.grbKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbKey.Location = new Point(0, 0);
            this.grbKey.Name = "grbKey";
            this.grbKey.Size = new Size(393, 97);
            this.grbKey.TabIndex = 9;
            this.grbKey.TabStop = false;
            this.grbKey.Text = "Cle";
            this.btnSave.Location = new Point(306, 30);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Ok";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new Point(306, 64);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Annuler";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.txtKeyValue.Location = new Point(28, 32);
            this.txtKeyValue.Name = "txtKeyValue";
            this.txtKeyValue.Size = new Size(263, 20);
            this.txtKeyValue.TabIndex = 1;
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(25, 9);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(31, 13);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "#key";
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(393, 99);
            this.Controls.Add(this.grbKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modification Cle";
            this.grbKey.ResumeLayout(false);
            this.grbKey.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created in InitializeComponent as the owner of imageList1, and disposed in
        /// Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    }


}
