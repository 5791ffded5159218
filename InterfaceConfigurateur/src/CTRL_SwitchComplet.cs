/*
 * Hosts a row or column of CTRL_Switch children and draws an "ON" label plus a 1-based number
 * beside each switch. chargerSwitchs rebuilds the children and keeps the states of switches that
 * still exist, while majSwitch only resizes and moves the existing ones. Count and orientation
 * changes go through chargerSwitchs, and spacing, width and resize changes go through majSwitch.
 * Most setters then call Refresh and Application.DoEvents so the new layout is painted at once.
 * Theme and click settings are pushed to each child when they change and again to each switch that
 * chargerSwitchs creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    internal partial class CTRL_SwitchComplet : UserControl
    {
        public enum Type_Orientation
        {
            Horizontale,
            Verticale
        }
        public enum Type_Theme
        {
            Gris,
            Bleu,
            Vert,
            Rouge,
            Orange
        }
        /// <summary>
        /// Le nombre de Switch utilisé
        /// </summary>
        public int NombreSwitch
        {
            get { return _nbSwitch; }
            // Changing the count rebuilds every child rather than adding or removing only the
            // difference.
            set { _nbSwitch = value; chargerSwitchs(); this.Refresh(); Application.DoEvents(); }
        }
        /// <summary>
        /// L'espacement entre les Switch
        /// </summary>
        public int Espacement
        {
            get { return _espacement; }
            // Only repositions the existing switches, since their number is unchanged.
            set { _espacement = value; majSwitch(); this.Refresh(); Application.DoEvents(); }
        }
        /// <summary>
        /// La taille de chaque switch
        /// </summary>
        public int LargeurSwitch
        {
            get { return _largeurSwitch; }
            set { _largeurSwitch = value; majSwitch(); this.Refresh(); Application.DoEvents(); }
        }
        /// <summary>
        /// Activer ou non le clique sur les Switch
        /// </summary>
        public bool ActiverClick
        {
            get { return _enableClick; }
            set
            {
                _enableClick = value;
                // The foreach casts each child to CTRL_Switch, so the collection must hold
                // switches only.
                foreach (CTRL_Switch S in this.Controls)
                {
                    S.ActiverClick = _enableClick;
                }
            }
        }
        /// <summary>
        /// Text drawn in OnPaint beside the "on" side of the switches.
        /// </summary>
        private string _messageON = "ON";
        /// <summary>
        /// All sizes are in pixels; the margins are overwritten by the orientation setter and the
        /// constructor.
        /// </summary>
        private int _nbSwitch = 4,
            _espacement = 5,
            _largeurSwitch = 15,
            _margeHauteBasse = 10,
            _margeDroiteGauche = 2;
        private bool _enableClick = true, _bordure = false;
        // La bordure autour des Switch
        public bool Bordure
        {
            get { return _bordure; }
            set { _bordure = value; this.Refresh(); Application.DoEvents(); }
        }
        private Type_Orientation _orientation = Type_Orientation.Verticale;
        /// <summary>
        /// L'orientation des Switch
        /// </summary>
        public Type_Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                switch (_orientation)
                {
                    // Horizontal switches get a wide 12 px right margin to fit the "ON" text drawn
                    // at Width - 12.
                    case Type_Orientation.Horizontale: _margeHauteBasse = 2; _margeDroiteGauche = 12; break;
                    // Vertical switches get a 10 px top and bottom margin, used for "ON" above and
                    // the numbers below.
                    case Type_Orientation.Verticale: _margeHauteBasse = 10; _margeDroiteGauche = 2; break;
                }
                // A full rebuild is needed because each child's Orientation is only set when it is
                // created.
                chargerSwitchs();
                this.Refresh(); Application.DoEvents();
            }
        }
        private Type_Theme _theme = Type_Theme.Gris;
        public Type_Theme Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                foreach (CTRL_Switch S in this.Controls)
                {
                    // The theme is converted by its numeric value, so CTRL_Switch.Type_Theme must
                    // list the same themes in the same order.
                    S.Theme = (CTRL_Switch.Type_Theme)Convert.ToByte(_theme);
                }
                this.Refresh(); Application.DoEvents();
            }
        }

        public CTRL_SwitchComplet()
        {
            InitializeComponent();

            switch (_orientation)
            {
                case Type_Orientation.Horizontale: _margeHauteBasse = 2; _margeDroiteGauche = 12; break;
                case Type_Orientation.Verticale: _margeHauteBasse = 10; _margeDroiteGauche = 2; break;
            }

            // With the default vertical margins of 10, each switch is 60 - 2 * 10 = 40 px high.
            this.Height = 60;
        }

        /// <summary>
        /// Récupère l'état d'un switch (ON/OFF)
        /// </summary>
        /// <param name="index">Numéro du switch (premier switch : zéro</param>
        /// <returns></returns>
        public bool GetEtat(int index)
        {
            // The index is a position in Controls, which chargerSwitchs fills in switch order,
            // with the first switch at 0.
            CTRL_Switch C = this.Controls[index] as CTRL_Switch;
            return C.Etat;
        }
        /// <summary>
        /// Modifier l'état d'un switch (ON/OFF)
        /// </summary>
        /// <param name="index">Numéro du switch (premier switch : zéro)</param>
        /// <param name="valeur">Etat du switch (ON/OFF)</param>
        public void SetEtat(int index, bool valeur)
        {
            CTRL_Switch C = this.Controls[index] as CTRL_Switch;
            C.Etat = valeur;
        }
        #region EVENEMENTS
        private void CTRL_SwitchComplet_Load(object sender, EventArgs e)
        {
            // Switches are first created on Load, so GetEtat and SetEtat have nothing to index
            // before then.
            chargerSwitchs();
        }
        /// <summary>
        /// Rend les Switch de noueau visibles (suite à un changement du nombre de Switch)
        /// </summary>
        private void chargerSwitchs()
        {
            // Stocke la position des Switch en cours
            bool[] tmp_Etat = new bool[this.Controls.Count];
            // Counting down keeps the lower indices in place while each child is disposed.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                // Saving the states lets switches that survive a count change keep their ON/OFF
                // position.
                tmp_Etat[i] = (this.Controls[i] as CTRL_Switch).Etat;
                // Regle un bug d'affichage du message sur le switch (+ memoire)
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();

            switch (_orientation)
            {
                case Type_Orientation.Horizontale:
                    // Height holds every switch plus the gaps between them; with 4 switches,
                    // spacing 5, width 15 and margin 2 it is 4 + 15 + 60 = 79.
                    this.Height = 2 * _margeHauteBasse + (_nbSwitch - 1) * _espacement + _nbSwitch * _largeurSwitch;
                    for (int i = 0; i < _nbSwitch; i++)
                    {
                        CTRL_Switch S = new CTRL_Switch();
                        S.Height = _largeurSwitch;
                        S.Width = this.Width - 2 * _margeDroiteGauche;
                        S.Location = new Point(_margeDroiteGauche, _margeHauteBasse + i * (_largeurSwitch + _espacement));
                        S.Orientation = CTRL_Switch.Type_Orientation.Horizontale;
                        S.ActiverClick = _enableClick;
                        S.Theme = (CTRL_Switch.Type_Theme)(Byte)_theme;

                        // When the count grows, the added switches keep the default state of a new
                        // CTRL_Switch.
                        if (i < tmp_Etat.Length)
                            S.Etat = tmp_Etat[i];
                        this.Controls.Add(S);
                    }
                    break;
                case Type_Orientation.Verticale:
                    // Width with the defaults is 2 * 2 + 3 * 5 + 4 * 15 = 79, and switch 2 sits at
                    // x = 2 + 2 * 20 = 42.
                    this.Width = 2 * _margeDroiteGauche + (_nbSwitch - 1) * _espacement + _nbSwitch * _largeurSwitch;
                    for (int i = 0; i < _nbSwitch; i++)
                    {
                        CTRL_Switch S = new CTRL_Switch();
                        // Each switch fills the height left inside the top and bottom margins.
                        S.Height = this.Height - 2 * _margeHauteBasse;
                        S.Width = _largeurSwitch;
                        S.Location = new Point(_margeDroiteGauche + i * (_largeurSwitch + _espacement), _margeHauteBasse);
                        S.Orientation = CTRL_Switch.Type_Orientation.Verticale;
                        S.ActiverClick = _enableClick;
                        S.Theme = (CTRL_Switch.Type_Theme)(Byte)_theme;

                        if (i < tmp_Etat.Length)
                            S.Etat = tmp_Etat[i];
                        this.Controls.Add(S);
                    }
                    break;
            }
        }
        /// <summary>
        /// Applies the same geometry as chargerSwitchs to the children already present, taking
        /// their position in Controls as the switch index.
        /// </summary>
        private void majSwitch()
        {
            int index = 0;
            Control S;
            switch (_orientation)
            {
                case Type_Orientation.Horizontale:
                    // Uses _nbSwitch, not the child count, so the size follows the property even
                    // if the two differ.
                    this.Height = 2 * _margeHauteBasse + (_nbSwitch - 1) * _espacement + _nbSwitch * _largeurSwitch;
                    foreach (Control C in this.Controls)
                    {
                        S = C;
                        S.Height = _largeurSwitch;
                        S.Width = this.Width - 2 * _margeDroiteGauche;
                        S.Location = new Point(_margeDroiteGauche, _margeHauteBasse + index * (_largeurSwitch + _espacement));
                        index++;
                    }
                    break;
                case Type_Orientation.Verticale:
                    this.Width = 2 * _margeDroiteGauche + (_nbSwitch - 1) * _espacement + _nbSwitch * _largeurSwitch;
                    foreach (Control C in this.Controls)
                    {
                        S = C;
                        S.Height = this.Height - 2 * _margeHauteBasse;
                        S.Width = _largeurSwitch;
                        S.Location = new Point(_margeDroiteGauche + index * (_largeurSwitch + _espacement), _margeHauteBasse);
                        index++;
                    }
                    break;
            }
        }
        /// <summary>
        /// Width changes in horizontal mode and height changes in vertical mode feed into each
        /// switch's length here.
        /// </summary>
        private void CTRL_SwitchComplet_Resize(object sender, EventArgs e)
        {
            majSwitch();
            this.Refresh();
            Application.DoEvents();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Font F = new Font(this.Font.FontFamily, 6, FontStyle.Bold);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Affiche la bordure du contrôle
            if (_bordure)
            {
                g.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
            }

            switch (_orientation)
            {
                case Type_Orientation.Horizontale:
                    // "ON" starts in the right margin, centred vertically on the control.
                    g.DrawString(_messageON, F, new SolidBrush(this.ForeColor), this.Width - _margeDroiteGauche, this.Height / 2 - g.MeasureString(_messageON, F).Height / 2);

                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        // Each number sits at x = 0 and is centred on its switch row using the
                        // measured text height.
                        g.DrawString((i + 1).ToString(), F, new SolidBrush(this.ForeColor), 0, _margeHauteBasse + i * (_largeurSwitch + _espacement) + _largeurSwitch / 2 - g.MeasureString((i + 1).ToString(), F).Height / 2);
                    }
                    break;
                case Type_Orientation.Verticale:
                    // "ON" is centred horizontally in the top margin.
                    g.DrawString(_messageON, F, new SolidBrush(this.ForeColor), this.Width / 2 - g.MeasureString(_messageON, F).Width / 2, 0);

                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        // Each number is centred under its switch column, starting at the bottom
                        // margin.
                        g.DrawString((i + 1).ToString(), F, new SolidBrush(this.ForeColor), _margeDroiteGauche + i * (_largeurSwitch + _espacement) + _largeurSwitch / 2 - g.MeasureString((i + 1).ToString(), F).Width / 2, this.Height - _margeHauteBasse);

                    }
                    break;
            }

            // The layout is applied again on every paint so the children follow the current size
            // and settings.
            majSwitch();
            F.Dispose();
        }
        #endregion
    }
}
