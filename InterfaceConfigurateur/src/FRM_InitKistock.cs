/*
 * A two-step wizard that identifies a connected RF logger and then pairs it under a new RF number.
 * Step 0 queries the device on support 7, falling back to support 8, fills the identification
 * labels and sets the allowed RF number range. It then stores the support, the logger number and
 * the base number from a support-15 query. Step 1 passes those stored values, plus the chosen
 * number, to AppairageAppareil, so pairing depends on step 0 having succeeded first. The back
 * button only returns from step 1 to step 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOFT_UTILS;
using Appareils;
using EVBEBEX;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes.Devices;
using InterfaceConfigurateur.Ressources;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Permet de configurer les paramètres de communication d'un enregistreur RF.
    /// </summary>
    public partial class FRM_InitKistock : Form
    {
        #region Variables locales
        /// <summary>
        /// Permet de connaître l'étape en cours.
        /// </summary>
        private int etape = 0;

        /// <summary>
        /// Appareil connecté.
        /// </summary>
        private Kistock_RF apparConnecte = null;

        /// <summary>
        /// Chemin de la base de données.
        /// </summary>
        private string cheminBDD = "";

        /// <summary>
        /// Both are filled from byte 0 of the identification frames in step 0, then passed as bytes
        /// to the pairing call in step 1.
        /// </summary>
        private int nbBase = 0;
        private int nbKistock = 0;

        /// <summary>
        /// Rewritten to 7 or 8 on each step-0 attempt and reused unchanged by the step-1 pairing
        /// call.
        /// </summary>
        private byte support = 7;
        #endregion Variables locales

        #region Constructeurs
        /// <summary>
        /// Constructeur principal du formulaire
        /// </summary>
        /// <param name="cheminBDD">Chemin de la base de données</param>
        public FRM_InitKistock(string cheminBDD)
        {
            // Must run first, since it creates pictureBox_Titre and the other controls used below.
            InitializeComponent();

            this.cheminBDD = cheminBDD;
            pictureBox_Titre.Image = Images.METRO_KISTOCK;
            // The device object is built from the database path and a null Slave, and
            // ResetBase(3000) is called at once, before the user clicks anything.
            apparConnecte = new Kistock_RF(cheminBDD,
                false,
                (Slave)null);
            apparConnecte.ResetBase(3000);
        }
        #endregion Constructeurs

        #region Methodes
        /// <summary>
        /// Permet d'annuler les modifications et fermer le formulaire
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            // Setting Cancel lets a caller that opened the form with ShowDialog tell a
            // cancellation from a completed configuration.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Permet de passer à l'étape suivante.
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void BTN_suivant_Click(object sender, EventArgs e)
        {
            // The code below reads from index 0 to index 9 and beyond only after a successful
            // call, so it relies on IdentificationAppareil filling this array.
            byte[] tbrIdentif = new byte[0];
            switch (etape)
            {
                case 0:
                    support = 7;
                    if (apparConnecte.IdentificationAppareil(support, ref tbrIdentif))
                    {
                        this.nbKistock = tbrIdentif[0];
                        this.LBL_numRF.Text = tbrIdentif[0].ToString();
                        // The device type is the integer decoded from index 1, shown as its enum
                        // name with underscores turned into spaces. The serial number comes from
                        // bytes 5 and 6 and a 16-bit value from bytes 7–8. For example, 3, 12, 1
                        // and 44 give "03.12.0300", because 1*256+44 is 300.
                        this.LBL_nom.Text = ((Kistock_RF.Type_Appareil)ConvUtils.CalculEntierDeTrame(tbrIdentif, 1)).ToString().Replace('_', ' ');
                        this.LBL_numSerie.Text = string.Format("{0:00}.{1:00}.{2:0000}", tbrIdentif[5], tbrIdentif[6], (tbrIdentif[7] * 256 + tbrIdentif[8]));
                        this.LBL_version.Text = ConvUtils.CalculFloatDeTrame(tbrIdentif, 9).ToString();
                        // Limits are set before Value, so an earlier support-8 range cannot reject it.
                        CMB_numEsclave2.Minimum = 1;
                        CMB_numEsclave2.Maximum = 150;
                        // A stored number of 0, or one above 150, is shown as 1 with a warning.
                        // The dialog still moves to step 1.
                        if (tbrIdentif[0] < 1 || tbrIdentif[0] > 150)
                        {
                            CMB_numEsclave2.Value = 1;
                            MessageBox.Show("Appareil non initialisé.", "Avertissement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            CMB_numEsclave2.Value = tbrIdentif[0];
                        }

                        // The support-15 query reuses and overwrites tbrIdentif. Its return value
                        // is ignored, and its byte 0 becomes the base number.
                        apparConnecte.IdentificationAppareil((byte)15, ref tbrIdentif);
                        nbBase = tbrIdentif[0];
                        etape = 1;
                        BTN_precedent.Enabled = true;
                        PNL_etape2.BringToFront();
                        BTN_suivant.Text = "Valider";
                    }
                    else
                    {
                        // When support 7 gets no answer, support 8 is tried and kept. Pairing in
                        // step 1 then uses whichever support answered, and a later return to step
                        // 0 starts again from 7.
                        support = 8;
                        if (apparConnecte.IdentificationAppareil(support, ref tbrIdentif))
                        {
                            this.nbKistock = tbrIdentif[0];
                            this.LBL_numRF.Text = tbrIdentif[0].ToString();
                            this.LBL_nom.Text = ((Kistock_RF.Type_Appareil)ConvUtils.CalculEntierDeTrame(tbrIdentif, 1)).ToString().Replace('_', ' ');
                            this.LBL_numSerie.Text = string.Format("{0:00}.{1:00}.{2:0000}", tbrIdentif[5], tbrIdentif[6], (tbrIdentif[7] * 256 + tbrIdentif[8]));
                            this.LBL_version.Text = ConvUtils.CalculFloatDeTrame(tbrIdentif, 9).ToString();
                            // Devices whose decoded type equals 8650752 get the range 151–199. All
                            // other devices get 200–219.
                            if (ConvUtils.CalculEntierDeTrame(tbrIdentif, 1) == 8650752)
                            {
                                CMB_numEsclave2.Minimum = 151;
                                CMB_numEsclave2.Maximum = 199;
                            }
                            else
                            {
                                CMB_numEsclave2.Minimum = 200;
                                CMB_numEsclave2.Maximum = 219;
                            }
                            // Clamps the stored number into the new range, which avoids an
                            // out-of-range exception on Value. With range 151–199, a byte of 5
                            // becomes 151. With range 200–219, a byte of 230 becomes 219.
                            CMB_numEsclave2.Value = Math.Max(CMB_numEsclave2.Minimum, Math.Min(CMB_numEsclave2.Maximum, (decimal)tbrIdentif[0]));

                            apparConnecte.IdentificationAppareil((byte)15, ref tbrIdentif);
                            nbBase = tbrIdentif[0];
                            etape = 1;
                            BTN_precedent.Enabled = true;
                            PNL_etape2.BringToFront();
                            BTN_suivant.Text = "Valider";
                        }
                        else
                        {
                            MessageBox.Show("Aucun appareil trouvé.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case 1:
                    // Convert.ToByte cannot overflow here, because every range set in step 0 tops
                    // out at 219 or below.
                    if (apparConnecte.AppairageAppareil(support, (byte)nbBase, (byte)nbKistock, Convert.ToByte(CMB_numEsclave2.Value)))
                    {
                        etape += 1;
                        MessageBox.Show("Configuration terminée avec succés.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                    else
                    {
                        // On failure etape stays at 1, so pressing Valider again retries the
                        // pairing with the same stored values.
                        MessageBox.Show("Une erreur s'est produite lors de l'écriture.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;
            }
        }

        /// <summary>
        /// Permet de revenir à l'étape précedente.
        /// </summary>
        /// <param name="sender">Objet appelant</param>
        /// <param name="e">Arguments</param>
        private void BTN_precedent_Click(object sender, EventArgs e)
        {
            // Going back from step 1 only swaps panels and resets the button text. The stored
            // support and numbers are overwritten when step 0 runs again.
            switch (etape)
            {
                case 1:
                    BTN_precedent.Enabled = false;
                    PNL_etape1.BringToFront();
                    BTN_suivant.Text = "Suivant >";
                    etape -= 1;
                    break;
                case 2:
                    PNL_etape2.BringToFront();
                    etape -= 1;
                    break;
                default:
                    break;
            }
        }
        #endregion Methodes
    }
}
