/*
 * Fills a list with the ".config" files found in a fixed subfolder of
 * Configuration.GetSharedFolder() and returns the chosen file's path. The constructor reads each
 * file as an XML DataSet and shows its name, type, serial number and creation time. The full path
 * is kept in a zero-width fifth column. Valider copies that path to cheminFichier and closes the
 * form with OK, and Annuler closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;

namespace InterfaceConfigurateur
{
    partial class FRM_configKistock : Form
    {
        /// <summary>
        /// Stays empty unless Valider is clicked with a row selected.
        /// </summary>
        public string cheminFichier = "";

        public FRM_configKistock()
        {
            InitializeComponent();
            chargerFihiersConfig();
        }
        void chargerFihiersConfig()
        {
            // Vide la liste
            LV_config.Items.Clear();
            // Parcours les fichiers de configuration
            foreach (string NomFichier in Directory.GetFiles(Path.Combine(Configuration.GetSharedFolder(), "NORNEREN INSTRUMENTS", "OBLEVO2", "ConfigRF")))
            {
                // Verifie que le fichier est le bon (conserver uniquement les .config
                if (NomFichier.EndsWith(".config"))
                {
                    // Replace removes every ".config" in the file name, not only the final
                    // extension.
                    LV_config.Items.Add(Path.GetFileName(NomFichier).Replace(".config", ""));
                    DataSet dsXML = new DataSet();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no resolver is set, so external entities are not loaded
                    // while reading.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(NomFichier, settings))
                    {
                        dsXML.ReadXml(reader);
                    }
                    // The type is the third column of the first "Proprietes" row.
                    LV_config.Items[LV_config.Items.Count - 1].SubItems.Add(dsXML.Tables["Proprietes"].Rows[0].ItemArray[2].ToString());
                    string numSerie = "";
                    foreach (DataRow drow in dsXML.Tables["Configuration"].Rows)
                    {
                        if (drow.ItemArray[0].ToString() == "NumSerie")
                        {
                            // The serial number is the sixth column of the row whose first column
                            // is "NumSerie"; it stays empty if no such row exists.
                            numSerie = drow.ItemArray[5].ToString();
                            break;
                        }
                    }
                    LV_config.Items[LV_config.Items.Count - 1].SubItems.Add(numSerie);

                    FileInfo fInfo = new FileInfo(NomFichier);
                    LV_config.Items[LV_config.Items.Count - 1].SubItems.Add(fInfo.CreationTime.ToShortDateString() + "  " + fInfo.CreationTime.ToShortTimeString());

                    // The full path goes into the hidden fifth column so BTN_valider_Click can
                    // read it back.
                    LV_config.Items[LV_config.Items.Count - 1].SubItems.Add(NomFichier);
                    dsXML.Dispose();
                }
            }
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            if (LV_config.SelectedItems.Count > 0)
            {
                // With no row selected, nothing happens and the form stays open.
                cheminFichier = LV_config.SelectedItems[0].SubItems[4].Text;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
    }
}
