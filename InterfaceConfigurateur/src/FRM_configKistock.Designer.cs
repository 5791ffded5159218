using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    partial class FRM_configKistock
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_titre = new System.Windows.Forms.Label();
            this.LV_config = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // LBL_titre
            // 
            this.LBL_titre.AutoSize = true;
            this.LBL_titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_titre.Location = new System.Drawing.Point(13, 13);
            this.LBL_titre.Name = "LBL_titre";
            this.LBL_titre.Size = new System.Drawing.Size(166, 17);
            this.LBL_titre.TabIndex = 0;
            this.LBL_titre.Text = "Charger configuration";
            // 
            // LV_config
            // 
            this.LV_config.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.LV_config.FullRowSelect = true;
            this.LV_config.GridLines = true;
            this.LV_config.Location = new System.Drawing.Point(16, 41);
            this.LV_config.MultiSelect = false;
            this.LV_config.Name = "LV_config";
            this.LV_config.Size = new System.Drawing.Size(613, 243);
            this.LV_config.TabIndex = 1;
            this.LV_config.UseCompatibleStateImageBehavior = false;
            this.LV_config.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nom";
            this.columnHeader1.Width = 179;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 133;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "N° de série";
            this.columnHeader3.Width = 106;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date de création";
            this.columnHeader4.Width = 163;
            // 
            // BTN_valider
            // 
            this.BTN_valider.Location = new System.Drawing.Point(555, 290);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 2;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Location = new System.Drawing.Point(474, 290);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 3;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = " ";
            this.columnHeader5.Width = 0;
            // 
            // FRM_configKistock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(641, 325);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.LV_config);
            this.Controls.Add(this.LBL_titre);
            this.Name = "FRM_configKistock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Charger configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBL_titre;
        /// <summary>
        /// MultiSelect is off and FullRowSelect is on, so SelectedItems[0] is the single chosen
        /// row.
        /// </summary>
        private System.Windows.Forms.ListView LV_config;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
        /// <summary>
        /// Width 0 hides this column, which holds the full file path read back when Valider is
        /// clicked.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
