/*
 * Copies the first audio setting's IP and the zone and source arrays from datas into a text box
 * and two grids built in code, with row i holding element i. Counts come from audio.Zones,
 * audio.Bronnen and audio.Presets. Nothing reaches datas until OK, which reads the same rows and
 * columns back by index. Cancel closes through the form's CancelButton, so edits are simply
 * dropped.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.ArtSound
{
    /// <summary>
    /// Audio settings of the Modules screen: the zones, the sources with their presets and the
    /// audio IP address, for as many zones, sources and presets as the chosen audio type has
    /// (audio.Zones, audio.Bronnen, audio.Presets). OK writes the grids back into datas.
    /// </summary>
    public class ArtConfigForm : Form
    {
        private Label lblIP;
        private TextBox txbIP;
        private TabControl tabAudio;
        private TabPage tabZones;
        private TabPage tabSources;
        private DataGridView dgvZones;
        private DataGridView dgvSources;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.txbIP = new System.Windows.Forms.TextBox();
            this.tabAudio = new System.Windows.Forms.TabControl();
            this.tabZones = new System.Windows.Forms.TabPage();
            this.tabSources = new System.Windows.Forms.TabPage();
            this.dgvZones = new System.Windows.Forms.DataGridView();
            this.dgvSources = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSources)).BeginInit();
            this.tabAudio.SuspendLayout();
            this.tabZones.SuspendLayout();
            this.tabSources.SuspendLayout();
            this.SuspendLayout();
            //
            // lblIP
            //
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(12, 15);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(17, 13);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP";
            //
            // txbIP
            //
            this.txbIP.Location = new System.Drawing.Point(120, 12);
            this.txbIP.Name = "txbIP";
            this.txbIP.Size = new System.Drawing.Size(150, 20);
            this.txbIP.TabIndex = 1;
            //
            // tabAudio
            //
            this.tabAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabAudio.Controls.Add(this.tabZones);
            this.tabAudio.Controls.Add(this.tabSources);
            this.tabAudio.Location = new System.Drawing.Point(12, 42);
            this.tabAudio.Name = "tabAudio";
            this.tabAudio.SelectedIndex = 0;
            this.tabAudio.Size = new System.Drawing.Size(760, 380);
            this.tabAudio.TabIndex = 2;
            //
            // tabZones
            //
            this.tabZones.Controls.Add(this.dgvZones);
            this.tabZones.Name = "tabZones";
            this.tabZones.Text = "Zones";
            this.tabZones.UseVisualStyleBackColor = true;
            //
            // tabSources
            //
            this.tabSources.Controls.Add(this.dgvSources);
            this.tabSources.Name = "tabSources";
            this.tabSources.Text = "Sources";
            this.tabSources.UseVisualStyleBackColor = true;
            //
            // dgvZones
            //
            this.dgvZones.AllowUserToAddRows = false;
            this.dgvZones.AllowUserToDeleteRows = false;
            this.dgvZones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZones.Name = "dgvZones";
            this.dgvZones.RowHeadersVisible = false;
            this.dgvZones.TabIndex = 0;
            //
            // dgvSources
            //
            this.dgvSources.AllowUserToAddRows = false;
            this.dgvSources.AllowUserToDeleteRows = false;
            this.dgvSources.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSources.Name = "dgvSources";
            this.dgvSources.RowHeadersVisible = false;
            this.dgvSources.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(606, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(692, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // ArtConfigForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabAudio);
            this.Controls.Add(this.txbIP);
            this.Controls.Add(this.lblIP);
            this.MinimizeBox = false;
            this.Name = "ArtConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ArtConfigForm";
            ((System.ComponentModel.ISupportInitialize)(this.dgvZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSources)).EndInit();
            this.tabZones.ResumeLayout(false);
            this.tabSources.ResumeLayout(false);
            this.tabAudio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ArtConfigForm()
        {
            InitializeComponent();

            // Enum.GetName returns null for a Type value not defined in datas.AudioTypes, and the
            // caption then ends with " - ".
            this.Text = Translator.Translate("txtAudio") + " - " + Enum.GetName(typeof(datas.AudioTypes), datas.AudioSettingVars[0].Type);
            lblIP.Text = Translator.Translate("txtIpAddress");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");
            tabSources.Text = Translator.Translate("txtSource");

            txbIP.Text = datas.AudioSettingVars[0].IP;
            FilldgvZones();
            FilldgvSources();
        }

        /// <summary>
        /// Adds a read-only 1-based number column, a name column and a visibility check box column,
        /// then one row per zone so that btnOK_Click can read zone i from row i.
        /// </summary>
        private void FilldgvZones()
        {
            DataGridView dgv = dgvZones;
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewCheckBoxColumn());
            dgv.Columns[0].HeaderText = Translator.Translate("txtNr");
            dgv.Columns[1].HeaderText = Translator.Translate("txtName");
            dgv.Columns[2].HeaderText = Translator.Translate("txtVisible");
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[0].FillWeight = 20;
            dgv.Columns[2].FillWeight = 30;
            ((DataGridViewTextBoxColumn)dgv.Columns[1]).MaxInputLength = 31;

            for (int i = 0; i < audio.Zones; i++)
            {
                dgv.Rows.Add(i + 1, datas.AudioZoneVars[i].Name, datas.AudioZoneVars[i].Visible);
            }
        }

        /// <summary>
        /// Column 1 is the source name, columns 2 onwards its presets 1 to audio.Presets.
        /// </summary>
        private void FilldgvSources()
        {
            DataGridView dgv = dgvSources;
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[0].HeaderText = Translator.Translate("txtNr");
            dgv.Columns[1].HeaderText = Translator.Translate("txtName");
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[0].FillWeight = 20;
            // Preset columns start at index 2, so with audio.Presets 3 the grid has columns 0 to
            // 4.
            for (int j = 0; j < audio.Presets; j++)
            {
                dgv.Columns.Add(new DataGridViewTextBoxColumn());
                dgv.Columns[j + 2].HeaderText = "Preset " + (j + 1);
            }

            for (int i = 0; i < audio.Bronnen; i++)
            {
                audioSourceVar source = datas.AudioSourceVars[i];
                // Only the first audio.Presets of these eight fields reach the grid, and
                // btnOK_Click writes back only those, so the remaining fields keep their values.
                string[] presets = { source._1, source._2, source._3, source._4, source._5, source._6, source._7, source._8 };
                // The empty row is added first and filled by index, so row i is source i.
                dgv.Rows.Add();
                dgv.Rows[i].Cells[0].Value = i + 1;
                dgv.Rows[i].Cells[1].Value = source.Name;
                for (int j = 0; j < audio.Presets; j++)
                {
                    dgv.Rows[i].Cells[j + 2].Value = presets[j];
                }
            }
        }

        /// <summary>
        /// An emptied name or preset is stored as "-", the value of an unused one.
        /// </summary>
        private static string CellText(DataGridViewCell cell)
        {
            // Convert.ToString turns a null cell value into "", so an untouched empty cell also
            // becomes "-"; "  " gives "-", while " Radio " is kept with its spaces.
            string text = Convert.ToString(cell.Value);
            return text.Trim() == "" ? "-" : text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited; without it, the last value typed
            // before OK would not be in Cell.Value.
            dgvZones.EndEdit();
            dgvSources.EndEdit();

            datas.AudioSettingVars[0].IP = txbIP.Text;

            for (int i = 0; i < audio.Zones; i++)
            {
                datas.AudioZoneVars[i].Name = CellText(dgvZones.Rows[i].Cells[1]);
                // An unset check box cell holds null, which Convert.ToBoolean reads as false.
                datas.AudioZoneVars[i].Visible = Convert.ToBoolean(dgvZones.Rows[i].Cells[2].Value);
            }

            for (int i = 0; i < audio.Bronnen; i++)
            {
                audioSourceVar source = datas.AudioSourceVars[i];
                DataGridViewCellCollection cells = dgvSources.Rows[i].Cells;
                source.Name = CellText(cells[1]);
                // Each guard matches a preset column: with audio.Presets 4, cells 2 to 5 go to _1
                // to _4 and _5 to _8 are left alone.
                if (audio.Presets > 0) source._1 = CellText(cells[2]);
                if (audio.Presets > 1) source._2 = CellText(cells[3]);
                if (audio.Presets > 2) source._3 = CellText(cells[4]);
                if (audio.Presets > 3) source._4 = CellText(cells[5]);
                if (audio.Presets > 4) source._5 = CellText(cells[6]);
                if (audio.Presets > 5) source._6 = CellText(cells[7]);
                if (audio.Presets > 6) source._7 = CellText(cells[8]);
                if (audio.Presets > 7) source._8 = CellText(cells[9]);
            }

            // btnOK has no DialogResult in the designer, so OK is set here, after datas has been
            // written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
