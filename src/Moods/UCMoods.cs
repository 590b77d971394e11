/*
 * Edits the actions of one mood picked from the fixed list of moods in the shared datas store.
 * Picking a mood in the combo box rebuilds six action lists from the mood's Actions and fills one
 * grid per tab. The selected tab decides which list and grid the edit and delete clicks work on. A
 * single UCActionSimple panel edits one action at a time; that action is kept in selectedAction
 * and written back by SaveDetail whenever the detail is hidden, another row is opened, or the tab
 * or mood changes. Import and send run the name transfer and then the action transfer on a
 * background worker, skipping the second one when the first reports false.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;
using System.Collections.Generic;
using MaxTool.Data.Action;
using log4net;
using MaxTool.Configuration;

namespace MaxTool.Moods
{
    public partial class UCMoods : UserControl
    {
        /// <summary>
        /// allActions holds every action of the selected mood in its stored order. Each action is
        /// also placed in at most one of the five lists below. The lists hold the same objects as
        /// the mood's Actions (selectedAction can be set to null, so ActionExtended is a reference
        /// type), so an edit to a list entry changes the mood itself.
        /// </summary>
        private List<ActionExtended> allActions = new List<ActionExtended>();
        private List<ActionExtended> onActions = new List<ActionExtended>();
        private List<ActionExtended> offActions = new List<ActionExtended>();
        private List<ActionExtended> toggleActions = new List<ActionExtended>();
        private List<ActionExtended> specialActions = new List<ActionExtended>();
        private List<ActionExtended> moodActions = new List<ActionExtended>();

        /// <summary>
        /// Entry of datas.DescriptionSferenVars at the combo box's selected index; name and action
        /// edits are written straight into it.
        /// </summary>
        private descriptionSferenVar selectedMood;

        /// <summary>
        /// selectedDataGrid and selectedActionList are always set together to the current tab's
        /// pair. Row indices from grid clicks are used as indices into selectedActionList, which
        /// works because displayMoodActions writes rows in list order.
        /// </summary>
        private DataGridView selectedDataGrid;
        private List<ActionExtended> selectedActionList;
        /// <summary>
        /// Action currently open in the detail panel, or null when nothing is being edited;
        /// SaveDetail does nothing while it is null.
        /// </summary>
        private ActionExtended selectedAction;

        /// <summary>
        /// getDataGrid adds its columns in this same order, so each value is also the column's
        /// position in every grid.
        /// </summary>
        public enum dgvMoodsColumns {
            Color = 0,
            Name = 1,
            Action = 2,
            Extra = 3,
            Cond = 4,
            Edit = 5,
            Delete = 6
        }

        /// <summary>
        /// Only designer controls are touched here; the tabs, grids and action editor are created
        /// later in UCMoods_Load.
        /// </summary>
        public UCMoods()
        {
            InitializeComponent();
            SetTaal();
            loadMoods();
        }

        private void UCMoods_Load(object sender, EventArgs e)
        {
            // The order matters: tabs, grids and ucAction must exist before SelectedIndex is set
            // below, because that raises cmbSfeerkeuze_SelectedIndexChanged, which fills the grids
            // and renames the tab pages.
            panDetail.Visible = false;
            MaxTool.Classes.OutputAll.MaakUitgangen();
            loadActionTabs();

            // One editor instance is created and reused for every action; SetAction and GetAction
            // move data in and out of it.
            ucAction = new UCActionSimple(4);
            ucAction.Dock = DockStyle.Left;

            panelAction.Controls.Add(ucAction);

            cmbSfeerkeuze.SelectedIndex = 0;
        }

        #region moods

        #region ui items

        /// <summary>
        /// Tabs are added in the order all, on, off, toggle, special, moods;
        /// tabActions_SelectedIndexChanged maps indices 0 to 5 on that order, so both must change
        /// together.
        /// </summary>
        private void loadActionTabs()
        {
            // all
            tabActions.SelectedIndexChanged += tabActions_SelectedIndexChanged;
            tbActionAll = new TabPage();
            tbActionAll.Text = Translator.Translate("txtMoodAllActions");
            this.dgvAllActions = getDataGrid("dgvAllActions");
            tbActionAll.Controls.Add(this.dgvAllActions);
            tabActions.Controls.Add(tbActionAll);

            // on
            tbActionOn = new TabPage();
            tbActionOn.Text = Translator.Translate("txtMoodOnActions");
            this.dgvOnActions = getDataGrid("dgvOnActions");
            tbActionOn.Controls.Add(this.dgvOnActions);
            tabActions.Controls.Add(tbActionOn);

            // off
            tbActionOff = new TabPage();
            tbActionOff.Text = Translator.Translate("txtMoodOffActions");
            this.dgvOffActions = getDataGrid("dgvOffActions");
            tbActionOff.Controls.Add(this.dgvOffActions);
            tabActions.Controls.Add(tbActionOff);

            // toggle
            tbActionToggle = new TabPage();
            tbActionToggle.Text = Translator.Translate("txtMoodToggleActions");
            this.dgvToggleActions = getDataGrid("dgvToggleActions");
            tbActionToggle.Controls.Add(this.dgvToggleActions);
            tabActions.Controls.Add(tbActionToggle);

            // special
            tbActionSpecial = new TabPage();
            tbActionSpecial.Text = Translator.Translate("txtMoodOtherActions");
            this.dgvSpecialActions = getDataGrid("dgvSpecialActions");
            tbActionSpecial.Controls.Add(this.dgvSpecialActions);
            tabActions.Controls.Add(tbActionSpecial);
            
            // moods
            tbActionMoods = new TabPage();
            tbActionMoods.Text = Translator.Translate("txtMoodMoodActions");
            this.dgvMoodActions = getDataGrid("dgvMoodActions");
            tbActionMoods.Controls.Add(this.dgvMoodActions);
            tabActions.Controls.Add(tbActionMoods);
        }

        /// <summary>
        /// HideDetail runs first so the pending edit is saved against the old list and grid, since
        /// SaveDetail uses selectedActionList and selectedDataGrid. An index outside 0 to 5 keeps
        /// the previous pair.
        /// </summary>
        private void tabActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HideDetail();
            switch (tabActions.SelectedIndex)
            {
                case 0:
                    this.selectedActionList = this.allActions;
                    this.selectedDataGrid = this.dgvAllActions;
                    break;
                case 1:
                    this.selectedActionList = this.onActions;
                    this.selectedDataGrid = this.dgvOnActions;
                    break;
                case 2:
                    this.selectedActionList = this.offActions;
                    this.selectedDataGrid = this.dgvOffActions;
                    break;
                case 3:
                    this.selectedActionList = this.toggleActions;
                    this.selectedDataGrid = this.dgvToggleActions;
                    break;
                case 4:
                    this.selectedActionList = this.specialActions;
                    this.selectedDataGrid = this.dgvSpecialActions;
                    break;
                case 5:
                    this.selectedActionList = this.moodActions;
                    this.selectedDataGrid = this.dgvMoodActions;
                    break;
            }
        }

        /// <summary>
        /// All six grids share the same two click handlers. The handlers ignore the sender and use
        /// selectedActionList, so they rely on the clicked grid being the one on the selected tab.
        /// </summary>
        private DataGridView getDataGrid(string name)
        {
            DataGridView new_dgv = new DataGridView();
            new_dgv.Name = name;
            new_dgv.Dock = DockStyle.Fill;
            new_dgv.RowHeadersVisible = false;
            new_dgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            new_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            new_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            new_dgv.AllowUserToAddRows = false;

            new_dgv.CellClick += new DataGridViewCellEventHandler(dgvOverzicht_CellClick);
            new_dgv.CellDoubleClick += new DataGridViewCellEventHandler(dgvOverzicht_CellDoubleClick);

            new_dgv.Columns.Add(new DataGridViewTextBoxColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Color].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            new_dgv.Columns[(int)dgvMoodsColumns.Color].Width = 10;

            new_dgv.Columns.Add(new DataGridViewTextBoxColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Name].HeaderText = Translator.Translate("txtGroup") + " - " + Translator.Translate("txtDescription");

            new_dgv.Columns.Add(new DataGridViewTextBoxColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Action].HeaderText = Translator.Translate("txtActionID");

            new_dgv.Columns.Add(new DataGridViewTextBoxColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Extra].HeaderText = Translator.Translate("txtExtra");

            new_dgv.Columns.Add(new DataGridViewTextBoxColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Cond].HeaderText = Translator.Translate("txtCondition");

            new_dgv.Columns.Add(new DataGridViewButtonColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Edit].HeaderText = Translator.Translate("txtEdit");
            new_dgv.Columns[(int)dgvMoodsColumns.Edit].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            new_dgv.Columns[(int)dgvMoodsColumns.Edit].Width = 100;

            new_dgv.Columns.Add(new DataGridViewButtonColumn());
            new_dgv.Columns[(int)dgvMoodsColumns.Delete].HeaderText = Translator.Translate("txtDelete");
            new_dgv.Columns[(int)dgvMoodsColumns.Delete].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            new_dgv.Columns[(int)dgvMoodsColumns.Delete].Width = 100;

            // Make all columns readonly
            for (int index = 0; index < new_dgv.Columns.Count; index++)
                new_dgv.Columns[index].ReadOnly = true;
            return new_dgv;
        }

        /// <summary>
        /// Fills visible texts from the Translator; the tab page titles are set separately in
        /// loadActionTabs and refreshTabCount.
        /// </summary>
        private void SetTaal()
        {
            lblTitel.Text = Translator.Translate("txtMoods");
            lblSfeerKeuze.Text = Translator.Translate("txtMood");
            btnSave.Text = Translator.Translate("txtSave");
            ReadMax.Text = Translator.Translate("txtImport");
            WriteMax.Text = Translator.Translate("txtExport");
            tsAddActions.Text = Translator.Translate("txtAddActions");
            tsTest.Text = Translator.Translate("txtTest");
            tsSfeerDelete.Text = Translator.Translate("txtResetMood");
        }

        #endregion

        /// <summary>
        /// Fills the combo with datas.MaxNumberOfMoods entries, numbered from 1: index 0 becomes "1
        /// - " followed by that mood's name. DescriptionSferenVars must hold at least that many
        /// entries. Mood buttons stay disabled and the tabs hidden until a mood is selected.
        /// </summary>
        void loadMoods()
        {
            ToggleMoodButtons(false);
            cmbSfeerkeuze.Items.Clear();
            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                cmbSfeerkeuze.Items.Add((i + 1) + " - " + datas.DescriptionSferenVars[i].Name);
            }
            this.tabActions.Visible = false;
        }

        /// <summary>
        /// SelectedIndex is set to 0 explicitly, and the list and grid are set by hand, because
        /// assigning the tab index raises SelectedIndexChanged only when the index actually
        /// changes.
        /// </summary>
        void cmbSfeerkeuze_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HideDetail();
            ToggleMoodButtons(true);
            loadMood();
            displayMood();

            this.tabActions.SelectedIndex = 0;
            this.selectedActionList = this.allActions;
            this.selectedDataGrid = this.dgvAllActions;
        }

        /// <summary>
        /// Sorts the mood's actions into the lists. Mood actions go to moodActions first. Audio
        /// actions are sorted by Output: 1 on, 0 off, 2 toggle, and any other value stays only in
        /// allActions. Regime actions always count as on. All others are sorted by Action: 1, 0 and
        /// 2 as for audio, any other value goes to special. Example: a plain action with Action 3
        /// ends up in allActions and specialActions. With no selection the lists stay empty and
        /// selectedMood keeps its old value.
        /// </summary>
        void loadMood()
        {
            allActions.Clear();
            onActions.Clear();
            offActions.Clear();
            toggleActions.Clear();
            specialActions.Clear();
            moodActions.Clear();
            if (cmbSfeerkeuze.SelectedIndex == -1)
            {
                this.tabActions.Visible = false;
            }
            else
            {
                this.tabActions.Visible = true;
                selectedMood = datas.DescriptionSferenVars[cmbSfeerkeuze.SelectedIndex];
                for (int actionIndex = 0; actionIndex < selectedMood.Actions.Count; actionIndex++)
                {
                    ActionExtended action = selectedMood.Actions[actionIndex];
                    allActions.Add(action);

                    if (action.IsMood()) moodActions.Add(action);
                    else if (action.IsAudio())
                    {
                        switch (action.Output)
                        {
                            case 1:
                                onActions.Add(action);
                                break;
                            case 0:
                                offActions.Add(action);
                                break;
                            case 2:
                                toggleActions.Add(action);
                                break;
                        }
                    }
                    else if (action.IsRegime())
                    {
                        onActions.Add(action);
                    }
                    else
                    {
                        switch (action.Action)
                        {
                            case 1:
                                onActions.Add(action);
                                break;
                            case 0:
                                offActions.Add(action);
                                break;
                            case 2:
                                toggleActions.Add(action);
                                break;
                            default:
                                specialActions.Add(action);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs selectedMood to be set. It redraws every grid, not only the visible one, so the
        /// tab counts and contents stay consistent.
        /// </summary>
        private void displayMood()
        {
            tbMoodName.Text = selectedMood.Name;

            displayMoodActions(this.dgvAllActions, this.allActions);
            displayMoodActions(this.dgvOnActions, this.onActions);
            displayMoodActions(this.dgvOffActions, this.offActions);
            displayMoodActions(this.dgvToggleActions, this.toggleActions);
            displayMoodActions(this.dgvSpecialActions, this.specialActions);
            displayMoodActions(this.dgvMoodActions, this.moodActions);

            refreshTabCount();
        }

        /// <summary>
        /// Rows are added in list order so that row index equals list index. The colour cell uses
        /// Output for audio actions and Action for all others: 1 green, 0 dark red, 2 teal; any
        /// other value keeps the default colour.
        /// </summary>
        private void displayMoodActions(DataGridView dgv, List<ActionExtended> actions)
        {
            dgv.Rows.Clear();
            if (actions.Count > 0)
            {
                dgv.Rows.Add(actions.Count);
                for (int index = 0; index < actions.Count; index++)
                {
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Name].Value = actions[index].GroupOutputToString();
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Action].Value = actions[index].ActionTimingToString();
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Extra].Value = actions[index].ExtraToString();
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Cond].Value = actions[index].CondToString();
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Edit].Value = Translator.Translate("txtEdit");
                    dgv.Rows[index].Cells[(int)dgvMoodsColumns.Delete].Value = Translator.Translate("txtDelete");

                    if (actions[index].IsAudio())
                    {
                        switch (actions[index].Output)
                        {
                            case 1:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.ForestGreen;
                                break;
                            case 0:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.DarkRed;
                                break;
                            case 2:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.Teal;
                                break;
                        }
                    }
                    else
                    {
                        switch (actions[index].Action)
                        {
                            case 0:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.DarkRed;
                                break;
                            case 1:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.ForestGreen;
                                break;
                            case 2:
                                dgv.Rows[index].Cells[(int)dgvMoodsColumns.Color].Style.BackColor = System.Drawing.Color.Teal;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends each list's size to its tab title, for example three on actions give the on tab
        /// title followed by " (3)".
        /// </summary>
        private void refreshTabCount()
        {
            tbActionAll.Text = Translator.Translate("txtMoodAllActions") + " (" + this.allActions.Count + ")";
            tbActionOn.Text = Translator.Translate("txtMoodOnActions") + " (" + this.onActions.Count + ")";
            tbActionOff.Text = Translator.Translate("txtMoodOffActions") + " (" + this.offActions.Count + ")";
            tbActionToggle.Text = Translator.Translate("txtMoodToggleActions") + " (" + this.toggleActions.Count + ")";
            tbActionSpecial.Text = Translator.Translate("txtMoodOtherActions") + " (" + this.specialActions.Count + ")";
            tbActionMoods.Text = Translator.Translate("txtMoodMoodActions") + " (" + this.moodActions.Count + ")";
        }

        #region actions

        /// <summary>
        /// RowIndex -1 is the header row. Any click outside the Edit and Delete columns closes the
        /// detail panel and saves it.
        /// </summary>
        void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == (int)dgvMoodsColumns.Edit)
            {
                this.DisplayDetail(e.RowIndex);
            }
            else if (e.ColumnIndex == (int)dgvMoodsColumns.Delete)
            {
                DialogResult result = MessageBox.Show(Translator.Translate("txtConfirmDelete"), Translator.Translate("txtDelete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // datas.EditVars[1] gets Max and File set to 1 before the action is changed.
                    datas.EditVars[1].Max = 1;
                    datas.EditVars[1].File = 1;
                    // The row's action is taken before SaveDetail, because SaveDetail rebuilds the
                    // lists and can drop the previously edited action, which would shift the row
                    // indices.
                    ActionExtended actionToDelete = this.selectedActionList[e.RowIndex];
                    this.SaveDetail();
                    this.selectedAction = actionToDelete;
                    // Deletion runs through the normal save: the action is marked with Address and
                    // Output 255 and loaded into the editor. HideDetail then calls SaveDetail,
                    // which reads it back, sees Output 255, refreshes the mood and removes the
                    // action from the current list.
                    this.selectedAction.Address = 255;
                    this.selectedAction.Output = 255;
                    this.ucAction.SetAction(this.selectedAction);
                    this.HideDetail();
                }
            }
            else
            {
                HideDetail();
            }
        }

        /// <summary>
        /// Double-clicking any cell opens the editor, the same as the Edit button.
        /// </summary>
        void dgvOverzicht_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            this.DisplayDetail(e.RowIndex);
        }

        /// <summary>
        /// The previous edit is saved first so switching rows keeps its changes. The row's action
        /// is then looked up in the lists that SaveDetail has rebuilt.
        /// </summary>
        private void DisplayDetail(int index)
        {
            this.SaveDetail();
            this.selectedAction = this.selectedActionList[index];
            this.ucAction.SetAction(this.selectedAction);
            this.panDetail.Visible = true;
            try
            {
                // Setting the scroll position can throw; any failure is ignored and the detail
                // panel still shows.
                selectedDataGrid.FirstDisplayedScrollingRowIndex = index;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clearing selectedAction after saving stops later SaveDetail calls from writing the
        /// editor's contents into an action again.
        /// </summary>
        private void HideDetail()
        {
            this.SaveDetail();
            this.selectedAction = null;
            this.panDetail.Visible = false;
        }

        /// <summary>
        /// Reads the editor's action and copies its bytes into selectedAction through Update,
        /// changing the object held by the mood in place. Output 255 is the delete mark set by the
        /// Delete column: the mood is refreshed and the action removed from the current tab's list.
        /// </summary>
        private void SaveDetail()
        {
            if (this.selectedAction != null)
            {
                ActionExtended updatedAction = (ActionExtended)this.ucAction.GetAction();
                this.selectedAction.Update(updatedAction.ToBytes());
                if (this.selectedAction.Output == 255)
                {
                    this.selectedMood.Refresh();
                    this.selectedActionList.Remove(this.selectedAction);
                }

                // Selected rows are stored by index before the grids are refilled and restored
                // afterwards. Indices past the new row count are skipped: if row 5 was selected
                // and only 5 rows remain, no row ends up selected.
                var selectedRows = this.selectedDataGrid.SelectedRows;
                var rowIndices = new int[selectedRows.Count];
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    rowIndices[i] = selectedRows[i].Index;
                }

                this.loadMood();
                this.displayMood();

                this.selectedDataGrid.ClearSelection();
                for (int i = 0; i < rowIndices.Length; i++)
                {
                    if (this.selectedDataGrid.Rows.Count > rowIndices[i])
                    {
                        this.selectedDataGrid.Rows[rowIndices[i]].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saving is the same step as closing the detail panel: HideDetail writes the editor back
        /// into the action.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.HideDetail();
        }

        #endregion

        #region max communicatie

        /// <summary>
        /// Names are received first and actions only if that returns true; args.Result carries the
        /// last outcome to the completion handler.
        /// </summary>
        private void ReadMax_Click(object sender, EventArgs e)
        {
            Form1.startImport(Translator.Translate("txtMoods"));
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += (s, args) =>
            {
                ComBenamingSferen c = new ComBenamingSferen();
                args.Result = c.LanReceive();
                c = null;
                if (!(bool)args.Result) return;
                ComSferen s2 = new ComSferen();
                args.Result = s2.LanReceive();
                s2 = null;
            };
            // The completion handler runs on the thread that started the worker. The index goes to
            // -1 before reloading so that setting it to 0 raises the change event and reloads the
            // mood, even if 0 was already selected.
            worker.RunWorkerCompleted += (s, args) =>
            {
                WriteMax.Enabled = true;
                cmbSfeerkeuze.SelectedIndex = -1;
                loadMoods();
                cmbSfeerkeuze.SelectedIndex = 0;
                // The && stops Result from being read when DoWork threw, because
                // RunWorkerCompletedEventArgs.Result throws while Error is set.
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 2);
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same two-step sequence as the import, using LanSend; nothing on this control is reloaded
        /// afterwards.
        /// </summary>
        private void WriteMax_Click(object sender, EventArgs e)
        {
            Form1.startExport(Translator.Translate("txtMoods"));
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += (s, args) =>
            {
                ComBenamingSferen c = new ComBenamingSferen();
                args.Result = c.LanSend();
                c = null;
                if (!(bool)args.Result) return;
                ComSferen s2 = new ComSferen();
                args.Result = s2.LanSend();
                s2 = null;
            };
            worker.RunWorkerCompleted += (s, args) =>
            {
                Form1.SendResult(args.Error == null && (bool)args.Result, 2);
            };
            worker.RunWorkerAsync();
        }

        #endregion

        /// <summary>
        /// The add, test and reset buttons need a selected mood, so they are disabled while no mood
        /// is loaded.
        /// </summary>
        private void ToggleMoodButtons(bool enabled)
        {
            this.tsAddActions.Enabled = enabled;
            this.tsSfeerDelete.Enabled = enabled;
            this.tsTest.Enabled = enabled;
        }

        /// <summary>
        /// The dialog receives the mood object itself; after it closes, the lists and grids are
        /// rebuilt from the mood's Actions to show what it added.
        /// </summary>
        private void tsAddActions_Click(object sender, EventArgs e)
        {
            UCMoodsAdd ucMoodsAdd = new UCMoodsAdd(this.selectedMood);
            ucMoodsAdd.ShowDialog();
            this.loadMood();
            this.displayMood();
        }

        /// <summary>
        /// Sends every action of the mood in stored order, not only those on the visible tab.
        /// </summary>
        private void tsTest_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.selectedMood.Actions.Count; i++)
            {
                Form1.canCom.SendAction(this.selectedMood.Actions[i]);
            }
        }

        /// <summary>
        /// The matching entry is replaced by a new descriptionSferenVar that keeps the same ID,
        /// then the combo box is refilled so its label shows the reset mood.
        /// </summary>
        private void tsSfeerDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < datas.DescriptionSferenVars.Count; i++)
            {
                if(datas.DescriptionSferenVars[i] == this.selectedMood)
                {
                    datas.DescriptionSferenVars[i] = new descriptionSferenVar(this.selectedMood.ID);
                }
            }
            loadMoods();
            tbMoodName.Text = "";
        }

        /// <summary>
        /// Writes the name into the mood and relabels its combo entry; for index 2 and the text
        /// "Evening" the entry becomes "3 - Evening". The designer limits the box to 32 characters.
        /// </summary>
        private void tbMoodName_TextChanged(object sender, EventArgs e)
        {
            if (cmbSfeerkeuze.SelectedIndex != -1)
            {
                selectedMood.Name = tbMoodName.Text;
                cmbSfeerkeuze.Items[cmbSfeerkeuze.SelectedIndex] = (cmbSfeerkeuze.SelectedIndex + 1) + " - " + tbMoodName.Text;
            }
        }

        #endregion
    }
}
