/*
 * Dialog for choosing the path of the database file. The constructor pre-fills TXB_bdd from the
 * "BDD" setting, and the Parcourir button can replace it with a chosen .sdf file. Valider and
 * Annuler only set DialogResult and close the form. The form never writes the path back to the
 * configuration; it exposes TXB_bdd publicly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVBEBEX.AlphaForms;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Fenetre des options de l'application
    /// </summary>
    internal class FRM_options : ShadowForm
    {
        #region VARIABLES

        public TextBox TXB_bdd;
        private ColorDialog CD_couleur;
        internal GroupBox GB_BDD;
        internal Label label1;
        internal Button BTN_valider;
        internal Button BTN_annuler;
        internal TabPage tabPage1;
        internal Button BTN_parcourir;
        internal TabControl TC_options;

        /// <summary>
        /// conteneur des composants
        /// </summary>
        private IContainer components = null;

        #endregion

        #region CONSTRUCTEUR

        internal FRM_options()
        {
            // Must run first, because TXB_bdd is created inside InitializeComponent.
            InitializeComponent();

            // chargement des options
            TXB_bdd.Text = Configuration.GetConfigSetting("BDD");
            
            // traduction
            Traduction.Traduire(this);
        }

        #endregion

        #region EVENEMENTS

        /// <summary>
        /// clique sur le bouton valider
        /// </summary>
        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the code that opened the dialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// clique sur le bouton anuler
        /// </summary>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// clique sur parcourir pour le chemin de la BDD
        /// </summary>
        private void BTN_parcourir_Click(object sender, EventArgs e)
        {
            // crétion de la boite de dialogue
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "Fichier SDF|*.sdf";
            dialog.FilterIndex = 0;

            // ouverture de la boite
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The text changes only when the user confirms the file dialog; cancelling it
                // keeps the previous path.
                TXB_bdd.Text = dialog.FileName;
            }
        }

        #endregion

        #region DESIGNER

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
            this.GB_BDD = new GroupBox();
            this.BTN_parcourir = new Button();
            this.TXB_bdd = new TextBox();
            this.label1 = new Label();
            this.BTN_valider = new Button();
            this.BTN_annuler = new Button();
            this.TC_options = new TabControl();
            this.tabPage1 = new TabPage();
            this.CD_couleur = new ColorDialog();
            this.GB_BDD.SuspendLayout();
            this.TC_options.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_BDD
            // 
            this.GB_BDD.Controls.Add(this.BTN_parcourir);
            this.GB_BDD.Controls.Add(this.TXB_bdd);
            this.GB_BDD.Controls.Add(this.label1);
            this.GB_BDD.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.GB_BDD.Location = new Point(6, 6);
            this.GB_BDD.Name = "GB_BDD";
            this.GB_BDD.Size = new Size(354, 141);
            this.GB_BDD.TabIndex = 1;
            this.GB_BDD.TabStop = false;
            this.GB_BDD.Text = "Base de données";
            // 
            // BTN_parcourir
            // 
            this.BTN_parcourir.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BTN_parcourir.Location = new Point(262, 21);
            this.BTN_parcourir.Name = "BTN_parcourir";
            this.BTN_parcourir.Size = new Size(75, 23);
            this.BTN_parcourir.TabIndex = 2;
            this.BTN_parcourir.Text = "Parcourir";
            this.BTN_parcourir.UseVisualStyleBackColor = true;
            this.BTN_parcourir.Click += new EventHandler(this.BTN_parcourir_Click);
            // 
            // TXB_bdd
            // 
            this.TXB_bdd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TXB_bdd.Location = new Point(9, 47);
            this.TXB_bdd.Multiline = true;
            this.TXB_bdd.Name = "TXB_bdd";
            this.TXB_bdd.Size = new Size(328, 81);
            this.TXB_bdd.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Chemin : ";
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.BTN_valider.BackColor = Color.Transparent;
            this.BTN_valider.Image = InterfaceConfigurateur.Ressources.Images.Ok;
            this.BTN_valider.ImageAlign = ContentAlignment.MiddleLeft;
            this.BTN_valider.Location = new Point(307, 222);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new Size(65, 23);
            this.BTN_valider.TabIndex = 2;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.TextAlign = ContentAlignment.MiddleRight;
            this.BTN_valider.UseVisualStyleBackColor = false;
            this.BTN_valider.Click += new EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.BTN_annuler.BackColor = Color.Transparent;
            this.BTN_annuler.Image = InterfaceConfigurateur.Ressources.Images.Cancel;
            this.BTN_annuler.ImageAlign = ContentAlignment.MiddleLeft;
            this.BTN_annuler.Location = new Point(5, 222);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new Size(72, 23);
            this.BTN_annuler.TabIndex = 3;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.TextAlign = ContentAlignment.MiddleRight;
            this.BTN_annuler.UseVisualStyleBackColor = false;
            this.BTN_annuler.Click += new EventHandler(this.BTN_annuler_Click);
            // 
            // TC_options
            // 
            this.TC_options.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.TC_options.Controls.Add(this.tabPage1);
            this.TC_options.Location = new Point(4, 33);
            this.TC_options.Name = "TC_options";
            this.TC_options.SelectedIndex = 0;
            this.TC_options.Size = new Size(374, 187);
            this.TC_options.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.GB_BDD);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(366, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Connexion";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FRM_options
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(392, 261);
            this.Controls.Add(this.TC_options);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.BTN_annuler);
            this.CouleurBarreBottom = Color.FromArgb(70, 95, 160);
            this.CouleurBarreMid = Color.FromArgb(75, 100, 170);
            this.CouleurBarreTop = Color.FromArgb(90, 120, 190);
            this.LargeurContours = 1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_options";
            this.PoliceTitre = new Font("Arial", 12F, FontStyle.Bold);
            this.RayonContours = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.TexteTitre = "Options";
            this.Controls.SetChildIndex(this.BTN_annuler, 0);
            this.Controls.SetChildIndex(this.BTN_valider, 0);
            this.Controls.SetChildIndex(this.TC_options, 0);
            this.GB_BDD.ResumeLayout(false);
            this.GB_BDD.PerformLayout();
            this.TC_options.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
