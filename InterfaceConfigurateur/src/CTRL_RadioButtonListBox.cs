/*
 * Shows a bold header label followed by a vertical list of radio buttons inside a scrolling flow
 * panel. Items live in a RadioButtonCollection that calls back into elementAdding, which docks the
 * newest item's _radioButton and adds it to the panel below the header. The three Selected getters
 * scan the items in index order and stop at the first checked one. When nothing is checked they
 * return null, -1 or an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    internal class CTRL_RadioButtonListBox : UserControl
    {
        /// <summary>
        /// panneau contenant les items
        /// </summary>
        public FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// conteneur des composants
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// header
        /// </summary>
        private Label _header = new Label();

        /// <summary>
        /// items de la liste
        /// </summary>
        private RadioButtonCollection _items = null;

        /// <summary>
        /// couleur de fond
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // The panel must already exist here; the constructor only assigns BackColor after
                // InitializeComponent has created it.
                flowLayoutPanel1.BackColor = value;
                base.BackColor = value;
            }
        }

        /// <summary>
        /// visibilité du header
        /// </summary>
        public bool HeaderVisible
        {
            get { return _header.Visible; }
            set { _header.Visible = value; }
        }

        /// <summary>
        /// texte du header
        /// </summary>
        public string HeaderText
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        /// <summary>
        /// couleur du header
        /// </summary>
        public Color HeaderColor
        {
            get { return _header.ForeColor; }
            set { _header.ForeColor = value; }
        }

        /// <summary>
        /// les items de la listBox
        /// </summary>
        public RadioButtonCollection Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// item sélectionné
        /// </summary>
        public RadioButtonItem SelectedItem
        {
            get
            {
                RadioButtonItem retour = null;
                // Returns the first checked item in index order, or null when none is checked.
                // Like the other Selected getters, it reads _items.Count, so Items must not be set
                // to null.
                for (int cpt = 0; cpt < _items.Count; cpt++)
                {
                    if (_items[cpt].Checked)
                    {
                        retour = _items[cpt];
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// index sélectionnée
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Gives -1 when no item is checked, so callers can test for no selection without a
                // null check.
                int retour = -1;
                for (int cpt = 0; cpt < _items.Count; cpt++)
                {
                    if (_items[cpt].Checked)
                    {
                        retour = cpt;
                        break;
                    }
                }
                return retour;
            }
        }

        /// <summary>
        /// texte sélectionné
        /// </summary>
        public string SelectedText
        {
            get
            {
                // Gives an empty string rather than null when nothing is checked.
                string retour = "";
                for (int cpt = 0; cpt < _items.Count; cpt++)
                {
                    if (_items[cpt].Checked)
                    {
                        retour = _items[cpt].Text;
                        break;
                    }
                }
                return retour;
            }
        }


        /// <summary>
        /// Constructeur
        /// </summary>
        public CTRL_RadioButtonListBox()
        {
            InitializeComponent();

            // Goes through the overridden BackColor, so the panel is set to AliceBlue as well as
            // the control.
            BackColor = Color.AliceBlue;

            // Makes the panel transparent again, so the control's own AliceBlue background shows
            // through.
            flowLayoutPanel1.BackColor = Color.Transparent;

            // The collection gets elementAdding as its callback; that callback is the only place
            // where buttons are placed in the panel.
            _items = new RadioButtonCollection(new ElementAddingEventHandler(elementAdding));

            _header.Dock = DockStyle.Top;
            _header.AutoSize = true;
            // Name was set in InitializeComponent, so the header shows "CTRL_RadioButtonListBox"
            // until HeaderText is assigned.
            _header.Text = this.Name;
            _header.Font = new Font(this.Font, FontStyle.Bold);
            _header.ForeColor = Color.DarkBlue;
            _header.Margin = new Padding(0, 0, 2, 5);

            // The header is added before any item, so it stays first in the flow order.
            flowLayoutPanel1.Controls.Add(_header);
        }


        /// <summary>
        /// méthode associée à l'ajout d'un item dans la liste
        /// </summary>
        private void elementAdding(object sender, EventArgs e)
        {
            // Treats the last element of _items as the one just added; the guard skips the case
            // where the collection is empty.
            if (_items.Count > 0)
            {
                (sender as RadioButtonCollection)[_items.Count - 1]._radioButton.Dock = DockStyle.Top;
                flowLayoutPanel1.Controls.Add(((RadioButtonCollection)sender)[_items.Count - 1]._radioButton);
                _items[_items.Count - 1]._radioButton.Refresh();
                this.Refresh();
                // Processes pending window messages so the new button is painted at once, instead
                // of after the current handler returns.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// libération des ressources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialisation des composants
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(256, 192);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // CTRL_RadioButtonListBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CTRL_RadioButtonListBox";
            this.Size = new Size(256, 192);
            this.ResumeLayout(false);
        }

    }
}
