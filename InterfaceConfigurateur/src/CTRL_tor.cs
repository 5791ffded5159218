/*
 * Binds one channel's settings to this panel: the constructor copies the channel's enabled flag,
 * label and invert mode into the controls, and each change handler writes the control's new value
 * back to that same channel.
 */
using System;
using System.Windows.Forms;

using SOFT_UTILS;
using EVBEBEX.Panel;
using Appareils;
using SOFT_BUSINESS.Classes.Devices;

namespace InterfaceConfigurateur
{
    internal partial class CTRL_tor : UserControl
    {
        private Appareils.Module_ADAM module     = null;
        private Channel channel = null;
       
        internal CTRL_tor(ref Appareils.Module_ADAM module, SOFT_BUSINESS.Classes.Devices.Channel channel, int voie)
        {
            InitializeComponent();
            this.module  = module;
            // The channel must be stored before the controls are set below, because setting
            // Checked or Text can raise the handlers, which use it.
            this.channel = channel;

            // Appends the channel number, e.g. voie 3 gives "Channel_EnableV3".
            this.CB_enregistrerVoie.Tag          = "Channel_EnableV" + voie.ToString();

            this.CB_enregistrerVoie.Checked      = channel.Enabled;
            this.TXB_nomVoie.Text                = channel.Label;

            this.RadioButton_FctInverse.Checked  = channel.InvertMode;
        }

        // Evenements ------------------------------------------------------------
        private void TXB_nomVoie_TextChanged(object sender, EventArgs e)
        {
            channel.Label =this.TXB_nomVoie.Text;
        }

        private void CB_enregistrerVoie_CheckedChanged(object sender, EventArgs e)
        {
            channel.Enabled = CB_enregistrerVoie.Checked;
        }

        private void RadioButton_FctNormal_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share one group, so checking either one toggles the normal button and
            // raises this handler; it then reads the inverse button's state.
            this.channel.InvertMode = RadioButton_FctInverse.Checked;

        }
    }
}
