/*
 * Edits one alarm configuration inside a Windows Forms user control: its name, its acknowledge
 * flag, its AND/OR operator and its list of trigger conditions. The constructor copies the alarm's
 * values into the controls. From then on, each event handler writes straight back into the same
 * AlarmConfig object. Conditions are created and changed in the modal FRM_conditionAlarme dialog
 * and shown as list view rows; each row's Tag holds its condition, and its position matches that
 * condition's index in AlarmConfigConditionList. The list view draws its own column headers and
 * keeps its column widths fixed.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using EVBEBEX.Panel;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;

#endregion

namespace InterfaceConfigurateur {
    /// <summary>
    /// Edits the AlarmConfig passed in directly. Every change is written to it immediately, with no
    /// separate commit or cancel.
    /// </summary>
    public class CTRL_relais : UserControl {
        #region member

        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The configuration being edited, as passed to the constructor. Handlers for the name,
        /// acknowledge, operator and row check state all assign into it, so the caller sees each
        /// change at once.
        /// </summary>
        private AlarmConfig alarm = null;
        /// <summary>
        /// The constructor replaces this with the caller's list. It is passed on to
        /// FRM_conditionAlarme, and its Count decides whether adding a condition is allowed.
        /// </summary>
        private List<Slave> appareils = new List<Slave>();
        /// <summary>
        /// The constructor replaces this with the caller's list. It is only passed on to
        /// FRM_conditionAlarme, for both adding and editing.
        /// </summary>
        private List<ComputedFunction> voiesCalculer = new List<ComputedFunction>();

        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and attaches the
        /// handlers that the lines below set off.
        /// </summary>
        public CTRL_relais(List<Slave> appareils,List<ComputedFunction> voiesCalculer, AlarmConfig alarm) {
            InitializeComponent();
            // The alarm is stored before any control value is set, because the TextChanged and
            // CheckedChanged handlers write into it and would otherwise find it null.
            this.alarm = alarm;
            this.appareils = appareils;
            this.voiesCalculer = voiesCalculer;
            // Setting the text and checkbox raises their change handlers, which write the same
            // values back to the alarm.
            this.TXB_nomAlarme.Text = alarm.Name;
            // The designer starts this box checked, so CheckedChanged fires here only when
            // Ackownledge is false. The same holds for the text box, which starts empty.
            this.CHB_acquittement.Checked = alarm.Ackownledge;

            //Remplir la liste des conditions
            foreach (AlarmConfigCondition condition in alarm.AlarmConfigConditionList){
                // Sub-item 0 is the empty text under the "Active" checkbox column. Sub-items 1 to
                // 9 follow the column order, and the edit handler writes them back by those
                // indices.
                LV_condition.Items.Add("");
                // Checked is set before Tag, so the ItemChecked handler sees a null Tag and does
                // not write back to the condition during loading.
                LV_condition.Items[LV_condition.Items.Count - 1].Checked = condition.Active;
                LV_condition.Items[LV_condition.Items.Count - 1].Tag = condition;
                // Esclave, Appareil, Voie, Unité, mode and Seuil 1 fill sub-items 1 to 6. Each
                // value shows its ToString text.
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Esclave.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Appareil.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Channel.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Unite.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.AlarmMode.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Seuil1.ToString());
                // In discrete modes the second threshold is shown as "---" instead of its value.
                // Adding and editing repeat this rule.
                if (condition.AlarmMode == Alarm.eAlarmMode.DiscretBas || condition.AlarmMode == Alarm.eAlarmMode.DiscretHaut) {
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add("---");
                } else {
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Seuil2.ToString());
                }
                // The two delays fill sub-items 8 and 9, after the threshold 2 cell at index 7.
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Temporisation1.ToString());
                LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Temporisation2.ToString());
            }

            // If the operator is neither Et nor OU, the designer default (RB_ou checked) stays.
            // Checking RB_Et unchecks RB_ou, and that handler then writes Et back.
            switch (alarm.AlarmConfigOperator) {
                case AlarmConfig.eAlarmConfigOperator.Et:
                    this.RB_Et.Checked = true;
                    break;
                case AlarmConfig.eAlarmConfigOperator.OU:
                    // RB_ou is already checked by the designer, so this assignment raises no
                    // CheckedChanged and writes nothing back.
                    this.RB_ou.Checked = true;
                    break;
            }
        }

        #endregion

        #region method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Standard designer disposal. Only the components container is released here, and the
            // base class disposes the child controls.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.graphicPanel1 = new EVBEBEX.Panel.GraphicPanel();
            this.GB_conditionDeclenchement = new System.Windows.Forms.GroupBox();
            this.RB_ou = new System.Windows.Forms.RadioButton();
            this.RB_Et = new System.Windows.Forms.RadioButton();
            this.LBL_lien = new System.Windows.Forms.Label();
            this.LV_condition = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.BTN_supprimerCondition = new System.Windows.Forms.Button();
            this.BTN_modifierCondition = new System.Windows.Forms.Button();
            this.BTN_ajouterCondition = new System.Windows.Forms.Button();
            this.CHB_acquittement = new System.Windows.Forms.CheckBox();
            this.TXB_nomAlarme = new System.Windows.Forms.TextBox();
            this.LBL_nomAlarme = new System.Windows.Forms.Label();
            this.graphicPanel1.SuspendLayout();
            this.GB_conditionDeclenchement.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphicPanel1
            // 
            this.graphicPanel1.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = 3;
            this.graphicPanel1.Controls.Add(this.GB_conditionDeclenchement);
            this.graphicPanel1.Controls.Add(this.CHB_acquittement);
            this.graphicPanel1.Controls.Add(this.TXB_nomAlarme);
            this.graphicPanel1.Controls.Add(this.LBL_nomAlarme);
            this.graphicPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicPanel1.Image = ((System.Drawing.Image)(null));
            this.graphicPanel1.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new System.Drawing.Size(746, 336);
            this.graphicPanel1.TabIndex = 12;
            this.graphicPanel1.Title = "   ";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel1.TitleBottomColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.graphicPanel1.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.TitleTopColor = System.Drawing.Color.WhiteSmoke;
            // 
            // GB_conditionDeclenchement
            // 
            this.GB_conditionDeclenchement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_conditionDeclenchement.BackColor = System.Drawing.Color.Transparent;
            this.GB_conditionDeclenchement.Controls.Add(this.RB_ou);
            this.GB_conditionDeclenchement.Controls.Add(this.RB_Et);
            this.GB_conditionDeclenchement.Controls.Add(this.LBL_lien);
            this.GB_conditionDeclenchement.Controls.Add(this.LV_condition);
            this.GB_conditionDeclenchement.Controls.Add(this.BTN_supprimerCondition);
            this.GB_conditionDeclenchement.Controls.Add(this.BTN_modifierCondition);
            this.GB_conditionDeclenchement.Controls.Add(this.BTN_ajouterCondition);
            this.GB_conditionDeclenchement.Location = new System.Drawing.Point(21, 69);
            this.GB_conditionDeclenchement.Name = "GB_conditionDeclenchement";
            this.GB_conditionDeclenchement.Size = new System.Drawing.Size(705, 247);
            this.GB_conditionDeclenchement.TabIndex = 4;
            this.GB_conditionDeclenchement.TabStop = false;
            this.GB_conditionDeclenchement.Text = "Conditions de déclenchement de l\'alarme";
            // 
            // RB_ou
            // 
            this.RB_ou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RB_ou.AutoSize = true;
            this.RB_ou.Checked = true;
            this.RB_ou.Location = new System.Drawing.Point(136, 223);
            this.RB_ou.Name = "RB_ou";
            this.RB_ou.Size = new System.Drawing.Size(345, 17);
            this.RB_ou.TabIndex = 6;
            this.RB_ou.TabStop = true;
            this.RB_ou.Text = "Ou : une seule condition remplie suffit au déclenchement de l\'alarme";
            this.RB_ou.UseVisualStyleBackColor = true;
            this.RB_ou.Visible = false;
            this.RB_ou.CheckedChanged += new System.EventHandler(this.RB_ou_CheckedChanged);
            // 
            // RB_Et
            // 
            this.RB_Et.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RB_Et.AutoSize = true;
            this.RB_Et.Location = new System.Drawing.Point(136, 200);
            this.RB_Et.Name = "RB_Et";
            this.RB_Et.Size = new System.Drawing.Size(404, 17);
            this.RB_Et.TabIndex = 5;
            this.RB_Et.Text = "Et : toutes les conditions doivent être remplies pour le déclenchement de l\'alarme";
            this.RB_Et.UseVisualStyleBackColor = true;
            this.RB_Et.Visible = false;
            // 
            // LBL_lien
            // 
            this.LBL_lien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_lien.AutoSize = true;
            this.LBL_lien.BackColor = System.Drawing.Color.Transparent;
            this.LBL_lien.Location = new System.Drawing.Point(6, 202);
            this.LBL_lien.Name = "LBL_lien";
            this.LBL_lien.Size = new System.Drawing.Size(124, 13);
            this.LBL_lien.TabIndex = 4;
            this.LBL_lien.Text = "Lien entre les conditions:";
            this.LBL_lien.Visible = false;
            // 
            // LV_condition
            // 
            this.LV_condition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_condition.AutoArrange = false;
            this.LV_condition.CheckBoxes = true;
            this.LV_condition.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.LV_condition.FullRowSelect = true;
            this.LV_condition.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LV_condition.Location = new System.Drawing.Point(6, 55);
            this.LV_condition.MultiSelect = false;
            this.LV_condition.Name = "LV_condition";
            this.LV_condition.OwnerDraw = true;
            this.LV_condition.Size = new System.Drawing.Size(689, 144);
            this.LV_condition.TabIndex = 3;
            this.LV_condition.UseCompatibleStateImageBehavior = false;
            this.LV_condition.View = System.Windows.Forms.View.Details;
            this.LV_condition.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.LV_condition.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LV_condition_ItemChecked);
            this.LV_condition.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.LV_condition_DrawItem);
            this.LV_condition.SelectedIndexChanged += new System.EventHandler(this.LV_condition_SelectedIndexChanged);
            this.LV_condition.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.LV_condition_ColumnWidthChanging);
            this.LV_condition.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.LV_condition_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Active";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Esclave";
            this.columnHeader2.Width = 55;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Appareil";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Voie";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Unité";
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mode déclenchement";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Seuil 1";
            this.columnHeader7.Width = 50;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Seuil 2";
            this.columnHeader8.Width = 50;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Temporisation 1";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Temporisation 2";
            this.columnHeader10.Width = 90;
            // 
            // BTN_supprimerCondition
            // 
            this.BTN_supprimerCondition.Enabled = false;
            this.BTN_supprimerCondition.Location = new System.Drawing.Point(318, 19);
            this.BTN_supprimerCondition.Name = "BTN_supprimerCondition";
            this.BTN_supprimerCondition.Size = new System.Drawing.Size(150, 30);
            this.BTN_supprimerCondition.TabIndex = 2;
            this.BTN_supprimerCondition.Text = "Supprimer condition";
            this.BTN_supprimerCondition.UseVisualStyleBackColor = true;
            this.BTN_supprimerCondition.Click += new System.EventHandler(this.BTN_supprimerCondition_Click);
            // 
            // BTN_modifierCondition
            // 
            this.BTN_modifierCondition.Enabled = false;
            this.BTN_modifierCondition.Location = new System.Drawing.Point(162, 19);
            this.BTN_modifierCondition.Name = "BTN_modifierCondition";
            this.BTN_modifierCondition.Size = new System.Drawing.Size(150, 30);
            this.BTN_modifierCondition.TabIndex = 1;
            this.BTN_modifierCondition.Text = "Modifier condition";
            this.BTN_modifierCondition.UseVisualStyleBackColor = true;
            this.BTN_modifierCondition.Click += new System.EventHandler(this.BTN_modifierCondition_Click);
            // 
            // BTN_ajouterCondition
            // 
            this.BTN_ajouterCondition.Location = new System.Drawing.Point(6, 19);
            this.BTN_ajouterCondition.Name = "BTN_ajouterCondition";
            this.BTN_ajouterCondition.Size = new System.Drawing.Size(150, 30);
            this.BTN_ajouterCondition.TabIndex = 0;
            this.BTN_ajouterCondition.Text = "Ajouter condition";
            this.BTN_ajouterCondition.UseVisualStyleBackColor = true;
            this.BTN_ajouterCondition.Click += new System.EventHandler(this.BTN_ajouterCondition_Click);
            // 
            // CHB_acquittement
            // 
            this.CHB_acquittement.AutoSize = true;
            this.CHB_acquittement.BackColor = System.Drawing.Color.Transparent;
            this.CHB_acquittement.Checked = true;
            this.CHB_acquittement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHB_acquittement.Location = new System.Drawing.Point(296, 35);
            this.CHB_acquittement.Name = "CHB_acquittement";
            this.CHB_acquittement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CHB_acquittement.Size = new System.Drawing.Size(141, 17);
            this.CHB_acquittement.TabIndex = 3;
            this.CHB_acquittement.Text = "Acquittement de l\'alarme";
            this.CHB_acquittement.UseVisualStyleBackColor = false;
            this.CHB_acquittement.CheckedChanged += new System.EventHandler(this.CHB_acquittement_CheckedChanged);
            // 
            // TXB_nomAlarme
            // 
            this.TXB_nomAlarme.Location = new System.Drawing.Point(21, 33);
            this.TXB_nomAlarme.Name = "TXB_nomAlarme";
            this.TXB_nomAlarme.Size = new System.Drawing.Size(246, 20);
            this.TXB_nomAlarme.TabIndex = 2;
            this.TXB_nomAlarme.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // LBL_nomAlarme
            // 
            this.LBL_nomAlarme.AutoSize = true;
            this.LBL_nomAlarme.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nomAlarme.Location = new System.Drawing.Point(18, 17);
            this.LBL_nomAlarme.Name = "LBL_nomAlarme";
            this.LBL_nomAlarme.Size = new System.Drawing.Size(66, 13);
            this.LBL_nomAlarme.TabIndex = 1;
            this.LBL_nomAlarme.Text = "Nom alarme:";
            // 
            // CTRL_relais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphicPanel1);
            this.Name = "CTRL_relais";
            this.Size = new System.Drawing.Size(746, 336);
            this.graphicPanel1.ResumeLayout(false);
            this.graphicPanel1.PerformLayout();
            this.GB_conditionDeclenchement.ResumeLayout(false);
            this.GB_conditionDeclenchement.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds a new, empty condition and lets the dialog fill it. If the dialog is cancelled,
        /// nothing is added to either the alarm or the list view.
        /// </summary>
        private void BTN_ajouterCondition_Click(object sender, EventArgs e) {
            // A condition must name a device, so adding is refused when the device list is empty.
            if (appareils.Count > 0) {
                AlarmConfigCondition condition = new AlarmConfigCondition();

                var alarmConditionForm = new FRM_conditionAlarme(appareils, voiesCalculer, condition);
                if (alarmConditionForm.ShowDialog() == DialogResult.OK) {
                    // The dialog's property is taken as the result and may not be the object
                    // passed in. From here on, only the returned object is stored.
                    condition = alarmConditionForm.AlarmConfigCondition;
                    // The condition is appended to the alarm's list, and the row is appended to
                    // the list view, so both stay in the same order for the index lookup in
                    // modify.
                    alarm.AlarmConfigConditionList.Add(condition);
                    LV_condition.Items.Add("");
                    // Tag is set before Checked here, so ItemChecked writes condition.Active back
                    // to itself.
                    LV_condition.Items[LV_condition.Items.Count - 1].Tag = condition;
                    LV_condition.Items[LV_condition.Items.Count - 1].Checked = condition.Active;
                    // Sub-items are appended in the same column order that the constructor and the
                    // edit handler use.
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Esclave.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Appareil.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Channel.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Unite.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.AlarmMode.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Seuil1.ToString());
                    if (condition.AlarmMode == Alarm.eAlarmMode.DiscretBas || condition.AlarmMode == Alarm.eAlarmMode.DiscretHaut) {
                        LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add("---");
                    } else {
                        LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Seuil2.ToString());
                    }
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Temporisation1.ToString());
                    LV_condition.Items[LV_condition.Items.Count - 1].SubItems.Add(condition.Temporisation2.ToString());
                    // Lets the queued window messages, such as the repaint for the new row, be
                    // handled before this handler returns.
                    Application.DoEvents();
                }
            } else {
                // Shown instead of the dialog when there are no devices, and no condition is
                // created.
                MessageBox.Show("Aucun appareil disponible pour une condition.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the dialog on the selected row's condition. On OK, it replaces both the list entry
        /// and the row contents; on cancel, it changes neither.
        /// </summary>
        private void BTN_modifierCondition_Click(object sender, EventArgs e) {
            if (LV_condition.SelectedItems.Count > 0) {
                var condition = (LV_condition.SelectedItems[0].Tag as AlarmConfigCondition);
                // Uses the row position as the index into alarm.AlarmConfigConditionList. This
                // holds only while rows and list entries stay in the same order: the constructor
                // fills rows in list order, adding appends to both, and deleting removes from
                // both.
                var index = LV_condition.SelectedIndices[0];
                var alarmConditionForm = new FRM_conditionAlarme(appareils, voiesCalculer, condition);
                if (alarmConditionForm.ShowDialog() == DialogResult.OK) {
                    condition = alarmConditionForm.AlarmConfigCondition;
                    // Replaces the entry rather than updating it, because the form may return a
                    // different object. Updating Tag keeps later deletes by reference in step.
                    alarm.AlarmConfigConditionList[index] = condition;
                    LV_condition.SelectedItems[0].Tag = condition;
                    // Tag already holds the new condition, so the ItemChecked this may raise
                    // writes Active back onto that same condition.
                    LV_condition.SelectedItems[0].Checked = condition.Active;
                    // Sub-item 0 stays empty, because the Active column shows only the checkbox.
                    // Indices 1 to 9 match the order in which the constructor appended them.
                    LV_condition.SelectedItems[0].SubItems[0].Text = "";
                    LV_condition.SelectedItems[0].SubItems[1].Text = condition.Esclave.ToString();
                    LV_condition.SelectedItems[0].SubItems[2].Text = condition.Appareil.ToString();
                    LV_condition.SelectedItems[0].SubItems[3].Text = condition.Channel.ToString();
                    LV_condition.SelectedItems[0].SubItems[4].Text = condition.Unite.ToString();
                    LV_condition.SelectedItems[0].SubItems[5].Text = condition.AlarmMode.ToString();
                    LV_condition.SelectedItems[0].SubItems[6].Text = condition.Seuil1.ToString();
                    if (condition.AlarmMode == Alarm.eAlarmMode.DiscretBas || condition.AlarmMode == Alarm.eAlarmMode.DiscretHaut) {
                        LV_condition.SelectedItems[0].SubItems[7].Text = "---";
                    } else {
                        LV_condition.SelectedItems[0].SubItems[7].Text = condition.Seuil2.ToString();
                    }
                    LV_condition.SelectedItems[0].SubItems[8].Text = condition.Temporisation1.ToString();
                    LV_condition.SelectedItems[0].SubItems[9].Text = condition.Temporisation2.ToString();
                }
            }
        }

        /// <summary>
        /// Draws each header itself as a WhiteSmoke box with a LightGray border and coloured text.
        /// Active is blue, Appareil green, Unité red and the others black.
        /// </summary>
        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            Rectangle bounds = e.Bounds;
            // Shifts the rectangle one pixel up and left so each header's border overlaps its
            // neighbour's.
            bounds.X -= 1;
            bounds.Y -= 1;
            e.Graphics.FillRectangle(Brushes.WhiteSmoke, bounds);
            e.Graphics.DrawRectangle(Pens.LightGray, bounds);

            Brush brush;
            float center;
            switch (e.ColumnIndex) {
                case 0:
                    brush = Brushes.Blue;
                    // Column 0 is centred from its width alone, while the others add Bounds.X.
                    // Width / 2 is integer division: with Bounds.X 50 and width 55, the centre is
                    // 50 + 27 = 77.
                    center = e.Header.Width / 2;
                    break;
                case 2:
                    brush = Brushes.Green;
                    // For example, with the Appareil column at Bounds.X 105 and width 70, the
                    // centre is 105 + 35 = 140. A text 40 wide then starts at 120.
                    center = e.Bounds.X + e.Header.Width / 2;
                    break;
                case 4:
                    brush = Brushes.Red;
                    center = e.Bounds.X + e.Header.Width / 2;
                    break;
                default:
                    brush = Brushes.Black;
                    center = e.Bounds.X + e.Header.Width / 2;
                    break;
            }
            // The measured width centres the text. Its height is not used, since the text is drawn
            // at a fixed y of 3.
            SizeF textSize = e.Graphics.MeasureString(e.Header.Text, e.Font);
            // Text is centred horizontally around that point and placed 3 pixels below the header
            // top.
            e.Graphics.DrawString(e.Header.Text, e.Font, brush, center - textSize.Width / 2f, 3f);
        }

        private void LV_condition_DrawItem(object sender, DrawListViewItemEventArgs e) {
            // OwnerDraw is on only for the custom headers, so rows and cells keep default drawing.
            e.DrawDefault = true;
        }

        private void LV_condition_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            e.DrawDefault = true;
        }

        private void LV_condition_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
            // Column widths are fixed. The resize is cancelled, and NewWidth is reset to the
            // current width.
            e.Cancel = true;
            // Setting NewWidth as well as Cancel means a drag on a header border leaves the width
            // unchanged.
            e.NewWidth = LV_condition.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// Runs on every keystroke, so alarm.Name always matches the text box, including while it
        /// is empty.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) {
            alarm.Name = TXB_nomAlarme.Text;
        }

        /// <summary>
        /// Deletes the selected condition from both the alarm and the list view. This keeps row
        /// positions aligned with list indices for later edits.
        /// </summary>
        private void BTN_supprimerCondition_Click(object sender, EventArgs e) {
            if (LV_condition.SelectedItems.Count > 0) {
                // Removes by reference, using the condition stored in the row's Tag.
                alarm.AlarmConfigConditionList.Remove((AlarmConfigCondition)LV_condition.SelectedItems[0].Tag);
                LV_condition.Items.Remove(LV_condition.SelectedItems[0]);
            }
        }

        private void CHB_acquittement_CheckedChanged(object sender, EventArgs e) {
            // Written on every toggle. It also runs once from the constructor when the loaded
            // value differs from the designer's checked default.
            alarm.Ackownledge = CHB_acquittement.Checked;
        }

        /// <summary>
        /// Only RB_ou has a handler. Both buttons share one group box, so any change of choice
        /// toggles RB_ou and this covers both directions.
        /// </summary>
        private void RB_ou_CheckedChanged(object sender, EventArgs e) {
            // Checked means OU and unchecked means Et, so the two operators are the only values
            // this handler can write.
            if (RB_ou.Checked) {
                alarm.AlarmConfigOperator = AlarmConfig.eAlarmConfigOperator.OU;
            } else {
                alarm.AlarmConfigOperator = AlarmConfig.eAlarmConfigOperator.Et;
            }
        }

        private void LV_condition_SelectedIndexChanged(object sender, EventArgs e) {
            // MultiSelect is off, so at most one row is selected. Modify and delete are enabled
            // only while one is.
            BTN_modifierCondition.Enabled = LV_condition.SelectedItems.Count > 0 && LV_condition.SelectedItems[0] != null;
            BTN_supprimerCondition.Enabled = LV_condition.SelectedItems.Count > 0 && LV_condition.SelectedItems[0] != null;
        }

        /// <summary>
        /// Raised by user clicks as well as by code. Each change of a row's checkbox is copied into
        /// its condition's Active flag right away.
        /// </summary>
        private void LV_condition_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // The Tag check matters because the constructor sets Checked before Tag, which raises
            // ItemChecked on a row with no condition yet.
            if (e.Item.Tag != null && e.Item.Tag is AlarmConfigCondition) {
                // The is test above guarantees that this as cast gives a non-null condition.
                var condition = e.Item.Tag as AlarmConfigCondition;
                condition.Active = e.Item.Checked;
            }
        }

        #endregion

        /// <summary>
        /// Child controls created by InitializeComponent. The handlers above reach them through
        /// these fields.
        /// </summary>
        private GraphicPanel graphicPanel1;
        private GroupBox GB_conditionDeclenchement;
        private CheckBox CHB_acquittement;
        private TextBox TXB_nomAlarme;
        private Label LBL_nomAlarme;
        private ListView LV_condition;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Button BTN_supprimerCondition;
        private Button BTN_modifierCondition;
        private Button BTN_ajouterCondition;
        /// <summary>
        /// The designer creates both radio buttons and LBL_lien hidden, and nothing in this class
        /// shows them. The user therefore cannot change the operator here, and it only follows what
        /// the constructor loads.
        /// </summary>
        private RadioButton RB_ou;
        private RadioButton RB_Et;
        private Label LBL_lien;
    }
}
