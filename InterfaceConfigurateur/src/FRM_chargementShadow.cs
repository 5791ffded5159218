/*
 * Shows a small fixed-size loading window with a message label and two bars drawn in the same
 * spot: a marquee for work of unknown length and a progress bar for counted work. A device reports
 * its progress through Avancer, which routes each state to the Boucle, Value, Maximum or Message
 * property. Each property setter pushes its value into the controls, repaints, and calls
 * Application.DoEvents so the change is drawn before control returns to the caller. The form
 * starts at zero opacity and only becomes visible on the first tick of its timer. The static
 * MontrerErreur reports failed states in a message box.
 */
#region Directives

using System;
using System.Windows.Forms;
using System.Threading;
using Appareils;

#endregion

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Description résumée de FRM_chargementShadow.
    /// </summary>
    internal class FRM_chargementShadow : System.Windows.Forms.Form
    {
        //========================================================
        #region Composants

        private bool _boucle = true;
        /// <summary>
        /// Mirrors PB_chargement.Value. The Value and Maximum setters write both fields back to the
        /// bar each time, so the two stay in step.
        /// </summary>
        private int _value = 0;
        private int _maximum = 100;
        private string _messageChargement = "Chargement en cours ...";

        private System.Windows.Forms.Timer TIM_dem;
        internal System.Windows.Forms.Label LBL_chargement;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Added to Controls before PB_chargement, so it sits above it in z-order and covers the
        /// progress bar while it is visible.
        /// </summary>
        private EVBEBEX.ProgressBar.CrystalMarquee CM_chargement;
        private EVBEBEX.ProgressBar.CrystalProgressBar PB_chargement;
        #endregion
        //========================================================
        #region Initialisation du formulaire

        internal FRM_chargementShadow()
        {
            // Requis pour la prise en charge du Concepteur Windows Form
            InitializeComponent();
            Traduction.Traduire(this);
            Boucle = true;
            if (this.Owner == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            // Only this overload shows the form itself. The other constructors leave the call to
            // Show to the caller.
            this.Show();
            Application.DoEvents();
        }

        internal FRM_chargementShadow(string messageChargement)
        {
            // Requis pour la prise en charge du Concepteur Windows Form
            InitializeComponent();
            Traduction.Traduire(this);
            // The message is assigned after Traduire runs, so the caller's text is the one left on
            // the label.
            _messageChargement = messageChargement;
            LBL_chargement.Text = _messageChargement;
            Boucle = true;
            if (this.Owner == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            Application.DoEvents();
        }

        internal FRM_chargementShadow(string messageChargement, int x, int y)
        {
            // Requis pour la prise en charge du Concepteur Windows Form
            InitializeComponent();
            Traduction.Traduire(this);
            _messageChargement = messageChargement;
            LBL_chargement.Text = _messageChargement;
            Boucle = true;
            if (this.Owner == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            Application.DoEvents();
        }

        #endregion
        //========================================================
        #region Propriétés

        /// <summary>
        /// Message d'erreur d'une lecture ou d'une écriture (progression -1) : etat choisit le message
        /// </summary>
        internal static void MontrerErreur(Appareil.progressState etat)
        {
            // Any state not listed here, including the progress states, shows no message box.
            switch (etat)
            {
                case Appareil.progressState.erreur_numSerie:
                    MessageBox.Show(Traduction.GetTraduction("ERREUR_MauvaisAppareil"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case Appareil.progressState.erreur_chargement:
                    MessageBox.Show(Traduction.GetTraduction("ERREUR_Chargement"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case Appareil.progressState.erreur_communication:
                    MessageBox.Show(Traduction.GetTraduction("ERREUR_Communication"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case Appareil.progressState.erreur_ecriture:
                    MessageBox.Show(Traduction.GetTraduction("ERREUR_Ecriture"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case Appareil.progressState.erreur_typeAppareil:
                    MessageBox.Show(Traduction.GetTraduction("ERREUR_MauvaisType"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Suit l'avancement qu'un appareil rapporte pendant sa lecture ou son écriture
        /// </summary>
        internal void Avancer(int progression, Appareil.progressState etat)
        {
            // Unlisted states are ignored, so the bar and the message stay as they were.
            switch (etat)
            {
                case Appareil.progressState.incremente:
                    // incremente adds to the current value, while affectation sets it outright.
                    // maximum should be sent before either so the value stays in range.
                    Value += progression;
                    break;
                case Appareil.progressState.affectation:
                    Value = progression;
                    break;
                case Appareil.progressState.maximum:
                    Maximum = progression;
                    break;
                case Appareil.progressState.boucle_on:
                    // Switches to the indeterminate marquee and the initialising message.
                    // boucle_off hides the marquee, uncovers the progress bar and shows the
                    // loading message.
                    Boucle = true;
                    Message = Traduction.GetTraduction("CHARGEMENT_Init");
                    break;
                case Appareil.progressState.boucle_off:
                    Boucle = false;
                    Message = Traduction.GetTraduction("CHARGEMENT_ChargementEnCours");
                    break;
            }
        }

        internal bool Boucle
        {
            get
            {
                return _boucle;
            }
            set
            {
                _boucle = value;
                // Hiding the marquee uncovers PB_chargement, which lies at the same location and
                // size beneath it.
                CM_chargement.Visible = _boucle;
                if (_boucle) CM_chargement.MarqueeStart();
                else CM_chargement.MarqueeStop();
                Application.DoEvents();
            }
        }

        internal int Value
        {
            get
            {
                return _value;
            }
            set 
            {
                _value = value;
                // Value is written before Maximum. If the maximum has not yet been raised, the bar
                // receives a value checked against the old maximum.
                PB_chargement.Value = _value;
                PB_chargement.Maximum = _maximum;
                this.Refresh();
                this.Update();
                PB_chargement.Refresh();
                // Processes pending window messages so the new value is painted before the caller
                // carries on.
                Application.DoEvents();
                // The pause happens only on exact equality. With Maximum 100, steps of 25 reach
                // 100 and pause. Steps of 30 jump from 90 to 120 and never pause.
                if (_value == _maximum)
                {
                    // Blocks the calling thread for 250 ms so the full bar stays on screen
                    // briefly.
                    Thread.Sleep(250);
                }
            }
        }

        internal int Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                _maximum = value;
                PB_chargement.Maximum = _maximum;
                // Re-applies the current value after the maximum changes, so the bar rescales. For
                // example, a value of 50 shows half full under 100 and a quarter full under 200.
                PB_chargement.Value = _value;
                this.Refresh();
                PB_chargement.Refresh();
                Application.DoEvents();
            }
        }

        internal string Message
        {
            get
            {
                return _messageChargement;
            }
            set
            {
                _messageChargement = value;
                // Updates the label as well as the field. Reading Message returns the last text
                // set, whether it came from a constructor or from Avancer.
                LBL_chargement.Text = _messageChargement;
                this.Refresh();
                Application.DoEvents();
            }
        }
        #endregion
        //========================================================
        #region Méthodes privées

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LBL_chargement = new System.Windows.Forms.Label();
            this.CM_chargement = new EVBEBEX.ProgressBar.CrystalMarquee();
            this.PB_chargement = new EVBEBEX.ProgressBar.CrystalProgressBar();
            this.TIM_dem = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CM_chargement)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_chargement
            // 
            this.LBL_chargement.AutoSize = true;
            this.LBL_chargement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_chargement.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_chargement.Location = new System.Drawing.Point(18, 15);
            this.LBL_chargement.Name = "LBL_chargement";
            this.LBL_chargement.Size = new System.Drawing.Size(245, 26);
            this.LBL_chargement.TabIndex = 5;
            this.LBL_chargement.Text = "Chargement en cours ...";
            // 
            // CM_chargement
            // 
            this.CM_chargement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CM_chargement.Location = new System.Drawing.Point(20, 56);
            this.CM_chargement.MarqueePercent = 20F;
            this.CM_chargement.MarqueeSpeed = 10;
            this.CM_chargement.MarqueeStyle = EVBEBEX.ProgressBar.MarqueeAnimation.Backward;
            this.CM_chargement.Name = "CM_chargement";
            this.CM_chargement.PercentStep = 1F;
            this.CM_chargement.PercentValue = 0F;
            this.CM_chargement.Size = new System.Drawing.Size(340, 26);
            this.CM_chargement.TabIndex = 7;
            this.CM_chargement.TabStop = false;
            this.CM_chargement.WaitOnLoad = true;
            // 
            // PB_chargement
            // 
            this.PB_chargement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_chargement.BackColor = System.Drawing.Color.Transparent;
            this.PB_chargement.GlowMode = EVBEBEX.ProgressBar.CrystalProgressBar.DesignUIGlowModes.StylesCombination;
            this.PB_chargement.Location = new System.Drawing.Point(20, 56);
            this.PB_chargement.Maximum = 100;
            this.PB_chargement.Minimum = 0;
            this.PB_chargement.Name = "PB_chargement";
            this.PB_chargement.Size = new System.Drawing.Size(340, 26);
            this.PB_chargement.Steps = 10F;
            this.PB_chargement.TabIndex = 6;
            this.PB_chargement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TIM_dem
            // 
            this.TIM_dem.Enabled = true;
            this.TIM_dem.Interval = 5;
            this.TIM_dem.Tick += new System.EventHandler(this.TIM_dem_Tick);
            // 
            // FRM_chargementShadow
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(380, 107);
            this.Controls.Add(this.LBL_chargement);
            this.Controls.Add(this.CM_chargement);
            this.Controls.Add(this.PB_chargement);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(386, 135);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(386, 135);
            this.Name = "FRM_chargementShadow";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chargement";
            this.Load += new System.EventHandler(this.FRM_chargementShadow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CM_chargement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        //========================================================
        #region Evènements

        private void FRM_chargementShadow_Load(object sender, System.EventArgs e)
        {
        }

        private void TIM_dem_Tick(object sender, EventArgs e)
        {
            // Runs once. The timer disables itself on the first tick, about 5 ms after the message
            // loop starts, so the window goes from the designer's zero opacity to visible only a
            // single time.
            TIM_dem.Enabled = false;
            Opacity = 100;
            Application.DoEvents();
        }
        #endregion
        //========================================================
    }
}
