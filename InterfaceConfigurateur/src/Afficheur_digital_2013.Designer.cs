using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/*
 * Contrôle d'affichage à base de segment
 */

namespace InterfaceConfigurateur
{
    partial class Afficheur_digital_2013
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BGW_dessin = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // BGW_dessin
            // 
            this.BGW_dessin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGW_dessin_DoWork);
            // 
            // Afficheur_digital_2013
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Afficheur_digital";
            this.Size = new System.Drawing.Size(304, 119);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Afficheur_digital_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker BGW_dessin;
    }
}
