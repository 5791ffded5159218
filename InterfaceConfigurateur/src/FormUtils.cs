using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SOFT_UTILS
{
    /// <summary>
    /// Recherche des contrôles d'une fenêtre, par nom ou par Tag (nom d'option de l'appareil)
    /// </summary>
    public static class FormUtils
    {
        /// <summary>
        /// Premier contrôle de ce nom parmi les descendants de racine, ou null
        /// </summary>
        public static Control FindControlByName(Control racine, string nom)
        {
            return racine.Controls.Find(nom, true).FirstOrDefault();
        }

        /// <summary>
        /// Descendants de racine dont le Tag nomme l'option ; un Tag peut en nommer plusieurs,
        /// séparées par '|' ("afficheurV1_1|afficheurV1_2"), espaces autour ignorés.
        /// </summary>
        public static Control[] FindControlByTag(Control racine, string nomOption)
        {
            List<Control> trouves = new List<Control>();
            foreach (Control c in racine.Controls)
            {
                if (c.Tag != null && c.Tag.ToString().Split('|').Any(t => t.Trim() == nomOption))
                    trouves.Add(c);
                trouves.AddRange(FindControlByTag(c, nomOption));
            }
            return trouves.ToArray();
        }

        /// <summary>
        /// Fenêtre de ce handle (fenêtre de la supervision), null si aucune
        /// </summary>
        public static Form FromHandle(IntPtr handle)
        {
            return Control.FromHandle(handle) as Form;
        }
    }
}
