/*
 * Runs a two-step wizard that reads a sensor's current communication settings and writes new ones
 * to it. The user enters a port, speed and slave number. Next first tries to identify a
 * Poste_fixe_2004 device, and if that fails a Poste_fixe_2013. It then shows the device's name,
 * serial number and version, and a second Next writes the new slave number and speed to whichever
 * model answered. The three step panels share one position, so BringToFront decides which one is
 * shown, and etapeEncours is the step state shared by the button handlers.
 */
using System;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    public partial class FRM_InitCapteur : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilt on each search from step 0; it receives the write only when apparConnecte2 is
        /// null.
        /// </summary>
        Appareils.Poste_fixe_2004 apparConnecte=null;
        /// <summary>
        /// Set only when the older model's identification returned false; being non-null is what
        /// routes step 1's write to the newer model.
        /// </summary>
        Appareils.Poste_fixe_2013 apparConnecte2 = null;
        /// <summary>
        /// Database path passed unchanged to both device constructors.
        /// </summary>
        string cheminBDD = "";
        /// <summary>
        /// Step 0 shows the current-settings panel and step 1 the new-settings panel. After a
        /// failure, a handler decrements this so its trailing increment leaves the step unchanged.
        /// </summary>
        int etapeEncours = 0;

        public FRM_InitCapteur(string cheminBDD, int portCom)
        {
            InitializeComponent();
            this.cheminBDD = cheminBDD;
            NUD_portCom.Value = portCom;
            // Index 3 of the speed list is 19200.
            CMB_vitesse.SelectedIndex = 3;
        }

        /// <summary>
        /// Previous is enabled only at step 1, so the usual move is from 1 to 0. The decrement runs
        /// whatever the step.
        /// </summary>
        private void BTN_precedent_Click(object sender, EventArgs e)
        {
            switch (etapeEncours)
            {
                  case 1: PNL_etape1.BringToFront();
                          BTN_suivant.Text = "Suivant >";
                          BTN_precedent.Enabled = false;
                          break;

                  default: break;
            }
            etapeEncours--;
        }

        private void BTN_suivant_Click(object sender, EventArgs e)
        {
            switch (etapeEncours)
            {
                  // The wait cursor and disabled buttons stop a second click while identification
                  // blocks the UI thread. DoEvents lets the loading panel paint before the
                  // blocking call.
                  case 0:   this.Cursor = Cursors.WaitCursor;
                            BTN_annuler.Enabled = false;
                            BTN_suivant.Enabled = false;
                            PNL_etapeChargement.BringToFront();
                            Application.DoEvents();

                            // A new search starts from no device: a newer model kept from an
                            // earlier try must not take the write of step 1.
                            apparConnecte2 = null;
                            // For example, a port value of 4 gives "COM4", and the speed is the
                            // selected text parsed as an int, such as 19200.
                            apparConnecte = new Appareils.Poste_fixe_2004("COM" + NUD_portCom.Value.ToString(), (int)NUD_numEsclave.Value, cheminBDD, Convert.ToInt32(CMB_vitesse.SelectedItem.ToString()));
                            try
                            {
                                if (apparConnecte.IdentifierInit())
                                {
                                    LBL_nom.Text = apparConnecte.Designation;
                                    LBL_numSerie.Text = apparConnecte.NumSerieApp;
                                    LBL_version.Text = apparConnecte.Vsoft;
                                    // Pre-fills the new settings with the current ones, so
                                    // validating without changes writes the same values back.
                                    CMB_vitesse2.SelectedIndex = CMB_vitesse.SelectedIndex;
                                    CMB_numEsclave2.Value = NUD_numEsclave.Value;
                                    BTN_precedent.Enabled = true;
                                    PNL_etape2.BringToFront();
                                    BTN_suivant.Text = "Valider";
                                }
                                else
                                {  
                                    apparConnecte2 = new Appareils.Poste_fixe_2013("COM" + NUD_portCom.Value.ToString(), cheminBDD, true, (int)NUD_numEsclave.Value,false,"", Convert.ToInt32(CMB_vitesse.SelectedItem.ToString()));
                                    if (apparConnecte2.IdentifierInit())
                                    {
                                        LBL_nom.Text = apparConnecte2.Designation;
                                        LBL_numSerie.Text = apparConnecte2.NumSerieApp;
                                        // The newer model's version is numeric and is formatted to
                                        // two decimals, so 1.5 shows as "1.50"; the older model's
                                        // version is already a string.
                                        LBL_version.Text = apparConnecte2.Vsoft.ToString("0.00");
                                        CMB_vitesse2.SelectedIndex = CMB_vitesse.SelectedIndex;
                                        CMB_numEsclave2.Value = NUD_numEsclave.Value;
                                        BTN_precedent.Enabled = true;
                                        PNL_etape2.BringToFront();
                                        BTN_suivant.Text = "Valider";
                                    }
                                    else
                                    {
                                        MessageBox.Show("Aucun appareil trouvé.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        PNL_etape1.BringToFront();
                                        // Cancels the increment at the end, keeping the step at 0
                                        // so the user can change the settings and search again.
                                        etapeEncours--;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception thrown inside the try, including one from the
                                // newer model's constructor, is reported as a failure to open the
                                // port.
                                MessageBox.Show("Impossible d'ouvrir le port COM" + NUD_portCom.Value.ToString() + ".", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                PNL_etape1.BringToFront();
                                etapeEncours--;
                            }
                            BTN_annuler.Enabled = true;
                            BTN_suivant.Enabled = true;
                            this.Cursor = Cursors.Default;
                            Application.DoEvents();
                            etapeEncours++;
                            break;

                  // The speed is sent as its list index, not as a baud rate; 19200 is sent as 3.
                  case 1: this.Cursor = Cursors.WaitCursor;
                          BTN_annuler.Enabled=false;
                          BTN_precedent.Enabled = false;
                          BTN_suivant.Enabled = false;
                          Application.DoEvents();
                          if (apparConnecte2 != null)
                          {
                              if (apparConnecte2.EcrireInfoCom((int)CMB_numEsclave2.Value, CMB_vitesse2.SelectedIndex) == true)
                              {
                                  MessageBox.Show("Configuration terminée avec succés.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                  this.Close();
                              }
                              else
                              {
                                  MessageBox.Show("Une erreur s'est produite lors de l'écriture.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  BTN_annuler.Enabled = true;
                                  BTN_precedent.Enabled = true;
                                  BTN_suivant.Enabled = true;
                                  // Keeps the step at 1 with the buttons re-enabled, so the user
                                  // can retry the write or go back.
                                  etapeEncours--;
                              }
                          }
                          else
                          {
                              if (apparConnecte.EcrireInfoCom((int)CMB_numEsclave2.Value, CMB_vitesse2.SelectedIndex) == true)
                              {
                                  MessageBox.Show("Configuration terminée avec succés.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                  this.Close();
                              }
                              else
                              {
                                  MessageBox.Show("Une erreur s'est produite lors de l'écriture.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  BTN_annuler.Enabled = true;
                                  BTN_precedent.Enabled = true;
                                  BTN_suivant.Enabled = true;
                                  etapeEncours--;
                              }
                          }
                          this.Cursor = Cursors.Default;
                          Application.DoEvents();
                          etapeEncours++;
                          break;
                  default: break;
            }
        }

        /// <summary>
        /// Closes the form without writing anything to the device.
        /// </summary>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
