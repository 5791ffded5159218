using System.Windows.Forms;

namespace ElvaLia
{
    /// <summary>
    /// Contrôle qui héberge un graphique : la zone de tracé du graphique remplit tout le contrôle
    /// </summary>
    public class UserChartControl : UserControl
    {
        private Chart pGraphique = new Chart();

        public Chart Graphique
        {
            get { return this.pGraphique; }
        }

        public UserChartControl()
        {
            // Le graphique trace et teste les clics depuis l'origine de sa zone de tracé : elle reste en (0,0)
            this.Controls.Add(pGraphique.pictureBox_Chart);
        }

        // Premier tracé, une fois les séries remplies : séries affichées et leurs échelles, puis axes
        public void InitialisationGraphique()
        {
            pGraphique.MakeTabSelectedSeries();
            pGraphique.ChartInit();
            pGraphique.MiseAJourGraphique();
        }
    }
}
