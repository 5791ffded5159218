/*
 * Shows the about window over its owner. The constructor builds the fixed layout, writes the
 * product name and version into LBL_version, then applies the translation. The OK button ends a
 * modal display with DialogResult.OK and also answers the Enter key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Fenêtre "A propos" : nom et version du programme
    /// </summary>
    internal class FRM_aPropos : EVBEBEX.AlphaForms.ShadowForm
    {
        internal Label LBL_fixeVersion;
        private Label LBL_version;
        private Button BTN_ok;

        internal FRM_aPropos()
        {
            InitializeComponent();
            LBL_version.Text = Application.ProductName + " " + Application.ProductVersion;
            Traduction.Traduire(this);
        }

        /// <summary>
        /// Fenêtre au-dessus de laquelle s'ouvre celle-ci
        /// </summary>
        public void SetOwner(Form proprietaire)
        {
            Owner = proprietaire;
        }

        private void InitializeComponent()
        {
            LBL_fixeVersion = new Label();
            LBL_version = new Label();
            BTN_ok = new Button();
            SuspendLayout();
            LBL_fixeVersion.AutoSize = true;
            LBL_fixeVersion.BackColor = Color.Transparent;
            LBL_fixeVersion.Location = new Point(15, 45);
            LBL_fixeVersion.Name = "LBL_fixeVersion";
            LBL_version.AutoSize = true;
            LBL_version.BackColor = Color.Transparent;
            LBL_version.Location = new Point(15, 70);
            LBL_version.Name = "LBL_version";
            BTN_ok.DialogResult = DialogResult.OK;
            BTN_ok.Location = new Point(200, 100);
            BTN_ok.Name = "BTN_ok";
            BTN_ok.Size = new Size(64, 23);
            BTN_ok.Text = "OK";
            AcceptButton = BTN_ok;
            ClientSize = new Size(280, 135);
            Controls.Add(LBL_fixeVersion);
            Controls.Add(LBL_version);
            Controls.Add(BTN_ok);
            Name = "FRM_aPropos";
            TexteTitre = "A propos";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
