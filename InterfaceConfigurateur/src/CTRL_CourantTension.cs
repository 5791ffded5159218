/*
 * Edits the settings of one current or voltage input channel in place. The constructor fills the
 * input-type list from the module and the conversion-unit list from the given units, then copies
 * the channel's values into the controls. Each event handler writes the edited value straight back
 * into the shared channel, so the control keeps no copy of its own. Setting control values in the
 * constructor fires those same handlers, which is why the order of steps there matters.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Appareils;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS.Classes;
using static Configurations.Global;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// réglages des entrées en courant (mA, A) ou en tension (mV, V).
    /// </summary>
    internal partial class CTRL_CourantTension : UserControl
    {
        /// <summary>
        /// Used only to read the module's type codes, labels and ranges. The ref on the constructor
        /// parameter does not carry over to this field.
        /// </summary>
        private Module_ADAM module = null;
        /// <summary>
        /// Every handler writes into this channel as soon as a control changes, so edits take
        /// effect without any save step.
        /// </summary>
        private Channel channel = null;

        #region Constructor
        internal CTRL_CourantTension(ref Module_ADAM module, Channel channel, int voie, List<Unite> unites)
        {

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            this.module = module;
            this.channel = channel;

            // The designer tags are replaced by tags carrying the channel index. For example, voie
            // 3 gives "Type_Code_Channel3" and "Channel_EnableV3".
            CMB_typeEntree.Tag = "Type_Code_Channel" + voie;
            CB_enregistrerVoie.Tag = "Channel_EnableV" + voie;
            CMB_typeEntree.Items.Clear();
            CMB_unite.DisplayMember = "UniteLabel";
            //Type Entree

            foreach (Module_ADAM.Type_Code ITEMType in module.RecupListeTypeCode())
            {
                // The type code is stored as an integer alongside its label.
                // CMB_typeEntree_SelectedIndexChanged casts it back through byte to
                // Module_ADAM.Type_Code.
                ListItem Item = new ListItem(module.labelTypeCode(ITEMType), System.Convert.ToInt32(ITEMType));
                CMB_typeEntree.Items.Add(Item);
            }

            // UniteAutre holds the OTHERS unit so it can be appended last. uniteAutre records
            // whether the channel already uses it. intSelect is the index of the channel's unit
            // among the units that were kept.
            Unite UniteAutre = null;
            int intIndex = 0;
            int intSelect = 0;
            bool uniteAutre = false;
            // The checkbox starts unchecked in the designer, so this assignment fires no event. It
            // only resets the checkbox before the loop decides.
            CB_convertirEntree.Checked = false;
            foreach (Unite UniteItem in unites)
            {
                // AUCUNE and LIBRE are never offered. Because of this, the AUCUNE branch of
                // CMB_unite_SelectedIndexChanged is never reached from this list.
                if (UniteItem.CodeGlobal == "AUCUNE" || UniteItem.CodeGlobal == "LIBRE") continue;
                if (UniteItem.CodeGlobal == "OTHERS")
                {
                    UniteAutre = UniteItem;
                    if (channel.UniteConvCodeGlobal == UniteItem.CodeGlobal) uniteAutre = true;
                    continue;
                }
                // If the channel's unit is not found, intSelect stays 0 and the first unit is
                // selected.
                if (channel.UniteConvCodeGlobal == UniteItem.CodeGlobal) intSelect = intIndex;
                // This test runs only for units that reach this line. If every unit is skipped,
                // the checkbox stays unchecked. Checking it here fires
                // CB_convertirEntree_CheckedChanged while no unit is selected yet, so at that
                // point only the panel is enabled.
                if (!(channel.UniteConvCodeGlobal == "AUCUNE" || channel.UniteConvCodeGlobal == "")) CB_convertirEntree.Checked = true;
                CMB_unite.Items.Add(UniteItem);
                intIndex += 1;
            }

            //Unite Libre
            TXB_autreUnit.Text = channel.UniteLibre;
            //Unite dans la liste en dernier
            if (UniteAutre != null) CMB_unite.Items.Add(UniteAutre);
            // Setting SelectedIndex fires CMB_unite_SelectedIndexChanged, which writes the unit's
            // conversion fields into the channel even when conversion is off. At least one unit
            // must remain after filtering, or setting index 0 on an empty list throws.
            if (uniteAutre) CMB_unite.SelectedIndex = CMB_unite.Items.Count - 1;
            else CMB_unite.SelectedIndex = intSelect;

            //Libellé Channel
            TXB_nomVoie.Text = channel.Label;
            //enregistrement Channel
            CB_enregistrerVoie.Checked = channel.Enabled;
            //Integration Channel
            NUD_Integration.Value = channel.Integration;
            //Offset Channel
            NUD_Offset.Value = (decimal)channel.Offset;
            //Minimum Channel
            NUD_MinVoie.Value = (decimal)channel.ConversionMin;
            //Maximum Channel
            NUD_MaxVoie.Value = (decimal)channel.ConversionMax;
            //Decimals Channel
            if (channel.DigitNumberConv > -1) NUD_DecimalesConv.Value = channel.DigitNumberConv;

            // Called last so that the channel's conversion fields match the checkbox. When it is
            // unchecked, this clears the values the unit selection above just wrote. The
            // NumericUpDown assignments before it throw if a channel value lies outside the
            // designer ranges: offset within ±10, integration 0 to 9, min and max within
            // ±1,000,000.
            CB_convertirEntree_CheckedChanged(null, null);
        }
        #endregion

        #region Properties to Fields Update
        //Type d'entree Channel
        private void CMB_typeEntree_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes an item is selected. The range is looked up from the module by the item's
            // type code.
            ListItem Item = (ListItem)CMB_typeEntree.SelectedItem;
            Module_ADAM.Plage Range = module.RecupPlage((Module_ADAM.Type_Code)(byte)Item.Constant);
            channel.RangeMin = (decimal)Range.min;
            channel.RangeMax = (decimal)Range.max;
            channel.SignalMin = (decimal)Range.min;
            channel.SignalMax = (decimal)Range.max;
            // A range starting at 0 gets a symmetric signal span. For example, 0 to 20 mA gives
            // SignalMin -20 and SignalMax 20, while RangeMin stays 0.
            if (channel.SignalMin == 0) channel.SignalMin = channel.SignalMax * -1;

            // The offset is shown with the same number of decimals as the selected range.
            NUD_Offset.DecimalPlaces = Range.precision;
            LBL_MinVoie.Text = Range.min.ToString();
            LBL_MaxVoie.Text = Range.max.ToString();
            Label_UniteOffset.Text = Range.unite.ToString();
            // Maps the range unit to the channel's unit codes and adds the suffix to the min and
            // max labels. Any unit not listed falls back to the mA values.
            switch (Range.unite)
            {
                case Module_ADAM.Unites.mA:
                    channel.UniteCodeGlobal = "MA";
                    channel.Unite = "mA";
                    channel.UniteCode = "U253";
                    LBL_MinVoie.Text += " mA";
                    LBL_MaxVoie.Text += " mA";
                    break;
                case Module_ADAM.Unites.A:
                    channel.UniteCodeGlobal = "A";
                    channel.Unite = "A";
                    channel.UniteCode = "U254";
                    LBL_MinVoie.Text += " A";
                    LBL_MaxVoie.Text += " A";
                    break;
                case Module_ADAM.Unites.mV:
                    channel.UniteCodeGlobal = "MV";
                    channel.Unite = "mV";
                    channel.UniteCode = "U250";
                    LBL_MinVoie.Text += " mV";
                    LBL_MaxVoie.Text += " mV";
                    break;
                case Module_ADAM.Unites.V:
                    channel.UniteCodeGlobal = "V";
                    channel.Unite = "V";
                    channel.UniteCode = "U251";
                    LBL_MinVoie.Text += " V";
                    LBL_MaxVoie.Text += " V";
                    break;
                default:
                    channel.UniteCodeGlobal = "MA";
                    channel.Unite = "mA";
                    channel.UniteCode = "U253";
                    LBL_MinVoie.Text += " mA";
                    LBL_MaxVoie.Text += " mA";
                    break;
            }
        }

        #region Convertir l'entrée
        /// <summary>
        /// Unchecking clears only the three conversion-unit fields. ConversionMin, ConversionMax
        /// and DigitNumberConv keep their values. Checking copies the selected unit into the
        /// channel, and OTHERS also shows the free-text unit box and stores its text.
        /// </summary>
        private void CB_convertirEntree_CheckedChanged(object sender, EventArgs e)
        {
            Panel_CONVERSION.Enabled = CB_convertirEntree.Checked;
            if (CB_convertirEntree.Checked == false)
            {
                channel.UniteConvCodeGlobal = "";
                channel.UniteConv = "";
                channel.UniteConvCode = "";
            }
            else
            {
                if (CMB_unite.SelectedItem != null)
                {
                    Unite UniteItem = (Unite)CMB_unite.SelectedItem;
                    if (UniteItem.CodeGlobal == "OTHERS")
                    {
                        Label_UniteConvMax.Text = TXB_autreUnit.Text;
                        Label_UniteConvMin.Text = TXB_autreUnit.Text;
                        LBL_Preciser.Visible = true;
                        TXB_autreUnit.Visible = true;
                        TXB_autreUnit.Enabled = true;
                        channel.UniteLibre = TXB_autreUnit.Text;
                    }
                    else
                    {
                        Label_UniteConvMax.Text = UniteItem.UniteLabel;
                        Label_UniteConvMin.Text = UniteItem.UniteLabel;
                        LBL_Preciser.Visible = false;
                        TXB_autreUnit.Visible = false;
                        TXB_autreUnit.Enabled = false;
                    }
                    channel.UniteConvCode = UniteItem.Code;
                    channel.UniteConvCodeGlobal = UniteItem.CodeGlobal;
                    channel.UniteConv = UniteItem.UniteLabel;
                }
            }
        }

        /// <summary>
        /// Runs on every selection change, including the one made in the constructor. It writes the
        /// channel regardless of the conversion checkbox. The AUCUNE branch only updates the
        /// display and leaves the channel's conversion fields as they were.
        /// </summary>
        private void CMB_unite_SelectedIndexChanged(object sender, EventArgs e)
        {
            Unite UniteItem = (Unite)CMB_unite.SelectedItem;
            // For OTHERS, the min and max unit labels show the free text rather than the unit's
            // own label.
            if (UniteItem.CodeGlobal == "OTHERS")
            {
                Label_UniteConvMax.Text = TXB_autreUnit.Text;
                Label_UniteConvMin.Text = TXB_autreUnit.Text;
                LBL_Preciser.Visible = true;
                TXB_autreUnit.Visible = true;
                TXB_autreUnit.Enabled = true;
                channel.UniteLibre = TXB_autreUnit.Text;
                channel.UniteConvCode = UniteItem.Code;
                channel.UniteConvCodeGlobal = UniteItem.CodeGlobal;
                channel.UniteConv = UniteItem.UniteLabel;
            }
            else if (UniteItem.CodeGlobal == "AUCUNE")
            {
                Label_UniteConvMax.Text = UniteItem.UniteLabel;
                Label_UniteConvMin.Text = UniteItem.UniteLabel;
                LBL_Preciser.Visible = false;
                TXB_autreUnit.Visible = false;
                TXB_autreUnit.Enabled = false;
            }
            else
            {
                Label_UniteConvMax.Text = UniteItem.UniteLabel;
                Label_UniteConvMin.Text = UniteItem.UniteLabel;
                LBL_Preciser.Visible = false;
                TXB_autreUnit.Visible = false;
                TXB_autreUnit.Enabled = false;
                channel.UniteConvCode = UniteItem.Code;
                channel.UniteConvCodeGlobal = UniteItem.CodeGlobal;
                channel.UniteConv = UniteItem.UniteLabel;
            }
        }

        private void TXB_nomVoie_TextChanged(object sender, EventArgs e)
        {
            channel.Label = TXB_nomVoie.Text;
        }


        /// <summary>
        /// The decimal value is stored as a float. Its range of ±10 and its decimal places come
        /// from the designer and the selected input type.
        /// </summary>
        private void NUD_Offset_ValueChanged(object sender, EventArgs e)
        {
            channel.Offset = System.Convert.ToSingle(NUD_Offset.Value);
        }

        /// <summary>
        /// The designer limits the integration value to 0 through 9.
        /// </summary>
        private void NUD_Integration_ValueChanged(object sender, EventArgs e)
        {
            channel.Integration = System.Convert.ToInt32(NUD_Integration.Value);
        }

        /// <summary>
        /// The value is stored as a float and can be anywhere within ±1,000,000. Its decimal places
        /// follow NUD_DecimalesConv.
        /// </summary>
        private void NUD_MinVoie_ValueChanged(object sender, EventArgs e)
        {
            channel.ConversionMin = System.Convert.ToSingle(NUD_MinVoie.Value);
        }

        private void NUD_MaxVoie_ValueChanged(object sender, EventArgs e)
        {
            channel.ConversionMax = System.Convert.ToSingle(NUD_MaxVoie.Value);
        }

        /// <summary>
        /// The unit labels follow the text only while OTHERS is selected. UniteLibre is always
        /// updated, even when another unit is selected.
        /// </summary>
        private void TXB_autreUnit_TextChanged(object sender, EventArgs e)
        {
            if (CMB_unite.SelectedItem != null && (CMB_unite.SelectedItem as Unite).CodeGlobal == "OTHERS")
            {
                Label_UniteConvMax.Text = TXB_autreUnit.Text;
                Label_UniteConvMin.Text = TXB_autreUnit.Text;
            }
            channel.UniteLibre = TXB_autreUnit.Text;
        }

        /// <summary>
        /// The designer limits decimals to 0 through 4. The same count is applied to both
        /// conversion bounds so they display alike.
        /// </summary>
        private void NUD_DecimalesConv_ValueChanged(object sender, EventArgs e)
        {
            channel.DigitNumberConv = (int)NUD_DecimalesConv.Value;
            NUD_MinVoie.DecimalPlaces = channel.DigitNumberConv;
            NUD_MaxVoie.DecimalPlaces = channel.DigitNumberConv;
        }
        #endregion

        #region Enregistrement Voie
        /// <summary>
        /// The channel's Enabled flag always mirrors this checkbox.
        /// </summary>
        private void CB_enregistrerVoie_CheckedChanged(object sender, EventArgs e)
        {
            channel.Enabled = CB_enregistrerVoie.Checked;
        }
        #endregion

        #endregion

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.CheckBox CB_enregistrerVoie;
        internal System.Windows.Forms.Label Label_TypeEntree;
        internal System.Windows.Forms.ComboBox CMB_typeEntree;
        internal System.Windows.Forms.CheckBox CB_convertirEntree;
        internal System.Windows.Forms.Panel Panel_REGLAGES;
        internal System.Windows.Forms.Label Label_UniteOffset;
        internal System.Windows.Forms.NumericUpDown NUD_Integration;
        internal System.Windows.Forms.NumericUpDown NUD_Offset;
        internal System.Windows.Forms.Label LBL_Integration;
        internal System.Windows.Forms.Label LBL_Offset;
        internal System.Windows.Forms.Label LBL_REGLAGES;
        internal System.Windows.Forms.Label Label_NomVoie;
        internal System.Windows.Forms.TextBox TXB_nomVoie;
        internal System.Windows.Forms.Panel Panel_CONVERSION;
        internal System.Windows.Forms.NumericUpDown NUD_DecimalesConv;
        internal System.Windows.Forms.Label LBL_decimalesConv;
        internal System.Windows.Forms.Label LBL_MaxVoie;
        internal System.Windows.Forms.Label LBL_MinVoie;
        internal System.Windows.Forms.Label Label_UniteConvMax;
        internal System.Windows.Forms.Label Label_UniteConvMin;
        internal System.Windows.Forms.NumericUpDown NUD_MaxVoie;
        internal System.Windows.Forms.NumericUpDown NUD_MinVoie;
        internal System.Windows.Forms.Label LBL_Maximum;
        internal System.Windows.Forms.Label LBL_Minimum;
        internal System.Windows.Forms.Label LBL_Preciser;
        internal System.Windows.Forms.TextBox TXB_autreUnit;
        internal System.Windows.Forms.Label LBL_CONVERSION;
        internal System.Windows.Forms.Label LBL_UniteConversion;
        internal System.Windows.Forms.ComboBox CMB_unite;
        private EVBEBEX.Panel.GraphicPanel graphicPanel1;
    }
}
