/*
 * Navigation bar: four themed buttons sit on a panel that fills the control. Clicks on the load,
 * previous and next buttons are passed to the host through the charger, precedent and suivant
 * events, with the clicked button as sender. The close button closes the containing form. The
 * previous button starts hidden, and the host can show it through its internal field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    internal class CTRL_Navigation_suivant_precedent : System.Windows.Forms.UserControl
    {

        #region Designer generated code
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if ((this.components != null)) this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {


            this.graphicPanel2 = new EVBEBEX.Panel.GraphicPanel();
            this.BTN_suivant = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.BTN_charger = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.BTN_quitter = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.BTN_precedent = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.graphicPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            //graphicPanel2
            //
            this.graphicPanel2.BackGradientColor1 = System.Drawing.Color.White;
            this.graphicPanel2.BackGradientColor2 = System.Drawing.Color.White;
            this.graphicPanel2.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel2.BorderWidth = 1;
            this.graphicPanel2.Controls.Add(this.BTN_suivant);
            this.graphicPanel2.Controls.Add(this.BTN_charger);
            this.graphicPanel2.Controls.Add(this.BTN_precedent);
            this.graphicPanel2.Controls.Add(this.BTN_quitter);
            this.graphicPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicPanel2.Image = null;
            this.graphicPanel2.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel2.Name = "graphicPanel2";
            this.graphicPanel2.RayonArc = 1F;
            this.graphicPanel2.Shadow = false;
            this.graphicPanel2.Sizable = false;
            this.graphicPanel2.Size = new System.Drawing.Size(615, 34);
            this.graphicPanel2.TabIndex = 23;
            this.graphicPanel2.Title = " erreur ";
            this.graphicPanel2.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.eLeft;
            this.graphicPanel2.TitleBottomColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.graphicPanel2.TitleForeColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleMidColor = System.Drawing.Color.White;
            this.graphicPanel2.TitleTopColor = System.Drawing.Color.White;
            //
            //BTN_suivant
            //
            this.BTN_suivant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_suivant.BackColor = System.Drawing.Color.Transparent;
            this.BTN_suivant.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_suivant.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_suivant.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_suivant.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_suivant.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_suivant.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_suivant.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_suivant.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_suivant.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_suivant.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_suivant.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_suivant.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_suivant.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_suivant.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_suivant.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_suivant.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_suivant.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_suivant.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_suivant.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_suivant.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_suivant.HoverForeColor = System.Drawing.Color.White;
            this.BTN_suivant.Location = new System.Drawing.Point(494, 4);
            this.BTN_suivant.Name = "BTN_suivant";
            this.BTN_suivant.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_suivant.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_suivant.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_suivant.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_suivant.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_suivant.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_suivant.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_suivant.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_suivant.Size = new System.Drawing.Size(118, 27);
            this.BTN_suivant.TabIndex = 1;
            this.BTN_suivant.Text = "Recapitulatif";
            this.BTN_suivant.ToolTipActive = true;
            this.BTN_suivant.Click += new System.EventHandler(this.BTN_suivant_Click);
            //
            //BTN_charger
            //
            this.BTN_charger.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BTN_charger.BackColor = System.Drawing.Color.Transparent;
            this.BTN_charger.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_charger.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_charger.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_charger.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_charger.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_charger.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_charger.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_charger.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_charger.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_charger.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_charger.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_charger.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_charger.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_charger.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_charger.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_charger.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_charger.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_charger.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_charger.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_charger.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_charger.HoverForeColor = System.Drawing.Color.White;
            this.BTN_charger.Location = new System.Drawing.Point(4, 4);
            this.BTN_charger.Name = "BTN_charger";
            this.BTN_charger.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_charger.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_charger.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_charger.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_charger.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_charger.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_charger.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_charger.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_charger.Size = new System.Drawing.Size(185, 27);
            this.BTN_charger.TabIndex = 4;
            this.BTN_charger.Text = "Charger configuration";
            this.BTN_charger.ToolTipActive = true;
            this.BTN_charger.Click += new System.EventHandler(this.BTN_charger_Click);
            //
            //BTN_quitter
            //
            this.BTN_quitter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_quitter.BackColor = System.Drawing.Color.Transparent;
            this.BTN_quitter.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_quitter.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_quitter.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_quitter.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_quitter.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_quitter.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_quitter.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_quitter.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_quitter.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_quitter.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_quitter.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_quitter.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_quitter.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_quitter.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_quitter.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_quitter.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_quitter.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_quitter.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_quitter.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_quitter.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_quitter.HoverForeColor = System.Drawing.Color.White;
            this.BTN_quitter.Location = new System.Drawing.Point(370, 4);
            this.BTN_quitter.Name = "BTN_quitter";
            this.BTN_quitter.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_quitter.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_quitter.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_quitter.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_quitter.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_quitter.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_quitter.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_quitter.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_quitter.Size = new System.Drawing.Size(118, 27);
            this.BTN_quitter.TabIndex = 3;
            this.BTN_quitter.Text = "Fermer";
            this.BTN_quitter.ToolTipActive = true;
            this.BTN_quitter.Click += new System.EventHandler(this.BTN_quitter_Click);
            //
            //BTN_precedent
            //
            this.BTN_precedent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_precedent.BackColor = System.Drawing.Color.Transparent;
            this.BTN_precedent.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.BTN_precedent.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.BTN_precedent.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.BTN_precedent.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.BTN_precedent.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_precedent.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_precedent.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_precedent.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_precedent.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.BTN_precedent.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.BTN_precedent.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.BTN_precedent.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.BTN_precedent.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.BTN_precedent.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.BTN_precedent.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_precedent.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_precedent.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.BTN_precedent.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.BTN_precedent.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.BTN_precedent.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.BTN_precedent.HoverForeColor = System.Drawing.Color.White;
            this.BTN_precedent.Location = new System.Drawing.Point(195, 4);
            this.BTN_precedent.Name = "BTN_precedent";
            this.BTN_precedent.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.BTN_precedent.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.BTN_precedent.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BTN_precedent.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.BTN_precedent.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.BTN_precedent.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.BTN_precedent.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.BTN_precedent.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.BTN_precedent.Size = new System.Drawing.Size(118, 27);
            this.BTN_precedent.TabIndex = 2;
            this.BTN_precedent.Text = "Précédent";
            this.BTN_precedent.ToolTipActive = true;
            this.BTN_precedent.Visible = false;
            this.BTN_precedent.Click += new System.EventHandler(this.BTN_precedent_Click);
            //
            //CTRL_Navigation_suivant_precedent
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.graphicPanel2);
            this.Name = "CTRL_Navigation_suivant_precedent";
            this.Size = new System.Drawing.Size(615, 34);
            this.graphicPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_precedent;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_suivant;
        private EVBEBEX.MenuToolbar.HoverGradientButton BTN_charger;
        private EVBEBEX.Panel.GraphicPanel graphicPanel2;
        private EVBEBEX.MenuToolbar.HoverGradientButton BTN_quitter;

        #endregion

        #region Fonctions évent
        internal event EventHandler precedent;
        internal event EventHandler suivant;
        internal event EventHandler charger;
        #endregion

        private System.ComponentModel.IContainer components = null;
        public CTRL_Navigation_suivant_precedent()
        {
            // Must run before the theme calls, because they take the buttons by ref and need them
            // already created.
            InitializeComponent();

            EVBEBEX.DesignModule.ChangerTheme(ref BTN_precedent, EVBEBEX.DesignModule.ThemeCouleur.BLEU_CLAIR);
            EVBEBEX.DesignModule.ChangerTheme(ref this.BTN_quitter, EVBEBEX.DesignModule.ThemeCouleur.BLEU_CLAIR);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_suivant, EVBEBEX.DesignModule.ThemeCouleur.BLEU_CLAIR);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_charger, EVBEBEX.DesignModule.ThemeCouleur.BLEU_CLAIR);
        }

        void BTN_quitter_Click(object sender, EventArgs e)
        {
            // Requires the control to sit on a form, since ParentForm is the form that gets
            // closed.
            this.ParentForm.Close();
        }

        private void BTN_precedent_Click(object sender, EventArgs e)
        {
            // Raised with no null check, so the host subscribes before the button can be clicked.
            precedent(sender, e);
        }

        private void BTN_suivant_Click(object sender, EventArgs e)
        {
            suivant(sender, e);
        }

        private void BTN_charger_Click(object sender, EventArgs e)
        {
            charger(sender, e);
        }

    }
}
