/*
 * Shows a borderless dialog that lists the protocols returned by Business.SoftProtocoleList as
 * checkable rows, with each row's Tag holding its Protocole. Both constructors load protocollist
 * and then build the rows with LoadDeviceTypes, and callers may fill lockedProtocols before
 * showing the dialog. ItemCheck and ItemChecked work together to keep locked types checked. When
 * multiselect is false they also undo a new unlocked check if another row is already checked. OK
 * copies the checked rows into ProtocolsSelectedList in display order and sets Selected, while
 * Cancel clears Selected.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes.Protocoles;

namespace SOFT_ACTIONS
{
    public class ChooseDeviceType_Form : Form
    {
        #region "constructeur"
        protected AppSettingsSection settings = null;
        /// <summary>
        /// The second constructor creates this from baseLocation, and the first takes it from the
        /// caller. Only the constructors use it, to fetch protocollist.
        /// </summary>
        protected SOFT_BUSINESS.Business business = null;
        /// <summary>
        /// This is set once in a constructor, and LoadDeviceTypes iterates it with foreach. A null
        /// list would therefore throw there.
        /// </summary>
        protected List<Protocole> protocollist = null;
        /// <summary>
        /// ItemChecked reads this to decide whether a second unlocked check is undone. The second
        /// constructor also uses it to hide Tous.
        /// </summary>
        protected bool multiselect = true;
        /// <summary>
        /// This becomes true only when OK is pressed with at least one row checked.
        /// </summary>
        protected bool selected = false;        
        #endregion

        #region "Proprietes"
        public bool Selected
        {
            get { return selected; }
        }

        private List<Protocole> protocolsSelectedList = null;

        /// <summary>
        /// This is null until OK is pressed with at least one checked item. Callers should check
        /// Selected first.
        /// </summary>
        public List<Protocole> ProtocolsSelectedList
        {
            get { return protocolsSelectedList; }
        }

        #endregion

        /// <summary>
        /// Callers fill this list before the dialog is shown. The types in it cannot be unchecked,
        /// but nothing here checks them initially.
        /// </summary>
        public List<Protocole> lockedProtocols=new List<Protocole>();
        /// <summary>
        /// This is true only while the loop in SelectAll runs. ItemCheck reads it to suppress the
        /// locked-type warning.
        /// </summary>
        private bool clickAll = false;
        #region Variables
        private IContainer components = null;
        /// <summary>
        /// This stays empty unless the second constructor supplies a base location.
        /// </summary>
        protected string baseLocation = "";
        /// <summary>
        /// The theme calls must come after InitializeComponent, because the controls they receive
        /// by ref are created there.
        /// </summary>
        public ChooseDeviceType_Form(System.Configuration.AppSettingsSection Settings, SOFT_BUSINESS.Business Business)
        {
            InitializeComponent();
            EVBEBEX.DesignModule.ChangerTheme<EVBEBEX.Panel.GraphicPanel>(ref graphicPanel1, EVBEBEX.DesignModule.ThemeCouleur.NOVEMBRE);
            EVBEBEX.DesignModule.ChangerTheme<EVBEBEX.MenuToolbar.HoverGradientButton>(ref btnOk, EVBEBEX.DesignModule.ThemeCouleur.NOVEMBRE);
            EVBEBEX.DesignModule.ChangerTheme<EVBEBEX.MenuToolbar.HoverGradientButton>(ref btnCancel, EVBEBEX.DesignModule.ThemeCouleur.NOVEMBRE);
            EVBEBEX.DesignModule.ChangerTheme<EVBEBEX.MenuToolbar.HoverGradientButton>(ref btnUp, EVBEBEX.DesignModule.ThemeCouleur.NOVEMBRE);
            EVBEBEX.DesignModule.ChangerTheme<EVBEBEX.MenuToolbar.HoverGradientButton>(ref btnDown, EVBEBEX.DesignModule.ThemeCouleur.NOVEMBRE);
            settings = Settings;
            business = Business;
            // This constructor always loads the "OBLEVO" list and keeps multiselect at its
            // default of true.
            protocollist= business.SoftProtocoleList("OBLEVO");
            LoadDeviceTypes();
            Traduction();
        }

        /// <summary>
        /// This builds its own Business from BaseLocation and lists the protocols for softkey. No
        /// theme is applied, so the designer colours remain.
        /// </summary>
        public ChooseDeviceType_Form(string BaseLocation,string softkey,bool multiselect)
        {
            InitializeComponent();
            baseLocation = BaseLocation;
            business = new SOFT_BUSINESS.Business(baseLocation);
            protocollist = business.SoftProtocoleList(softkey);
            LoadDeviceTypes();
            this.Traduction();
            // multiselect is assigned after LoadDeviceTypes. At that point no item is checked yet,
            // so ItemChecked has not needed the flag.
            this.multiselect = multiselect;

            // MultiSelect is already false from InitializeComponent, so only the hidden Tous box
            // actually changes in this branch.
            if (!this.multiselect)
            {
                this.chkSelectAll.Visible = false;
                this.lvwDeviceTypeList.MultiSelect = false;
            }
        }
        #endregion

        #region "Fonctions"
        
        /// <summary>
        /// This replaces the designer caption "Type d'appareils-" with the same words and a space
        /// before the dash.
        /// </summary>
        public void Traduction()
        {
            this.Text = "Type d'appareils -";
        }

        
        /// <summary>
        /// This copies the Tous state to every row. Each assignment raises ItemCheck and
        /// ItemChecked, so locked rows end up checked again when Tous is cleared.
        /// </summary>
        protected void SelectAll()
        {
            // This flag must be set before the loop and cleared after it. Clearing it early would
            // let ItemCheck show a warning for each locked item.
            clickAll = true;
            for (int i = 0; i < lvwDeviceTypeList.Items.Count; i++)
            {
                this.lvwDeviceTypeList.Items[i].Checked = this.chkSelectAll.Checked;
            }
            clickAll = false;
        }

        /// <summary>
        /// Rows follow protocollist order until the up or down buttons move them. Example: a
        /// Protocole with Key P1 and Label X becomes row X with image key PROTOCOLE_P1.
        /// </summary>
        protected void LoadDeviceTypes()
        {
            //Ajout des protocoles (type d'appareils)
            this.lvwDeviceTypeList.View = System.Windows.Forms.View.Details ;
            this.lvwDeviceTypeList.GridLines = false;
            // This clears the two placeholder items that InitializeComponent adds, so only
            // protocols from protocollist are listed.
            this.lvwDeviceTypeList.Items.Clear();
            System.Windows.Forms.ListViewItem item;

            foreach(Protocole prot in protocollist)
            {
                item = new ListViewItem();
                item.Text = prot.Label;
                // The image key must match a key name in imageList2 (for example "PROTOCOLE_P0").
                // A key with no match shows no icon.
                item.ImageKey = "PROTOCOLE_" + prot.Key;
                item.Tag = prot;

                this.lvwDeviceTypeList.Items.Add(item);

            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// This swaps the first selected row with the row above it and keeps the moved row
        /// selected. Example: with index 2 selected, rows 1 and 2 exchange places and the selection
        /// becomes 1.
        /// </summary>
        private void btnUp_Click(System.Object sender, System.EventArgs e)
        {
            ListViewItem item = null;
            ListViewItem other = null;
            int index = 0;

            // With no selection the click does nothing.
            if (this.lvwDeviceTypeList.SelectedItems.Count > 0)
            {
                index = this.lvwDeviceTypeList.SelectedIndices[0];
                
                // The top row cannot move up, so nothing changes.
                if (index - 1 < 0)
                {
                    return;
                }
                item  = this.lvwDeviceTypeList.Items[index];
                other = this.lvwDeviceTypeList.Items[index-1];
                
                // The higher index is removed first so that index-1 still points at the neighbour.
                // Reinserting at index-1 and then at index swaps the two rows.
                this.lvwDeviceTypeList.Items.RemoveAt(index);
                this.lvwDeviceTypeList.Items.RemoveAt(index-1);
                this.lvwDeviceTypeList.Items.Insert(index-1,item);
                this.lvwDeviceTypeList.Items.Insert(index, other);

                this.lvwDeviceTypeList.SelectedIndices.Clear();
                this.lvwDeviceTypeList.SelectedIndices.Add(index - 1);
            }

        }

        /// <summary>
        /// This swaps the first selected row with the row below it. Example: with 4 rows and index
        /// 1 selected, rows 1 and 2 swap and the selection moves to 2. With index 3 selected, the
        /// bound check fails and nothing happens.
        /// </summary>
        private void btnDown_Click(System.Object sender, System.EventArgs e)
        {
            ListViewItem item = null;
            ListViewItem other = null;
            int index = 0;

            // The last row is excluded, so index+1 is always a valid row.
            if (this.lvwDeviceTypeList.SelectedIndices.Count > 0 && this.lvwDeviceTypeList.SelectedIndices[0] < this.lvwDeviceTypeList.Items.Count - 1)
            {
                index = this.lvwDeviceTypeList.SelectedIndices[0];
                item = this.lvwDeviceTypeList.Items[index];
                other = this.lvwDeviceTypeList.Items[index + 1];
                // After the first removal the lower neighbour shifts into the same index, so index
                // is removed twice. Both rows are then reinserted in swapped order.
                this.lvwDeviceTypeList.Items.RemoveAt(index);
                this.lvwDeviceTypeList.Items.RemoveAt(index);
                this.lvwDeviceTypeList.Items.Insert(index, other);
                this.lvwDeviceTypeList.Items.Insert(index + 1, item);

                this.lvwDeviceTypeList.SelectedIndices.Clear();
                this.lvwDeviceTypeList.SelectedIndices.Add(index + 1);
            }
        }

        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            // With nothing checked, OK does nothing. The dialog stays open, and Selected and
            // ProtocolsSelectedList keep their previous values.
            if (lvwDeviceTypeList.CheckedItems.Count == 0) return;
            selected = true;
            // The selection follows CheckedItems order, which is the current row order after any
            // up or down moves. Tag holds the Protocole set in LoadDeviceTypes.
            protocolsSelectedList = new List<Protocole>(lvwDeviceTypeList.CheckedItems.Count);
            for (int i = 0; i < lvwDeviceTypeList.CheckedItems.Count; i++)
                protocolsSelectedList.Add(lvwDeviceTypeList.CheckedItems[i].Tag as Protocole);
            // DialogResult is not set here, so callers learn the outcome through Selected.
            Close();
        }


        /// <summary>
        /// protocolsSelectedList is left untouched, so a list kept from an earlier OK remains
        /// readable. Selected is the only signal of the cancel.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            selected = false;
            Close();
        }
        #endregion

        /// <summary>
        /// This runs on every change of Tous, both when it is checked and when it is cleared.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SelectAll();
        }

        /// <summary>
        /// ItemChecked fires after the change. In single-select mode, a second checked item is
        /// unchecked again, so at most one stays checked, unless it is a locked type. That unchecking
        /// raises ItemCheck once more. A locked type unchecked anyway (Mono ignores the NewValue that
        /// ItemCheck forces) is checked again.
        /// </summary>
        private void lvwDeviceTypeList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Locked membership is matched by Key, not by reference.
            bool verrouille = lockedProtocols.Exists(l => l.Key == ((Protocole)e.Item.Tag).Key);
            // CheckedItems already includes e.Item here. Example: A is checked and the user checks
            // B in single mode, so the count is 2 and B is unchecked. That uncheck re-enters this
            // handler with a count of 1 and changes nothing more.
            if (lvwDeviceTypeList.CheckedItems.Count > 1 && !multiselect && !verrouille)
            {
                e.Item.Checked = false;
            }
            else if (!e.Item.Checked && verrouille)
            {
                e.Item.Checked = true;
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so forcing NewValue back to Checked keeps a
        /// locked type checked under .NET (under Mono, ItemChecked checks it again). The check runs
        /// only when lockedProtocols is non-empty, and matches Protocole keys (the form builds its
        /// own instances from the base).
        /// </summary>
        private void lvwDeviceTypeList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // When no type is locked, every check change goes through unchanged.
            if (lockedProtocols.Count > 0)
            {
                Protocole p = (Protocole)lvwDeviceTypeList.Items[e.Index].Tag;
                if (lockedProtocols.Exists(l => l.Key == p.Key))
                {
                    if (e.NewValue == CheckState.Unchecked)
                    {
                        e.NewValue = CheckState.Checked;
                        // SelectAll raises this event for every item, so the warning is suppressed
                        // while clickAll is set. Otherwise unchecking "Tous" would show one
                        // message box per locked type.
                        if (!clickAll)
                        {
                            MessageBox.Show(@"Impossible de retirer un type d'appareil déjà présent dans la visualisation existante.", "OBLEVO-2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The container holds the two image lists created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two MyItem rows added here are removed by LoadDeviceTypes. btnUp and btnDown start
        /// hidden. imageList2 serves both icon sizes, and its key names use the PROTOCOLE_ prefix
        /// that LoadDeviceTypes builds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseDeviceType_Form));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("MyItem", 1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("MyItem 2", 2);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.graphicPanel1 = new EVBEBEX.Panel.GraphicPanel();
            this.btnCancel = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnOk = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.lvwDeviceTypeList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnDown = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.btnUp = new EVBEBEX.MenuToolbar.HoverGradientButton();
            this.graphicPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "typedevice");
            this.imageList2.Images.SetKeyName(1, "PROTOCOLE_P0");
            this.imageList2.Images.SetKeyName(2, "PROTOCOLE_P1");
            this.imageList2.Images.SetKeyName(3, "PROTOCOLE_P3");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "up");
            this.imageList1.Images.SetKeyName(1, "down");
            // 
            // graphicPanel1
            // 
            this.graphicPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.graphicPanel1.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.graphicPanel1.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.graphicPanel1.BorderWidth = 3;
            this.graphicPanel1.Controls.Add(this.btnCancel);
            this.graphicPanel1.Controls.Add(this.chkSelectAll);
            this.graphicPanel1.Controls.Add(this.btnOk);
            this.graphicPanel1.Controls.Add(this.lvwDeviceTypeList);
            this.graphicPanel1.Controls.Add(this.btnDown);
            this.graphicPanel1.Controls.Add(this.btnUp);
            this.graphicPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicPanel1.Image = null;
            this.graphicPanel1.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel1.Name = "graphicPanel1";
            this.graphicPanel1.RayonArc = 1F;
            this.graphicPanel1.Shadow = false;
            this.graphicPanel1.Sizable = false;
            this.graphicPanel1.Size = new System.Drawing.Size(427, 338);
            this.graphicPanel1.TabIndex = 12;
            this.graphicPanel1.Title = "Choix des types d'appareils";
            this.graphicPanel1.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.graphicPanel1.TitleBottomColor = System.Drawing.Color.Black;
            this.graphicPanel1.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.graphicPanel1.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.graphicPanel1.TitleMidColor = System.Drawing.Color.DimGray;
            this.graphicPanel1.TitleTopColor = System.Drawing.Color.LightGray;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.btnCancel.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.btnCancel.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.btnCancel.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.btnCancel.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnCancel.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnCancel.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnCancel.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnCancel.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnCancel.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnCancel.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.btnCancel.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.btnCancel.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.btnCancel.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.btnCancel.CouleurFondIcone = System.Drawing.Color.Empty;
            this.btnCancel.DisabledColor = System.Drawing.Color.Gray;
            this.btnCancel.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.btnCancel.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.btnCancel.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.btnCancel.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.btnCancel.HoverForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(324, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.btnCancel.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.btnCancel.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnCancel.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.btnCancel.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.btnCancel.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.btnCancel.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancel.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.ToolTipActive = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chkSelectAll.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.Location = new System.Drawing.Point(357, 44);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(58, 20);
            this.chkSelectAll.TabIndex = 13;
            this.chkSelectAll.Text = "Tous";
            this.chkSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSelectAll.UseVisualStyleBackColor = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.btnOk.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.btnOk.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.btnOk.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.btnOk.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnOk.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnOk.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnOk.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnOk.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnOk.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnOk.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.btnOk.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.btnOk.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.btnOk.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.btnOk.CouleurFondIcone = System.Drawing.Color.Empty;
            this.btnOk.DisabledColor = System.Drawing.Color.Gray;
            this.btnOk.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.btnOk.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.btnOk.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.btnOk.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.btnOk.HoverForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(221, 296);
            this.btnOk.Name = "btnOk";
            this.btnOk.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.btnOk.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.btnOk.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnOk.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.btnOk.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.btnOk.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.btnOk.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOk.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.btnOk.Size = new System.Drawing.Size(88, 30);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "Ok";
            this.btnOk.ToolTipActive = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lvwDeviceTypeList
            // 
            this.lvwDeviceTypeList.CheckBoxes = true;
            this.lvwDeviceTypeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwDeviceTypeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwDeviceTypeList.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lvwDeviceTypeList.FullRowSelect = true;
            this.lvwDeviceTypeList.GridLines = true;
            this.lvwDeviceTypeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwDeviceTypeList.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.StateImageIndex = 0;
            this.lvwDeviceTypeList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lvwDeviceTypeList.LargeImageList = this.imageList2;
            this.lvwDeviceTypeList.Location = new System.Drawing.Point(11, 70);
            this.lvwDeviceTypeList.MultiSelect = false;
            this.lvwDeviceTypeList.Name = "lvwDeviceTypeList";
            this.lvwDeviceTypeList.Size = new System.Drawing.Size(404, 219);
            this.lvwDeviceTypeList.SmallImageList = this.imageList2;
            this.lvwDeviceTypeList.TabIndex = 15;
            this.lvwDeviceTypeList.UseCompatibleStateImageBehavior = false;
            this.lvwDeviceTypeList.View = System.Windows.Forms.View.Details;
            this.lvwDeviceTypeList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwDeviceTypeList_ItemChecked);
            this.lvwDeviceTypeList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwDeviceTypeList_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 400;
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.btnDown.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.btnDown.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.btnDown.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.btnDown.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnDown.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnDown.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnDown.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnDown.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnDown.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnDown.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.btnDown.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.btnDown.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.btnDown.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.btnDown.CouleurFondIcone = System.Drawing.Color.Empty;
            this.btnDown.DisabledColor = System.Drawing.Color.Gray;
            this.btnDown.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.btnDown.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.btnDown.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.btnDown.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.btnDown.HoverForeColor = System.Drawing.Color.White;
            this.btnDown.Image = SOFT_BUSINESS.Properties.Resources.blue_arrow_down_32;
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.Location = new System.Drawing.Point(324, 194);
            this.btnDown.Name = "btnDown";
            this.btnDown.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.btnDown.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.btnDown.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnDown.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.btnDown.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.btnDown.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.btnDown.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDown.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.btnDown.Size = new System.Drawing.Size(42, 40);
            this.btnDown.TabIndex = 21;
            this.btnDown.ToolTipActive = true;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
            this.btnUp.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
            this.btnUp.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
            this.btnUp.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
            this.btnUp.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnUp.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnUp.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnUp.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnUp.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
            this.btnUp.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
            this.btnUp.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
            this.btnUp.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
            this.btnUp.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
            this.btnUp.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
            this.btnUp.CouleurFondIcone = System.Drawing.Color.Empty;
            this.btnUp.DisabledColor = System.Drawing.Color.Gray;
            this.btnUp.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
            this.btnUp.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
            this.btnUp.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
            this.btnUp.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
            this.btnUp.HoverForeColor = System.Drawing.Color.White;
            this.btnUp.Image = SOFT_BUSINESS.Properties.Resources.arrow_up_32;
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUp.Location = new System.Drawing.Point(324, 148);
            this.btnUp.Name = "btnUp";
            this.btnUp.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
            this.btnUp.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
            this.btnUp.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.btnUp.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
            this.btnUp.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
            this.btnUp.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
            this.btnUp.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUp.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
            this.btnUp.Size = new System.Drawing.Size(42, 40);
            this.btnUp.TabIndex = 20;
            this.btnUp.ToolTipActive = true;
            this.btnUp.Visible = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // ChooseDeviceType_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(427, 338);
            this.Controls.Add(this.graphicPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseDeviceType_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Type d'appareils-";
            this.graphicPanel1.ResumeLayout(false);
            this.graphicPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private ImageList imageList1;

        private ImageList imageList2;

        private EVBEBEX.Panel.GraphicPanel graphicPanel1;

        private CheckBox chkSelectAll;

        private ColumnHeader columnHeader1;

        private EVBEBEX.MenuToolbar.HoverGradientButton btnOk;

        private EVBEBEX.MenuToolbar.HoverGradientButton btnCancel;

        private EVBEBEX.MenuToolbar.HoverGradientButton btnUp;

        private EVBEBEX.MenuToolbar.HoverGradientButton btnDown;

        /// <summary>
        /// This field is public, so callers can reach the rows and their checked state directly.
        /// </summary>
        public ListView lvwDeviceTypeList;
    }
}
