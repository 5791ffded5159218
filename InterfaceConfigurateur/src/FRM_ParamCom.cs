using System;
using System.Drawing;
using System.Windows.Forms;

using InterfaceConfigurateur;



namespace InterfaceConfigurateur
{
    /// <summary>
    /// boite de dialogue de choix du periece de communication utilisé.
    /// </summary>
    public partial class FRM_ParamCom : Form
    {
        private int portCom = 1;
        private string cheminBDD = "";

        /// <summary>
        /// Boite de dialogue permettant de choisir le périphérique avec lequel un dialogue va avoir lieu.
        /// ( capteurs, module modbus, radio etc...)
        /// </summary>
        public FRM_ParamCom(int numPortCom, string cheminBDD)
        {
            InitializeComponent();
            portCom = numPortCom;
            this.cheminBDD = cheminBDD;
            PB_capteurs.Image = Ressources.Images.DEVICE_CAPTEUR;
            PB_module.Image = Ressources.Images.DEVICE_ADAM;
            PB_kistock.Image = Ressources.Images.DEVICE_RADIO;
            // The network sensor choice reuses the serial sensor image.
            PB_Capteur2013.Image = Ressources.Images.DEVICE_CAPTEUR;
        }
       


        /// <summary>
        /// Closes without opening any setup screen.
        /// </summary>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // capteurs
            if (RB_Capteurs.Checked)
            {
                // Serial sensors need both the database path and the port; the acquisition module
                // takes only the port, radio and network devices only the path.
                FRM_InitCapteur ou = new FRM_InitCapteur(cheminBDD, portCom);
                ou.ShowDialog();
            }   
            // modbus
            else if (RB_module.Checked)
            {
                FRM_InitADAM ou = new FRM_InitADAM(portCom);
                ou.ShowDialog();
            }
            // radio
            else if (RB_kistock.Checked)
            {
                FRM_InitKistock ou = new FRM_InitKistock(cheminBDD);
                ou.ShowDialog();
            }
            // capteur ethernet
            else if (RB_ethernet.Checked)
            {
                FRM_InitEthernet ou = new FRM_InitEthernet(cheminBDD);
                ou.ShowDialog();
            }

            // Runs only after the chosen setup screen has closed, because ShowDialog blocks; this
            // dialog stays open behind it and closes afterwards.
            this.Close();
        }
        
        
    }
}
