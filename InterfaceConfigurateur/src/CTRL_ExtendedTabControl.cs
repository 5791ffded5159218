using System.Collections.Generic;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// TabControl avec une propriété pour ajouter/enlever des TabPages
    /// </summary>
    public class CTRL_ExtendedTabControl : TabControl
    {
        #region Champs privés

        private List<TabPage> _tabPages;

        #endregion

        #region Propriétés publiques

        /// <summary>
        /// Toutes les TabPages, qu'elles soient visibles ou non
        /// </summary>
        public List<TabPage> AllTabpages
        {
            get
            {
                return _tabPages;
            }
        }

        #endregion

        #region Constructeurs

        public CTRL_ExtendedTabControl()
            : base()
        {
            _tabPages = new List<TabPage>();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Cacher une tab page, par défaut elle est visible
        /// </summary>
        public void CacherTabPage(int index)
        {
            if (TabPages.Count > index)
            {
                // The record is completed from the visible pages just before the removal; pages
                // already recorded, including those hidden earlier, keep their slot.
                foreach (TabPage tp in this.TabPages)
                {
                    if (!_tabPages.Contains(tp))
                    {
                        _tabPages.Add(tp);
                    }
                }

                TabPages.RemoveAt(index);
            }
        }

        /// <summary>
        /// Afficher une tab page précédemment cachée
        /// </summary>
        public void AfficherTabPage(int index)
        {
            if(_tabPages.Count > index)
            {
                // Reinserting at the same index puts the page back where the record says it was;
                // the record itself is not changed here.
                TabPages.Insert(index, _tabPages[index]);
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Empêcher de sélectionner une tab page désactivée
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            // With an index of -1 neither branch runs, so base.OnSelecting is skipped and
            // Selecting handlers are not raised.
            if(e.TabPageIndex > -1) // winform peut faire appel à cette méthode avec un index de -1...
            {
                TabPage page = this.TabPages[e.TabPageIndex];

                if (!page.Enabled)
                {
                    // Cancelling without calling base keeps Selecting handlers from ever seeing a
                    // disabled page.
                    e.Cancel = true;
                }
                else
                {
                    base.OnSelecting(e);
                }
            }
        }

        #endregion
    }
}
