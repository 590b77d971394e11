/*
 * Shows a read-only table of edit variables and a read-only per-module detail table in two grids.
 * Loading the form fills the main grid from datas.EditVars, and that fill always ends by
 * rebuilding the detail grid. Clicking the Max cell on row 1 or 2 rebuilds the detail grid on its
 * own, and Refresh rebuilds both. Each fill clears columns and rows first, so nothing carries over
 * between fills.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public partial class Edit : Form
    {
        
        
        public Edit()
        {
            InitializeComponent();
        }

        private void Edit_Load(object sender, EventArgs e)
        {
            FilldgvEdit();
            this.dgvEdit.CellClick += new DataGridViewCellEventHandler(dgvEdit_CellClick);
        }

        /// <summary>
        /// Reads the grid's current cell rather than e; the detail grid it rebuilds does not depend
        /// on which of the two rows was clicked.
        /// </summary>
        void dgvEdit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvEdit.CurrentCell.ColumnIndex == 1 && ( dgvEdit.CurrentCell.RowIndex == 1 || dgvEdit.CurrentCell.RowIndex == 2 ) ) FilldgvEditDetail();
        }


        public void FilldgvEdit()
        {
            // Clearing the columns also drops every row, so each fill starts from an empty grid.
            dgvEdit.Columns.Clear();
            
            
            dgvEdit.Columns.Add(new DataGridViewTextBoxColumn());
            dgvEdit.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvEdit.Columns.Add(new DataGridViewCheckBoxColumn());

            dgvEdit.Columns[0].HeaderText = "Naam";
            dgvEdit.Columns[1].HeaderText = "Max";
            dgvEdit.Columns[2].HeaderText = "File";


            for (int i = 0; i < 3; i++) 
            {
                dgvEdit.Columns[i].Resizable = DataGridViewTriState.False;
                dgvEdit.Columns[i].ReadOnly = true;
                dgvEdit.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgvEdit.Columns[0].Width = 140;
            dgvEdit.Columns[1].Width = 30;
            dgvEdit.Columns[2].Width = 30;


            // Thirteen added rows plus the grid's trailing new-row placeholder make the 14 rows
            // that the colour loop below walks.
            for (int i = 0; i < 13; i++) dgvEdit.Rows.Add();

            for (int i = 0; i < 2; i++)
            {
                dgvEdit.Rows[i].Cells[0].Value = Translator.Translate(datas.EditVars[i].Label);
                dgvEdit.Rows[i].Cells[1].Value = datas.EditVars[i].Max;
                dgvEdit.Rows[i].Cells[2].Value = datas.EditVars[i].File;
            }

            // Edit variable 2 is skipped, so entries 3 to 11 land one row up: EditVars[3] fills
            // row 2 and EditVars[11] fills row 10.
            for (int i = 3; i < 12; i++)
            {
                dgvEdit.Rows[i - 1].Cells[0].Value = Translator.Translate(datas.EditVars[i].Label);
                dgvEdit.Rows[i - 1].Cells[1].Value = datas.EditVars[i].Max;
                dgvEdit.Rows[i - 1].Cells[2].Value = datas.EditVars[i].File;
            }

            // EditVars 23 to 25 fill rows 11 to 13; for example, EditVars[23] goes to row 11.
            for (int i = 23; i < 26; i++)
            {
                dgvEdit.Rows[i - 12].Cells[0].Value = Translator.Translate(datas.EditVars[i].Label);
                dgvEdit.Rows[i - 12].Cells[1].Value = datas.EditVars[i].Max;
                dgvEdit.Rows[i - 12].Cells[2].Value = datas.EditVars[i].File;
            }
            
            //kleurschema
            for (int i = 0; i < 14 ; i++)
            {
                dgvEdit.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.CornflowerBlue;
                dgvEdit.Rows[i].Cells[2].Style.BackColor = System.Drawing.Color.Bisque;
            }

            dgvEdit.Rows[1].Cells[0].Style.BackColor = System.Drawing.Color.PaleGreen;
            dgvEdit.Rows[1].Cells[1].Style.BackColor = System.Drawing.Color.PaleGreen;

            // This later assignment replaces the PaleGreen set just above, so row 1 keeps
            // PaleGreen only in its Naam cell.
            dgvEdit.Rows[1].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
            dgvEdit.Rows[6].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
            dgvEdit.Rows[12].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;




            FilldgvEditDetail();
        }

        public void FilldgvEditDetail()
        {
            dgvEditDetail.Columns.Clear();

            dgvEditDetail.Columns.Add(new DataGridViewTextBoxColumn());
            dgvEditDetail.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvEditDetail.Columns.Add(new DataGridViewCheckBoxColumn());

            dgvEditDetail.Columns[0].HeaderText = "Adres";
            dgvEditDetail.Columns[1].HeaderText = "Uitgang";
            dgvEditDetail.Columns[2].HeaderText = "Mod";


            for (int i = 0; i < 3; i++)
            {
                dgvEditDetail.Columns[i].Resizable = DataGridViewTriState.False;
                dgvEditDetail.Columns[i].ReadOnly = true;
                dgvEditDetail.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgvEditDetail.Columns[0].Width = 40;
            dgvEditDetail.Columns[1].Width = 50;
            dgvEditDetail.Columns[2].Width = 50;

            // MaxNumberOfModules - 1 added rows plus the new-row placeholder give
            // MaxNumberOfModules rows, with indices 0 to MaxNumberOfModules - 1, which the loops
            // below index.
            for (int i = 0; i < (datas.MaxNumberOfModules -1); i++) dgvEditDetail.Rows.Add();

            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                // The Adres column shows the zero-based row index.
                dgvEditDetail.Rows[i].Cells[0].Value =i;
            }


            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                dgvEditDetail.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.PaleGreen;
                dgvEditDetail.Rows[i].Cells[2].Style.BackColor = System.Drawing.Color.PaleGreen;
            }

        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides the form instead of closing it, so the grids and the CellClick subscription
            // are kept.
            this.Visible = false;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FilldgvEdit();
        }


    }
}
