using System;
using System.Windows.Forms;

namespace SOFT_UTILS.RESSOURCES
{
    /* Contient les définitions d'un item contenu dans un conteneur de ressource
 * typiquement un item de combobox, ou un item de List ou de menu, ou de bouton
 * 
 * ces items s'afficheront à l'utilisateur en fonction d'un profil utilisateur détenant des restrictions et des libellés
 */
    public class RessourceItem : IDisposable
    {
        protected string key = "";
        protected object value = "";

        /// <summary>
        /// Key and Value are stored as given; null is accepted for either.
        /// </summary>
        public RessourceItem(string Key, object Value)
        {
            key = Key;
            value = Value;
        }

        /// <summary>
        /// permet de récupérer une clé d'une ressource
        /// </summary>
        public string Key
        {
            get { return key; }
        }
        /// <summary>
        /// permet de récupérer un objet sérialisé dans une ressource à le caster en tant qu'objet courant
        /// </summary>
        public object Value
        {
            get { return value; }
        }

        #region IDisposable Membres

        /// <summary>
        /// Only drops the reference: the value itself is not disposed, and Value returns null
        /// afterwards. Key is kept.
        /// </summary>
        public void Dispose()
        {
            if (value != null)
            {
                value = null;
            }
        }

        #endregion
    }

}
