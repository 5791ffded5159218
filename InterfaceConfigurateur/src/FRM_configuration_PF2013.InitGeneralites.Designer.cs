using System;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
	public partial class FRM_configuration_PF2013 : System.Windows.Forms.Form
	{
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_configuration_PF2013));
			//
			// BTN_testV2
			//
			this.BTN_testV2.Name = "BTN_testV2";
			this.BTN_testV2.Size = new System.Drawing.Size(95, 23);
			this.BTN_testV2.TabIndex = 17;
			this.BTN_testV2.Text = "Test";
			this.BTN_testV2.UseVisualStyleBackColor = true;
			this.BTN_testV2.Click += new System.EventHandler(this.BTN_test_Click);
			//
			// LBL_fixeTypeES2
			//
			this.LBL_fixeTypeES2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_fixeTypeES2.Location = new System.Drawing.Point(9, 24);
			this.LBL_fixeTypeES2.Name = "LBL_fixeTypeES2";
			this.LBL_fixeTypeES2.Size = new System.Drawing.Size(125, 15);
			this.LBL_fixeTypeES2.TabIndex = 14;
			this.LBL_fixeTypeES2.Tag = "TypeSortie2";
			this.LBL_fixeTypeES2.Text = "Type :";
			this.LBL_fixeTypeES2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_fixeTypeES2.Visible = false;
			//
			// label93
			//
			this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label93.Location = new System.Drawing.Point(21, 23);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(112, 15);
			this.label93.TabIndex = 16;
			this.label93.Tag = "selectV2";
			this.label93.Text = "Sélectionner :";
			this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label93.Visible = false;
			//
			// RB_OFF_ESv2
			//
			this.RB_OFF_ESv2.AutoSize = true;
			this.RB_OFF_ESv2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_OFF_ESv2.Location = new System.Drawing.Point(190, 22);
			this.RB_OFF_ESv2.Name = "RB_OFF_ESv2";
			this.RB_OFF_ESv2.Size = new System.Drawing.Size(48, 19);
			this.RB_OFF_ESv2.TabIndex = 13;
			this.RB_OFF_ESv2.Tag = "selectV2";
			this.RB_OFF_ESv2.Text = "OFF";
			this.RB_OFF_ESv2.UseVisualStyleBackColor = true;
			this.RB_OFF_ESv2.Visible = false;
			//
			// RB_ON_ESv2
			//
			this.RB_ON_ESv2.AutoSize = true;
			this.RB_ON_ESv2.Checked = true;
			this.RB_ON_ESv2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_ON_ESv2.Location = new System.Drawing.Point(140, 22);
			this.RB_ON_ESv2.Name = "RB_ON_ESv2";
			this.RB_ON_ESv2.Size = new System.Drawing.Size(43, 19);
			this.RB_ON_ESv2.TabIndex = 12;
			this.RB_ON_ESv2.TabStop = true;
			this.RB_ON_ESv2.Tag = "selectV2";
			this.RB_ON_ESv2.Text = "ON";
			this.RB_ON_ESv2.UseVisualStyleBackColor = true;
			this.RB_ON_ESv2.Visible = false;
			this.RB_ON_ESv2.CheckedChanged += new System.EventHandler(this.RB_onES_CheckedChanged);
			//
			// LBL_UmaxV2
			//
			this.LBL_UmaxV2.AutoSize = true;
			this.LBL_UmaxV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UmaxV2.Location = new System.Drawing.Point(480, 52);
			this.LBL_UmaxV2.Name = "LBL_UmaxV2";
			this.LBL_UmaxV2.Size = new System.Drawing.Size(48, 15);
			this.LBL_UmaxV2.TabIndex = 5;
			this.LBL_UmaxV2.Tag = "maxSortieV2";
			this.LBL_UmaxV2.Text = "Aucune";
			this.LBL_UmaxV2.Visible = false;
			this.LBL_UmaxV2.TextChanged += new System.EventHandler(this.LBL_UmaxV2_TextChanged);
			//
			// LBL_UminV2
			//
			this.LBL_UminV2.AutoSize = true;
			this.LBL_UminV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UminV2.Location = new System.Drawing.Point(480, 24);
			this.LBL_UminV2.Name = "LBL_UminV2";
			this.LBL_UminV2.Size = new System.Drawing.Size(48, 15);
			this.LBL_UminV2.TabIndex = 5;
			this.LBL_UminV2.Tag = "minSortieV2";
			this.LBL_UminV2.Text = "Aucune";
			this.LBL_UminV2.Visible = false;
			this.LBL_UminV2.TextChanged += new System.EventHandler(this.LBL_UminV2_TextChanged);
			//
			// NUD_maxV2
			//
			this.NUD_maxV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_maxV2.Location = new System.Drawing.Point(344, 49);
			this.NUD_maxV2.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_maxV2.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_maxV2.Name = "NUD_maxV2";
			this.NUD_maxV2.Size = new System.Drawing.Size(120, 21);
			this.NUD_maxV2.TabIndex = 3;
			this.NUD_maxV2.Tag = "maxSortieV2";
			this.NUD_maxV2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_maxV2.Visible = false;
			//
			// NUD_minV2
			//
			this.NUD_minV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_minV2.Location = new System.Drawing.Point(344, 20);
			this.NUD_minV2.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_minV2.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_minV2.Name = "NUD_minV2";
			this.NUD_minV2.Size = new System.Drawing.Size(120, 21);
			this.NUD_minV2.TabIndex = 2;
			this.NUD_minV2.Tag = "minSortieV2";
			this.NUD_minV2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_minV2.Visible = false;
			//
			// label80
			//
			this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label80.Location = new System.Drawing.Point(245, 50);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(87, 15);
			this.label80.TabIndex = 1;
			this.label80.Tag = "maxSortieV2";
			this.label80.Text = "Maximum :";
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label80.Visible = false;
			//
			// label81
			//
			this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label81.Location = new System.Drawing.Point(245, 21);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(87, 15);
			this.label81.TabIndex = 0;
			this.label81.Tag = "minSortieV2";
			this.label81.Text = "Minimum :";
			this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label81.Visible = false;
			//
			// GB_sortieV3
			//
			this.GB_sortieV3.Controls.Add(this.CMB_typeES3);
			this.GB_sortieV3.Controls.Add(this.BTN_testV3);
			this.GB_sortieV3.Controls.Add(this.LBL_fixeTypeES3);
			this.GB_sortieV3.Controls.Add(this.label95);
			this.GB_sortieV3.Controls.Add(this.RB_OFF_ESv3);
			this.GB_sortieV3.Controls.Add(this.RB_ON_ESv3);
			this.GB_sortieV3.Controls.Add(this.LBL_UmaxV3);
			this.GB_sortieV3.Controls.Add(this.LBL_UminV3);
			this.GB_sortieV3.Controls.Add(this.NUD_maxV3);
			this.GB_sortieV3.Controls.Add(this.NUD_minV3);
			this.GB_sortieV3.Controls.Add(this.label88);
			this.GB_sortieV3.Controls.Add(this.label89);
			this.GB_sortieV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_sortieV3.Location = new System.Drawing.Point(3, 451);
			this.GB_sortieV3.Name = "GB_sortieV3";
			this.GB_sortieV3.Size = new System.Drawing.Size(563, 75);
			this.GB_sortieV3.TabIndex = 4;
			this.GB_sortieV3.TabStop = false;
			this.GB_sortieV3.Tag = "minSortieV3|maxSortieV3|TypeSortie3";
			this.GB_sortieV3.Text = "Sortie analogique voie 3";
			this.GB_sortieV3.Visible = false;
			//
			// CMB_typeES3
			//
			this.CMB_typeES3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_typeES3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CMB_typeES3.FormattingEnabled = true;
			this.CMB_typeES3.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V"});
			this.CMB_typeES3.Location = new System.Drawing.Point(140, 24);
			this.CMB_typeES3.Name = "CMB_typeES3";
			this.CMB_typeES3.Size = new System.Drawing.Size(95, 23);
			this.CMB_typeES3.TabIndex = 19;
			this.CMB_typeES3.Tag = "TypeSortie3";
			this.CMB_typeES3.Visible = false;
			//
			// BTN_testV3
			//
			this.BTN_testV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_testV3.Location = new System.Drawing.Point(140, 50);
			this.BTN_testV3.Name = "BTN_testV3";
			this.BTN_testV3.Size = new System.Drawing.Size(95, 23);
			this.BTN_testV3.TabIndex = 17;
			this.BTN_testV3.Text = "Test";
			this.BTN_testV3.UseVisualStyleBackColor = true;
			this.BTN_testV3.Click += new System.EventHandler(this.BTN_test_Click);
			//
			// LBL_fixeTypeES3
			//
			this.LBL_fixeTypeES3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_fixeTypeES3.Location = new System.Drawing.Point(9, 26);
			this.LBL_fixeTypeES3.Name = "LBL_fixeTypeES3";
			this.LBL_fixeTypeES3.Size = new System.Drawing.Size(125, 15);
			this.LBL_fixeTypeES3.TabIndex = 18;
			this.LBL_fixeTypeES3.Tag = "TypeSortie3";
			this.LBL_fixeTypeES3.Text = "Type :";
			this.LBL_fixeTypeES3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_fixeTypeES3.Visible = false;
			//
			// label95
			//
			this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label95.Location = new System.Drawing.Point(24, 25);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(109, 15);
			this.label95.TabIndex = 16;
			this.label95.Tag = "selectV3";
			this.label95.Text = "Sélectionner :";
			this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label95.Visible = false;
			//
			// RB_OFF_ESv3
			//
			this.RB_OFF_ESv3.AutoSize = true;
			this.RB_OFF_ESv3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_OFF_ESv3.Location = new System.Drawing.Point(190, 24);
			this.RB_OFF_ESv3.Name = "RB_OFF_ESv3";
			this.RB_OFF_ESv3.Size = new System.Drawing.Size(48, 19);
			this.RB_OFF_ESv3.TabIndex = 13;
			this.RB_OFF_ESv3.Tag = "selectV3";
			this.RB_OFF_ESv3.Text = "OFF";
			this.RB_OFF_ESv3.UseVisualStyleBackColor = true;
			this.RB_OFF_ESv3.Visible = false;
			//
			// RB_ON_ESv3
			//
			this.RB_ON_ESv3.AutoSize = true;
			this.RB_ON_ESv3.Checked = true;
			this.RB_ON_ESv3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_ON_ESv3.Location = new System.Drawing.Point(140, 24);
			this.RB_ON_ESv3.Name = "RB_ON_ESv3";
			this.RB_ON_ESv3.Size = new System.Drawing.Size(43, 19);
			this.RB_ON_ESv3.TabIndex = 12;
			this.RB_ON_ESv3.TabStop = true;
			this.RB_ON_ESv3.Tag = "selectV3";
			this.RB_ON_ESv3.Text = "ON";
			this.RB_ON_ESv3.UseVisualStyleBackColor = true;
			this.RB_ON_ESv3.Visible = false;
			this.RB_ON_ESv3.CheckedChanged += new System.EventHandler(this.RB_onES_CheckedChanged);
			//
			// LBL_UmaxV3
			//
			this.LBL_UmaxV3.AutoSize = true;
			this.LBL_UmaxV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UmaxV3.Location = new System.Drawing.Point(479, 52);
			this.LBL_UmaxV3.Name = "LBL_UmaxV3";
			this.LBL_UmaxV3.Size = new System.Drawing.Size(48, 15);
			this.LBL_UmaxV3.TabIndex = 5;
			this.LBL_UmaxV3.Tag = "maxSortieV3";
			this.LBL_UmaxV3.Text = "Aucune";
			this.LBL_UmaxV3.Visible = false;
			this.LBL_UmaxV3.TextChanged += new System.EventHandler(this.LBL_UmaxV3_TextChanged);
			//
			// LBL_UminV3
			//
			this.LBL_UminV3.AutoSize = true;
			this.LBL_UminV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UminV3.Location = new System.Drawing.Point(479, 24);
			this.LBL_UminV3.Name = "LBL_UminV3";
			this.LBL_UminV3.Size = new System.Drawing.Size(48, 15);
			this.LBL_UminV3.TabIndex = 5;
			this.LBL_UminV3.Tag = "minSortieV3";
			this.LBL_UminV3.Text = "Aucune";
			this.LBL_UminV3.Visible = false;
			this.LBL_UminV3.TextChanged += new System.EventHandler(this.LBL_UminV3_TextChanged);
			//
			// NUD_maxV3
			//
			this.NUD_maxV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_maxV3.Location = new System.Drawing.Point(344, 50);
			this.NUD_maxV3.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_maxV3.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_maxV3.Name = "NUD_maxV3";
			this.NUD_maxV3.Size = new System.Drawing.Size(120, 21);
			this.NUD_maxV3.TabIndex = 3;
			this.NUD_maxV3.Tag = "maxSortieV3";
			this.NUD_maxV3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_maxV3.Visible = false;
			//
			// NUD_minV3
			//
			this.NUD_minV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_minV3.Location = new System.Drawing.Point(344, 21);
			this.NUD_minV3.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_minV3.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_minV3.Name = "NUD_minV3";
			this.NUD_minV3.Size = new System.Drawing.Size(120, 21);
			this.NUD_minV3.TabIndex = 2;
			this.NUD_minV3.Tag = "minSortieV3";
			this.NUD_minV3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_minV3.Visible = false;
			//
			// label88
			//
			this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label88.Location = new System.Drawing.Point(245, 51);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(84, 15);
			this.label88.TabIndex = 1;
			this.label88.Tag = "maxSortieV3";
			this.label88.Text = "Maximum :";
			this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label88.Visible = false;
			//
			// label89
			//
			this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label89.Location = new System.Drawing.Point(248, 23);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(81, 15);
			this.label89.TabIndex = 0;
			this.label89.Tag = "minSortieV3";
			this.label89.Text = "Minimum :";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label89.Visible = false;
			//
			// GB_sortieV4
			//
			this.GB_sortieV4.Controls.Add(this.label105);
			this.GB_sortieV4.Controls.Add(this.CMB_typeES4);
			this.GB_sortieV4.Controls.Add(this.BTN_testV4);
			this.GB_sortieV4.Controls.Add(this.LBL_fixeTypeES4);
			this.GB_sortieV4.Controls.Add(this.label101);
			this.GB_sortieV4.Controls.Add(this.RB_OFF_ESv4);
			this.GB_sortieV4.Controls.Add(this.RB_ON_ESv4);
			this.GB_sortieV4.Controls.Add(this.LBL_UmaxV4);
			this.GB_sortieV4.Controls.Add(this.LBL_UminV4);
			this.GB_sortieV4.Controls.Add(this.NUD_maxV4);
			this.GB_sortieV4.Controls.Add(this.NUD_minV4);
			this.GB_sortieV4.Controls.Add(this.label106);
			this.GB_sortieV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_sortieV4.Location = new System.Drawing.Point(3, 532);
			this.GB_sortieV4.Name = "GB_sortieV4";
			this.GB_sortieV4.Size = new System.Drawing.Size(563, 100);
			this.GB_sortieV4.TabIndex = 5;
			this.GB_sortieV4.TabStop = false;
			this.GB_sortieV4.Tag = "minSortieV4|maxSortieV4|TypeSortie4";
			this.GB_sortieV4.Text = "Sortie analogique voie 4";
			this.GB_sortieV4.Visible = false;
			//
			// label105
			//
			this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label105.Location = new System.Drawing.Point(240, 52);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(93, 15);
			this.label105.TabIndex = 22;
			this.label105.Tag = "maxEntreV2";
			this.label105.Text = "Maximum :";
			this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label105.Visible = false;
			//
			// CMB_typeES4
			//
			this.CMB_typeES4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_typeES4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CMB_typeES4.FormattingEnabled = true;
			this.CMB_typeES4.Items.AddRange(new object[] {
            "4 - 20 mA",
            "0 - 20 mA",
            "0 - 10 V",
            "0 - 5 V"});
			this.CMB_typeES4.Location = new System.Drawing.Point(140, 22);
			this.CMB_typeES4.Name = "CMB_typeES4";
			this.CMB_typeES4.Size = new System.Drawing.Size(95, 23);
			this.CMB_typeES4.TabIndex = 21;
			this.CMB_typeES4.Tag = "TypeSortie4";
			this.CMB_typeES4.Visible = false;
			//
			// BTN_testV4
			//
			this.BTN_testV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_testV4.Location = new System.Drawing.Point(140, 51);
			this.BTN_testV4.Name = "BTN_testV4";
			this.BTN_testV4.Size = new System.Drawing.Size(95, 23);
			this.BTN_testV4.TabIndex = 18;
			this.BTN_testV4.Text = "Test";
			this.BTN_testV4.UseVisualStyleBackColor = true;
			this.BTN_testV4.Click += new System.EventHandler(this.BTN_test_Click);
			//
			// LBL_fixeTypeES4
			//
			this.LBL_fixeTypeES4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_fixeTypeES4.Location = new System.Drawing.Point(9, 24);
			this.LBL_fixeTypeES4.Name = "LBL_fixeTypeES4";
			this.LBL_fixeTypeES4.Size = new System.Drawing.Size(125, 15);
			this.LBL_fixeTypeES4.TabIndex = 20;
			this.LBL_fixeTypeES4.Tag = "TypeSortie4";
			this.LBL_fixeTypeES4.Text = "Type :";
			this.LBL_fixeTypeES4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_fixeTypeES4.Visible = false;
			//
			// label101
			//
			this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label101.Location = new System.Drawing.Point(21, 24);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(112, 15);
			this.label101.TabIndex = 16;
			this.label101.Tag = "selectV4";
			this.label101.Text = "Sélectionner :";
			this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label101.Visible = false;
			//
			// RB_OFF_ESv4
			//
			this.RB_OFF_ESv4.AutoSize = true;
			this.RB_OFF_ESv4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_OFF_ESv4.Location = new System.Drawing.Point(190, 23);
			this.RB_OFF_ESv4.Name = "RB_OFF_ESv4";
			this.RB_OFF_ESv4.Size = new System.Drawing.Size(48, 19);
			this.RB_OFF_ESv4.TabIndex = 13;
			this.RB_OFF_ESv4.Tag = "selectV4";
			this.RB_OFF_ESv4.Text = "OFF";
			this.RB_OFF_ESv4.UseVisualStyleBackColor = true;
			this.RB_OFF_ESv4.Visible = false;
			//
			// RB_ON_ESv4
			//
			this.RB_ON_ESv4.AutoSize = true;
			this.RB_ON_ESv4.Checked = true;
			this.RB_ON_ESv4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_ON_ESv4.Location = new System.Drawing.Point(140, 23);
			this.RB_ON_ESv4.Name = "RB_ON_ESv4";
			this.RB_ON_ESv4.Size = new System.Drawing.Size(43, 19);
			this.RB_ON_ESv4.TabIndex = 12;
			this.RB_ON_ESv4.TabStop = true;
			this.RB_ON_ESv4.Tag = "selectV4";
			this.RB_ON_ESv4.Text = "ON";
			this.RB_ON_ESv4.UseVisualStyleBackColor = true;
			this.RB_ON_ESv4.Visible = false;
			this.RB_ON_ESv4.CheckedChanged += new System.EventHandler(this.RB_onES_CheckedChanged);
			//
			// LBL_UmaxV4
			//
			this.LBL_UmaxV4.AutoSize = true;
			this.LBL_UmaxV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UmaxV4.Location = new System.Drawing.Point(479, 51);
			this.LBL_UmaxV4.Name = "LBL_UmaxV4";
			this.LBL_UmaxV4.Size = new System.Drawing.Size(48, 15);
			this.LBL_UmaxV4.TabIndex = 5;
			this.LBL_UmaxV4.Tag = "maxSortieV4";
			this.LBL_UmaxV4.Text = "Aucune";
			this.LBL_UmaxV4.Visible = false;
			//
			// LBL_UminV4
			//
			this.LBL_UminV4.AutoSize = true;
			this.LBL_UminV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_UminV4.Location = new System.Drawing.Point(479, 24);
			this.LBL_UminV4.Name = "LBL_UminV4";
			this.LBL_UminV4.Size = new System.Drawing.Size(48, 15);
			this.LBL_UminV4.TabIndex = 5;
			this.LBL_UminV4.Tag = "minSortieV4";
			this.LBL_UminV4.Text = "Aucune";
			this.LBL_UminV4.Visible = false;
			//
			// NUD_maxV4
			//
			this.NUD_maxV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_maxV4.Location = new System.Drawing.Point(344, 49);
			this.NUD_maxV4.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_maxV4.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_maxV4.Name = "NUD_maxV4";
			this.NUD_maxV4.Size = new System.Drawing.Size(120, 21);
			this.NUD_maxV4.TabIndex = 3;
			this.NUD_maxV4.Tag = "maxSortieV4";
			this.NUD_maxV4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_maxV4.Visible = false;
			//
			// NUD_minV4
			//
			this.NUD_minV4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_minV4.Location = new System.Drawing.Point(344, 21);
			this.NUD_minV4.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.NUD_minV4.Minimum = new decimal(new int[] {1000000, 0, 0, -2147483648});
			this.NUD_minV4.Name = "NUD_minV4";
			this.NUD_minV4.Size = new System.Drawing.Size(120, 21);
			this.NUD_minV4.TabIndex = 2;
			this.NUD_minV4.Tag = "minSortieV4";
			this.NUD_minV4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_minV4.Visible = false;
			//
			// label106
			//
			this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label106.Location = new System.Drawing.Point(252, 23);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(81, 15);
			this.label106.TabIndex = 0;
			this.label106.Tag = "minSortieV4";
			this.label106.Text = "Minimum :";
			this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label106.Visible = false;
			
			this.PNL_Generalite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_Generalite.BackGradientColor1 = System.Drawing.Color.White;
			this.PNL_Generalite.BackGradientColor2 = System.Drawing.Color.White;
			this.PNL_Generalite.BorderColor = System.Drawing.Color.LightSteelBlue;
			this.PNL_Generalite.BorderWidth = 2;
			this.PNL_Generalite.Controls.Add(this.FLP_gen);
			this.PNL_Generalite.Image = null;
			this.PNL_Generalite.Location = new System.Drawing.Point(118, 184);
			this.PNL_Generalite.Name = "PNL_Generalite";
			this.PNL_Generalite.RayonArc = 1F;
			this.PNL_Generalite.Shadow = false;
			this.PNL_Generalite.Sizable = false;
			this.PNL_Generalite.Size = new System.Drawing.Size(582, 521);
			this.PNL_Generalite.TabIndex = 16;
			this.PNL_Generalite.Title = "Generalités";
			this.PNL_Generalite.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
			this.PNL_Generalite.TitleBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
			this.PNL_Generalite.TitleFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PNL_Generalite.TitleForeColor = System.Drawing.Color.WhiteSmoke;
			this.PNL_Generalite.TitleMidColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(102)))), ((int)(((byte)(180)))));
			this.PNL_Generalite.TitleTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			
			this.FLP_gen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FLP_gen.BackColor = System.Drawing.Color.White;
			this.FLP_gen.Controls.Add(this.GB_affichage);
			this.FLP_gen.Controls.Add(this.GB_clavier);
			this.FLP_gen.Controls.Add(this.GB_options);
			this.FLP_gen.Controls.Add(this.GB_dateHeure);
			this.FLP_gen.Controls.Add(this.GB_sonde1);
			this.FLP_gen.Controls.Add(this.GB_sonde2);
			this.FLP_gen.Controls.Add(this.GB_module);
			this.FLP_gen.Controls.Add(this.GB_typeEntree);
			this.FLP_gen.Controls.Add(this.GB_switch);
			this.FLP_gen.Controls.Add(this.GB_SortieAnalog);
			this.FLP_gen.Controls.Add(this.GB_typeThermocouple);
			this.FLP_gen.Location = new System.Drawing.Point(9, 35);
			this.FLP_gen.Name = "FLP_gen";
			this.FLP_gen.Size = new System.Drawing.Size(566, 480);
			this.FLP_gen.TabIndex = 10;
			
			this.GB_affichage.Controls.Add(this.comboBox1);
			this.GB_affichage.Controls.Add(this.NUD_lum);
			this.GB_affichage.Controls.Add(this.label138);
			this.GB_affichage.Controls.Add(this.LBL_fixeRetroEclairage);
			this.GB_affichage.Controls.Add(this.NUD_contraste);
			this.GB_affichage.Controls.Add(this.LBL_fixeContraste);
			this.GB_affichage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_affichage.Location = new System.Drawing.Point(3, 0);
			this.GB_affichage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_affichage.Name = "GB_affichage";
			this.GB_affichage.Size = new System.Drawing.Size(277, 108);
			this.GB_affichage.TabIndex = 2;
			this.GB_affichage.TabStop = false;
			this.GB_affichage.Tag = "RetroEclairage|Contraste";
			this.GB_affichage.Text = "Affichage";
			this.GB_affichage.Visible = false;
			this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "Off",
            "10s",
            "30s",
            "60s",
            "Permanent"});
			this.comboBox1.Location = new System.Drawing.Point(107, 19);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(159, 23);
			this.comboBox1.TabIndex = 10;
			this.comboBox1.Tag = "DureeRetroEclairage";
			this.comboBox1.Visible = false;
			//
			// NUD_lum
			//
			this.NUD_lum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_lum.Location = new System.Drawing.Point(107, 49);
			this.NUD_lum.Maximum = new decimal(new int[] {10, 0, 0, 0});
			this.NUD_lum.Name = "NUD_lum";
			this.NUD_lum.Size = new System.Drawing.Size(56, 21);
			this.NUD_lum.TabIndex = 8;
			this.NUD_lum.Tag = "Luminosite";
			this.NUD_lum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_lum.Visible = false;
			//
			// label138
			//
			this.label138.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label138.Location = new System.Drawing.Point(4, 50);
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size(99, 15);
			this.label138.TabIndex = 7;
			this.label138.Tag = "Luminosite";
			this.label138.Text = "Luminosité :";
			this.label138.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label138.Visible = false;
			//
			// LBL_fixeRetroEclairage
			//
			this.LBL_fixeRetroEclairage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_fixeRetroEclairage.Location = new System.Drawing.Point(5, 21);
			this.LBL_fixeRetroEclairage.Name = "LBL_fixeRetroEclairage";
			this.LBL_fixeRetroEclairage.Size = new System.Drawing.Size(98, 15);
			this.LBL_fixeRetroEclairage.TabIndex = 2;
			this.LBL_fixeRetroEclairage.Tag = "DureeRetroEclairage";
			this.LBL_fixeRetroEclairage.Text = "Rétro-éclairage :";
			this.LBL_fixeRetroEclairage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_fixeRetroEclairage.Visible = false;
			//
			// NUD_contraste
			//
			this.NUD_contraste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_contraste.Location = new System.Drawing.Point(107, 76);
			this.NUD_contraste.Maximum = new decimal(new int[] {3, 0, 0, 0});
			this.NUD_contraste.Name = "NUD_contraste";
			this.NUD_contraste.Size = new System.Drawing.Size(56, 21);
			this.NUD_contraste.TabIndex = 1;
			this.NUD_contraste.Tag = "Contraste";
			this.NUD_contraste.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_contraste.Visible = false;
			//
			// LBL_fixeContraste
			//
			this.LBL_fixeContraste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_fixeContraste.Location = new System.Drawing.Point(6, 76);
			this.LBL_fixeContraste.Name = "LBL_fixeContraste";
			this.LBL_fixeContraste.Size = new System.Drawing.Size(97, 18);
			this.LBL_fixeContraste.TabIndex = 0;
			this.LBL_fixeContraste.Tag = "Contraste";
			this.LBL_fixeContraste.Text = "Contraste :";
			this.LBL_fixeContraste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_fixeContraste.Visible = false;
			//
			// GB_clavier
			//
			this.GB_clavier.Controls.Add(this.panel32);
			this.GB_clavier.Controls.Add(this.LBL_bipTouche);
			this.GB_clavier.Controls.Add(this.BTN_mdp);
			this.GB_clavier.Controls.Add(this.RB_clavierOFF);
			this.GB_clavier.Controls.Add(this.RB_clavierON);
			this.GB_clavier.Controls.Add(this.label108);
			this.GB_clavier.Controls.Add(this.label9);
			this.GB_clavier.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_clavier.Location = new System.Drawing.Point(286, 0);
			this.GB_clavier.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_clavier.Name = "GB_clavier";
			this.GB_clavier.Size = new System.Drawing.Size(277, 108);
			this.GB_clavier.TabIndex = 5;
			this.GB_clavier.TabStop = false;
			this.GB_clavier.Tag = "numTelecommande|BlocageClavier|BipTouche";
			this.GB_clavier.Text = "Clavier";
			this.GB_clavier.Visible = false;
			//
			// panel32
			//
			this.panel32.Controls.Add(this.RB_bipToucheOFF);
			this.panel32.Controls.Add(this.RB_bipToucheON);
			this.panel32.Location = new System.Drawing.Point(128, 72);
			this.panel32.Name = "panel32";
			this.panel32.Size = new System.Drawing.Size(124, 33);
			this.panel32.TabIndex = 11;
			//
			// RB_bipToucheOFF
			//
			this.RB_bipToucheOFF.AutoSize = true;
			this.RB_bipToucheOFF.Checked = true;
			this.RB_bipToucheOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_bipToucheOFF.Location = new System.Drawing.Point(66, 7);
			this.RB_bipToucheOFF.Name = "RB_bipToucheOFF";
			this.RB_bipToucheOFF.Size = new System.Drawing.Size(48, 19);
			this.RB_bipToucheOFF.TabIndex = 8;
			this.RB_bipToucheOFF.TabStop = true;
			this.RB_bipToucheOFF.Tag = "BipTouche";
			this.RB_bipToucheOFF.Text = "OFF";
			this.RB_bipToucheOFF.UseVisualStyleBackColor = true;
			this.RB_bipToucheOFF.Visible = false;
			//
			// RB_bipToucheON
			//
			this.RB_bipToucheON.AutoSize = true;
			this.RB_bipToucheON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_bipToucheON.Location = new System.Drawing.Point(11, 7);
			this.RB_bipToucheON.Name = "RB_bipToucheON";
			this.RB_bipToucheON.Size = new System.Drawing.Size(43, 19);
			this.RB_bipToucheON.TabIndex = 7;
			this.RB_bipToucheON.Tag = "BipTouche";
			this.RB_bipToucheON.Text = "ON";
			this.RB_bipToucheON.UseVisualStyleBackColor = true;
			this.RB_bipToucheON.Visible = false;
			//
			// LBL_bipTouche
			//
			this.LBL_bipTouche.AutoSize = true;
			this.LBL_bipTouche.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_bipTouche.Location = new System.Drawing.Point(17, 83);
			this.LBL_bipTouche.Name = "LBL_bipTouche";
			this.LBL_bipTouche.Size = new System.Drawing.Size(71, 15);
			this.LBL_bipTouche.TabIndex = 10;
			this.LBL_bipTouche.Tag = "BipTouche";
			this.LBL_bipTouche.Text = "Bip touche :";
			this.LBL_bipTouche.Visible = false;
			//
			// BTN_mdp
			//
			this.BTN_mdp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTN_mdp.Location = new System.Drawing.Point(132, 49);
			this.BTN_mdp.Name = "BTN_mdp";
			this.BTN_mdp.Size = new System.Drawing.Size(121, 23);
			this.BTN_mdp.TabIndex = 9;
			this.BTN_mdp.Tag = " codeSecurite";
			this.BTN_mdp.Text = "Modifier";
			this.BTN_mdp.UseVisualStyleBackColor = true;
			this.BTN_mdp.Visible = false;
			this.BTN_mdp.Click += new System.EventHandler(this.BTN_mdp_Click);
			//
			// RB_clavierOFF
			//
			this.RB_clavierOFF.AutoSize = true;
			this.RB_clavierOFF.Checked = true;
			this.RB_clavierOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_clavierOFF.Location = new System.Drawing.Point(194, 23);
			this.RB_clavierOFF.Name = "RB_clavierOFF";
			this.RB_clavierOFF.Size = new System.Drawing.Size(48, 19);
			this.RB_clavierOFF.TabIndex = 6;
			this.RB_clavierOFF.TabStop = true;
			this.RB_clavierOFF.Tag = "BlocageClavier";
			this.RB_clavierOFF.Text = "OFF";
			this.RB_clavierOFF.UseVisualStyleBackColor = true;
			this.RB_clavierOFF.Visible = false;
			//
			// RB_clavierON
			//
			this.RB_clavierON.AutoSize = true;
			this.RB_clavierON.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RB_clavierON.Location = new System.Drawing.Point(139, 23);
			this.RB_clavierON.Name = "RB_clavierON";
			this.RB_clavierON.Size = new System.Drawing.Size(43, 19);
			this.RB_clavierON.TabIndex = 5;
			this.RB_clavierON.Tag = "BlocageClavier";
			this.RB_clavierON.Text = "ON";
			this.RB_clavierON.UseVisualStyleBackColor = true;
			this.RB_clavierON.Visible = false;
			//
			// label108
			//
			this.label108.AutoSize = true;
			this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label108.Location = new System.Drawing.Point(17, 54);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(87, 15);
			this.label108.TabIndex = 5;
			this.label108.Tag = " codeSecurite";
			this.label108.Text = "Mot de passe :";
			this.label108.Visible = false;
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(17, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(113, 15);
			this.label9.TabIndex = 0;
			this.label9.Tag = "BlocageClavier";
			this.label9.Text = "Vérouillage clavier :";
			this.label9.Visible = false;
			//
			// GB_options
			//
			this.GB_options.Controls.Add(this.LB_options);
			this.GB_options.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_options.Location = new System.Drawing.Point(3, 108);
			this.GB_options.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_options.Name = "GB_options";
			this.GB_options.Size = new System.Drawing.Size(277, 108);
			this.GB_options.TabIndex = 4;
			this.GB_options.TabStop = false;
			this.GB_options.Text = "Options";
			this.GB_options.Visible = false;
			//
			// LB_options
			//
			this.LB_options.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.LB_options.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LB_options.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LB_options.ItemHeight = 16;
			this.LB_options.Location = new System.Drawing.Point(19, 21);
			this.LB_options.Margin = new System.Windows.Forms.Padding(4, 3, 3, 3);
			this.LB_options.Name = "LB_options";
			this.LB_options.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.LB_options.Size = new System.Drawing.Size(229, 80);
			this.LB_options.TabIndex = 0;
			//
			// GB_dateHeure
			//
			this.GB_dateHeure.Controls.Add(this.CMB_formatHeure);
			this.GB_dateHeure.Controls.Add(this.CMB_formatDate);
			this.GB_dateHeure.Controls.Add(this.LBL_formatHeure);
			this.GB_dateHeure.Controls.Add(this.LBL_formatDate);
			this.GB_dateHeure.Controls.Add(this.PB_heure);
			this.GB_dateHeure.Controls.Add(this.LBL_date);
			this.GB_dateHeure.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_dateHeure.Location = new System.Drawing.Point(286, 108);
			this.GB_dateHeure.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_dateHeure.Name = "GB_dateHeure";
			this.GB_dateHeure.Size = new System.Drawing.Size(277, 108);
			this.GB_dateHeure.TabIndex = 6;
			this.GB_dateHeure.TabStop = false;
			this.GB_dateHeure.Tag = "date|heure|formatDate|formatHeure";
			this.GB_dateHeure.Text = "Date / heure";
			this.GB_dateHeure.Visible = false;
			//
			// CMB_formatHeure
			//
			this.CMB_formatHeure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_formatHeure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CMB_formatHeure.FormattingEnabled = true;
			this.CMB_formatHeure.Items.AddRange(new object[] {
            "24H",
            "12H"});
			this.CMB_formatHeure.Location = new System.Drawing.Point(176, 76);
			this.CMB_formatHeure.Name = "CMB_formatHeure";
			this.CMB_formatHeure.Size = new System.Drawing.Size(94, 21);
			this.CMB_formatHeure.TabIndex = 6;
			this.CMB_formatHeure.Tag = "formatHeure";
			this.CMB_formatHeure.Visible = false;
			//
			// CMB_formatDate
			//
			this.CMB_formatDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_formatDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CMB_formatDate.FormattingEnabled = true;
			this.CMB_formatDate.Items.AddRange(new object[] {
            "JJ-MM-YYYY",
            "MM-JJ-YYYY",
            "YYYY-MM-JJ"});
			this.CMB_formatDate.Location = new System.Drawing.Point(176, 53);
			this.CMB_formatDate.Name = "CMB_formatDate";
			this.CMB_formatDate.Size = new System.Drawing.Size(94, 21);
			this.CMB_formatDate.TabIndex = 5;
			this.CMB_formatDate.Tag = "formatDate";
			this.CMB_formatDate.Visible = false;
			//
			// LBL_formatHeure
			//
			this.LBL_formatHeure.AutoSize = true;
			this.LBL_formatHeure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_formatHeure.Location = new System.Drawing.Point(86, 77);
			this.LBL_formatHeure.Name = "LBL_formatHeure";
			this.LBL_formatHeure.Size = new System.Drawing.Size(87, 15);
			this.LBL_formatHeure.TabIndex = 4;
			this.LBL_formatHeure.Tag = "formatHeure";
			this.LBL_formatHeure.Text = "Format heure :";
			this.LBL_formatHeure.Visible = false;
			//
			// LBL_formatDate
			//
			this.LBL_formatDate.AutoSize = true;
			this.LBL_formatDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_formatDate.Location = new System.Drawing.Point(86, 55);
			this.LBL_formatDate.Name = "LBL_formatDate";
			this.LBL_formatDate.Size = new System.Drawing.Size(79, 15);
			this.LBL_formatDate.TabIndex = 3;
			this.LBL_formatDate.Tag = "formatDate";
			this.LBL_formatDate.Text = "Format date :";
			this.LBL_formatDate.Visible = false;
			//
			// PB_heure
			//
			this.PB_heure.Image = ((System.Drawing.Image)(resources.GetObject("PB_heure.Image")));
			this.PB_heure.Location = new System.Drawing.Point(13, 28);
			this.PB_heure.Name = "PB_heure";
			this.PB_heure.Size = new System.Drawing.Size(64, 64);
			this.PB_heure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_heure.TabIndex = 2;
			this.PB_heure.TabStop = false;
			//
			// LBL_date
			//
			this.LBL_date.AutoSize = true;
			this.LBL_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_date.Location = new System.Drawing.Point(85, 25);
			this.LBL_date.Name = "LBL_date";
			this.LBL_date.Size = new System.Drawing.Size(80, 17);
			this.LBL_date.TabIndex = 0;
			this.LBL_date.Tag = "date";
			this.LBL_date.Text = "11/09/2012";
			//
			// GB_sonde1
			//
			this.GB_sonde1.Controls.Add(this.TXB_dateEtalonnageSonde1);
			this.GB_sonde1.Controls.Add(this.LBL_dateEtalonnageSonde1);
			this.GB_sonde1.Controls.Add(this.TXB_versionSonde1);
			this.GB_sonde1.Controls.Add(this.LBL_versionSonde1);
			this.GB_sonde1.Controls.Add(this.TXB_numSerieSonde1);
			this.GB_sonde1.Controls.Add(this.TXB_nomSonde1);
			this.GB_sonde1.Controls.Add(this.LBL_numSerieSonde1);
			this.GB_sonde1.Controls.Add(this.LBL_nomSonde1);
			this.GB_sonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_sonde1.Location = new System.Drawing.Point(3, 216);
			this.GB_sonde1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_sonde1.Name = "GB_sonde1";
			this.GB_sonde1.Size = new System.Drawing.Size(277, 108);
			this.GB_sonde1.TabIndex = 15;
			this.GB_sonde1.TabStop = false;
			this.GB_sonde1.Tag = "Code_S1";
			this.GB_sonde1.Text = "Sonde 1";
			this.GB_sonde1.Visible = false;
			//
			// TXB_dateEtalonnageSonde1
			//
			this.TXB_dateEtalonnageSonde1.BackColor = System.Drawing.Color.White;
			this.TXB_dateEtalonnageSonde1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_dateEtalonnageSonde1.Location = new System.Drawing.Point(126, 85);
			this.TXB_dateEtalonnageSonde1.Name = "TXB_dateEtalonnageSonde1";
			this.TXB_dateEtalonnageSonde1.ReadOnly = true;
			this.TXB_dateEtalonnageSonde1.Size = new System.Drawing.Size(139, 16);
			this.TXB_dateEtalonnageSonde1.TabIndex = 7;
			this.TXB_dateEtalonnageSonde1.Tag = "DateCertif_S1";
			this.TXB_dateEtalonnageSonde1.Visible = false;
			//
			// LBL_dateEtalonnageSonde1
			//
			this.LBL_dateEtalonnageSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_dateEtalonnageSonde1.Location = new System.Drawing.Point(7, 85);
			this.LBL_dateEtalonnageSonde1.Name = "LBL_dateEtalonnageSonde1";
			this.LBL_dateEtalonnageSonde1.Size = new System.Drawing.Size(114, 15);
			this.LBL_dateEtalonnageSonde1.TabIndex = 6;
			this.LBL_dateEtalonnageSonde1.Tag = "DateCertif_S1";
			this.LBL_dateEtalonnageSonde1.Text = "Date d\'étalonnage :";
			this.LBL_dateEtalonnageSonde1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_dateEtalonnageSonde1.Visible = false;
			//
			// TXB_versionSonde1
			//
			this.TXB_versionSonde1.BackColor = System.Drawing.Color.White;
			this.TXB_versionSonde1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_versionSonde1.Location = new System.Drawing.Point(126, 64);
			this.TXB_versionSonde1.Name = "TXB_versionSonde1";
			this.TXB_versionSonde1.ReadOnly = true;
			this.TXB_versionSonde1.Size = new System.Drawing.Size(139, 16);
			this.TXB_versionSonde1.TabIndex = 5;
			this.TXB_versionSonde1.Tag = "vSoft_S1";
			this.TXB_versionSonde1.Visible = false;
			//
			// LBL_versionSonde1
			//
			this.LBL_versionSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_versionSonde1.Location = new System.Drawing.Point(11, 64);
			this.LBL_versionSonde1.Name = "LBL_versionSonde1";
			this.LBL_versionSonde1.Size = new System.Drawing.Size(110, 15);
			this.LBL_versionSonde1.TabIndex = 4;
			this.LBL_versionSonde1.Tag = "vSoft_S1";
			this.LBL_versionSonde1.Text = "Version :";
			this.LBL_versionSonde1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_versionSonde1.Visible = false;
			//
			// TXB_numSerieSonde1
			//
			this.TXB_numSerieSonde1.BackColor = System.Drawing.Color.White;
			this.TXB_numSerieSonde1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_numSerieSonde1.Location = new System.Drawing.Point(126, 42);
			this.TXB_numSerieSonde1.Name = "TXB_numSerieSonde1";
			this.TXB_numSerieSonde1.ReadOnly = true;
			this.TXB_numSerieSonde1.Size = new System.Drawing.Size(139, 16);
			this.TXB_numSerieSonde1.TabIndex = 3;
			this.TXB_numSerieSonde1.Tag = "NumSerie_S1";
			this.TXB_numSerieSonde1.Visible = false;
			//
			// TXB_nomSonde1
			//
			this.TXB_nomSonde1.BackColor = System.Drawing.Color.White;
			this.TXB_nomSonde1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_nomSonde1.Location = new System.Drawing.Point(126, 20);
			this.TXB_nomSonde1.Name = "TXB_nomSonde1";
			this.TXB_nomSonde1.ReadOnly = true;
			this.TXB_nomSonde1.Size = new System.Drawing.Size(139, 16);
			this.TXB_nomSonde1.TabIndex = 2;
			this.TXB_nomSonde1.Tag = "Code_S1";
			this.TXB_nomSonde1.Visible = false;
			this.TXB_nomSonde1.TextChanged += new System.EventHandler(this.TXB_nomSondeModule_TextChanged);
			//
			// LBL_numSerieSonde1
			//
			this.LBL_numSerieSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_numSerieSonde1.Location = new System.Drawing.Point(11, 42);
			this.LBL_numSerieSonde1.Name = "LBL_numSerieSonde1";
			this.LBL_numSerieSonde1.Size = new System.Drawing.Size(110, 15);
			this.LBL_numSerieSonde1.TabIndex = 1;
			this.LBL_numSerieSonde1.Tag = "NumSerie_S1";
			this.LBL_numSerieSonde1.Text = "N° de série :";
			this.LBL_numSerieSonde1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_numSerieSonde1.Visible = false;
			//
			// LBL_nomSonde1
			//
			this.LBL_nomSonde1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_nomSonde1.Location = new System.Drawing.Point(11, 20);
			this.LBL_nomSonde1.Name = "LBL_nomSonde1";
			this.LBL_nomSonde1.Size = new System.Drawing.Size(110, 15);
			this.LBL_nomSonde1.TabIndex = 0;
			this.LBL_nomSonde1.Tag = "Code_S1";
			this.LBL_nomSonde1.Text = "Designation :";
			this.LBL_nomSonde1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_nomSonde1.Visible = false;
			//
			// GB_sonde2
			//
			this.GB_sonde2.Controls.Add(this.TXB_dateEtalonnageSonde2);
			this.GB_sonde2.Controls.Add(this.LBL_dateEtalonnageSonde2);
			this.GB_sonde2.Controls.Add(this.TXB_versionSonde2);
			this.GB_sonde2.Controls.Add(this.LBL_versionSonde2);
			this.GB_sonde2.Controls.Add(this.TXB_numSerieSonde2);
			this.GB_sonde2.Controls.Add(this.TXB_nomSonde2);
			this.GB_sonde2.Controls.Add(this.LBL_numSerieSonde2);
			this.GB_sonde2.Controls.Add(this.LBL_nomSonde2);
			this.GB_sonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GB_sonde2.Location = new System.Drawing.Point(286, 216);
			this.GB_sonde2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.GB_sonde2.Name = "GB_sonde2";
			this.GB_sonde2.Size = new System.Drawing.Size(277, 108);
			this.GB_sonde2.TabIndex = 16;
			this.GB_sonde2.TabStop = false;
			this.GB_sonde2.Tag = "Code_S2";
			this.GB_sonde2.Text = "Sonde 2";
			this.GB_sonde2.Visible = false;
			//
			// TXB_dateEtalonnageSonde2
			//
			this.TXB_dateEtalonnageSonde2.BackColor = System.Drawing.Color.White;
			this.TXB_dateEtalonnageSonde2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_dateEtalonnageSonde2.Location = new System.Drawing.Point(126, 85);
			this.TXB_dateEtalonnageSonde2.Name = "TXB_dateEtalonnageSonde2";
			this.TXB_dateEtalonnageSonde2.ReadOnly = true;
			this.TXB_dateEtalonnageSonde2.Size = new System.Drawing.Size(139, 16);
			this.TXB_dateEtalonnageSonde2.TabIndex = 9;
			this.TXB_dateEtalonnageSonde2.Tag = "DateCertif_S2";
			this.TXB_dateEtalonnageSonde2.Visible = false;
			//
			// LBL_dateEtalonnageSonde2
			//
			this.LBL_dateEtalonnageSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_dateEtalonnageSonde2.Location = new System.Drawing.Point(7, 85);
			this.LBL_dateEtalonnageSonde2.Name = "LBL_dateEtalonnageSonde2";
			this.LBL_dateEtalonnageSonde2.Size = new System.Drawing.Size(114, 15);
			this.LBL_dateEtalonnageSonde2.TabIndex = 8;
			this.LBL_dateEtalonnageSonde2.Tag = "DateCertif_S2";
			this.LBL_dateEtalonnageSonde2.Text = "Date d\'étalonnage :";
			this.LBL_dateEtalonnageSonde2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_dateEtalonnageSonde2.Visible = false;
			//
			// TXB_versionSonde2
			//
			this.TXB_versionSonde2.BackColor = System.Drawing.Color.White;
			this.TXB_versionSonde2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_versionSonde2.Location = new System.Drawing.Point(126, 64);
			this.TXB_versionSonde2.Name = "TXB_versionSonde2";
			this.TXB_versionSonde2.ReadOnly = true;
			this.TXB_versionSonde2.Size = new System.Drawing.Size(139, 16);
			this.TXB_versionSonde2.TabIndex = 5;
			this.TXB_versionSonde2.Tag = "vSoft_S2";
			this.TXB_versionSonde2.Visible = false;
			//
			// LBL_versionSonde2
			//
			this.LBL_versionSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_versionSonde2.Location = new System.Drawing.Point(11, 64);
			this.LBL_versionSonde2.Name = "LBL_versionSonde2";
			this.LBL_versionSonde2.Size = new System.Drawing.Size(110, 15);
			this.LBL_versionSonde2.TabIndex = 4;
			this.LBL_versionSonde2.Tag = "vSoft_S2";
			this.LBL_versionSonde2.Text = "Version :";
			this.LBL_versionSonde2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_versionSonde2.Visible = false;
			//
			// TXB_numSerieSonde2
			//
			this.TXB_numSerieSonde2.BackColor = System.Drawing.Color.White;
			this.TXB_numSerieSonde2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_numSerieSonde2.Location = new System.Drawing.Point(126, 42);
			this.TXB_numSerieSonde2.Name = "TXB_numSerieSonde2";
			this.TXB_numSerieSonde2.ReadOnly = true;
			this.TXB_numSerieSonde2.Size = new System.Drawing.Size(139, 16);
			this.TXB_numSerieSonde2.TabIndex = 3;
			this.TXB_numSerieSonde2.Tag = "NumSerie_S2";
			this.TXB_numSerieSonde2.Visible = false;
			//
			// TXB_nomSonde2
			//
			this.TXB_nomSonde2.BackColor = System.Drawing.Color.White;
			this.TXB_nomSonde2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TXB_nomSonde2.Location = new System.Drawing.Point(126, 20);
			this.TXB_nomSonde2.Name = "TXB_nomSonde2";
			this.TXB_nomSonde2.ReadOnly = true;
			this.TXB_nomSonde2.Size = new System.Drawing.Size(139, 16);
			this.TXB_nomSonde2.TabIndex = 2;
			this.TXB_nomSonde2.Tag = "Code_S2";
			this.TXB_nomSonde2.Visible = false;
			this.TXB_nomSonde2.TextChanged += new System.EventHandler(this.TXB_nomSondeModule_TextChanged);
			//
			// LBL_numSerieSonde2
			//
			this.LBL_numSerieSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_numSerieSonde2.Location = new System.Drawing.Point(11, 42);
			this.LBL_numSerieSonde2.Name = "LBL_numSerieSonde2";
			this.LBL_numSerieSonde2.Size = new System.Drawing.Size(110, 15);
			this.LBL_numSerieSonde2.TabIndex = 1;
			this.LBL_numSerieSonde2.Tag = "NumSerie_S2";
			this.LBL_numSerieSonde2.Text = "N° de série :";
			this.LBL_numSerieSonde2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBL_numSerieSonde2.Visible = false;
			//
			// LBL_nomSonde2
			//
			this.LBL_nomSonde2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_nomSonde2.Location = new System.Drawing.Point(11, 20);
			this.LBL_nomSonde2.Name = "LBL_nomSonde2";
			this.LBL_nomSonde2.Size = new System.Drawing.Size(110, 15);
			this.LBL_nomSonde2.TabIndex = 0;
			this.LBL_nomSonde2.Tag = "Code_S2";
		}
	}
}
