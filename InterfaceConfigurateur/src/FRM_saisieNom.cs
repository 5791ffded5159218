using System;
using System.Windows.Forms;


namespace InterfaceConfigurateur
{
	#region Class FRM_saisieNom
	/// <summary>
	/// Fenêtre de saisie d'un nom
	/// </summary>
    internal partial class FRM_saisieNom : EVBEBEX.AlphaForms.ShadowForm
	{
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
		public FRM_saisieNom()
		{
			// 
			// Requis pour la prise en charge du Concepteur
			//
			InitializeComponent();
            // Must stay after InitializeComponent, which creates the controls handed to the
            // translation.
            Traduction.Traduire(this);
		}

        /// <summary>
        /// Action sur l'appui du bouton valider
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">évènement associé</param>
        private void BTN_valider_Click(object sender, System.EventArgs e)
        {
            // Set before Close, so ShowDialog returns OK to the caller; this is the only way it
            // tells Valider from Annuler.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Action sur l'appui du bouton annuler
        /// </summary>
        /// <param name="sender">objet émetteur</param>
        /// <param name="e">évènement associé</param>
        private void BTN_annuler_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
	}
	#endregion
}
