/*
 * Event handlers for the PF 2004 configuration form. Three handlers mirror Celsius inputs into
 * Fahrenheit fields, two radio buttons enable or disable their related inputs, and the write
 * button saves the settings to the connected device behind a progress window. Channel labels,
 * refreshed information and the event log are updated only after a successful save.
 */
#region

using System;
using System.Windows.Forms;
using Appareils;

#endregion

namespace InterfaceConfigurateur {
  /// <summary>
  ///   PF 2004
  /// </summary>
  public partial class FRM_configuration_PF2004 : Form {
    /// <summary>
    /// The factor is the decimal 18 scaled by 1, i.e. 1.8, so 25 gives 77. Math.Round on a decimal
    /// rounds halves to even, so -17.5 gives 0.5, which rounds to 0. A result outside
    /// numericUpDown6's Minimum/Maximum makes the Value setter throw.
    /// </summary>
    private void numericUpDown5_ValueChanged( object sender, EventArgs e ) {
      numericUpDown6.Value = Math.Round( new decimal( 18, 0, 0, false, 1 )*numericUpDown5.Value + new decimal( 32 ) );
    }


    private void numericUpDown47_ValueChanged( object sender, EventArgs e ) {
      numericUpDown7.Value = Math.Round( new decimal( 18, 0, 0, false, 1 )*numericUpDown47.Value + new decimal( 32 ) );
    }


    private void numericUpDown46_ValueChanged( object sender, EventArgs e ) {
      numericUpDown8.Value = Math.Round( new decimal( 18, 0, 0, false, 1 )*numericUpDown46.Value + new decimal( 32 ) );
    }

    /// <summary>
    /// The same Checked value is applied to every listed control, so checking enables them all and
    /// unchecking disables them all.
    /// </summary>
    private void RB_onValNorma_CheckedChanged( object sender, EventArgs e ) {
      label97.Enabled = RB_ONValNorma.Checked;
      label98.Enabled = RB_ONValNorma.Checked;
      label99.Enabled = RB_ONValNorma.Checked;
      label100.Enabled = RB_ONValNorma.Checked;
      NUD_pressAbsolue.Enabled = RB_ONValNorma.Checked;
      NUD_temperature.Enabled = RB_ONValNorma.Checked;
    }

    private void RB_onPurge_CheckedChanged( object sender, EventArgs e ) {
      label17.Enabled = RB_ONPurge.Checked;
      label18.Enabled = RB_ONPurge.Checked;
      label19.Enabled = RB_ONPurge.Checked;
      label20.Enabled = RB_ONPurge.Checked;
      label21.Enabled = RB_ONPurge.Checked;
      label22.Enabled = RB_ONPurge.Checked;
      NUD_tempPurge.Enabled = RB_ONPurge.Checked;
      NUD_tempoPurge.Enabled = RB_ONPurge.Checked;
      NUD_interPurge.Enabled = RB_ONPurge.Checked;
    }

    private void BTN_ecrire_Click( object sender, EventArgs e ) {
      ecrire( true );
    }

    /// <summary>
    /// The form can close without the save succeeding: when fermerFenetre is true, Close runs
    /// whatever EnregistrerModifications returns.
    /// </summary>
    private void ecrire( bool fermerFenetre ) {
      chargement = new FRM_chargementShadow( "Enregistrement en cours ..." );
      chargement.Boucle = false;
      chargement.Owner = oblevo;
      chargement.Show();

      // Lets the progress window paint before the save blocks the UI thread.
      Application.DoEvents();

      // Units are written when analog output is off, or when that choice is hidden.
      apparConnecte.EcrireUnite = RDB_analogOFF.Checked || !RDB_analogOFF.Visible;

      // Channel names and majInfoOblevo are updated only if the save succeeds.
      if ( ( (Appareil)apparConnecte ).EnregistrerModifications( new Appareil.Avancement( Avancement ) ) ) {
        // Only the first four channels have name boxes; channels beyond index 3 keep their labels.
        for ( int numVoie = 0; numVoie < apparConnecte.NombreVoies; numVoie++ ) {
          switch ( numVoie ) {
            case 0:
              appareil.Channels[numVoie].Label = TXB_nomAkiV1.Text;
              break;
            case 1:
              appareil.Channels[numVoie].Label = TXB_nomAkiV2.Text;
              break;
            case 2:
              appareil.Channels[numVoie].Label = TXB_nomAkiV3.Text;
              break;
            case 3:
              appareil.Channels[numVoie].Label = TXB_nomAkiV4.Text;
              break;
          }
        }
        majInfoOblevo();
        // The change goes to the supervision's event log (its OBLEVO3 settings).
        using ( LogOblevo journal = new LogOblevo( apparConnecte ) )
          if ( journal.Init() ) journal.EcrireLog( SOFT_UTILS.EventsSoft.cstDeviceConfig, -1, Environment.UserName );
      }
      chargement.Close();
      if ( fermerFenetre ) Close();
    }
  }


}
