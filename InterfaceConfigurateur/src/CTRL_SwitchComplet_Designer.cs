using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    partial class CTRL_SwitchComplet
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class. Only base.Dispose, which also disposes
            // the child switches still in Controls, has real work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CTRL_SwitchComplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CTRL_SwitchComplet";
            this.Size = new System.Drawing.Size(321, 115);
            this.Load += new System.EventHandler(this.CTRL_SwitchComplet_Load);
            this.Resize += new System.EventHandler(this.CTRL_SwitchComplet_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
