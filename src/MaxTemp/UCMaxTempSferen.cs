/*
 * Edits the room entries of temperature moods held in datas.MaxTempsferenVars, where a slot's Nr
 * names its mood. The grid lists only the slots of the mood chosen in cmbSfeer, and each row
 * remembers its slot. Edit and New open the detail panel and record the target slot in editNr.
 * Save packs the panel into an entry for sfeerApply.Bewaren, and Erase goes through
 * sfeerErase.WisTempsfeer; both then set the datas.EditVars[5] flags and rebuild the grid. Import
 * and export run on a BackgroundWorker: names first, then entries, stopping at the first failure,
 * and they report to Form1 with code 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.MaxTemp.code;

namespace MaxTool.MaxTemp {
    /// <summary>
    /// Temperature moods: pick a mood, list its room entries from MaxTempsferenVars (slots whose
    /// Nr is the mood), add, edit and erase entries, name the moods, read and write them.
    /// </summary>
    public class UCMaxTempSferen : UserControl {
        /// <summary>
        /// One room entry of a temperature mood as sfeerApply.Bewaren stores it.
        /// </summary>
        public class entry {
            /// <summary>
            /// Mood index, taken from cmbSfeer's selected index.
            /// </summary>
            public byte nr;
            /// <summary>
            /// Temperature zone index from back.GetRuimte.
            /// </summary>
            public byte ruimte;
            /// <summary>
            /// 0 to 250, or 255 for the calendar item.
            /// </summary>
            public byte actie;
            /// <summary>
            /// The cmbMin index, 0 to 254.
            /// </summary>
            public byte min;
            /// <summary>
            /// The mood's description name from DescriptionMaxTempsferenVars.
            /// </summary>
            public string name;
        }

        public ToolStripButton ReadMax;
        public ToolStripButton WriteMax;
        public DataGridView dgvOverzicht;
        Label lblTitel;
        ToolStrip tsStrip;
        ToolStrip toolStrip1;
        ToolStripButton btnNieuw;
        ToolStripButton btnNamen;
        Panel panKnoppen;
        Panel panKeuze;
        Label lblSfeer;
        ComboBox cmbSfeer;
        Panel panDetail;
        Label lblGroep;
        ComboBox cmbGroep;
        Label lblRuimte;
        ComboBox cmbRuimte;
        Label lblActie;
        ComboBox cmbActie;
        Label lblMin;
        ComboBox cmbMin;
        Button btnBewaar;
        Button btnAnnuleer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Slot being edited; 96 asks sfeerApply for a new slot.
        /// </summary>
        private int editNr = 96;

        public UCMaxTempSferen() {
            InitializeComponent();
            MakeForm();
        }

        private void MakeForm() {
            ReadMax.Text = Classes.Translator.Translate("txtImport");
            WriteMax.Text = Classes.Translator.Translate("txtExport");
            lblTitel.Text = Classes.Translator.Translate("txtTempMoods");
            lblSfeer.Text = Classes.Translator.Translate("txtMood");
            btnNieuw.Text = Classes.Translator.Translate("txtNew");
            btnNamen.Text = Classes.Translator.Translate("txtEditNames");
            lblGroep.Text = Classes.Translator.Translate("txtGroup");
            lblRuimte.Text = Classes.Translator.Translate("txtTempZone");
            lblActie.Text = Classes.Translator.Translate("txtAskedTemp");
            lblMin.Text = Classes.Translator.Translate("txtTime");
            btnBewaar.Text = Classes.Translator.Translate("txtSave");
            btnAnnuleer.Text = Classes.Translator.Translate("btnCancelFormDialog");

            // Column order matters: CellClick treats column 4 as edit and column 5 as erase.
            DataGridView dtg = dgvOverzicht;
            dtg.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dtg.Columns.Clear();
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[0].HeaderText = Classes.Translator.Translate("txtGroup");
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[1].HeaderText = Classes.Translator.Translate("txtTempZone");
            dtg.Columns[1].DefaultCellStyle.Font = new Font(dtg.Font, FontStyle.Bold);
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[2].HeaderText = Classes.Translator.Translate("txtAskedTemp");
            dtg.Columns.Add(new DataGridViewTextBoxColumn());
            dtg.Columns[3].HeaderText = Classes.Translator.Translate("txtTime");
            dtg.Columns.Add(new DataGridViewButtonColumn());
            dtg.Columns[4].HeaderText = Classes.Translator.Translate("txtEdit");
            dtg.Columns.Add(new DataGridViewButtonColumn());
            dtg.Columns[5].HeaderText = Classes.Translator.Translate("txtErase");
            // All six columns are read-only and unsortable, so rows stay in the slot order
            // VulGegevens adds them.
            for (int i = 0; i < 6; i++) {
                dtg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dtg.Columns[i].ReadOnly = true;
            }
            dtg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Item i is Actie i (5,0 to 30,0°C); the last item is the calendar (255).
            maxTempsferenVar v = new maxTempsferenVar();
            for (int i = 0; i <= 250; i++) {
                v.Actie = (byte)i;
                cmbActie.Items.Add(v.ActionToString());
            }
            // The calendar item lands at index 251, so cmbActie holds 252 items. VulDetail and
            // btnBewaar translate between index 251 and 255.
            v.Actie = 255;
            cmbActie.Items.Add(v.ActionToString());

            // Item i is Min i: 0 till the next period, 1 to 253 in 5 minute steps, 254 undefined.
            v.Actie = 0;
            // 255 items, so index equals Min. A Min of 255 has no item, and VulDetail falls back
            // to 0.
            for (int i = 0; i <= 254; i++) {
                v.Min = (byte)i;
                cmbMin.Items.Add(v.TimeToString());
            }
        }

        private void TempSferen_Load(object sender, EventArgs e) {
            panDetail.Visible = false;
            // On the first fill SelectedIndex is still -1. Selecting 0 afterwards raises
            // SelectedIndexChanged, which fills the grid.
            SferenVullen();
            cmbSfeer.SelectedIndex = 0;
        }

        /// <summary>
        /// One item per mood, item i is mood i.
        /// </summary>
        private void SferenVullen() {
            // The selection is saved because clearing the items drops it. Restoring it raises the
            // change handler, which hides the detail and refills the grid.
            int keuze = cmbSfeer.SelectedIndex;
            cmbSfeer.Items.Clear();
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
                cmbSfeer.Items.Add((i + 1) + ". " + datas.DescriptionMaxTempsferenVars[i].Name.Trim());
            cmbSfeer.SelectedIndex = keuze;
        }

        /// <summary>
        /// Lists the slots of the chosen mood; each row's Tag holds its slot.
        /// </summary>
        private void VulGegevens() {
            dgvOverzicht.Rows.Clear();
            // With no mood chosen the grid stays empty.
            if (cmbSfeer.SelectedIndex == -1) return;
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++) {
                maxTempsferenVar v = datas.MaxTempsferenVars[i];
                // Filters by mood; for example, mood index 2 lists only slots whose Nr is 2.
                if (v.Nr != cmbSfeer.SelectedIndex) continue;
                int r = dgvOverzicht.Rows.Add();
                DataGridViewRow row = dgvOverzicht.Rows[r];
                // Skipped slots make row and slot indexes differ, so CellClick reads the slot from
                // Tag.
                row.Tag = i;
                // A Ruimte at or above the zone count leaves the group and room cells blank.
                // Action and time still show.
                if (v.Ruimte < datas.MaxNumberOfTempZones) {
                    // Group 255 means the zone has no group, so the group cell stays empty.
                    if (datas.TempOmsVars[v.Ruimte].Group != 255)
                        row.Cells[0].Value = datas.GroepTypeVars[datas.TempOmsVars[v.Ruimte].Group].Name;
                    row.Cells[1].Value = datas.TempOmsVars[v.Ruimte].Name.Trim();
                }
                row.Cells[2].Value = v.ActionToString();
                row.Cells[3].Value = v.TimeToString();
                row.Cells[4].Value = Classes.Translator.Translate("txtEdit");
                row.Cells[5].Value = Classes.Translator.Translate("txtErase");
            }
        }

        /// <summary>
        /// Opens the detail for slot nr, or for a new entry when nr is 96.
        /// </summary>
        private void VulDetail(int nr) {
            // Set first, so a later save targets this slot, or a new one for 96.
            editNr = nr;
            cmbGroep.Items.Clear();
            foreach (string g in back.GetGroepen()) cmbGroep.Items.Add(g);
            cmbRuimte.Items.Clear();
            // Defaults for a new entry; items 150 and 0 equal Actie 150 and Min 0.
            cmbActie.SelectedIndex = 150;
            cmbMin.SelectedIndex = 0;
            if (nr != 96) {
                maxTempsferenVar v = datas.MaxTempsferenVars[nr];
                // With no valid zone or group, both combos stay unselected. Saving then does
                // nothing until the user picks a room.
                if (v.Ruimte < datas.MaxNumberOfTempZones && datas.TempOmsVars[v.Ruimte].Group != 255) {
                    // Setting the group fills the rooms the next line selects from.
                    cmbGroep.SelectedItem = datas.GroepTypeVars[datas.TempOmsVars[v.Ruimte].Group].Name;
                    cmbRuimte.SelectedItem = datas.TempOmsVars[v.Ruimte].Name;
                }
                // Actie values 251 to 255 all show as the calendar item 251.
                cmbActie.SelectedIndex = v.Actie < 251 ? v.Actie : 251;
                cmbMin.SelectedIndex = v.Min < 255 ? v.Min : 0;
            }
            panDetail.Visible = true;
        }

        private void cmbSfeer_SelectedIndexChanged(object sender, EventArgs e) {
            // The detail closes because btnBewaar takes the mood from the current cmbSfeer
            // selection. An open edit would otherwise be saved under the newly chosen mood.
            panDetail.Visible = false;
            VulGegevens();
        }

        private void cmbGroep_SelectedIndexChanged(object sender, EventArgs e) {
            // The room list is rebuilt for the chosen group, which drops any earlier room
            // selection.
            cmbRuimte.Items.Clear();
            foreach (string r in back.GetRuimtes(cmbGroep.Text)) cmbRuimte.Items.Add(r);
        }

        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks have RowIndex -1 and carry no slot.
            if (e.RowIndex == -1) return;
            int slot = (int)dgvOverzicht.Rows[e.RowIndex].Tag;

            if (e.ColumnIndex == 4)
                VulDetail(slot);

            if (e.ColumnIndex == 5) {
                DialogResult dr = MessageBox.Show(Classes.Translator.Translate("txtConfirmDelete"), Classes.Translator.Translate("txtErase"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes) {
                    // The detail hides before erasing, so an open edit of this slot cannot be
                    // saved afterwards.
                    panDetail.Visible = false;
                    new sfeerErase().WisTempsfeer(slot);
                    // Index 5 matches the code 5 that import and export pass to Form1.
                    datas.EditVars[5].Max = 1;
                    datas.EditVars[5].File = 1;
                    VulGegevens();
                }
            }
        }

        /// <summary>
        /// Without a room nothing is stored and the detail stays open.
        /// </summary>
        private void btnBewaar_Click(object sender, EventArgs e) {
            // GetRuimte returns -1 when the group and room text do not resolve to a zone.
            int ruimte = back.GetRuimte(cmbGroep.Text, cmbRuimte.Text);
            if (ruimte == -1) return;

            entry y = new entry();
            y.nr = (byte)cmbSfeer.SelectedIndex;
            y.ruimte = (byte)ruimte;
            // Index 251 (calendar) is stored as 255; index 150 is stored as 150.
            y.actie = cmbActie.SelectedIndex < 251 ? (byte)cmbActie.SelectedIndex : (byte)255;
            y.min = (byte)cmbMin.SelectedIndex;
            y.name = datas.DescriptionMaxTempsferenVars[y.nr].Name;
            // With editNr 96 sfeerApply picks a new slot; any other value overwrites that slot.
            new sfeerApply().Bewaren(editNr, y);

            datas.EditVars[5].Max = 1;
            datas.EditVars[5].File = 1;
            panDetail.Visible = false;
            VulGegevens();
        }

        private void btnAnnuleer_Click(object sender, EventArgs e) {
            panDetail.Visible = false;
        }

        #region Toolstrip buttons
        private void btnNieuw_Click(object sender, EventArgs e) {
            VulDetail(96);
        }

        private void btnNamen_Click(object sender, EventArgs e) {
            Omschrijving oms = new Omschrijving();
            oms.Tonen("maxtempsferen", 99);
            oms.ShowDialog();
            // Names may have changed, so the mood list is rebuilt and keeps its selection.
            SferenVullen();
        }

        private void ReadMax_Click(object sender, System.EventArgs e) {
            Form1.startImport(Classes.Translator.Translate("txtTempMoods"));

            var bg = new System.ComponentModel.BackgroundWorker();
            bg.WorkerReportsProgress = true;
            // Runs on a worker thread and touches no controls; the UI refresh waits for
            // RunWorkerCompleted.
            bg.DoWork += (s, args) => {
                // The names first, the entries only after they arrive.
                Com.ComBenamingMaxTempsferen benaming = new Com.ComBenamingMaxTempsferen();
                args.Result = benaming.LanReceive();
                benaming = null;
                // A failed names transfer skips the entries and leaves Result false.
                if (!(bool)args.Result) return;
                Com.ComMaxTempSferen com = new Com.ComMaxTempSferen();
                args.Result = com.LanReceive();
                com = null;
            };
            bg.RunWorkerCompleted += (s, args) => {
                // Lists are refilled whatever the outcome, so any data that did arrive shows.
                SferenVullen();
                VulGegevens();
                // Error is tested first: reading Result after DoWork threw would itself throw, and
                // && skips it.
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 5);
            };
            bg.RunWorkerAsync();
        }

        private void WriteMax_Click(object sender, System.EventArgs e) {
            Form1.startExport(Classes.Translator.Translate("txtTempMoods"));

            var bg = new System.ComponentModel.BackgroundWorker();
            bg.WorkerReportsProgress = true;
            bg.DoWork += (s, args) => {
                Com.ComBenamingMaxTempsferen benaming = new Com.ComBenamingMaxTempsferen();
                args.Result = benaming.LanSend();
                benaming = null;
                // Entries are sent only after the names succeed, the same order as import.
                if (!(bool)args.Result) return;
                Com.ComMaxTempSferen com = new Com.ComMaxTempSferen();
                args.Result = com.LanSend();
                com = null;
            };
            bg.RunWorkerCompleted += (s, args) => {
                // Export changes no local data, so nothing is refilled.
                Form1.SendResult(args.Error == null && (bool)args.Result, 5);
            };
            bg.RunWorkerAsync();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            tsStrip = new ToolStrip();
            ReadMax = new ToolStripButton();
            WriteMax = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            btnNieuw = new ToolStripButton();
            btnNamen = new ToolStripButton();
            dgvOverzicht = new DataGridView();
            lblTitel = new Label();
            panKnoppen = new Panel();
            panKeuze = new Panel();
            lblSfeer = new Label();
            cmbSfeer = new ComboBox();
            panDetail = new Panel();
            lblGroep = new Label();
            cmbGroep = new ComboBox();
            lblRuimte = new Label();
            cmbRuimte = new ComboBox();
            lblActie = new Label();
            cmbActie = new ComboBox();
            lblMin = new Label();
            cmbMin = new ComboBox();
            btnBewaar = new Button();
            btnAnnuleer = new Button();
            tsStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOverzicht).BeginInit();
            panKnoppen.SuspendLayout();
            panKeuze.SuspendLayout();
            panDetail.SuspendLayout();
            SuspendLayout();
            // 
            // tsStrip
            // 
            tsStrip.BackColor = Color.Transparent;
            tsStrip.Dock = DockStyle.Right;
            tsStrip.GripStyle = ToolStripGripStyle.Hidden;
            tsStrip.Items.AddRange(new ToolStripItem[] { ReadMax, WriteMax });
            tsStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsStrip.Location = new Point(528, 0);
            tsStrip.Name = "tsStrip";
            tsStrip.RenderMode = ToolStripRenderMode.Professional;
            tsStrip.Size = new Size(152, 30);
            tsStrip.TabIndex = 59;
            // 
            // ReadMax
            // 
            ReadMax.AutoToolTip = false;
            ReadMax.BackColor = Color.DimGray;
            ReadMax.ForeColor = Color.White;
            ReadMax.Image = Properties.Resources.Import;
            ReadMax.ImageTransparentColor = Color.Magenta;
            ReadMax.Margin = new Padding(2);
            ReadMax.Name = "ReadMax";
            ReadMax.Size = new Size(64, 26);
            ReadMax.Text = "Inlezen";
            ReadMax.Click += new EventHandler(ReadMax_Click);
            // 
            // WriteMax
            // 
            WriteMax.AutoToolTip = false;
            WriteMax.BackColor = Color.DimGray;
            WriteMax.ForeColor = Color.White;
            WriteMax.Image = Properties.Resources.Export;
            WriteMax.ImageTransparentColor = Color.Magenta;
            WriteMax.Margin = new Padding(2);
            WriteMax.Name = "WriteMax";
            WriteMax.Size = new Size(77, 26);
            WriteMax.Text = "Versturen";
            WriteMax.TextImageRelation = TextImageRelation.TextBeforeImage;
            WriteMax.Click += new EventHandler(WriteMax_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.DarkGray;
            toolStrip1.CanOverflow = false;
            toolStrip1.Dock = DockStyle.Left;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnNieuw, btnNamen });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(200, 30);
            toolStrip1.TabIndex = 72;
            // 
            // btnNieuw
            // 
            btnNieuw.BackColor = Color.Gainsboro;
            btnNieuw.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNieuw.Margin = new Padding(2);
            btnNieuw.Name = "btnNieuw";
            btnNieuw.Size = new Size(74, 26);
            btnNieuw.Text = "btnNieuw";
            btnNieuw.Click += new EventHandler(btnNieuw_Click);
            // 
            // btnNamen
            // 
            btnNamen.BackColor = Color.Gainsboro;
            btnNamen.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNamen.Margin = new Padding(2);
            btnNamen.Name = "btnNamen";
            btnNamen.Size = new Size(74, 26);
            btnNamen.Text = "btnNamen";
            btnNamen.Click += new EventHandler(btnNamen_Click);
            // 
            // panKnoppen
            // 
            panKnoppen.BackColor = Color.DarkGray;
            panKnoppen.Controls.Add(toolStrip1);
            panKnoppen.Controls.Add(tsStrip);
            panKnoppen.Dock = DockStyle.Bottom;
            panKnoppen.Location = new Point(0, 486);
            panKnoppen.Name = "panKnoppen";
            panKnoppen.Size = new Size(680, 30);
            panKnoppen.TabIndex = 72;
            // 
            // lblTitel
            // 
            lblTitel.BackColor = Color.DarkGray;
            lblTitel.BorderStyle = BorderStyle.Fixed3D;
            lblTitel.Dock = DockStyle.Top;
            lblTitel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblTitel.Location = new Point(0, 0);
            lblTitel.Name = "lblTitel";
            lblTitel.Padding = new Padding(5);
            lblTitel.Size = new Size(680, 35);
            lblTitel.TabIndex = 66;
            lblTitel.Text = "lblTitel";
            lblTitel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panKeuze
            // 
            panKeuze.Controls.Add(cmbSfeer);
            panKeuze.Controls.Add(lblSfeer);
            panKeuze.Dock = DockStyle.Top;
            panKeuze.ForeColor = Color.White;
            panKeuze.Location = new Point(0, 35);
            panKeuze.Name = "panKeuze";
            panKeuze.Size = new Size(680, 32);
            panKeuze.TabIndex = 67;
            // 
            // lblSfeer
            // 
            lblSfeer.Location = new Point(6, 5);
            lblSfeer.Name = "lblSfeer";
            lblSfeer.Size = new Size(120, 21);
            lblSfeer.Text = "lblSfeer";
            lblSfeer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbSfeer
            // 
            cmbSfeer.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSfeer.Location = new Point(132, 5);
            cmbSfeer.MaxDropDownItems = 24;
            cmbSfeer.Name = "cmbSfeer";
            cmbSfeer.Size = new Size(250, 21);
            cmbSfeer.TabIndex = 0;
            cmbSfeer.SelectedIndexChanged += new EventHandler(cmbSfeer_SelectedIndexChanged);
            // 
            // dgvOverzicht
            // 
            dgvOverzicht.AllowUserToAddRows = false;
            dgvOverzicht.AllowUserToDeleteRows = false;
            dgvOverzicht.AllowUserToResizeRows = false;
            dgvOverzicht.BackgroundColor = Color.WhiteSmoke;
            dgvOverzicht.BorderStyle = BorderStyle.None;
            dgvOverzicht.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOverzicht.Dock = DockStyle.Fill;
            dgvOverzicht.Location = new Point(0, 67);
            dgvOverzicht.Name = "dgvOverzicht";
            dgvOverzicht.RowHeadersWidth = 32;
            dgvOverzicht.Size = new Size(680, 299);
            dgvOverzicht.TabIndex = 63;
            dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            // 
            // panDetail
            // 
            panDetail.BackColor = Color.DimGray;
            panDetail.BorderStyle = BorderStyle.FixedSingle;
            panDetail.Controls.Add(lblGroep);
            panDetail.Controls.Add(cmbGroep);
            panDetail.Controls.Add(lblRuimte);
            panDetail.Controls.Add(cmbRuimte);
            panDetail.Controls.Add(lblActie);
            panDetail.Controls.Add(cmbActie);
            panDetail.Controls.Add(lblMin);
            panDetail.Controls.Add(cmbMin);
            panDetail.Controls.Add(btnBewaar);
            panDetail.Controls.Add(btnAnnuleer);
            panDetail.Dock = DockStyle.Bottom;
            panDetail.ForeColor = Color.White;
            panDetail.Location = new Point(0, 366);
            panDetail.Name = "panDetail";
            panDetail.Size = new Size(680, 120);
            panDetail.TabIndex = 61;
            // 
            // lblGroep
            // 
            lblGroep.Location = new Point(14, 7);
            lblGroep.Name = "lblGroep";
            lblGroep.Size = new Size(150, 20);
            lblGroep.Text = "lblGroep";
            // 
            // cmbGroep
            // 
            cmbGroep.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroep.Location = new Point(14, 30);
            cmbGroep.Name = "cmbGroep";
            cmbGroep.Size = new Size(150, 21);
            cmbGroep.TabIndex = 1;
            cmbGroep.SelectedIndexChanged += new EventHandler(cmbGroep_SelectedIndexChanged);
            // 
            // lblRuimte
            // 
            lblRuimte.Location = new Point(178, 7);
            lblRuimte.Name = "lblRuimte";
            lblRuimte.Size = new Size(150, 20);
            lblRuimte.Text = "lblRuimte";
            // 
            // cmbRuimte
            // 
            cmbRuimte.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRuimte.Location = new Point(178, 30);
            cmbRuimte.Name = "cmbRuimte";
            cmbRuimte.Size = new Size(150, 21);
            cmbRuimte.TabIndex = 2;
            // 
            // lblActie
            // 
            lblActie.Location = new Point(342, 7);
            lblActie.Name = "lblActie";
            lblActie.Size = new Size(150, 20);
            lblActie.Text = "lblActie";
            // 
            // cmbActie
            // 
            cmbActie.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActie.Location = new Point(342, 30);
            cmbActie.Name = "cmbActie";
            cmbActie.Size = new Size(150, 21);
            cmbActie.TabIndex = 3;
            // 
            // lblMin
            // 
            lblMin.Location = new Point(506, 7);
            lblMin.Name = "lblMin";
            lblMin.Size = new Size(150, 20);
            lblMin.Text = "lblMin";
            // 
            // cmbMin
            // 
            cmbMin.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMin.Location = new Point(506, 30);
            cmbMin.Name = "cmbMin";
            cmbMin.Size = new Size(150, 21);
            cmbMin.TabIndex = 4;
            // 
            // btnBewaar
            // 
            btnBewaar.ForeColor = Color.Black;
            btnBewaar.Location = new Point(468, 75);
            btnBewaar.Name = "btnBewaar";
            btnBewaar.Size = new Size(90, 23);
            btnBewaar.TabIndex = 5;
            btnBewaar.Text = "btnBewaar";
            btnBewaar.UseVisualStyleBackColor = true;
            btnBewaar.Click += new EventHandler(btnBewaar_Click);
            // 
            // btnAnnuleer
            // 
            btnAnnuleer.ForeColor = Color.Black;
            btnAnnuleer.Location = new Point(566, 75);
            btnAnnuleer.Name = "btnAnnuleer";
            btnAnnuleer.Size = new Size(90, 23);
            btnAnnuleer.TabIndex = 6;
            btnAnnuleer.Text = "btnAnnuleer";
            btnAnnuleer.UseVisualStyleBackColor = true;
            btnAnnuleer.Click += new EventHandler(btnAnnuleer_Click);
            // 
            // UCMaxTempSferen
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            Controls.Add(dgvOverzicht);
            Controls.Add(panDetail);
            Controls.Add(panKeuze);
            Controls.Add(lblTitel);
            Controls.Add(panKnoppen);
            Name = "UCMaxTempSferen";
            Size = new Size(680, 516);
            Load += new EventHandler(TempSferen_Load);
            tsStrip.ResumeLayout(false);
            tsStrip.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOverzicht).EndInit();
            panKnoppen.ResumeLayout(false);
            panKnoppen.PerformLayout();
            panKeuze.ResumeLayout(false);
            panDetail.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
