using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
	partial class FRM_mdp
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		internal System.Windows.Forms.Button BTN_valider;
		internal System.Windows.Forms.Button BTN_annuler;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label LBL_ancien;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.BTN_valider = new System.Windows.Forms.Button();
			this.BTN_annuler = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.LBL_ancien = new System.Windows.Forms.Label();
			this.NUD_ancien1 = new System.Windows.Forms.NumericUpDown();
			this.NUD_ancien2 = new System.Windows.Forms.NumericUpDown();
			this.NUD_ancien3 = new System.Windows.Forms.NumericUpDown();
			this.NUD_ancien4 = new System.Windows.Forms.NumericUpDown();
			this.NUD_nouveau4 = new System.Windows.Forms.NumericUpDown();
			this.NUD_nouveau3 = new System.Windows.Forms.NumericUpDown();
			this.NUD_nouveau2 = new System.Windows.Forms.NumericUpDown();
			this.NUD_nouveau1 = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau1)).BeginInit();
			this.SuspendLayout();
			// 
			// BTN_valider
			// 
			this.BTN_valider.BackColor = System.Drawing.Color.Transparent;
			this.BTN_valider.Image = global::InterfaceConfigurateur.Ressources.Images.Ok;
			this.BTN_valider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BTN_valider.Location = new System.Drawing.Point(308, 88);
			this.BTN_valider.Name = "BTN_valider";
			this.BTN_valider.Size = new System.Drawing.Size(64, 23);
			this.BTN_valider.TabIndex = 21;
			this.BTN_valider.Text = "Valider";
			this.BTN_valider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BTN_valider.UseVisualStyleBackColor = false;
			this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
			// 
			// BTN_annuler
			// 
			this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
			this.BTN_annuler.Image = global::InterfaceConfigurateur.Ressources.Images.Cancel;
			this.BTN_annuler.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BTN_annuler.Location = new System.Drawing.Point(18, 88);
			this.BTN_annuler.Name = "BTN_annuler";
			this.BTN_annuler.Size = new System.Drawing.Size(69, 23);
			this.BTN_annuler.TabIndex = 20;
			this.BTN_annuler.Text = "Annuler";
			this.BTN_annuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BTN_annuler.UseVisualStyleBackColor = false;
			this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.AliceBlue;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(15, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(139, 15);
			this.label1.TabIndex = 18;
			this.label1.Text = "Nouveau mot de passe :";
			// 
			// LBL_ancien
			// 
			this.LBL_ancien.AutoSize = true;
			this.LBL_ancien.BackColor = System.Drawing.Color.AliceBlue;
			this.LBL_ancien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_ancien.Location = new System.Drawing.Point(15, 34);
			this.LBL_ancien.Name = "LBL_ancien";
			this.LBL_ancien.Size = new System.Drawing.Size(127, 15);
			this.LBL_ancien.TabIndex = 17;
			this.LBL_ancien.Text = "Ancien mot de passe :";
			this.LBL_ancien.Visible = false;
			// 
			// NUD_ancien1
			// 
			this.NUD_ancien1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_ancien1.Location = new System.Drawing.Point(203, 32);
			this.NUD_ancien1.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_ancien1.Name = "NUD_ancien1";
			this.NUD_ancien1.Size = new System.Drawing.Size(38, 23);
			this.NUD_ancien1.TabIndex = 22;
			this.NUD_ancien1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_ancien1.Visible = false;
			this.NUD_ancien1.ValueChanged += new System.EventHandler(this.NUD_ancien_ValueChanged);
			// 
			// NUD_ancien2
			// 
			this.NUD_ancien2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_ancien2.Location = new System.Drawing.Point(247, 32);
			this.NUD_ancien2.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_ancien2.Name = "NUD_ancien2";
			this.NUD_ancien2.Size = new System.Drawing.Size(38, 23);
			this.NUD_ancien2.TabIndex = 23;
			this.NUD_ancien2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_ancien2.Visible = false;
			this.NUD_ancien2.ValueChanged += new System.EventHandler(this.NUD_ancien_ValueChanged);
			// 
			// NUD_ancien3
			// 
			this.NUD_ancien3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_ancien3.Location = new System.Drawing.Point(291, 32);
			this.NUD_ancien3.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_ancien3.Name = "NUD_ancien3";
			this.NUD_ancien3.Size = new System.Drawing.Size(38, 23);
			this.NUD_ancien3.TabIndex = 24;
			this.NUD_ancien3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_ancien3.Visible = false;
			this.NUD_ancien3.ValueChanged += new System.EventHandler(this.NUD_ancien_ValueChanged);
			// 
			// NUD_ancien4
			// 
			this.NUD_ancien4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_ancien4.Location = new System.Drawing.Point(334, 32);
			this.NUD_ancien4.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_ancien4.Name = "NUD_ancien4";
			this.NUD_ancien4.Size = new System.Drawing.Size(38, 23);
			this.NUD_ancien4.TabIndex = 25;
			this.NUD_ancien4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_ancien4.Visible = false;
			this.NUD_ancien4.ValueChanged += new System.EventHandler(this.NUD_ancien_ValueChanged);
			// 
			// NUD_nouveau4
			// 
			this.NUD_nouveau4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_nouveau4.Location = new System.Drawing.Point(334, 54);
			this.NUD_nouveau4.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_nouveau4.Name = "NUD_nouveau4";
			this.NUD_nouveau4.Size = new System.Drawing.Size(38, 23);
			this.NUD_nouveau4.TabIndex = 29;
			this.NUD_nouveau4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_nouveau4.ValueChanged += new System.EventHandler(this.NUD_nouveau_ValueChanged);
			// 
			// NUD_nouveau3
			// 
			this.NUD_nouveau3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_nouveau3.Location = new System.Drawing.Point(291, 54);
			this.NUD_nouveau3.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_nouveau3.Name = "NUD_nouveau3";
			this.NUD_nouveau3.Size = new System.Drawing.Size(38, 23);
			this.NUD_nouveau3.TabIndex = 28;
			this.NUD_nouveau3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_nouveau3.ValueChanged += new System.EventHandler(this.NUD_nouveau_ValueChanged);
			// 
			// NUD_nouveau2
			// 
			this.NUD_nouveau2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_nouveau2.Location = new System.Drawing.Point(247, 54);
			this.NUD_nouveau2.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_nouveau2.Name = "NUD_nouveau2";
			this.NUD_nouveau2.Size = new System.Drawing.Size(38, 23);
			this.NUD_nouveau2.TabIndex = 27;
			this.NUD_nouveau2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_nouveau2.ValueChanged += new System.EventHandler(this.NUD_nouveau_ValueChanged);
			// 
			// NUD_nouveau1
			// 
			this.NUD_nouveau1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_nouveau1.Location = new System.Drawing.Point(203, 54);
			this.NUD_nouveau1.Maximum = new decimal(new int[] {
									9,
									0,
									0,
									0});
			this.NUD_nouveau1.Name = "NUD_nouveau1";
			this.NUD_nouveau1.Size = new System.Drawing.Size(38, 23);
			this.NUD_nouveau1.TabIndex = 26;
			this.NUD_nouveau1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_nouveau1.ValueChanged += new System.EventHandler(this.NUD_nouveau_ValueChanged);
			// 
			// FRM_mdp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Fuchsia;
			this.ClientSize = new System.Drawing.Size(391, 131);
			this.ControlBox = false;
			this.Controls.Add(this.NUD_nouveau4);
			this.Controls.Add(this.NUD_nouveau3);
			this.Controls.Add(this.NUD_nouveau2);
			this.Controls.Add(this.NUD_nouveau1);
			this.Controls.Add(this.NUD_ancien4);
			this.Controls.Add(this.NUD_ancien3);
			this.Controls.Add(this.NUD_ancien2);
			this.Controls.Add(this.NUD_ancien1);
			this.Controls.Add(this.BTN_valider);
			this.Controls.Add(this.BTN_annuler);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LBL_ancien);
			this.CouleurBarreBottom = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
			this.CouleurBarreMid = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
			this.CouleurBarreTop = System.Drawing.Color.LightSteelBlue;
			this.CouleurFondBottom = System.Drawing.Color.AliceBlue;
			this.DoubleBuffered = true;
			this.LargeurContours = 2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FRM_mdp";
			this.PoliceTitre = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.RayonContours = 1;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Mot de passe";
			this.TexteTitre = "Mot de passe";
			this.TransparencyKey = System.Drawing.Color.Pink;
			this.Controls.SetChildIndex(this.LBL_ancien, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.BTN_annuler, 0);
			this.Controls.SetChildIndex(this.BTN_valider, 0);
			this.Controls.SetChildIndex(this.NUD_ancien1, 0);
			this.Controls.SetChildIndex(this.NUD_ancien2, 0);
			this.Controls.SetChildIndex(this.NUD_ancien3, 0);
			this.Controls.SetChildIndex(this.NUD_ancien4, 0);
			this.Controls.SetChildIndex(this.NUD_nouveau1, 0);
			this.Controls.SetChildIndex(this.NUD_nouveau2, 0);
			this.Controls.SetChildIndex(this.NUD_nouveau3, 0);
			this.Controls.SetChildIndex(this.NUD_nouveau4, 0);
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ancien4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_nouveau1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.NumericUpDown NUD_ancien1;
		private System.Windows.Forms.NumericUpDown NUD_ancien2;
		private System.Windows.Forms.NumericUpDown NUD_ancien3;
		private System.Windows.Forms.NumericUpDown NUD_ancien4;
		private System.Windows.Forms.NumericUpDown NUD_nouveau4;
		private System.Windows.Forms.NumericUpDown NUD_nouveau3;
		private System.Windows.Forms.NumericUpDown NUD_nouveau2;
		private System.Windows.Forms.NumericUpDown NUD_nouveau1;
	}
}
