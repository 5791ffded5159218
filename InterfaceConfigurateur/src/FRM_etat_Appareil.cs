/*
 * Shows a read-only status screen for one device: its identity, its alarm states, its channels,
 * and a history of measurements drawn both as a chart and as a table. The constructor does all the
 * filling. One loop per channel builds table columns, channel rows and chart series, so index i
 * means the same channel in each. The rows of the measurement table are then fed into both views
 * before the chart is initialised. The two radio buttons choose which of two overlapping panels is
 * on top. Configuration forms open modally from the Configurer button, or at Load when direct
 * configuration was asked for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes.Devices;
using EVBEBEX;
using SOFT_BUSINESS;
using System.Windows;
using static ElvaLia.GraphicModule;
using InterfaceConfigurateur.Ressources;
using ElvaLia;
using System.Data;

namespace InterfaceConfigurateur
{
    public partial class FRM_etat_Appareil : Form
    {
        private Slave _appareil = null;
        String _cheminBDD = "";
        int _numPort = 0;
        IntPtr _handle = IntPtr.Zero;
        List<Slave> _appareils = new List<Slave>();
        List<ComputedFunction> _voiesCalculer = new List<ComputedFunction>();
        Appareils.Appareil _app = null;
        Boolean _config = false;
        Business _bus = null;
        int vitesse = 19200;


        /// <summary>
        /// Expects mesures to hold the date in column 0, in a form DateTime.Parse accepts, then one
        /// numeric column per channel, in channel order from column 1.
        /// </summary>
        public FRM_etat_Appareil(string baseLocation, Slave appareil, int numPort, IntPtr handle, List<Slave> appareils, List<ComputedFunction> voiesCalculer, DataTable mesures, bool accessDirectConfig, Business business, int vitesse)
        {
            InitializeComponent();
            // The "ON" and "OFF" keys added here are the names the alarm rows use later as
            // ImageKey.
            LV_alarmes.SmallImageList = new ImageList();
            LV_alarmes.SmallImageList.Images.Add("ON", Images.Ok);
            LV_alarmes.SmallImageList.Images.Add("OFF", Images.Cancel);

            this.vitesse = vitesse;
            _cheminBDD = baseLocation;
            _appareil = appareil;
            _numPort = numPort;
            _handle = handle;
            _appareils = appareils;
            _voiesCalculer = voiesCalculer;
            _config = accessDirectConfig;
            _bus = business;
            // _app is chosen by the runtime type of appareil; in this class it only supplies the
            // picture shown in PB_appareil.
            if (appareil is DeviceAdamMBus)         
                _app = new Appareils.Module_ADAM("COM1", 19200, 0, "", appareil as DeviceAdamMBus);
            else if (appareil is DeviceNornerenMBus)          
                _app = new Appareils.Poste_fixe_2004("COM1",0, "", 19200);

            _app.Designation = appareil.Name;
            PB_appareil.Image = _app.ImageAppareil;

            DesignModule.ChangerTheme(ref BTN_annuler, DesignModule.ThemeCouleur.Normal);
            DesignModule.ChangerTheme(ref BTN_configurer, DesignModule.ThemeCouleur.Normal);

            UCC_graph.Graphique.UtiliserZoomAuto();

            // The date column comes first so each value appended at 612 falls under its channel.
            // With 2 channels the columns are Date/Heure, Voie 1, Voie 2.
            LV_mesure.Columns.Add("Date/Heure", 120);
            LV_Voies.Items.Clear();
            for (int i = 0; i < appareil.Channels.Count; i++)
            {
                LV_mesure.Columns.Add("Voie " + (i + 1).ToString(), 60);

                Channel voie = appareil.Channels[i];
                // Row labels count from zero while measurement columns count from one, so row V0
                // matches column Voie 1.
                LV_Voies.Items.Add("V" + i.ToString());
                LV_Voies.Items[i].SubItems.Add(voie.FullName);
                LV_Voies.Items[i].SubItems.Add(voie.Sonde.ToString());
                LV_Voies.Items[i].SubItems.Add(voie.Unite);
                LV_Voies.Items[i].SubItems.Add(voie.UniteConv);
                LV_Voies.Items[i].SubItems.Add(voie.PlageMin.ToString()+"/"+voie.PlageMax.ToString());

                // Series are added in channel order, so ChartSeries[i] is channel i; the
                // measurement loop relies on this.
                Serie serie = new Serie(i);
                serie.NomVoie = voie.FullNameWithUnit;
                serie.TexteUnite = voie.FullNameWithUnit;
                serie.CouleurVoie = System.Drawing.Color.FromArgb(appareil.Channels[i].Color);
                serie.EchelleUnique = true;
                UCC_graph.Graphique.ChartSeries.Add(serie);
            }

            LV_alarmes.Items.Clear();
            // After Clear, item i is the row just added for alarm i.
            for (int i = 0; i < appareil.AlarmConfigList.Count; i++)
            {
                SOFT_BUSINESS.Classes.AlarmConfig p = appareil.AlarmConfigList[i];
                LV_alarmes.Items.Add(p.Name);
                LV_alarmes.Items[i].SubItems.Add(p.FullName);

                if (p.Active)
                    LV_alarmes.Items[i].ImageKey = "ON";
                else
                    LV_alarmes.Items[i].ImageKey = "OFF";
            }

            TXB_designation.Text = appareil.Name;
            TXB_numSeri.Text = appareil.Serialnumber;
            TXB_vSoft.Text = appareil.Version;


            LV_mesure.Items.Clear();   
            PointMesure point = new PointMesure();
            // Each row is added under its date string as key and found again by that key to append
            // values. For values 1.5 and 2 on two channels, i=1 fills Voie 1 and series 0, and i=2
            // fills Voie 2 and series 1.
            foreach (DataRow r in mesures.Rows)
            {
                DateTime date = DateTime.Parse(r.ItemArray[0].ToString());
                LV_mesure.Items.Add(date.ToString(), date.ToString(), 0);
                for (int i = 1; i < appareil.Channels.Count +1; i++)
                {
                    point.d = date;
                    point.p = Convert.ToSingle(r.ItemArray[i]);
                    // "0.####" keeps up to four decimals and drops trailing zeros: 2.50 gives
                    // "2.5", 3 gives "3".
                    LV_mesure.Items[date.ToString()].SubItems.Add(point.p.ToString("0.####"));
                    UCC_graph.Graphique.ChartSeries[i - 1].pointsEnregistres.Add(point);
                }
            }     

            // Runs once every series holds all its points.
            UCC_graph.InitialisationGraphique();
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BTN_configurer_Click(object sender, EventArgs e)
        {
            // An ADAM module has its own screen, as in Load.
            if (_appareil is DeviceAdamMBus)
            {
                // ShowDialog blocks until the ADAM form closes; the return keeps the PF2004 form
                // from opening as well.
                new FRM_configuration_Module_ADAM(_cheminBDD, (int)_appareil.Number, _numPort, _appareil, _appareils, _voiesCalculer, _bus, vitesse).ShowDialog();
                return;
            }
            FRM_configuration_PF2004 frm_etat_PF = new FRM_configuration_PF2004(this._appareil.Serialnumber,_cheminBDD, (int)_appareil.Number, _numPort, _handle, _appareils, _voiesCalculer, _appareil, vitesse);
            frm_etat_PF.ShowDialog();
        }

        /// <summary>
        /// Both panels share the same location and size. Checking the table button unchecks this
        /// one, so this handler also covers that case.
        /// </summary>
        private void RB_historiqueGraph_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_historiqueGraph.Checked)
            {
                PNL_graphique.BringToFront();                         
            }
            else
            {
                PNL_tableau.BringToFront();
            }
        }

        /// <summary>
        /// With _config set, the configuration form opens non-modally and this form closes at once.
        /// Other device types leave this form open.
        /// </summary>
        private void FRM_etat_PF2004_Load(object sender, EventArgs e)
        {
            if (_config)
            {
                if (_appareil is DeviceNornerenMBus)
                {
                    FRM_configuration_PF2004 frm = new FRM_configuration_PF2004(this._appareil.Serialnumber,_cheminBDD, (int)_appareil.Number, _numPort, _handle, _appareils, _voiesCalculer, _appareil, vitesse);
                    frm.Show();
                    this.Close();
                }
                else if (_appareil is DeviceAdamMBus)
                {
                    FRM_configuration_Module_ADAM frm = new FRM_configuration_Module_ADAM(_cheminBDD, (int)_appareil.Number, _numPort, _appareil, _appareils, _voiesCalculer, _bus, vitesse);
                    frm.Show();
                    this.Close();
                }
            }
        }

    }
}
