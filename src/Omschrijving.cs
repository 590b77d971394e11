/*
 * Shows a dialog for editing the description list of one of four categories, chosen by a string
 * key, in the shared datas store. Tonen stores the key, adds one grid row per entry with its
 * current name and starts a timer. On its first tick the timer numbers the rows and formats the
 * columns. Each finished cell edit, and the close button, call Bewaar, which copies the grid's
 * second column back into the matching datas list and sets that category's EditVars entry File and
 * Max to 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class Omschrijving : Form
    {
        /// <summary>
        /// Owns the timer, so Dispose releases it together with the form.
        /// </summary>
        private Container components = null;
        private Button btnClose;
        public DataGridView dgvOmschrijving;
        private Timer timer1;
        /// <summary>
        /// Category key set by Tonen and compared with "sferen", "prog", "maxtempsferen" and
        /// "type". For any other value, Bewaar saves nothing and the tick numbers no rows.
        /// </summary>
        public string oms;
        public int type;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has no control box, and the button's DialogResult is Cancel. A modal caller
        /// therefore gets Cancel after the button has saved and closed the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dgvOmschrijving = new DataGridView();
            btnClose = new Button();
            timer1 = new Timer(components);
            ((System.ComponentModel.ISupportInitialize) (dgvOmschrijving)).BeginInit();
            SuspendLayout();
            dgvOmschrijving.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOmschrijving.Location = new Point(6, 12);
            dgvOmschrijving.Name = "dgvOmschrijving";
            dgvOmschrijving.Size = new Size(324, 291);
            dgvOmschrijving.TabIndex = 0;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(250, 309);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(80, 22);
            btnClose.TabIndex = 1;
            btnClose.Text = "Verlaten";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            timer1.Interval = 10;
            timer1.Tick += timer1_Tick;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(336, 335);
            ControlBox = false;
            Controls.Add(btnClose);
            Controls.Add(dgvOmschrijving);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Omschrijving";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SfeerOmschrijving";
            Load += Omschrijving_Load;
            ((System.ComponentModel.ISupportInitialize) (dgvOmschrijving)).EndInit();
            ResumeLayout(false);
        }

        public Omschrijving()
        {
            InitializeComponent();
            btnClose.Text = Translator.Translate("txtQuit");
            dgvOmschrijving.Refresh();
            // Data source, rows and columns are cleared so the grid starts with exactly the two
            // columns added below.
            dgvOmschrijving.DataSource = null;
            dgvOmschrijving.Rows.Clear();
            dgvOmschrijving.Columns.Clear();
            DataGridViewTextBoxCell celRObject = new DataGridViewTextBoxCell();
            DataGridViewColumn column =
                new DataGridViewColumn(celRObject) {SortMode = DataGridViewColumnSortMode.NotSortable};
            dgvOmschrijving.Columns.Add(column);
            // Column 0 takes the row number and column 1 the description, whose typed input is
            // capped at 32 characters.
            celRObject = new DataGridViewTextBoxCell {MaxInputLength = 32};

            column = new DataGridViewColumn(celRObject) {SortMode = DataGridViewColumnSortMode.NotSortable};
            dgvOmschrijving.Columns.Add(column);
        }

        private void Omschrijving_Load(object sender, EventArgs e)
        {
            // Any cell leaving edit mode triggers an immediate save through CellEndEdit.
            dgvOmschrijving.CellEndEdit += dgvOmschrijving_CellEndEdit;
            dgvOmschrijving.EditingControlShowing += dgvOmschrijving_EditingControlShowing;
        }

        private void dgvOmschrijving_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is removed before it is added, so it stays attached once even when the
            // grid hands back the same editing control for a later edit.
            e.Control.KeyPress -= Control_KeyPress;
            e.Control.KeyPress += Control_KeyPress;
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvOmschrijving.CurrentCell.ColumnIndex != 2) return;
            // Keys that are not digits are swallowed. Backspace is let through again on the next
            // line, so digits can still be deleted.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"\d+")) e.Handled = true;
            if (e.KeyChar.ToString() == "\b") e.Handled = false;
        }

        private void dgvOmschrijving_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A cleared cell, or one holding a single space, is turned into "-" before the save.
            if (dgvOmschrijving.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                dgvOmschrijving.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == " ")
                dgvOmschrijving.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "-";
            Bewaar();
        }

        /// <summary>
        /// Row x is written to list entry x for as many rows as the category's maximum count, so
        /// both the grid and the list need at least that many rows and entries. The EditVars index
        /// per category is 0 for type, 2 for sferen, 3 for prog and 5 for maxtempsferen.
        /// </summary>
        private void Bewaar()
        {
            int x;
            if (oms == "sferen")
            {
                for (x = 0; x < datas.MaxNumberOfMoods; x++)
                {
                    if (datas.DescriptionSferenVars[x].Name == "" || datas.DescriptionSferenVars[x].Name == " " ||
                        datas.DescriptionSferenVars[x].Name == null)
                        datas.DescriptionSferenVars[x].Name = "-";
                    else datas.DescriptionSferenVars[x].Name = Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value);
                }
                datas.EditVars[2].File = 1;
                datas.EditVars[2].Max = 1;
            }
            if (oms == "prog")
            {
                for (x = 0; x < datas.MaxNumberOfProgramGroups; x++)
                {
                    if (datas.DescriptionProgVars[x].Name == "" || datas.DescriptionProgVars[x].Name == " " ||
                        datas.DescriptionProgVars[x].Name == null)
                        datas.DescriptionProgVars[x].Name = "-";
                    else datas.DescriptionProgVars[x].Name = Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value);
                }
                datas.EditVars[3].File = 1;
                datas.EditVars[3].Max = 1;
            }
            if (oms == "maxtempsferen")
            {
                for (x = 0; x < datas.MaxNumberOfTempSferen; x++)
                {
                    if (datas.DescriptionMaxTempsferenVars[x].Name == "" ||
                        datas.DescriptionMaxTempsferenVars[x].Name == " " ||
                        datas.DescriptionMaxTempsferenVars[x].Name == null)
                        datas.DescriptionMaxTempsferenVars[x].Name = "-";
                    else
                        datas.DescriptionMaxTempsferenVars[x].Name =
                            Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value);
                }
                datas.EditVars[5].File = 1;
                datas.EditVars[5].Max = 1;
            }
            if (oms == "type")
            {
                for (x = 0; x < datas.MaxNumberOfGroups; x++)
                {
                    // Here the grid text itself is tested. Convert.ToString turns a null value
                    // into an empty string, so null is already caught by the first test. A blank
                    // cell becomes "-" in both the list and the grid.
                    if (Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value) == "" ||
                        Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value) == " " ||
                        dgvOmschrijving.Rows[x].Cells[1].Value == null)
                    {
                        datas.GroepTypeVars[x].Name = "-";
                        dgvOmschrijving.Rows[x].Cells[1].Value = "-";
                    }
                    else
                    {
                        datas.GroepTypeVars[x].Name = Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value);
                    }
                }
                datas.EditVars[0].File = 1;
                datas.EditVars[0].Max = 1;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Trailing spaces are stripped from each description before the final save.
            for (int x = 0; x < dgvOmschrijving.Rows.Count; x++)
            {
                // This local shadows the oms field; Bewaar below still reads the field's category
                // key.
                string oms = Convert.ToString(dgvOmschrijving.Rows[x].Cells[1].Value);
                int end = oms.Length - 1;
                // At least one character is kept. Example: "ab  " loses one space per pass,
                // becomes "ab" and is written back when 'b' is reached. "   " stops at " " because
                // its length is 1. An empty or null cell gives length 0, so the loop never runs
                // and the cell is left unchanged.
                for (int s = oms.Length, z = 0; z < s; z++)
                {
                    if (oms.Substring(end, 1) == " " && oms.Length != 1)
                    {
                        oms = oms.Substring(0, end);
                        end--;
                    }
                    else
                    {
                        dgvOmschrijving.Rows[x].Cells[1].Value = oms;
                        break;
                    }
                }
            }
            // Saving happens after trimming so the stored names carry no trailing spaces.
            Bewaar();
            Close();
        }

        /// <summary>
        /// Must be called before the form is used, since the tick and Bewaar both depend on the key
        /// and rows it sets up. Calling it twice would append a second set of rows.
        /// </summary>
        public void Tonen(string x, int mtype)
        {
            oms = x;
            type = mtype;
            if (oms == "sferen")
            {
                Text = Translator.Translate("txtMoods");
                for (int i = 0; i < datas.DescriptionSferenVars.Count; i++)
                {
                    dgvOmschrijving.Rows.Add();
                    dgvOmschrijving.Rows[i].Cells[1].Value = datas.DescriptionSferenVars[i].Name;
                }
            }
            if (oms == "prog")
            {
                Text = Translator.Translate("txtPrograms");
                for (int i = 0; i < datas.DescriptionProgVars.Count; i++)
                {
                    dgvOmschrijving.Rows.Add();
                    dgvOmschrijving.Rows[i].Cells[1].Value = datas.DescriptionProgVars[i].Name;
                }
            }
            if (oms == "maxtempsferen")
            {
                Text = Translator.Translate("txtTempMoods");
                for (int i = 0; i < datas.DescriptionMaxTempsferenVars.Count; i++)
                {
                    dgvOmschrijving.Rows.Add();
                    dgvOmschrijving.Rows[i].Cells[1].Value = datas.DescriptionMaxTempsferenVars[i].Name;
                }
            }
            if (oms == "type")
            {
                Text = Translator.Translate("txtGroups");
                int xy = 0;
                // For group types, MaxNumberOfGroups rows are added in one call rather than one
                // per list entry; xy always equals i.
                dgvOmschrijving.Rows.Add(datas.MaxNumberOfGroups);
                for (var i = 0; i < datas.MaxNumberOfGroups; i++)
                {
                    dgvOmschrijving.Rows[xy].Cells[1].Value = datas.GroepTypeVars[i].Name;
                    xy++;
                }
            }
            // Column formatting and numbering are left to the timer tick, 10 ms later.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the tick body runs once per Tonen call.
            timer1.Enabled = false;
            int x;
            // Numbers are 1-based: row 0 shows 1. They run up to the category's maximum count, so
            // Tonen must have added at least that many rows.
            if (oms == "sferen")
                for (x = 0; x < datas.MaxNumberOfMoods; x++) dgvOmschrijving.Rows[x].Cells[0].Value = x + 1;
            if (oms == "prog")
                for (x = 0; x < datas.MaxNumberOfProgramGroups; x++)
                    dgvOmschrijving.Rows[x].Cells[0].Value = x + 1;
            if (oms == "maxtempsferen")
                for (x = 0; x < datas.MaxNumberOfTempSferen; x++)
                    dgvOmschrijving.Rows[x].Cells[0].Value = x + 1;
            if (oms == "type")
                for (x = 0; x < datas.MaxNumberOfGroups; x++) dgvOmschrijving.Rows[x].Cells[0].Value = x + 1;
            dgvOmschrijving.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;
            dgvOmschrijving.Columns[0].HeaderText = Translator.Translate("txtNr");
            dgvOmschrijving.Columns[1].HeaderText = Translator.Translate("txtDescription");
            dgvOmschrijving.Columns[0].Width = 60;
            dgvOmschrijving.Columns[1].Width = 200;
            dgvOmschrijving.Columns[0].Resizable = DataGridViewTriState.False;
            dgvOmschrijving.Columns[1].Resizable = DataGridViewTriState.False;
            // Only the number column is read-only. The fixed row set means rows can be neither
            // added nor deleted.
            dgvOmschrijving.Columns[0].ReadOnly = true;
            dgvOmschrijving.AllowUserToAddRows = false;
            dgvOmschrijving.AllowUserToDeleteRows = false;
        }
    }
}
