/*
 * Wraps one WinForms RadioButton so that a collection can hold it as an item. Every public
 * property reads and writes straight through to the wrapped control, so there is no separate state
 * to keep in step. RadioButtonCollection reaches the control through the internal field to set its
 * appearance and to dispose it on removal.
 */
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    class RadioButtonItem
    {
        /// <summary>
        /// Element interne: Ne pas utiliser
        /// </summary>
        internal RadioButton _radioButton;

        /// <summary>
        /// Texte du controle
        /// </summary>
        public string Text 
        { 
            get
            {
                return _radioButton.Text;
            }
            set
            {
                _radioButton.Text = value;
            }
        }

        /// <summary>
        /// Couleur du texte
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return _radioButton.ForeColor;
            }
            set
            {
                _radioButton.ForeColor = value;
            }
        }

        /// <summary>
        /// Police utilisé pour le texte
        /// </summary>
        public Font Font
        {
            get
            {
                return _radioButton.Font;
            }
            set
            {
                _radioButton.Font = value;
            }
        }

        /// <summary>
        /// Etat du bouton
        /// </summary>
        public bool Checked
        {
            get
            {
                return _radioButton.Checked;
            }
            set
            {
                _radioButton.Checked = value;
            }
        }

        public RadioButtonItem()
        {
            // Created first because every property getter and setter dereferences this control.
            _radioButton = new RadioButton();
            _radioButton.Refresh();
            // Left margin of 10 pixels, 1 pixel on the other sides.
            _radioButton.Margin = new Padding(10, 1, 1, 1);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the control exists before its text is set.
        /// </summary>
        public RadioButtonItem(string text)
            : this()
        {
            _radioButton.Text = text;
        }
    }
}
