using MaxTool.Classes;

namespace MaxTool.Buttons
{
    partial class UCDallasButtons
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDallasButtons));
            this.panDetail = new System.Windows.Forms.Panel();
            this.tabActions = new System.Windows.Forms.TabControl();
            this.tabFirstAction = new System.Windows.Forms.TabPage();
            this.tabSecondAction = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNaam = new System.Windows.Forms.Label();
            this.lblKnop = new System.Windows.Forms.Label();
            this.lblKnopX = new System.Windows.Forms.Label();
            this.lblNaamX = new System.Windows.Forms.Label();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.ExitTSButton = new System.Windows.Forms.ToolStripButton();
            this.tsCancel = new System.Windows.Forms.ToolStripButton();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.lblTitel = new System.Windows.Forms.Label();
            this.tsStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsBtnScanStart = new System.Windows.Forms.ToolStripButton();
            this.tsIBtnScanStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsResetButtons = new System.Windows.Forms.ToolStripButton();
            this.tsBtnWis = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tmrWis = new System.Windows.Forms.Timer(this.components);
            this.pnlSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsWriteModule = new System.Windows.Forms.ToolStripButton();
            this.tsReadModule = new System.Windows.Forms.ToolStripButton();
            this.pandgvOverzicht = new System.Windows.Forms.Panel();
            this.tabButtons = new System.Windows.Forms.TabControl();
            this.tabAll = new System.Windows.Forms.TabPage();
            this.tabMaster = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panDetail.SuspendLayout();
            this.tabActions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.tsStrip2.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.tsStrip.SuspendLayout();
            this.pandgvOverzicht.SuspendLayout();
            this.tabButtons.SuspendLayout();
            this.tabMaster.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDetail
            // 
            this.panDetail.BackColor = System.Drawing.Color.DimGray;
            this.panDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDetail.Controls.Add(this.tabActions);
            this.panDetail.Controls.Add(this.panel1);
            this.panDetail.Controls.Add(this.tsEdit);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDetail.Location = new System.Drawing.Point(0, 246);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(982, 427);
            this.panDetail.TabIndex = 61;
            this.panDetail.Visible = false;
            // 
            // tabActions
            // 
            this.tabActions.Controls.Add(this.tabFirstAction);
            this.tabActions.Controls.Add(this.tabSecondAction);
            this.tabActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabActions.Location = new System.Drawing.Point(0, 28);
            this.tabActions.Name = "tabActions";
            this.tabActions.SelectedIndex = 0;
            this.tabActions.Size = new System.Drawing.Size(980, 348);
            this.tabActions.TabIndex = 0;
            // 
            // tabFirstAction
            // 
            this.tabFirstAction.Location = new System.Drawing.Point(4, 22);
            this.tabFirstAction.Name = "tabFirstAction";
            this.tabFirstAction.Padding = new System.Windows.Forms.Padding(3);
            this.tabFirstAction.Size = new System.Drawing.Size(972, 322);
            this.tabFirstAction.TabIndex = 0;
            this.tabFirstAction.Text = "1ste functie";
            this.tabFirstAction.UseVisualStyleBackColor = true;
            // 
            // tabSecondAction
            // 
            this.tabSecondAction.Location = new System.Drawing.Point(4, 22);
            this.tabSecondAction.Name = "tabSecondAction";
            this.tabSecondAction.Padding = new System.Windows.Forms.Padding(3);
            this.tabSecondAction.Size = new System.Drawing.Size(972, 322);
            this.tabSecondAction.TabIndex = 1;
            this.tabSecondAction.Text = "2de functie";
            this.tabSecondAction.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNaam);
            this.panel1.Controls.Add(this.lblKnop);
            this.panel1.Controls.Add(this.lblKnopX);
            this.panel1.Controls.Add(this.lblNaamX);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 28);
            this.panel1.TabIndex = 47;
            // 
            // lblNaam
            // 
            this.lblNaam.AutoSize = true;
            this.lblNaam.Location = new System.Drawing.Point(243, 8);
            this.lblNaam.Name = "lblNaam";
            this.lblNaam.Size = new System.Drawing.Size(48, 13);
            this.lblNaam.TabIndex = 40;
            this.lblNaam.Text = "lblNaam:";
            // 
            // lblKnop
            // 
            this.lblKnop.AutoSize = true;
            this.lblKnop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKnop.Location = new System.Drawing.Point(34, 8);
            this.lblKnop.Name = "lblKnop";
            this.lblKnop.Size = new System.Drawing.Size(45, 13);
            this.lblKnop.TabIndex = 39;
            this.lblKnop.Text = "lblKnop:";
            // 
            // lblKnopX
            // 
            this.lblKnopX.AutoSize = true;
            this.lblKnopX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKnopX.Location = new System.Drawing.Point(98, 8);
            this.lblKnopX.Name = "lblKnopX";
            this.lblKnopX.Size = new System.Drawing.Size(57, 13);
            this.lblKnopX.TabIndex = 41;
            this.lblKnopX.Text = "lblKnopX";
            // 
            // lblNaamX
            // 
            this.lblNaamX.AutoSize = true;
            this.lblNaamX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaamX.Location = new System.Drawing.Point(304, 8);
            this.lblNaamX.Name = "lblNaamX";
            this.lblNaamX.Size = new System.Drawing.Size(60, 13);
            this.lblNaamX.TabIndex = 42;
            this.lblNaamX.Text = "lblNaamX";
            // 
            // tsEdit
            // 
            this.tsEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitTSButton,
            this.tsCancel});
            this.tsEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsEdit.Location = new System.Drawing.Point(0, 376);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsEdit.Size = new System.Drawing.Size(980, 49);
            this.tsEdit.TabIndex = 38;
            this.tsEdit.Text = "toolStrip1";
            // 
            // ExitTSButton
            // 
            this.ExitTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.ExitTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitTSButton.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.ExitTSButton.Name = "ExitTSButton";
            this.ExitTSButton.Padding = new System.Windows.Forms.Padding(5);
            this.ExitTSButton.Size = new System.Drawing.Size(64, 29);
            this.ExitTSButton.Text = "Opslaan";
            this.ExitTSButton.Click += new System.EventHandler(this.ExitTSButton_Click);
            // 
            // tsCancel
            // 
            this.tsCancel.BackColor = System.Drawing.Color.Gainsboro;
            this.tsCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsCancel.Image")));
            this.tsCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCancel.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.tsCancel.Name = "tsCancel";
            this.tsCancel.Padding = new System.Windows.Forms.Padding(5);
            this.tsCancel.Size = new System.Drawing.Size(57, 29);
            this.tsCancel.Text = "Cancel";
            this.tsCancel.Click += new System.EventHandler(this.tsCancel_Click);
            // 
            // dgvOverzicht
            // 
            this.dgvOverzicht.AllowDrop = true;
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(3, 3);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersVisible = false;
            this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverzicht.Size = new System.Drawing.Size(968, 179);
            this.dgvOverzicht.TabIndex = 62;
            this.dgvOverzicht.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOverzicht_CellClick);
            this.dgvOverzicht.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOverzicht_CellDoubleClick);
            this.dgvOverzicht.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvOverzicht_EditingControlShowing);
            this.dgvOverzicht.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvOverzicht_DragDrop);
            this.dgvOverzicht.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvOverzicht_DragEnter);
            this.dgvOverzicht.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvOverzicht_DragOver);
            this.dgvOverzicht.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOverzicht_MouseDown);
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.DarkGray;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(0, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(5);
            this.lblTitel.Size = new System.Drawing.Size(982, 35);
            this.lblTitel.TabIndex = 63;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsStrip2
            // 
            this.tsStrip2.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnScanStart,
            this.tsIBtnScanStart,
            this.toolStripSeparator3,
            this.tsAddButton,
            this.toolStripSeparator2,
            this.tsResetButtons,
            this.tsBtnWis,
            this.tsbPrint});
            this.tsStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip2.Location = new System.Drawing.Point(0, 0);
            this.tsStrip2.Name = "tsStrip2";
            this.tsStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStrip2.Size = new System.Drawing.Size(600, 30);
            this.tsStrip2.TabIndex = 64;
            this.tsStrip2.Text = "toolStrip1";
            // 
            // tsBtnScanStart
            // 
            this.tsBtnScanStart.AutoToolTip = false;
            this.tsBtnScanStart.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tsBtnScanStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnScanStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnScanStart.Margin = new System.Windows.Forms.Padding(2);
            this.tsBtnScanStart.Name = "tsBtnScanStart";
            this.tsBtnScanStart.Size = new System.Drawing.Size(62, 26);
            this.tsBtnScanStart.Text = "Scan start";
            this.tsBtnScanStart.Click += new System.EventHandler(this.tsBtnScanStart_Click);
            this.tsBtnScanStart.MouseLeave += new System.EventHandler(this.tsBtnScanStart_MouseLeave);
            // 
            // tsIBtnScanStart
            // 
            this.tsIBtnScanStart.BackColor = System.Drawing.Color.CadetBlue;
            this.tsIBtnScanStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsIBtnScanStart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsIBtnScanStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsIBtnScanStart.Image = ((System.Drawing.Image)(resources.GetObject("tsIBtnScanStart.Image")));
            this.tsIBtnScanStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsIBtnScanStart.Margin = new System.Windows.Forms.Padding(2);
            this.tsIBtnScanStart.Name = "tsIBtnScanStart";
            this.tsIBtnScanStart.Size = new System.Drawing.Size(83, 26);
            this.tsIBtnScanStart.Text = "Scan iButtons";
            this.tsIBtnScanStart.Click += new System.EventHandler(this.tsIBtnScanStart_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tsAddButton
            // 
            this.tsAddButton.BackColor = System.Drawing.Color.Gainsboro;
            this.tsAddButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAddButton.Enabled = false;
            this.tsAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddButton.Margin = new System.Windows.Forms.Padding(2);
            this.tsAddButton.Name = "tsAddButton";
            this.tsAddButton.Size = new System.Drawing.Size(72, 26);
            this.tsAddButton.Text = "Add button";
            this.tsAddButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsAddButton.Click += new System.EventHandler(this.tsAddButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // tsResetButtons
            // 
            this.tsResetButtons.BackColor = System.Drawing.Color.Gainsboro;
            this.tsResetButtons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsResetButtons.Image = ((System.Drawing.Image)(resources.GetObject("tsResetButtons.Image")));
            this.tsResetButtons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsResetButtons.Margin = new System.Windows.Forms.Padding(2);
            this.tsResetButtons.Name = "tsResetButtons";
            this.tsResetButtons.Size = new System.Drawing.Size(129, 26);
            this.tsResetButtons.Text = "Reset selected buttons";
            this.tsResetButtons.Click += new System.EventHandler(this.tsResetButtons_Click);
            // 
            // tsBtnWis
            // 
            this.tsBtnWis.AutoToolTip = false;
            this.tsBtnWis.BackColor = System.Drawing.Color.RosyBrown;
            this.tsBtnWis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnWis.Image = global::MaxTool.Properties.Resources.Vuilbak;
            this.tsBtnWis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnWis.Margin = new System.Windows.Forms.Padding(2);
            this.tsBtnWis.Name = "tsBtnWis";
            this.tsBtnWis.Size = new System.Drawing.Size(172, 26);
            this.tsBtnWis.Text = "Geselecteerde knoppen wissen";
            this.tsBtnWis.Click += new System.EventHandler(this.tsBtnWis_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoToolTip = false;
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(2);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(36, 26);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tmrWis
            // 
            this.tmrWis.Interval = 30;
            this.tmrWis.Tick += new System.EventHandler(this.tmrWis_Tick);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tbSearch);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(600, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(272, 30);
            this.pnlSearch.TabIndex = 68;
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(3, 5);
            this.tbSearch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(150, 20);
            this.tbSearch.TabIndex = 66;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(159, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 67;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsStrip
            // 
            this.tsStrip.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteMax,
            this.ReadMax,
            this.toolStripSeparator1,
            this.tsWriteModule,
            this.tsReadModule});
            this.tsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip.Location = new System.Drawing.Point(825, 0);
            this.tsStrip.Name = "tsStrip";
            this.tsStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsStrip.Size = new System.Drawing.Size(157, 30);
            this.tsStrip.TabIndex = 65;
            this.tsStrip.Text = "toolStrip1";
            // 
            // WriteMax
            // 
            this.WriteMax.AutoToolTip = false;
            this.WriteMax.BackColor = System.Drawing.Color.DimGray;
            this.WriteMax.ForeColor = System.Drawing.Color.White;
            this.WriteMax.Image = global::MaxTool.Properties.Resources.Export;
            this.WriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteMax.Margin = new System.Windows.Forms.Padding(2);
            this.WriteMax.Name = "WriteMax";
            this.WriteMax.Size = new System.Drawing.Size(76, 26);
            this.WriteMax.Text = "Versturen";
            this.WriteMax.Click += new System.EventHandler(this.WriteMax_Click);
            // 
            // ReadMax
            // 
            this.ReadMax.AutoToolTip = false;
            this.ReadMax.BackColor = System.Drawing.Color.DimGray;
            this.ReadMax.ForeColor = System.Drawing.Color.White;
            this.ReadMax.Image = global::MaxTool.Properties.Resources.Import;
            this.ReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadMax.Margin = new System.Windows.Forms.Padding(2);
            this.ReadMax.Name = "ReadMax";
            this.ReadMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ReadMax.Size = new System.Drawing.Size(64, 26);
            this.ReadMax.Text = "Inlezen";
            this.ReadMax.Click += new System.EventHandler(this.ReadMax_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tsWriteModule
            // 
            this.tsWriteModule.AutoToolTip = false;
            this.tsWriteModule.BackColor = System.Drawing.Color.DimGray;
            this.tsWriteModule.ForeColor = System.Drawing.Color.White;
            this.tsWriteModule.Image = global::MaxTool.Properties.Resources.Export;
            this.tsWriteModule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWriteModule.Margin = new System.Windows.Forms.Padding(2);
            this.tsWriteModule.Name = "tsWriteModule";
            this.tsWriteModule.Size = new System.Drawing.Size(76, 26);
            this.tsWriteModule.Text = "Versturen";
            this.tsWriteModule.Visible = false;
            this.tsWriteModule.Click += new System.EventHandler(this.tsWriteModule_Click);
            // 
            // tsReadModule
            // 
            this.tsReadModule.AutoToolTip = false;
            this.tsReadModule.BackColor = System.Drawing.Color.DimGray;
            this.tsReadModule.ForeColor = System.Drawing.Color.White;
            this.tsReadModule.Image = global::MaxTool.Properties.Resources.Import;
            this.tsReadModule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsReadModule.Margin = new System.Windows.Forms.Padding(2);
            this.tsReadModule.Name = "tsReadModule";
            this.tsReadModule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsReadModule.Size = new System.Drawing.Size(64, 26);
            this.tsReadModule.Text = "Inlezen";
            this.tsReadModule.Visible = false;
            this.tsReadModule.Click += new System.EventHandler(this.tsReadModule_Click);
            // 
            // pandgvOverzicht
            // 
            this.pandgvOverzicht.Controls.Add(this.tabButtons);
            this.pandgvOverzicht.Controls.Add(this.lblTitel);
            this.pandgvOverzicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pandgvOverzicht.Location = new System.Drawing.Point(0, 0);
            this.pandgvOverzicht.Name = "pandgvOverzicht";
            this.pandgvOverzicht.Size = new System.Drawing.Size(982, 246);
            this.pandgvOverzicht.TabIndex = 68;
            // 
            // tabButtons
            // 
            this.tabButtons.Controls.Add(this.tabAll);
            this.tabButtons.Controls.Add(this.tabMaster);
            this.tabButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabButtons.Location = new System.Drawing.Point(0, 35);
            this.tabButtons.Name = "tabButtons";
            this.tabButtons.SelectedIndex = 0;
            this.tabButtons.Size = new System.Drawing.Size(982, 211);
            this.tabButtons.TabIndex = 64;
            // 
            // tabAll
            // 
            this.tabAll.Location = new System.Drawing.Point(4, 22);
            this.tabAll.Name = "tabAll";
            this.tabAll.Size = new System.Drawing.Size(974, 185);
            this.tabAll.TabIndex = 1;
            this.tabAll.Tag = "100";
            this.tabAll.Text = "All";
            this.tabAll.UseVisualStyleBackColor = true;
            // 
            // tabMaster
            // 
            this.tabMaster.Controls.Add(this.dgvOverzicht);
            this.tabMaster.Location = new System.Drawing.Point(4, 22);
            this.tabMaster.Name = "tabMaster";
            this.tabMaster.Padding = new System.Windows.Forms.Padding(3);
            this.tabMaster.Size = new System.Drawing.Size(974, 185);
            this.tabMaster.TabIndex = 0;
            this.tabMaster.Tag = "0";
            this.tabMaster.Text = "Master";
            this.tabMaster.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Controls.Add(this.pnlSearch);
            this.panel2.Controls.Add(this.tsStrip);
            this.panel2.Controls.Add(this.tsStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 673);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(982, 30);
            this.panel2.TabIndex = 48;
            // 
            // UCDallasButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pandgvOverzicht);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panel2);
            this.Name = "UCDallasButtons";
            this.Size = new System.Drawing.Size(982, 703);
            this.Load += new System.EventHandler(this.DallasKnoppen_Load);
            this.panDetail.ResumeLayout(false);
            this.panDetail.PerformLayout();
            this.tabActions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.tsStrip2.ResumeLayout(false);
            this.tsStrip2.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            this.pandgvOverzicht.ResumeLayout(false);
            this.tabButtons.ResumeLayout(false);
            this.tabMaster.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripButton ExitTSButton;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblKnopX;
        private System.Windows.Forms.Label lblNaam;
        private System.Windows.Forms.Label lblKnop;
        private System.Windows.Forms.Label lblNaamX;
        private System.Windows.Forms.Timer tmrWis;
        private System.Windows.Forms.ToolStripButton tsBtnScanStart;
        private System.Windows.Forms.ToolStripButton tsBtnWis;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        public System.Windows.Forms.DataGridView dgvOverzicht;
        public System.Windows.Forms.ToolStrip tsStrip2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pandgvOverzicht;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip tsStrip;
        public System.Windows.Forms.ToolStripButton WriteMax;
        public System.Windows.Forms.ToolStripButton ReadMax;
        private System.Windows.Forms.TabControl tabButtons;
        private System.Windows.Forms.TabPage tabMaster;
        private System.Windows.Forms.TabControl tabActions;
        private System.Windows.Forms.TabPage tabFirstAction;
        private System.Windows.Forms.TabPage tabSecondAction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton tsWriteModule;
        public System.Windows.Forms.ToolStripButton tsReadModule;
        private System.Windows.Forms.TabPage tabAll;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.FlowLayoutPanel pnlSearch;
        private System.Windows.Forms.ToolStripButton tsAddButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsResetButtons;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton tsCancel;
        private System.Windows.Forms.ToolStripButton tsIBtnScanStart;
    }
}
