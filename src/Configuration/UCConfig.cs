/*
 * Edits the installation configuration kept in the shared static datas store. It offers a module
 * grid, a per-group outputs grid, project settings (second-function time, sensor lines, NTP
 * server) and the audio type. The constructor builds the controls, and Loaden fills them from
 * datas; most combos and text boxes then write straight back into datas when they change. Import
 * and export run the group-name transfer and then the config transfer on a BackgroundWorker, and
 * skip the config step if the group-name step returns false. Addressing uses two timers: a 100 ms
 * poll that reads scan replies and registers modules, and a 4-minute timeout. The outputs grid and
 * activeOutputs share row indexes, so both are rebuilt together on every group change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MaxTool.Com;
using MaxTool.Classes;

namespace MaxTool.Configuration
{
    public partial class UCConfig : UserControl
    {
        /// <summary>
        /// Outputs shown in dgvOutputs, in row order. Every dgvOutputs handler looks up its
        /// outputVar by grid row index, so this list must always be rebuilt together with
        /// FilldgvOutputs.
        /// </summary>
        List<outputVar> activeOutputs = new List<outputVar>();
        /// <summary>
        /// Style for a globalName cell whose output has non-zero Locks, where the cell is editable.
        /// One instance is shared by all such cells.
        /// </summary>
        DataGridViewCellStyle CellActiv = new DataGridViewCellStyle();
        /// <summary>
        /// Style for a globalName cell whose output has Locks equal to 0, where the cell is
        /// read-only.
        /// </summary>
        DataGridViewCellStyle CellNonActiv = new DataGridViewCellStyle();

        public UCConfig()
        {
            // Must run before Loaden, which reads and fills the designer controls.
            InitializeComponent();
            Loaden();
            // The colours can be set after Loaden because the two styles are only applied in
            // FilldgvOutputs, which Loaden never reaches; that runs only once the Groups tab is
            // opened.
            CellActiv.BackColor = Color.FromArgb(255, 215, 103);
            CellNonActiv.BackColor = Color.LightGray;
        }
        private void Loaden()
        {
            // The module grid's click handler is attached here rather than in InitializeComponent.
            this.dgvConfigModules.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConfigModules_CellClick);
            // Translations are applied before the grids are built, because the grid builders set
            // their own translated headers and button captions.
            SetTaal();
            FilldgvConfigModules();
            // The item order is the stored value: datas.GetTimeSecondFunction returns an index
            // into this list, so 0 shows "0,5s" and 5 shows "3s". Inserting an item in the middle
            // would shift every stored setting.
            comboTimeSecondFunction.Items.Add("0,5s");
            comboTimeSecondFunction.Items.Add("1s");
            comboTimeSecondFunction.Items.Add("1,5s");
            comboTimeSecondFunction.Items.Add("2s");
            comboTimeSecondFunction.Items.Add("2,5s");
            comboTimeSecondFunction.Items.Add("3s");
            // Assigning SelectedIndex fires comboTimeSecondFunction_SelectedIndexChanged, which
            // writes the same index back into datas.
            comboTimeSecondFunction.SelectedIndex = datas.GetTimeSecondFunction();
            comboSensorLines.Items.Add("4");
            comboSensorLines.Items.Add("8");
            // The stored line count is shown by its text rather than by its index, so the setting
            // is matched against the item strings "4" and "8".
            comboSensorLines.Text = Convert.ToString( datas.projectSettingsVars[0].sensorLines );

            // NTP Sync
            chkNTPSync.Checked = datas.projectSettingsVars[0].NTPActive;
            tbNTPSyncIP0.Text = Convert.ToString( datas.projectSettingsVars[0].NTPIP[0]);
            tbNTPSyncIP1.Text = Convert.ToString( datas.projectSettingsVars[0].NTPIP[1]);
            tbNTPSyncIP2.Text = Convert.ToString( datas.projectSettingsVars[0].NTPIP[2]);
            tbNTPSyncIP3.Text = Convert.ToString( datas.projectSettingsVars[0].NTPIP[3]);
            // The audio list follows the order of the datas.AudioTypes enum, so an item's index
            // equals the enum ordinal stored in AudioSettingVars[0].Type.
            string[] names = Enum.GetNames(typeof(datas.AudioTypes));

            for (int i = 0; i < names.Length; i++)
            {
                if (i == 0)
                {
                    // Ordinal 0 is shown as the translated "no audio" text instead of its enum
                    // name.
                    comboAudio.Items.Add(Translator.Translate("txtNoAudio"));
                }
                else
                {
                    comboAudio.Items.Add(names[i]);
                }
            }
            // Assigning SelectedIndex fires comboAudio_SelectedIndexChanged, which writes the type
            // back, calls audio.VulGegevens and sets whether the Config button is visible.
            comboAudio.SelectedIndex = datas.AudioSettingVars[0].Type;
        }
        private void SetTaal()
        {
            this.btnStartScan.Text = Translator.Translate("btnAddressing");
            this.ReadConfigTSButton.Text = Translator.Translate("txtImport");
            this.WriteConfigTSButton.Text = Translator.Translate("txtExport");
            this.lblTimeSecondFunction.Text = Translator.Translate("txtTime");
            this.lblSensorLines.Text = Translator.Translate("txtSensorLines");
            this.grbProject.Text = Translator.Translate("txtProject");
            this.btnAudioConfig.Text = Translator.Translate("txtSettings");
            this.tsAddModule.Text = Translator.Translate("btnAddModule");
            this.tabModules.Text = Translator.Translate("comboItemPerModule");
            this.tabGroups.Text = Translator.Translate("comboItemPerGroup");
            this.btnGroups.Text = Translator.Translate("txtEditGroups");
            this.lblOverzichtTitel.Text = Translator.Translate("txtModules");
            this.grbAudio.Text = Translator.Translate("txtAudio");
        }
        /// <summary>
        /// Discards the designer columns and rebuilds the module grid in the order of
        /// dgvConfigColumns: Address, Type and Version as text columns, then Config, ChangeAddress
        /// and Delete as button columns. Code elsewhere reaches cells by these positions.
        /// </summary>
        private void MakedgvConfigModulesGo()
        {
            DataGridView dgv = dgvConfigModules;
            // Number of modules in the installation. It sets the row count, and
            // FilldgvConfigModules fills one row for each occupied slot.
            int count = datas.installationCountModules();

            #region kolommen en rijen
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            // use this to resolve the width of nummer to fit with the content
            dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns.Add(new DataGridViewButtonColumn());

            DataGridViewTextBoxColumn tbcAddress = (DataGridViewTextBoxColumn)dgvConfigModules.Columns[(int)dgvConfigColumns.Address];
            tbcAddress.ReadOnly = true;

            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

            dgv.Columns[(int)dgvConfigColumns.Address].MinimumWidth = 50;
            dgv.Columns[(int)dgvConfigColumns.Address].FillWeight = 100;

            dgv.Columns[(int)dgvConfigColumns.Type].MinimumWidth = 140;
            dgv.Columns[(int)dgvConfigColumns.Type].FillWeight = 280;

            dgv.Columns[(int)dgvConfigColumns.Version].MinimumWidth = 60;
            dgv.Columns[(int)dgvConfigColumns.Version].FillWeight = 60;

            dgv.Columns[(int)dgvConfigColumns.Config].MinimumWidth = 60;
            dgv.Columns[(int)dgvConfigColumns.Config].FillWeight = 60;

            dgv.Columns[(int)dgvConfigColumns.ChangeAddress].MinimumWidth = 60;
            dgv.Columns[(int)dgvConfigColumns.ChangeAddress].FillWeight = 60;

            dgv.Columns[(int)dgvConfigColumns.Delete].MinimumWidth = 60;
            dgv.Columns[(int)dgvConfigColumns.Delete].FillWeight = 60;

            // Headers
            dgv.Columns[(int)dgvConfigColumns.Address].HeaderText = Translator.Translate("txtAddress");
            dgv.Columns[(int)dgvConfigColumns.Type].HeaderText = Translator.Translate("txtType");
            dgv.Columns[(int)dgvConfigColumns.Version].HeaderText = Translator.Translate("txtVersion");

            // Covers only the first four columns, Address through Config. ChangeAddress and Delete
            // keep the default resize and sort settings.
            for (int i = 0; i < 4; i++)
            {
                dgv.Columns[i].Resizable = DataGridViewTriState.False;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // With no modules, one blank row is added so the grid is not empty. That row has no
            // button captions, and clicking it gives address 0.
            if (count == 0) { dgv.Rows.Add(1); }
            else { dgv.Rows.Add(count); }
            dgv.AllowUserToAddRows = false;
            dgv.RowsDefaultCellStyle.BackColor = Color.White;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Captions are set only on real module rows. FilldgvConfigModules later replaces the
            // Config caption with the inputs text for input modules.
            for (int i = 0; i < count; i++)
            {
                dgv.Rows[i].Cells[(int)dgvConfigColumns.Config].Value = Translator.Translate("txtOutputs");
                dgv.Rows[i].Cells[(int)dgvConfigColumns.ChangeAddress].Value = Translator.Translate("btnChangeAddress");
                dgv.Rows[i].Cells[(int)dgvConfigColumns.Delete].Value = Translator.Translate("btnEraseAddress");
            }
            #endregion
        }
        /// <summary>
        /// Fills the module rows from datas.ConfigVars. Slots whose Adres is 255 are empty and
        /// skipped, so the rows are packed in slot order. The number of occupied slots must not
        /// exceed installationCountModules, or Rows[dgvRow] runs past the rows that
        /// MakedgvConfigModulesGo created.
        /// </summary>
        private void FilldgvConfigModules()
        {
            MakedgvConfigModulesGo();
            int dgvRow = 0;
            MakedgvConfigModulesGo();

            #region Weergeven ingelezen Configuratie

            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                DataGridView dgv = dgvConfigModules;

                if (datas.ConfigVars[i].Adres != 255)
                {
                    // Whe need to take out the index where module is unkown
                    dgv.Rows[dgvRow].Cells[(int)dgvConfigColumns.Address].Value = datas.ConfigVars[i].Adres;
                    dgv.Rows[dgvRow].Cells[(int)dgvConfigColumns.Type].Value = datas.GetModuleTypeName(datas.ConfigVars[i].Type);
                    dgv.Rows[dgvRow].Cells[(int)dgvConfigColumns.Version].Value = datas.ConfigVars[i].Version;
                    if (datas.ConfigVars[i].Type == (int)datas.ModuleTypes.Input)
                    {
                        dgv.Rows[dgvRow].Cells[(int)dgvConfigColumns.Config].Value = Translator.Translate("txtInputs");
                    }
                    for (int j = 0; j < datas.ConfigVars[i].OutputCount; j++)
                    {
                        // UitgangVars holds 12 entries per module slot: slot i, output j is entry
                        // i*12+j. For example, slot 2 output 3 is entry 27. Each output receives
                        // its module's type, which later picks the PRO dialog and the default
                        // description.
                        datas.UitgangVars[i * 12 + j].Type = datas.ConfigVars[i].Type;
                    }
                    dgvRow += 1;
                }
            }
            #endregion
        }

        /// <summary>
        /// Acts on CurrentCell rather than on the event arguments. Each action reads the address
        /// from column 0 and treats ConfigVars[address-1] as that module's slot, so address 1 is
        /// slot 0. A blank row converts to address 0, its index -1 throws, and the empty catch ends
        /// the click.
        /// </summary>
        private void dgvConfigModules_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvConfigModules.CurrentCell.RowIndex == -1) return;
            int RowIndex;
            int setAdres;

            if (dgvConfigModules.CurrentCell.ColumnIndex == 3) // col idx 3 - Configuratie
            {
                try
                {
                    RowIndex = dgvConfigModules.CurrentCell.RowIndex;
                    setAdres = Convert.ToInt16(dgvConfigModules.Rows[RowIndex].Cells[0].Value); // Adres
                    int setFilter = datas.ConfigVars[setAdres - 1].Type;

                    Config cfg = new Config();
                    // Opens the module's configuration dialog filtered by the module type from its
                    // slot. The Edit view is refilled after the modal dialog closes.
                    cfg.MakedgvConfigModule(false, setFilter, setAdres);
                    cfg.ShowDialog();
                    Edit edit = new Edit();
                    edit.FilldgvEdit();
                }
                catch { }
            }
            else if (dgvConfigModules.CurrentCell.ColumnIndex == 4) // col idx 4 - Wijzig Adres
            {
                try
                {
                    RowIndex = dgvConfigModules.CurrentCell.RowIndex;
                    setAdres = Convert.ToInt16(dgvConfigModules.Rows[RowIndex].Cells[0].Value); // Adres

                    // After the modal address dialog closes, the grid is rebuilt so the module
                    // appears under its new address.
                    ChangeAddress changeAddress = new ChangeAddress(setAdres);
                    changeAddress.ShowDialog();
                    FilldgvConfigModules();
                }
                catch { }
            }
            else if (dgvConfigModules.CurrentCell.ColumnIndex == 5)
            {
                try
                {
                    DialogResult response;
                    response = MessageBox.Show(Translator.Translate("txtConfirmDelete"), Translator.Translate("btnEraseAddress"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (response == DialogResult.Yes)
                    {
                        RowIndex = dgvConfigModules.CurrentCell.RowIndex;
                        byte adres = Convert.ToByte(dgvConfigModules.Rows[RowIndex].Cells[0].Value); // Adres


                        // The address change to 255 is sent to the module through canCom first.
                        // Only then is datas updated and the grid rebuilt, so the deleted module's
                        // row disappears because its slot now reads 255.
                        configVar cv = datas.ConfigVars[adres-1];

                        Form1.canCom.ChangeAddress(cv, 255);

                        datas.ChangeAddress(adres, 255);

                        FilldgvConfigModules();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Imports group names and then the configuration without blocking the UI. The Modules tab
        /// is selected first, so the grid that is refreshed on completion is the one on screen.
        /// </summary>
        private void ReadConfigTSButton_Click(object sender, EventArgs e)
        {
            tabBody.SelectedIndex = 0;
 
            Form1.startImport(Translator.Translate("txtNameGroups"));
 
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;

            bw.DoWork += new DoWorkEventHandler(
                        (object s, DoWorkEventArgs args) =>
                        {
                            ComGroepenBenaming comGroepenBenaming = new ComGroepenBenaming();
                            // DoWork runs off the UI thread and must not touch controls. Its
                            // boolean Result carries success: a false group-name result returns at
                            // once, so the config step is skipped and Result stays false.
                            args.Result = comGroepenBenaming.LanReceiveAll();
                            comGroepenBenaming = null;
                            if ((bool)args.Result == false) return;

                            ComConfig comConfig = new ComConfig();
                            args.Result = comConfig.LanReceive();
                            comConfig = null;
                        });

            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                        (object s, RunWorkerCompletedEventArgs args) =>
                        {
                            // RunWorkerCompleted runs on the UI thread, because the worker was
                            // started from it. The unused addresses are reset and the grid and
                            // time combo are refreshed whether the import succeeded or not.
                            Form1.ResetOngebruikteAdressen();

                            FilldgvConfigModules();
                            comboTimeSecondFunction.SelectedIndex = datas.GetTimeSecondFunction();

                            // Error is tested first because reading Result after DoWork has thrown
                            // raises an exception. The && stops before Result in that case.
                            Form1.ReceiveResult(args.Error == null && (bool)args.Result, 0);
                        });

            bw.RunWorkerAsync();
        }

        private void WriteConfigTSButton_Click(object sender, EventArgs e)
        {
            // Stores the time combo's current index before the export starts, so that selection is
            // part of the data sent.
            datas.SetTimeSecondFunction(comboTimeSecondFunction.SelectedIndex);
  
            Form1.startExport(Translator.Translate("txtNameGroups"));
 
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;

            // Sends in the same order as the import: group names first, and the config only when
            // that step returned true.
            bw.DoWork += new DoWorkEventHandler(
                        (object s, DoWorkEventArgs args) =>
                        {
                            ComGroepenBenaming comGroepenBenaming = new ComGroepenBenaming();
                            args.Result = comGroepenBenaming.LanSendAll();
                            comGroepenBenaming = null;
                            if ((bool)args.Result == false) return;

                            ComConfig comConfig = new ComConfig();
                            args.Result = comConfig.LanSend();
                            comConfig = null;
                        });

            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                        (object s, RunWorkerCompletedEventArgs args) =>
                        {
                            Form1.SendResult(args.Error == null && (bool)args.Result, 0);
                        });

            bw.RunWorkerAsync();
        }

        private void tabBody_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the Groups tab (index 1) triggers a rebuild, and it rebuilds on every visit, so
            // it picks up edits made on the Modules tab.
            if (tabBody.SelectedIndex == 1)
            { // groepen
                MakeTabOutputs();
            }
        }
        /// <summary>
        /// Item 0 of cmbGroups is the default group, and item k is GroepTypeVars[k-1].
        /// tbGroupName_TextChanged relies on that offset of one.
        /// </summary>
        private void MakeTabOutputs()
        {
            cmbGroups.Items.Clear();
            cmbGroups.Items.Add(Translator.Translate("txtDefaultGroup"));
            for (int i = 0; i < datas.GroepTypeVars.Count; i++)
            {
                cmbGroups.Items.Add(datas.GroepTypeVars[i].Name);
            }
            // The columns must exist before SelectedIndex is set. Items.Clear left the index at
            // -1, so assigning 0 always fires cmbGroups_SelectedIndexChanged, which fills the
            // rows.
            MakedgvOutputs();
            cmbGroups.SelectedIndex = 0;
        }
        private void btnGroups_Click(object sender, EventArgs e)
        {
            Omschrijving omschrijving = new Omschrijving();
            omschrijving.Tonen("type", 0);
            omschrijving.ShowDialog();

            // Rebuilds the combo and the grid after the group editor closes, so renamed groups
            // appear.
            MakeTabOutputs();
        }
        /// <summary>
        /// Rebuilds the 11 output columns. Each column is named right after it is added, by its
        /// outputVarLocation value, so that enum must list the columns in this add order: Nr is 0
        /// and image is 10. Later code reaches cells by these names.
        /// </summary>
        private void MakedgvOutputs()
        {
            DataGridView dgv = dgvOutputs;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            dgv.Columns.Clear();

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[(int)outputVarLocation.Nr].Name = "nr";
            dgv.Columns["nr"].HeaderText = "Nr";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[(int)outputVarLocation.Description].Name = "description";
            dgv.Columns["description"].HeaderText = Translator.Translate("txtDescription");

            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            dgv.Columns[(int)outputVarLocation.Group].Name = "group";
            dgv.Columns["group"].HeaderText = Translator.Translate("txtGroup");

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[(int)outputVarLocation.space].Name = "space";
            dgv.Columns["space"].HeaderText = "";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[(int)outputVarLocation.on].Name = "on";
            dgv.Columns["on"].HeaderText = "ON";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[(int)outputVarLocation.off].Name = "off";
            dgv.Columns["off"].HeaderText = "OFF";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[(int)outputVarLocation.space2].Name = "space2";
            dgv.Columns["space2"].HeaderText = "";

            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[(int)outputVarLocation.pro].Name = "pro"; // col 7
            dgv.Columns["pro"].HeaderText = "PRO";

            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[(int)outputVarLocation.globalName].Name = "globalName"; // col 8
            dgv.Columns["globalName"].HeaderText = Translator.Translate("txtName");

            dgv.Columns.Add(new DataGridViewComboBoxColumn());
            dgv.Columns[(int)outputVarLocation.icon].Name = "icon"; // col 9
            dgv.Columns["icon"].HeaderText = Translator.Translate("txtIcon");

            dgv.Columns.Add(new DataGridViewImageColumn());
            dgv.Columns[(int)outputVarLocation.image].Name = "image"; // col 10
            dgv.Columns["image"].HeaderText = "";

            try
            {
                for (int i = 0; i < 11; i++)
                {
                    dgv.Columns[i].Resizable = DataGridViewTriState.False;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                DataGridViewTextBoxColumn tbcNr = (DataGridViewTextBoxColumn)dgv.Columns["nr"];
                tbcNr.ReadOnly = true;
                dgv.Columns["space"].ReadOnly = true;
                dgv.Columns["space2"].ReadOnly = true;
                dgv.Columns["on"].ReadOnly = true;
                dgv.Columns["off"].ReadOnly = true;
                dgv.Columns["pro"].ReadOnly = true;
                DataGridViewTextBoxColumn tbc = (DataGridViewTextBoxColumn)dgv.Columns["description"];
                // The description is limited to 31 characters while editing.
                tbc.MaxInputLength = 31;

                for (int i = 0; i < 11; i++)
                {
                    dgv.Columns[i].Resizable = DataGridViewTriState.False;
                }

                dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

                dgv.Columns["nr"].MinimumWidth = 30;
                dgv.Columns["nr"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv.Columns["description"].MinimumWidth = 100;
                dgv.Columns["description"].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
                dgv.Columns["description"].DefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
                dgv.Columns["group"].MinimumWidth = 90;
                dgv.Columns["space"].MinimumWidth = 10;
                dgv.Columns["on"].MinimumWidth = 40;
                dgv.Columns["off"].MinimumWidth = 40;
                dgv.Columns["space2"].MinimumWidth = 10;
                dgv.Columns["pro"].MinimumWidth = 40;
                dgv.Columns["globalName"].MinimumWidth = 80;
                dgv.Columns["icon"].MinimumWidth = 70;
                dgv.Columns["image"].MinimumWidth = 50;

                dgv.Columns["nr"].FillWeight = 40;
                dgv.Columns["description"].FillWeight = 260;
                dgv.Columns["icon"].FillWeight = 140;
                dgv.Columns["image"].FillWeight = 70;
                dgv.Columns["group"].FillWeight = 220;
                dgv.Columns["space"].FillWeight = 15;
                dgv.Columns["space2"].FillWeight = 15;
                dgv.Columns["on"].FillWeight = 80;
                dgv.Columns["off"].FillWeight = 80;
                dgv.Columns["globalName"].FillWeight = 140;
                dgv.Columns["globalName"].ReadOnly = true;

                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            }
            catch { }

            // The group column lists the default group followed by MaxNumberOfGroups names, so
            // GroepTypeVars must hold at least that many entries. An item's index minus one is the
            // stored group number.
            DataGridViewComboBoxColumn cmbGroep = (DataGridViewComboBoxColumn)dgv.Columns["group"];
            // One extra row in the drop-down makes room for the default-group entry.
            cmbGroep.MaxDropDownItems = datas.MaxNumberOfGroups + 1;
            cmbGroep.Items.Clear();
            cmbGroep.Items.Add(Translator.Translate("txtDefaultGroup"));
            for (int i = 0; i < datas.MaxNumberOfGroups; i++)
            {
                cmbGroep.Items.Add(datas.GroepTypeVars[i].Name);
            }
            DataGridViewComboBoxColumn cmbSetting = (DataGridViewComboBoxColumn)dgv.Columns["icon"];
            cmbSetting.Items.Clear();

            // Icon items are added in IconOptions order, so an item's index equals the
            // outputVar.Icon value used by UpdateIcon and UpdateImage.
            for (byte i = 0; i < outputVar.IconOptions.Count; i++)
            {
                cmbSetting.Items.Add(outputVar.IconOptions[i]);
            }
        }

        /// <summary>
        /// Renames the selected group in both the combo and GroepTypeVars[index-1]. The text box is
        /// visible only for index greater than 0, where that offset gives a valid group.
        /// </summary>
        private void tbGroupName_TextChanged(object sender, EventArgs e)
        {
            cmbGroups.Items[cmbGroups.SelectedIndex] = tbGroupName.Text;
            datas.GroepTypeVars[cmbGroups.SelectedIndex - 1].Name = tbGroupName.Text;
        }
        /// <summary>
        /// Runs on every group selection, and also from cmb_DropDownClosed with null arguments,
        /// which this handler does not read. It rebuilds activeOutputs for the chosen group and
        /// refills the grid.
        /// </summary>
        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGroups.SelectedIndex > 0)
            {
                tbGroupName.Visible = true;
                // Setting this text also fires tbGroupName_TextChanged, which writes the same name
                // back.
                tbGroupName.Text = cmbGroups.Text;
            }
            else
            {
                tbGroupName.Visible = false;
            }

            List<int> Types = new List<int>() { 20 };
            // array of outputs sorted by group
            Classes.Output.MaakUitgangenZonderType(cmbGroups.Text, Types);

            activeOutputs.Clear();
            // create array out of list
            outputVar temp;
            // Each output is mapped to UitgangVars through the 12-per-slot layout, with Nr as a
            // zero-based output number. For example, Adres 3 and Nr 4 give entry (3-1)*12+4 = 28.
            foreach( Output o in Classes.Output.UitgangenGroep) 
            {
                temp = datas.UitgangVars[(o.Adres - 1) * 12 + o.Nr];
                activeOutputs.Add(temp);
            }
            FilldgvOutputs();
        }

        /// <summary>
        /// Writes one row per activeOutputs entry, in the same order. Each row sits in its own try,
        /// so a failure leaves that row partly filled and moves on to the next.
        /// </summary>
        private void FilldgvOutputs()
        {
            DataGridView dgv = dgvOutputs;
            dgv.Rows.Clear();

            if (activeOutputs.Count > 0)
            {
                dgv.Rows.Add(activeOutputs.Count);
                for (int i = 0; i < activeOutputs.Count; i++)
                {
                    try
                    {
                        outputVar outt = activeOutputs[i];
                        dgv.Rows[i].Cells["on"].Value = "On";
                        dgv.Rows[i].Cells["off"].Value = "Off";
                        dgv.Rows[i].Cells["pro"].Value = "PRO";
                        // Shows the address and a one-based output number: address 5 with OutputID
                        // 0 shows "5.1".
                        dgv.Rows[i].Cells["nr"].Value = outt.Address.ToString() + "." + (outt.OutputID + 1);
                        dgv.Rows[i].Cells["description"].Value = outt.Name;

                        DataGridViewComboBoxColumn cmbGroup = (DataGridViewComboBoxColumn)dgv.Columns[(int)Classes.outputVarLocation.Group];
                        // Group is a zero-based group number shown as item Group+1. For example,
                        // group 2 shows item 3. Group 255, written for the default group, gives
                        // 256, which is past the last item, so item 0 is shown.
                        if (outt.Group >= 0 && (outt.Group + 1) < cmbGroup.Items.Count)
                        {
                            dgv.Rows[i].Cells["group"].Value = cmbGroup.Items[outt.Group + 1];
                        }
                        else
                        {
                            dgv.Rows[i].Cells["group"].Value = cmbGroup.Items[0];
                        }
                        // With Locks equal to 0, globalName stays read-only and grey. Otherwise
                        // the cell becomes editable and is highlighted.
                        if (outt.Locks == 0)
                        {
                            dgv.Rows[i].Cells["globalName"].ReadOnly = true;
                            dgv.Rows[i].Cells["globalName"].Style = CellNonActiv;
                        }
                        else
                        {
                            dgv.Rows[i].Cells["globalName"].ReadOnly = false;
                            dgv.Rows[i].Cells["globalName"].Style = CellActiv;
                        }
                        dgv.Rows[i].Cells["globalName"].Value = outt.GlobalName;
 
                        UpdateIcon(i);

                        UpdateImage(i);
                    }
                    catch { }
                }
            }
        }

        private void dgvOutputs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row -1 and are rejected before activeOutputs is indexed.
            if (e.RowIndex < 0) return;

            outputVar uv = activeOutputs[e.RowIndex];

            if (e.RowIndex != -1 && (dgvOutputs.Columns[e.ColumnIndex].Name == "on" ||
                dgvOutputs.Columns[e.ColumnIndex].Name == "off"))
            { 
                // ON sends status 1 and OFF sends 0, straight to the module address and output ID,
                // without changing any stored setting.
                byte status = 0;
                switch (dgvOutputs.Columns[e.ColumnIndex].Name)
                {
                    case "on":
                        status = 1;
                        break;
                    case "off":
                        status = 0;
                        break;
                    default:
                        break;
                }
                // send status
                ComConfigAction ca = new ComConfigAction();
                ca.LanSend(uv.Address, uv.OutputID, status);
                ca = null;
            }

            if (e.RowIndex != -1 && dgvOutputs.Columns[e.ColumnIndex].Name == "pro")
            {
                // Type was copied from the module in FilldgvConfigModules. Types not listed here
                // open no dialog, and the rows are refilled either way.
                switch (uv.Type)  // uit kolom type uitzoeken welk type uitgang het is
                {
                    case (byte)datas.ModuleTypes.Relais:
                        ConfigProRelais configProRelais = new ConfigProRelais((int)uv.Address, (int)uv.OutputID,false);
                        configProRelais.ShowDialog();
                        break;
                    case (byte)datas.ModuleTypes.Dimmer:
                    case (byte)datas.ModuleTypes.DCDimmer:
                    case (byte)datas.ModuleTypes.DaliDimmer:
                        ConfigProDimmer configProDimmer = new ConfigProDimmer((int)uv.Address, (int)uv.OutputID,false);
                        configProDimmer.ShowDialog();
                        break;
                    case (byte)datas.ModuleTypes.Input:
                        ConfigProInput configProSensor = new ConfigProInput((int)uv.Address, (int)uv.OutputID, false);
                        configProSensor.ShowDialog();
                        break;
                }
                FilldgvOutputs();
            }
        }

        /// <summary>
        /// The grid reuses its editing controls, so each handler is removed before it is added.
        /// Without this, every edit would attach another copy and fire the handler several times.
        /// ColName records the column being edited, and the handlers below branch on it.
        /// </summary>
        private void dgvOutputs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Referenced the ComboBox Cell  
            TextBox tb = e.Control as TextBox;
            ComboBox cmb = e.Control as ComboBox;
            // Referenced the DataGridView Control.  
            DataGridView dgv = (DataGridView)sender;
            ColName = dgv.Columns[dgv.CurrentCell.ColumnIndex].Name;

            if (cmb != null)
            {
                // Add the event handler.  
                cmb.SelectionChangeCommitted -= new EventHandler(this.cmb_SelectionChangeCommitted);
                cmb.SelectionChangeCommitted += new EventHandler(this.cmb_SelectionChangeCommitted);
                cmb.DropDownClosed -= new EventHandler(this.cmb_DropDownClosed);
                cmb.DropDownClosed += new EventHandler(this.cmb_DropDownClosed);
            }
            if (tb != null)
            {
                // Add the event handler.  
                tb.TextChanged -= new EventHandler(this.txb_TextChanged);
                tb.TextChanged += new EventHandler(this.txb_TextChanged);
                tb.LostFocus -= new EventHandler(this.txb_LostFocus);
                tb.LostFocus += new EventHandler(this.txb_LostFocus);
            }
        }

        /// <summary>
        /// Fires on each keystroke and writes the text straight into the current row's outputVar. A
        /// globalName edit changes only GlobalName and sets no dirty flag.
        /// </summary>
        private void txb_TextChanged(object sender, EventArgs e)
        {
            TextBox txb = (TextBox)sender;

            outputVar uv = activeOutputs[dgvOutputs.CurrentCell.RowIndex];
                        
           if ( ColName == "description")
            {
                uv.Name = txb.Text;
                // mark bestand als dirty
                datas.EditVars[0].File = 1;
                datas.EditVars[0].Max = 1;
            }
           if (ColName == "globalName")
            {
                uv.GlobalName = txb.Text;
            }
        }

        /// <summary>
        /// An empty description gets a translated input or output label followed by
        /// "address.number": address 4 with OutputID 2 gives "… 4.3". Assigning txb.Text fires
        /// txb_TextChanged while ColName is still "description", so the default also goes into
        /// uv.Name.
        /// </summary>
        private void txb_LostFocus(object sender, EventArgs e)
        {
            TextBox txb = (TextBox)sender;

            outputVar uv = activeOutputs[dgvOutputs.CurrentCell.RowIndex];

            if (ColName == "description")
            {
                if (txb.Text == "")
                {
                    if (uv.Type == (int)datas.ModuleTypes.Input)
                    { // sensor of paniekknop
                        txb.Text = (Classes.Translator.Translate("txtInput") + " " + uv.Address + "." + (uv.OutputID + 1));
                    }
                    else
                    {
                        txb.Text = (Classes.Translator.Translate("txtOutput") + " " + uv.Address + "." + (uv.OutputID + 1));
                    }
                }
            }
            // Clearing ColName makes later events from the reused control do nothing until
            // EditingControlShowing sets it again.
            ColName = "";
        }

        private void cmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Referenced the ComboBox Cell  
            ComboBox cmb = (ComboBox)sender;

            int rowindex = dgvOutputs.CurrentCell.RowIndex;
            outputVar uv = activeOutputs[dgvOutputs.CurrentCell.RowIndex];

            if (ColName == "icon")
            {
                try
                {
                    // The selected index is stored as the icon number, which matches the
                    // IconOptions order used when the column was filled.
                    uv.Icon = cmb.SelectedIndex;
                    UpdateImage(rowindex);
                }
                catch { }
            }

            if (ColName == "group")
            {
                try
                {
                    byte Group;
                    // The default entry, or "-", is stored as 255. Any other item stores its index
                    // minus one: the third item (index 2) becomes group 1.
                    if (cmb.Text == "-" || cmb.Text == Translator.Translate("txtDefaultGroup"))
                    {
                        Group = 255;
                    }
                    else
                    {
                        Group = Convert.ToByte(cmb.SelectedIndex - 1);
                    }
                    uv.Group = Group;
                    // mark bestand als dirty
                    datas.EditVars[0].File = 1;
                    datas.EditVars[0].Max = 1;
                }
                catch { }
            }
        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            // After a group change the output may no longer belong to the shown group, so the list
            // and the rows are rebuilt.
            if (ColName == "group")
            {
                cmbGroups_SelectedIndexChanged(null, null);
            }
        }

        private void UpdateIcon(int row)
        {
            outputVar uv = activeOutputs[row];
            // zet iconen bij
            if (uv.Icon < 10)
            {
                DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvOutputs.Rows[row].Cells["icon"];
                cmb.Value = cmb.Items[uv.Icon];
            }
        }
        private void UpdateImage(int row)
        {
            outputVar uv = activeOutputs[row];
            DataGridViewImageCell cmb = (DataGridViewImageCell)dgvOutputs.Rows[row].Cells["image"];

            try
            {
                // Loads the embedded resource for the icon number: Icon 3 reads
                // "...images.icon3.png". If the resource is missing, the null stream makes the
                // Bitmap constructor throw, and the catch clears the cell.
                System.IO.Stream logoStream = this.GetType().Assembly.GetManifestResourceStream("MaxTool.Configuration.images.icon" + uv.Icon + ".png");
                System.Drawing.Bitmap logo = new System.Drawing.Bitmap(logoStream);
                logoStream.Close();
                cmb.Value = logo;
            }
            catch
            {
                cmb.Value = null;
            }
        }

        private void btnAudioConfig_Click(object sender, EventArgs e)
        {
            MaxTool.ArtSound.ArtConfigForm form = new MaxTool.ArtSound.ArtConfigForm();
            form.ShowDialog();
        }

        private void comboAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            datas.AudioSettingVars[0].Type = comboAudio.SelectedIndex;
            audio.VulGegevens();
            // Index 0 is the "no audio" entry, so the settings button shows only when a real audio
            // type is chosen.
            if (comboAudio.SelectedIndex > 0)
            {
                btnAudioConfig.Visible = true;
            }
            else
            {
                btnAudioConfig.Visible = false;
            }
        }

        private void btnStartScan_Click(object sender, EventArgs e)
        {
            // scan
            if (Form1.canCom.StartScan())
            {
                scanning = true;
                timerScanning.Interval = 100;
                // Removing each handler before adding it keeps repeated scans from stacking extra
                // Tick handlers.
                timerScanning.Tick -= new EventHandler(timerScanning_Tick);
                timerScanning.Tick += new EventHandler(timerScanning_Tick);
                timerScanning.Start();
                
                timerScanTimeout.Interval = 240000; // 4 min
                timerScanTimeout.Tick -= new EventHandler(timerScanTimeout_Tick);
                timerScanTimeout.Tick += new EventHandler(timerScanTimeout_Tick);
                timerScanTimeout.Start();
                // Set while the modal progress dialog is open, so the timeout tick knows it must
                // close the dialog. ShowDialog runs a message loop, so both timers keep ticking
                // while it blocks.
                messagebox = true;
                ProgressDialog pd = new ProgressDialog();
                pd.SetTitle(Translator.Translate("btnAddressing"));
                pd.SetLabel(Translator.Translate("txtScanningHelp"));
     
                pd.SetMarquee();
                pd.ShowDialog();

                messagebox = false;
                // Runs once the dialog is closed, by the user or by the Enter key sent from the
                // timeout tick.
                StopScanning();
            }

        }

        /// <summary>
        /// True only while the scan progress dialog is shown. It is read by timerScanTimeout_Tick.
        /// </summary>
        bool messagebox = false;

        /// <summary>
        /// The scanning flag makes a second call do nothing. After a timeout, this runs from the
        /// tick and then again when ShowDialog returns.
        /// </summary>
        private void StopScanning()
        {
            if (scanning)
            {
                scanning = false;
                timerScanning.Stop();
                timerScanTimeout.Stop();
                Form1.canCom.StopScan();
            }
        }

        private void timerScanning_Tick(object sender, EventArgs e)
        {
            // Cycles the status bar through 0..50: after 50, the value 51 wraps back to 0.
            BarPosition++;
            if (BarPosition > 50) { BarPosition = 0; }
            Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");
            // controle of er een waarde terug is gekomen
            byte[] message = Form1.canCom.Receive(false);
            if (message != null)
            {
                int adress = message[0];
                // Correctietest het is mogelijk dat er een address verkeerd ontvang is doordat 2 modules in scan mode zitten
                if ((adress < 1) || (adress > 82))
                {
                    for (int i = 0; i < datas.ConfigVars.Count; i++)
                    {
                        if (datas.ConfigVars[i].Adres == 255)
                        {
                            // The replacement address is the first empty slot, numbered from 1:
                            // empty slot i becomes address i+1.
                            message[0] = (byte)(i + 1);
                            adress = message[0];
                            break;
                        }
                    }
                }

                configVar cv = datas.ConfigVars[adress - 1];
                
                cv.Update(message);
                // Pauses 500 ms on the UI thread before the poll that confirms the module.
                System.Threading.Thread.Sleep(500);

                // Poll  dit geeft ook adres en ook type 
                if (Form1.canCom.ReplyScan(cv))
                {
                    // On a confirmed reply, the module is stored at slot Adres-1 and the grid is
                    // rebuilt. Its row is then found by the address in column 0 and selected.
                    datas.ConfigVars[cv.Adres - 1] = cv;

                    FilldgvConfigModules();

                    dgvConfigModules.ClearSelection();

                    for (int i = 0; i < dgvConfigModules.RowCount; i++)
                    {
                        if (Convert.ToInt32(dgvConfigModules.Rows[i].Cells[0].Value) == cv.Adres)
                        {
                            dgvConfigModules.Rows[i].Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    // If the poll fails, the slot is marked empty with address and type 255, which
                    // hides it from the module grid.
                    datas.ConfigVars[adress - 1] = new configVar() { Adres = 255, Type = 255 };
                    MessageBox.Show("De module werd niet correct toegevoegd.");
                }
            }
        }

        private void timerScanTimeout_Tick(object sender, EventArgs e)
        {
            // 240000 ms is the 4-minute limit. The Enter key closes the modal progress dialog,
            // which lets btnStartScan_Click continue.
            if (messagebox)
            {
                SendKeys.Send("{ENTER}");
            }
            StopScanning();
        }

        private void comboTimeSecondFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            datas.SetTimeSecondFunction(comboTimeSecondFunction.SelectedIndex);
        }

        private void comboSensorLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is "4" or "8" from the list and is stored as a number.
            datas.projectSettingsVars[0].sensorLines = Convert.ToInt16(comboSensorLines.Text);
        }

        private void chkNTPSync_CheckedChanged(object sender, EventArgs e)
        {
            datas.projectSettingsVars[0].NTPActive = chkNTPSync.Checked;
        }

        /// <summary>
        /// Any of the four boxes re-parses all four. Text that does not parse as a short leaves
        /// that octet unchanged; no other range check is applied.
        /// </summary>
        private void tbNTPSyncIP_TextChanged(object sender, EventArgs e)
        {
            short v;
            if (short.TryParse(tbNTPSyncIP0.Text, out v)) datas.projectSettingsVars[0].NTPIP[0] = v;
            if (short.TryParse(tbNTPSyncIP1.Text, out v)) datas.projectSettingsVars[0].NTPIP[1] = v;
            if (short.TryParse(tbNTPSyncIP2.Text, out v)) datas.projectSettingsVars[0].NTPIP[2] = v;
            if (short.TryParse(tbNTPSyncIP3.Text, out v)) datas.projectSettingsVars[0].NTPIP[3] = v;
        }

        private void tsAddModule_Click(object sender, EventArgs e)
        {
            AddModule addModule = new AddModule();
            addModule.ShowDialog();
            // The module grid is rebuilt after the modal dialog closes, so an added module
            // appears.
            FilldgvConfigModules();
        }
    }
}
