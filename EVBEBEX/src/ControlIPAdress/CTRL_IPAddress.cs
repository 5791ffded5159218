using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVBEBEX.ControlIPAdress
{
    /// <summary>
    /// Saisie d'une adresse IPv4 en quatre champs de 0 à 255 séparés par des points. Text est
    /// l'adresse pointée (un champ vide reste vide : "192.168.1." a son dernier champ vide) ;
    /// GetAddressBytes / SetAddressBytes la lisent et l'écrivent en octets.
    /// </summary>
    public class CTRL_IPAddress : UserControl
    {
        private readonly TextBox[] p_champs = new TextBox[4];
        private readonly ToolTip p_infobulle = new ToolTip();
        private bool p_autoHeight;

        public CTRL_IPAddress()
        {
            this.BackColor = SystemColors.Window;
            for (int i = 0; i < 4; i++)
            {
                TextBox champ = new TextBox();
                champ.BorderStyle = System.Windows.Forms.BorderStyle.None;
                champ.MaxLength = 3;
                champ.TextAlign = HorizontalAlignment.Center;
                champ.Tag = i;
                champ.KeyPress += new KeyPressEventHandler(this.Champ_KeyPress);
                champ.TextChanged += new EventHandler(this.Champ_TextChanged);
                // un champ où l'on entre ou que l'on clique a son texte sélectionné, que la saisie remplace
                champ.Enter += (o, e) => this.BeginInvoke(new MethodInvoker(((TextBox)o).SelectAll));
                champ.MouseUp += (o, e) => { if (((TextBox)o).SelectionLength == 0) ((TextBox)o).SelectAll(); };
                this.p_champs[i] = champ;
            }
            this.Controls.AddRange(this.p_champs);
            this.ShowErrorField = true;
            this.AllowInternalTab = true;
        }

        #region PROPERTIES

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(this.p_champs, c => c.Text)); }
            set
            {
                string[] parties = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                    this.p_champs[i].Text = i < parties.Length ? parties[i].Trim() : "";
            }
        }

        [Category("Behavior")]
        public bool ReadOnly
        {
            get { return this.p_champs[0].ReadOnly; }
            set { foreach (TextBox champ in this.p_champs) champ.ReadOnly = value; }
        }

        [Category("Behavior"), Description("La touche Tab passe d'un champ à l'autre")]
        public bool AllowInternalTab
        {
            get { return this.p_champs[1].TabStop; }
            set { for (int i = 1; i < 4; i++) this.p_champs[i].TabStop = value; }
        }

        [Category("Behavior"), Description("Signale un champ ramené à 255")] public bool ShowErrorField { get; set; }

        [Category("Layout"), Description("La hauteur suit la police")]
        public bool AutoHeight
        {
            get { return p_autoHeight; }
            set { p_autoHeight = value; this.PerformLayout(); }
        }

        /// <summary>
        /// Vrai si un des quatre champs est vide
        /// </summary>
        [Browsable(false)]
        public bool AnyBlank
        {
            get { return Array.Exists(this.p_champs, c => c.Text.Length == 0); }
        }

        #endregion

        public byte[] GetAddressBytes()
        {
            byte[] octets = new byte[4];
            for (int i = 0; i < 4; i++)
                byte.TryParse(this.p_champs[i].Text, out octets[i]);
            return octets;
        }

        public void SetAddressBytes(byte[] octets)
        {
            for (int i = 0; i < 4; i++)
                this.p_champs[i].Text = octets[i].ToString();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (this.p_autoHeight)
                this.Height = this.p_champs[0].PreferredHeight + this.Height - this.ClientSize.Height + 2;
            int largeur = this.ClientSize.Width / 4;
            for (int i = 0; i < 4; i++)
                this.p_champs[i].SetBounds(i * largeur + 2, (this.ClientSize.Height - this.p_champs[i].Height) / 2, largeur - 8, this.p_champs[i].Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int largeur = this.ClientSize.Width / 4;
            using (SolidBrush pinceau = new SolidBrush(this.ForeColor))
                for (int i = 1; i < 4; i++)
                    e.Graphics.DrawString(".", this.Font, pinceau, i * largeur - 6, this.p_champs[i].Top);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (TextBox champ in this.p_champs) champ.Font = this.Font;
            this.PerformLayout();
        }

        /// <summary>
        /// Chiffres seulement ; le point ou l'espace passe au champ suivant une fois le champ saisi (le point qui suit un
        /// champ complet, passé au suivant, est sans effet)
        /// </summary>
        private void Champ_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox champ = (TextBox)sender;
            int i = (int)champ.Tag;
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                if (i < 3 && champ.Text.Length > champ.SelectionLength) this.p_champs[i + 1].Focus();
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Un champ au-delà de 255 est ramené à 255 ; un champ complet (3 chiffres) passe au suivant
        /// </summary>
        private void Champ_TextChanged(object sender, EventArgs e)
        {
            TextBox champ = (TextBox)sender;
            int i = (int)champ.Tag;
            int valeur;
            if (int.TryParse(champ.Text, out valeur) && valeur > 255)
            {
                champ.Text = "255";
                if (this.ShowErrorField)
                    this.p_infobulle.Show("0 - 255", champ, 0, champ.Height, 2000);
            }
            else if (champ.Focused && champ.Text.Length == 3 && i < 3)
                this.p_champs[i + 1].Focus();
            this.OnTextChanged(EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.p_infobulle.Dispose();
            base.Dispose(disposing);
        }
    }
}
