/*
 * Shows the condition list in datas.ConditionVars as a grid with a fixed number of rows, and edits
 * one entry at a time in a detail panel that holds a single UCCondition. Clicking a row's Edit
 * cell loads that entry into the editor. Save copies the editor's result back, refreshes the row
 * and sets the Conditions edit flags, and every path that closes or switches the editor calls Save
 * first. Names are edited directly in the grid and written to the data on each keystroke. The
 * import and export buttons run ComCondition transfers on a background worker and report the
 * outcome through Form1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;
using MaxTool.Conditions;
using DatabaseBlocks = MaxTool.loadEditVars.EditVarsTypes;

namespace MaxTool.Conditions
{
    public class UCConditions : UserControl
    {
        private Panel panDetail;
        private ToolStrip tsEdit;
        private ToolStripButton ExitTSButton;
        private Label lblTitel;
        private Label lblKnopX;
        private Label lblNaam;
        private Label lblKnop;
        private Label lblNaamX;
        public DataGridView dgvOverzicht;
        private Panel panel1;
        private Panel panel2;
        private Panel pandgvOverzicht;
        private ToolStrip tsStrip;
        public ToolStripButton WriteMax;
        public ToolStripButton ReadMax;
        private Panel pnlDetail;
        private UCCondition ucCondition;

        private IContainer components = null;
        /// <summary>
        /// The one editor instance, reused for every row; the selected entry is pushed in with
        /// SetCondition and read back with GetCondition.
        /// </summary>
        UCCondition controlCondition;

        public UCConditions()
        {
            InitializeComponent();
            // MakeForm fills the grid before the editor exists, which works because filling rows
            // does not touch the editor.
            MakeForm();

            controlCondition = new UCCondition();
            controlCondition.Dock = DockStyle.Fill;
            pnlDetail.Controls.Add(controlCondition);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panDetail is docked at the bottom and starts hidden, so the grid panel fills the space
        /// above the import/export bar until a row is opened.
        /// </summary>
        private void InitializeComponent()
        {
            panDetail = new Panel();
            pnlDetail = new Panel();
            panel1 = new Panel();
            lblNaam = new Label();
            lblKnop = new Label();
            lblKnopX = new Label();
            lblNaamX = new Label();
            tsEdit = new ToolStrip();
            ExitTSButton = new ToolStripButton();
            dgvOverzicht = new DataGridView();
            lblTitel = new Label();
            panel2 = new Panel();
            tsStrip = new ToolStrip();
            WriteMax = new ToolStripButton();
            ReadMax = new ToolStripButton();
            pandgvOverzicht = new Panel();
            panDetail.SuspendLayout();
            panel1.SuspendLayout();
            tsEdit.SuspendLayout();
            ((ISupportInitialize)dgvOverzicht).BeginInit();
            panel2.SuspendLayout();
            tsStrip.SuspendLayout();
            pandgvOverzicht.SuspendLayout();
            SuspendLayout();
            // panDetail
            panDetail.BackColor = Color.DimGray;
            panDetail.BorderStyle = BorderStyle.FixedSingle;
            panDetail.Controls.Add(pnlDetail);
            panDetail.Controls.Add(panel1);
            panDetail.Controls.Add(tsEdit);
            panDetail.Dock = DockStyle.Bottom;
            panDetail.Location = new Point(0, 125);
            panDetail.Name = "panDetail";
            panDetail.Size = new Size(680, 361);
            panDetail.TabIndex = 61;
            panDetail.Visible = false;
            // pnlDetail
            pnlDetail.Dock = DockStyle.Fill;
            pnlDetail.Location = new Point(0, 28);
            pnlDetail.Name = "pnlDetail";
            pnlDetail.Size = new Size(678, 281);
            pnlDetail.TabIndex = 48;
            // panel1
            panel1.Controls.Add(lblNaam);
            panel1.Controls.Add(lblKnop);
            panel1.Controls.Add(lblKnopX);
            panel1.Controls.Add(lblNaamX);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(678, 28);
            panel1.TabIndex = 47;
            // lblNaam
            lblNaam.AutoSize = true;
            lblNaam.Location = new Point(243, 8);
            lblNaam.Name = "lblNaam";
            lblNaam.Size = new Size(48, 13);
            lblNaam.TabIndex = 40;
            lblNaam.Text = "lblNaam:";
            // lblKnop
            lblKnop.AutoSize = true;
            lblKnop.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblKnop.Location = new Point(34, 8);
            lblKnop.Name = "lblKnop";
            lblKnop.Size = new Size(22, 13);
            lblKnop.TabIndex = 39;
            lblKnop.Text = "N°:";
            // lblKnopX
            lblKnopX.AutoSize = true;
            lblKnopX.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblKnopX.Location = new Point(98, 8);
            lblKnopX.Name = "lblKnopX";
            lblKnopX.Size = new Size(57, 13);
            lblKnopX.TabIndex = 41;
            lblKnopX.Text = "lblKnopX";
            // lblNaamX
            lblNaamX.AutoSize = true;
            lblNaamX.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNaamX.Location = new Point(304, 8);
            lblNaamX.Name = "lblNaamX";
            lblNaamX.Size = new Size(60, 13);
            lblNaamX.TabIndex = 42;
            lblNaamX.Text = "lblNaamX";
            // tsEdit
            tsEdit.BackColor = Color.Transparent;
            tsEdit.Dock = DockStyle.Bottom;
            tsEdit.GripStyle = ToolStripGripStyle.Hidden;
            tsEdit.Items.AddRange(new ToolStripItem[] { ExitTSButton });
            tsEdit.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsEdit.Location = new Point(0, 309);
            tsEdit.Name = "tsEdit";
            tsEdit.RenderMode = ToolStripRenderMode.System;
            tsEdit.Size = new Size(678, 50);
            tsEdit.TabIndex = 38;
            tsEdit.Text = "toolStrip1";
            // ExitTSButton
            ExitTSButton.BackColor = Color.Gainsboro;
            ExitTSButton.Image = MaxTool.Properties.Resources.SaveButton;
            ExitTSButton.ImageTransparentColor = Color.Magenta;
            ExitTSButton.Margin = new Padding(16, 10, 10, 10);
            ExitTSButton.Name = "ExitTSButton";
            ExitTSButton.Padding = new Padding(5);
            ExitTSButton.Size = new Size(79, 30);
            ExitTSButton.Text = "Verlaten";
            ExitTSButton.Click += new EventHandler(ExitTSButton_Click);
            // dgvOverzicht
            dgvOverzicht.AllowDrop = true;
            dgvOverzicht.BackgroundColor = Color.WhiteSmoke;
            dgvOverzicht.BorderStyle = BorderStyle.None;
            dgvOverzicht.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOverzicht.Dock = DockStyle.Fill;
            dgvOverzicht.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvOverzicht.Location = new Point(0, 35);
            dgvOverzicht.Name = "dgvOverzicht";
            dgvOverzicht.RowHeadersVisible = false;
            dgvOverzicht.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOverzicht.Size = new Size(680, 90);
            dgvOverzicht.TabIndex = 62;
            dgvOverzicht.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            dgvOverzicht.CellDoubleClick += new DataGridViewCellEventHandler(dgvOverzicht_CellDoubleClick);
            dgvOverzicht.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvOverzicht_EditingControlShowing);
            // lblTitel
            lblTitel.BackColor = Color.DarkGray;
            lblTitel.BorderStyle = BorderStyle.Fixed3D;
            lblTitel.Dock = DockStyle.Top;
            lblTitel.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitel.Location = new Point(0, 0);
            lblTitel.Name = "lblTitel";
            lblTitel.Padding = new Padding(5);
            lblTitel.Size = new Size(680, 35);
            lblTitel.TabIndex = 63;
            lblTitel.Text = "lblTitel";
            lblTitel.TextAlign = ContentAlignment.MiddleLeft;
            // panel2
            panel2.BackColor = Color.DarkGray;
            panel2.Controls.Add(tsStrip);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 486);
            panel2.Name = "panel2";
            panel2.Size = new Size(680, 30);
            panel2.TabIndex = 48;
            // tsStrip
            tsStrip.BackColor = Color.Transparent;
            tsStrip.Dock = DockStyle.Right;
            tsStrip.GripStyle = ToolStripGripStyle.Hidden;
            tsStrip.Items.AddRange(new ToolStripItem[] { WriteMax, ReadMax });
            tsStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsStrip.Location = new Point(498, 0);
            tsStrip.Name = "tsStrip";
            tsStrip.RenderMode = ToolStripRenderMode.Professional;
            tsStrip.RightToLeft = RightToLeft.Yes;
            tsStrip.Size = new Size(182, 30);
            tsStrip.TabIndex = 65;
            tsStrip.Text = "toolStrip1";
            // WriteMax
            WriteMax.AutoToolTip = false;
            WriteMax.BackColor = Color.DimGray;
            WriteMax.ForeColor = Color.White;
            WriteMax.Image = MaxTool.Properties.Resources.Export;
            WriteMax.ImageTransparentColor = Color.Magenta;
            WriteMax.Margin = new Padding(2);
            WriteMax.Name = "WriteMax";
            WriteMax.Size = new Size(76, 26);
            WriteMax.Text = "Versturen";
            WriteMax.Click += new EventHandler(WriteMax_Click);
            // ReadMax
            ReadMax.AutoToolTip = false;
            ReadMax.BackColor = Color.DimGray;
            ReadMax.ForeColor = Color.White;
            ReadMax.Image = MaxTool.Properties.Resources.Import;
            ReadMax.ImageTransparentColor = Color.Magenta;
            ReadMax.Margin = new Padding(2);
            ReadMax.Name = "ReadMax";
            ReadMax.RightToLeft = RightToLeft.No;
            ReadMax.Size = new Size(64, 26);
            ReadMax.Text = "Inlezen";
            ReadMax.Click += new EventHandler(ReadMax_Click);
            // pandgvOverzicht
            pandgvOverzicht.Controls.Add(dgvOverzicht);
            pandgvOverzicht.Controls.Add(lblTitel);
            pandgvOverzicht.Dock = DockStyle.Fill;
            pandgvOverzicht.Location = new Point(0, 0);
            pandgvOverzicht.Name = "pandgvOverzicht";
            pandgvOverzicht.Size = new Size(680, 125);
            pandgvOverzicht.TabIndex = 68;
            // UCConditions
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            Controls.Add(pandgvOverzicht);
            Controls.Add(panDetail);
            Controls.Add(panel2);
            Name = "UCConditions";
            Size = new Size(680, 516);
            Load += new EventHandler(UCConditions_Load);
            panDetail.ResumeLayout(false);
            panDetail.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tsEdit.ResumeLayout(false);
            tsEdit.PerformLayout();
            ((ISupportInitialize)dgvOverzicht).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tsStrip.ResumeLayout(false);
            tsStrip.PerformLayout();
            pandgvOverzicht.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with translated ones, then builds the columns
        /// and rows and fills them from the data.
        /// </summary>
        private void MakeForm()
        {
            ExitTSButton.Text = Translator.Translate("txtSave");
            lblTitel.Text = Translator.Translate("txtConditions");
            ReadMax.Text = Translator.Translate("txtImport");
            WriteMax.Text = Translator.Translate("txtExport");
            lblNaam.Text = Translator.Translate("txtName");
            CreateTable();
            VulGegevens();
        }

        private void CreateTable()
        {
            DataGridView dgv = dgvOverzicht;
            // Rows are never added by the user: one row per condition slot is created below.
            dgv.AllowUserToAddRows = false;

            dgv.Columns.Clear();

            int i = 0;

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[i].HeaderText = Translator.Translate("txtNr");
            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            i++;

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[i].HeaderText = Translator.Translate("txtName");
            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[i].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            dgv.Columns[i].DefaultCellStyle.BackColor = Color.LemonChiffon;
            dgv.Columns[i].Width = 250;
            i++;

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[i].HeaderText = Translator.Translate("txtConditionDetails");
            i++;

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[i].HeaderText = Translator.Translate("txtEdit");
            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[i].Width = 120;
            i++;

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[i].HeaderText = Translator.Translate("txtErase");
            dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[i].Width = 120;

            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Every column is made read-only and unsortable here; the Name column is reopened for
            // editing after this loop, so that order must be kept.
            for (i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].ReadOnly = true;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dgv.Rows.Clear();
            // Rows are created up front from datas.MaxNumberOfConditions, while VulGegevens fills
            // one row per ConditionVars entry, so a grid row must exist for each entry.
            dgv.Rows.Add(datas.MaxNumberOfConditions);
            for (i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                dgv.Rows[i].Resizable = DataGridViewTriState.False;
            }
            dgv.Columns[(int)dgvConditionColumns.Name].ReadOnly = false;
            DataGridViewTextBoxColumn nameColumn = (DataGridViewTextBoxColumn)dgv.Columns[(int)dgvConditionColumns.Name];
            // Names typed in the grid are limited to 32 characters.
            nameColumn.MaxInputLength = 32;
        }

        private void UCConditions_Load(object sender, EventArgs e)
        {
            panDetail.Visible = false;
        }

        /// <summary>
        /// The values match the column order set up in CreateTable; VulRij addresses the same
        /// columns by the literal indexes 0 to 4.
        /// </summary>
        public enum dgvConditionColumns
        {
            Nr,
            Name,
            AsText,
            Edit,
            Delete
        }

        public void VulGegevens()
        {
            // OutputAll.MaakUitgangen runs before the rows are filled.
            OutputAll.MaakUitgangen();
            for (int i = 0; i < datas.ConditionVars.Count; i++)
            {
                VulRij(i);
            }
        }

        private void VulRij(int row)
        {
            conditionVar cond = datas.ConditionVars[row];
            // The number column shows the entry's index plus one, so entry 0 is shown as 1.
            dgvOverzicht.Rows[row].Cells[0].Value = row + 1;
            dgvOverzicht.Rows[row].Cells[1].Value = cond.Name;
            dgvOverzicht.Rows[row].Cells[2].Value = cond.ToString();
            dgvOverzicht.Rows[row].Cells[3].Value = Translator.Translate("txtEdit");
            dgvOverzicht.Rows[row].Cells[4].Value = Translator.Translate("txtErase");
        }

        /// <summary>
        /// Index of the entry open in the detail panel, or -1 when none is open; Save acts only
        /// when this is set.
        /// </summary>
        private int selectedRow = -1;

        private void VulDetail(int row)
        {
            // Saves the entry that is already open before switching, so its edits are not lost.
            Save();
            selectedRow = row;
            controlCondition.SetCondition(datas.ConditionVars[row]);
            lblKnopX.Text = (row + 1).ToString();
            lblNaamX.Text = datas.ConditionVars[row].Name;
            panDetail.Visible = true;
            try
            {
                // Scrolls so the chosen row appears about nine rows down. Row 12 gives a first
                // visible index of 4. For rows below 8 the index is negative, the setter throws
                // and the catch leaves the scroll position unchanged.
                dgvOverzicht.FirstDisplayedScrollingRowIndex = (row - 8);
            }
            catch { }
        }

        private void WisDetail()
        {
            Save();
            panDetail.Visible = false;
        }
        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with row index -1 and are ignored.
            if (e.RowIndex == -1) return;
            string kol3 = null;
            try
            {
                // The cell value may be null, in which case the exception is swallowed and kol3
                // stays null, which still passes the delete test below.
                kol3 = dgvOverzicht.CurrentRow.Cells[3].Value.ToString();
            }
            catch {}

            if (e.ColumnIndex == 3) 
            {
                VulDetail(e.RowIndex);
            }
            else if ((e.ColumnIndex == 4) && (kol3 != Translator.Translate("txtNoAction") && kol3 != ""))
            {
                if (MessageBox.Show(Translator.Translate("txtConfirmDelete"), Translator.Translate("txtErase"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Any open editor is saved and closed first, then the entry is replaced by a
                    // fresh conditionVar. If the open editor showed this same row, its saved edits
                    // are overwritten.
                    WisDetail();
                    datas.EditVars[(int)DatabaseBlocks.Conditions].Max = 1;
                    datas.EditVars[(int)DatabaseBlocks.Conditions].File = 1;
                    datas.ConditionVars[e.RowIndex] = new conditionVar();
                    VulRij(e.RowIndex);
                }
            }
            else
            {
                // Clicks on any other column close the editor after saving it.
                WisDetail();
            }
        }

        private void dgvOverzicht_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            VulDetail(e.RowIndex);
        }

        private void dgvOverzicht_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null)
            {
                // The grid reuses its editing TextBox across edits, so the handler is removed
                // before it is added to keep it from being attached more than once.
                textBox.TextChanged -= txb_TextChanged;
                textBox.TextChanged += txb_TextChanged;
            }
        }

        private void txb_TextChanged(Object sender, EventArgs e)
        {
            TextBox txb = (TextBox)sender;
            // Only the Name column is editable, so the current cell's row is the entry being
            // renamed.
            int row = dgvOverzicht.CurrentCell.RowIndex;
            try
            {
                datas.ConditionVars[row].Name = txb.Text;
            }
            catch
            {
                // If setting the name throws, "-" is stored in its place.
                datas.ConditionVars[row].Name = "-";
            }
            // Each keystroke sets the same edit flags that Save sets.
            datas.EditVars[(int)DatabaseBlocks.Conditions].Max = 1;
            datas.EditVars[(int)DatabaseBlocks.Conditions].File = 1;
        }

        private void Save()
        {
            // After one save selectedRow is -1, so further calls do nothing until VulDetail opens
            // another row.
            if (selectedRow != -1)
            {
                datas.ConditionVars[selectedRow] = controlCondition.GetCondition();
                VulRij(selectedRow);
                selectedRow = -1;
                datas.EditVars[(int)DatabaseBlocks.Conditions].Max = 1; // Markeer Databank als veranderd
                datas.EditVars[(int)DatabaseBlocks.Conditions].File = 1;
            }
        }

        private void ExitTSButton_Click(object sender, EventArgs e)
        {
            // Saves and hides the editor, the same steps as WisDetail.
            Save();
            panDetail.Visible = false;
        }

        //#####################################################################
        // Read from and Write to controller(s)
        //#####################################################################

        private void ReadMax_Click(object sender, EventArgs e)
        {
            // The editor is saved and closed so that no detail stays open over rows the import
            // rebuilds.
            WisDetail();
            Form1.startImport(Translator.Translate("txtConditions"));
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (s, args) =>
            {
                ComCondition mp = new ComCondition();
                args.Result = mp.LanReceive();
                mp = null;
            };
            bw.RunWorkerCompleted += (s, args) =>
            {
                // RunWorkerCompleted runs on the thread that started the worker, so the grid is
                // rebuilt from the received data here without a cross-thread call.
                CreateTable();
                VulGegevens();
                // If LanReceive threw, reading args.Result would rethrow that exception wrapped in
                // a TargetInvocationException, so it is read only when there was no error.
                Form1.ReceiveResult(args.Error == null && (Boolean)args.Result, (int)DatabaseBlocks.Conditions);
            };
            bw.RunWorkerAsync();
        }

        private void WriteMax_Click(object sender, EventArgs e)
        {
            // Pending editor changes are written into the data before it is sent.
            WisDetail();
            Form1.startExport(Translator.Translate("txtConditions"));
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += (s, args) =>
            {
                ComCondition mp = new ComCondition();
                args.Result = mp.LanSend();
                mp = null;
            };
            bw.RunWorkerCompleted += (s, args) =>
            {
                // The result is read only when the worker raised no error; the grid is not rebuilt
                // because sending does not change the local data.
                Form1.SendResult(args.Error == null && (Boolean)args.Result, (int)DatabaseBlocks.Conditions);
            };
            bw.RunWorkerAsync();
        }
    }
}
