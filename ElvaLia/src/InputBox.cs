using System.Drawing;
using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Boîte de saisie d'un texte court (texte des notes du graphique)
    /// </summary>
    public class InputBox : Form
    {
        private Label LBL_message = new Label();
        private TextBox TXB_saisie = new TextBox();
        private Button BTN_ok = new Button();
        private Button BTN_annuler = new Button();

        public InputBox()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 170);

            LBL_message.SetBounds(10, 10, 300, 90);
            TXB_saisie.SetBounds(10, 105, 300, 20);
            BTN_ok.SetBounds(150, 135, 75, 25);
            BTN_annuler.SetBounds(235, 135, 75, 25);
            BTN_ok.Text = "OK";
            BTN_annuler.Text = "Annuler";
            BTN_ok.DialogResult = DialogResult.OK;
            BTN_annuler.DialogResult = DialogResult.Cancel;
            this.AcceptButton = BTN_ok;
            this.CancelButton = BTN_annuler;
            this.Controls.AddRange(new Control[] { LBL_message, TXB_saisie, BTN_ok, BTN_annuler });
        }

        public int MaxInputLength
        {
            get { return TXB_saisie.MaxLength; }
            set { TXB_saisie.MaxLength = value; }
        }

        // Affiche la boîte et renvoie le texte saisi, ou une chaîne vide si l'utilisateur annule
        public string ShowInputBox(string prompt, string title, string defaultText)
        {
            this.Text = title;
            LBL_message.Text = prompt;
            TXB_saisie.Text = defaultText;
            return this.ShowDialog() == DialogResult.OK ? TXB_saisie.Text : "";
        }
    }
}
