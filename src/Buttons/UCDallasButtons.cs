/*
 * Edits the Dallas button lists of a master list and of each configured module in one shared grid,
 * with a detail panel for the two actions of a button, ID scanning, drag reordering, deletion,
 * search, print and reading or writing through ComDallasButton. Each tab carries a module number
 * in its Tag (0 for the master list, 100 for a merged view of every list), and refreshTab points
 * activeButtons at the matching list before CreateTable and VulGegevens rebuild the grid, so grid
 * row i stands for activeButtons[i]. Each list is kept compact, filled entries first and empty
 * ones after; countButtons relies on this to size the grid, and Rangschikken restores it after
 * deletes and moves. Grid and detail edits write straight into the shared datas lists and then set
 * datas.EditVars[1].Max and File to 1. Scanning runs while a modal Scanning dialog is open, with a
 * timer polling Form1.canCom and handing each ID to DallasIdVullen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using MaxTool.Com;
using MaxTool.Classes;
using MaxTool.Configuration;
using MaxTool.Data;
using MaxTool.Data.Action;
using MaxTool.Print;

namespace MaxTool.Buttons
{
    public partial class UCDallasButtons : UserControl
    {
        /// <summary>
        /// True only between a successful StartButtonScan and StopScanning, so StopScanning stops
        /// the timers and the device scan just once.
        /// </summary>
        private bool scanning = false;
        /// <summary>
        /// Marks allButtons as stale; LoadAllButtons rebuilds only while this is true and then
        /// clears it, so any change to ID or list membership must set it.
        /// </summary>
        private bool refreshAllButtons;
        private byte[] LanInput = new byte[32];
        private byte[] LanIntro = new byte[16];

        private Scanning scanningForm;
        private int activeModule = 0;
        /// <summary>
        /// The list shown in the grid. It is the same list object as the one in datas or
        /// allButtons, so changes through it change the stored data directly.
        /// </summary>
        private List<dallasButtonVar> activeButtons = datas.DallasButtonVars;
        /// <summary>
        /// References to the non-empty entries of every list, not copies, so editing a row on the
        /// All tab edits the module or master entry it came from.
        /// </summary>
        private List<dallasButtonVar> allButtons = new List<dallasButtonVar>();

        private System.Windows.Forms.Timer timerScanning = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timerScanTimeout = new System.Windows.Forms.Timer();

        private bool messagebox = false;
        /// <summary>
        /// Chosen by which scan button was pressed; DallasIdVullen uses it to copy only the name of
        /// a button found on another tab instead of moving the whole button there.
        /// </summary>
        private bool scanIButtons = false;
        /// <summary>
        /// knop is the list index of the button open in the detail panel, which Save uses to find
        /// the grid row to update; tmrWisTeller counts tmrWis ticks; BarPosition cycles the status
        /// bar while scanning.
        /// </summary>
        int adres, uitgang, knop, tmrWisTeller, BarPosition;
        Delete deleteForm;
        Socket localClient;
        SerialPort localPort;
        /// <summary>
        /// The button open in the detail panel, or null when none is. Save writes back only while
        /// it is set and then clears it, so a second Save does nothing.
        /// </summary>
        dallasButtonVar activeButton;

        UCActionSimple ucFirstAction, ucSecondAction;

        /// <summary>
        /// Positions must match the order in which CreateTable adds the columns, since every cell
        /// access casts these values to a column index.
        /// </summary>
        public enum dgvButtonColumns : int { Nr, Buttonname, ID, Name, Action, Name2, Action2, Edit, Reset, Delete };
        

        public UCDallasButtons()
        {
            InitializeComponent();
            // MakeForm adds the module tabs and hooks SelectedIndexChanged before anything selects
            // a tab.
            MakeForm();
            refreshAllButtons = true;

            LoadAllButtons();
        }

        private void MakeForm()
        {
            ExitTSButton.Text = Translator.Translate("txtSave");
            lblTitel.Text = Translator.Translate("txtButtons");
            ReadMax.Text = Translator.Translate("txtImport");
            WriteMax.Text = Translator.Translate("txtExport");
            lblKnop.Text = Translator.Translate("txtDallasButton");
            lblNaam.Text = Translator.Translate("txtName");
            tsBtnWis.Text = Translator.Translate("txtDeleteButtons");
            tsBtnScanStart.Text = Translator.Translate("btnStartScan");
            tabFirstAction.Text = Translator.Translate("txtFirstAction");
            tabSecondAction.Text = Translator.Translate("txtSecondAction");
            tsReadModule.Text = Translator.Translate("txtImportModule");
            tsWriteModule.Text = Translator.Translate("txtExportModule");
            btnSearch.Text = Translator.Translate("txtSearch");
            tsAddButton.Text = Translator.Translate("btnAddButton");
            tsResetButtons.Text = Translator.Translate("txtResetButtons");
            tsCancel.Text = Translator.Translate("btnCancelFormDialog");
            tsIBtnScanStart.Text = Translator.Translate("btnStartScanIbutton");

            // One tab is added for each module slot whose address is not 255. The tab Tag holds
            // the address, and setActiveButtons later turns it into the list ConfigVars[address -
            // 1].
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                configVar c = datas.ConfigVars[i];
                if (c.Adres != 255)
                {
                    TabPage newTabPage = new TabPage();
                    newTabPage.Text = Translator.Translate("txtModule") + " " + c.Adres;
                    newTabPage.Tag = c.Adres;
                    tabButtons.Controls.Add(newTabPage);
                }
            }
            tabButtons.SelectedIndexChanged += tabButtons_SelectedIndexChanged;
        }

        /// <summary>
        /// Collects the master entries first, then each configured module's entries in slot order,
        /// and skips every entry whose ID starts with "FF". This assumes every ID has at least two
        /// characters, since Substring(0, 2) is taken without a length check.
        /// </summary>
        private void LoadAllButtons()
        {
            if (!refreshAllButtons)
                return;
            allButtons.Clear();

            for (int x = 0; x < datas.DallasButtonVars.Count; x++)
            {
                if (datas.DallasButtonVars[x].ID.Substring(0, 2) != "FF")
                {
                    allButtons.Add(datas.DallasButtonVars[x]);
                }
            }

            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                configVar c = datas.ConfigVars[i];
                if (c.Adres != 255)
                {
                    for (int x = 0; x < c.Buttons.Count; x++)
                    {
                        if (c.Buttons[x].ID.Substring(0, 2) != "FF")
                        {
                            allButtons.Add(c.Buttons[x]);
                        }
                    }
                }

            }
            refreshAllButtons = false;
        }


        /// <summary>
        /// SelectedIndex is -1 while the selection is being cleared (see the -1 then 0 pattern used
        /// elsewhere), so this refreshes only when a real tab is selected.
        /// </summary>
        void tabButtons_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tc = (TabControl)sender;
            if (tc.SelectedIndex != -1)
            {
                refreshTab(tc.SelectedTab);
            }
        }

        private void refreshTab(TabPage tbPage)
        {
            // Saves and closes any open detail first, because the detail's row index refers to the
            // list that is about to be replaced.
            WisDetail();

            // Tag 100 selects the merged All view, 0 the master list and any other value a module.
            // The module read and write buttons and Add button are shown only for a single list.
            activeModule = Convert.ToInt16(tbPage.Tag);

            tsReadModule.Visible = true;
            tsWriteModule.Visible = true;
            tsAddButton.Enabled = true;
            if (activeModule == 100)
            {
                LoadAllButtons();
                activeButtons = allButtons;
                tsReadModule.Visible = false;
                tsWriteModule.Visible = false;
                tsAddButton.Enabled = false;
            }
            else
            {
                setActiveButtons(activeModule);
            }

            CreateTable();
            // The single grid is moved into whichever tab page is selected, so each tab shows the
            // same control filled with a different list.
            tbPage.Controls.Add(dgvOverzicht);
            dgvOverzicht.Visible = true;
            VulGegevens();
        }


        /// <summary>
        /// Changes activeModule as well as activeButtons. For example, module 3 maps to
        /// ConfigVars[2].Buttons and module 0 to datas.DallasButtonVars.
        /// </summary>
        private void setActiveButtons(int module)
        {
            activeModule = module;
            if (module == 0)
            {
                activeButtons = datas.DallasButtonVars;
            }
            else
            {
                activeButtons = datas.ConfigVars[module - 1].Buttons;
            }
        }

        /// <summary>
        /// Rebuilds all columns and clears all rows; callers must call VulGegevens afterwards to
        /// fill the grid again. Columns are added in the order of dgvButtonColumns, and that order
        /// must stay in step with the enum.
        /// </summary>
        private void CreateTable()
        {
            DataGridView dgv = dgvOverzicht;
            dgvOverzicht.AllowUserToAddRows = false;

            dgv.Columns.Clear();
            dgv.Rows.Clear();

            int coln = 0;

            //----------- Nr ------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtNr");
            dgv.Columns[coln].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            coln++;

            //----------- Buttonname ------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtButtonLocation");
            dgv.Columns[coln].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            dgv.Columns[coln].DefaultCellStyle.BackColor = Color.LemonChiffon;
            dgv.Columns[coln].Width = 250;
            coln++;

            //----------- Dallas ID ------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtID");
            dgv.Columns[coln].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[coln].Width = 25;
            dgv.Columns[coln].DefaultCellStyle.ForeColor = Color.DarkGray;
            coln++;

            //----------- Name ------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtGroup") + " - " + Translator.Translate("txtDescription");
            coln++;

            //----------- Action ------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtActionID");
            coln++;

            //----------- Name 2nd popup------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtGroup") + " - " + Translator.Translate("txtDescription");
            dgv.Columns[coln].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Italic);
            dgv.Columns[coln].DefaultCellStyle.BackColor = Color.LightBlue;
            coln++;

            //----------- Action 2nd popup------
            dgv.Columns.Add(new DataGridViewTextBoxColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtActionID");
            dgv.Columns[coln].DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Italic);
            dgv.Columns[coln].DefaultCellStyle.BackColor = Color.LightBlue;
            coln++;

            //----------- Edit ------
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtEdit");
            dgv.Columns[coln].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[coln].Width = 100;
            coln++;

            //----------- Reset ------
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtResetButtonID");
            dgv.Columns[coln].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[coln].Width = 100;
            coln++;

            //----------- Delete ------
            dgv.Columns.Add(new DataGridViewButtonColumn());
            dgv.Columns[coln].HeaderText = Translator.Translate("txtEraseButtonFunction");
            dgv.Columns[coln].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[coln].Width = 100;

            
            //------ enkele kenmerken voor de hele grid ---------
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            // Every column is made read-only and unsortable first. Sorting would break the rule
            // that row i is list entry i.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].ReadOnly = true;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Only the location name is editable, limited to 32 characters; typed text reaches the
            // list through txb_TextChanged.
            dgv.Columns[(int)dgvButtonColumns.Buttonname].ReadOnly = false;
            var txtCol = (DataGridViewTextBoxColumn)dgv.Columns[(int)dgvButtonColumns.Buttonname];
            txtCol.MaxInputLength = 32;
        }


        private void DallasKnoppen_Load(object sender, EventArgs e)
        {
            // The detail panel is hidden so that the WisDetail in the tab refresh below does not
            // call Save, which needs the action editors that are created only after it.
            panDetail.Visible = false;
            Classes.OutputAll.MaakUitgangen();
            dgvOverzicht.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Resetting to -1 and then 0 raises SelectedIndexChanged even when index 0 is already
            // selected, which forces the first tab to fill the grid.
            tabButtons.SelectedIndex = -1;
            tabButtons.SelectedIndex = 0;


            // The numbers passed to UCActionSimple are handed to that control as they are.
            ucFirstAction = new UCActionSimple(2);
            ucFirstAction.Dock = DockStyle.Left;
            tabFirstAction.Controls.Add(ucFirstAction);

            ucSecondAction = new UCActionSimple(3);
            ucSecondAction.Dock = DockStyle.Left;
            tabSecondAction.Controls.Add(ucSecondAction);

        }

        /// <summary>
        /// Fills the grid rows, which CreateTable has just cleared, from activeButtons. Only the
        /// leading run of non-empty entries gets a row, so row indices equal list indices. A blank
        /// entry shows a translated label instead of its ID, and an action left null leaves its two
        /// cells unset.
        /// </summary>
        public void VulGegevens()
        {
            int rowsToAdd = countButtons(activeButtons);
            if (rowsToAdd > 0)
            {
                dgvOverzicht.Rows.Add(rowsToAdd);
                for (int i = 0; i < rowsToAdd; i++)
                {
                    dgvOverzicht.Rows[i].Resizable = DataGridViewTriState.False;
                    dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Nr].Value = i + 1;
                    dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Buttonname].Value = activeButtons[i].Name;
                    if (activeButtons[i].IsBlank())
                    {
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.ID].Value = Translator.Translate("txtBlankButton");
                        
                    }
                    else
                    {
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.ID].Value = activeButtons[i].ID;
                    }

                    if (activeButtons[i].FirstAction != null)
                    {
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Name].Value = activeButtons[i].FirstAction.GroupOutputToString();
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Action].Value = activeButtons[i].FirstAction.ActionTimingToString();
                    }
                    if (activeButtons[i].SecondAction != null)
                    {
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Name2].Value = activeButtons[i].SecondAction.GroupOutputToString();
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Action2].Value = activeButtons[i].SecondAction.ActionTimingToString();
                    }


                    dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Edit].Value = Translator.Translate("txtEdit");
                    dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Reset].Value = Translator.Translate("txtResetButtonID");
                    dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Delete].Value = Translator.Translate("txtErase");
                }
            }
        }

        /// <summary>
        /// Returns the index of the first empty entry, or Count when none is empty. For example,
        /// with entries [A, B, empty, C] it returns 2, so C is never shown. This is why lists are
        /// compacted with Rangschikken.
        /// </summary>
        int countButtons(List<dallasButtonVar> buttons)
        {
            int count = 0;
            for (count = 0; count < buttons.Count; count++)
            {
                if (buttons[count].IsEmpty())
                {
                    break;
                }
            }

            return count;
        }

        /// <summary>
        /// Saves whatever button was open before, then loads both actions of the chosen row into
        /// the two editors. ucFirstAction is told about ucSecondAction so the two editors can work
        /// together.
        /// </summary>
        private void VulDetail(int knopje)
        {
            Save();

            knop = knopje;
            activeButton = activeButtons[knopje];
            
            // standaard op het eerste tabblad openen
            tabActions.SelectedIndex = 0;

            // vul eerste action
            ucFirstAction.SetAction(activeButton.FirstAction);
            ucFirstAction.SetSecondAction(ucSecondAction);

            // vul tweede action
            ucSecondAction.SetAction(activeButton.SecondAction);

            // Toon alles
            lblKnopX.Text = (knopje + 1).ToString();
            lblNaamX.Text = activeButton.Name;
            panDetail.Visible = true;
            try
            {
                // Scrolling can throw when the row cannot be the first displayed one; the panel is
                // still shown in that case.
                dgvOverzicht.FirstDisplayedScrollingRowIndex = knopje;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing the panel through this method always saves, unlike tsCancel which discards.
        /// </summary>
        private void WisDetail()
        {
            if (panDetail.Visible)
            {
                Save();
                panDetail.Visible = false;
            }
        }

        private void DisableAll()
        {
            dgvOverzicht.Enabled = false;
            panDetail.Enabled = false;
            tsStrip2.Enabled = false;
        }

        private void EnableAll()
        {
            dgvOverzicht.Enabled = true;
            panDetail.Enabled = true;
            tsStrip2.Enabled = true;
        }

        private delegate void ViaThread(string id);

        /// <summary>
        /// Places a scanned ID in the list of the given module. The body runs only on the UI
        /// thread; a call from another thread does nothing. The module must match the Tag of a tab,
        /// because the scanned tab is looked up by that Tag.
        /// </summary>
        private void DallasIdVullen(int module, string id)
        {
            TabPage scannedTab = null;
            dallasButtonVar sb = null;
            refreshAllButtons = true;
            if (!this.InvokeRequired)
            {

                // First pass: the same ID is searched on every other single-list tab. For a button
                // scan the matching entry is replaced by a fresh one and that list is compacted,
                // which moves the button to the scanned module. For an iButton scan the entry
                // stays where it is. The last match found is kept in sb either way.
                foreach (TabPage tp in tabButtons.Controls)
                {
                    if (tp.Tag.ToString() != "100" && tp.Tag.ToString() != module.ToString())
                    {
                        setActiveButtons(Convert.ToInt16(tp.Tag));
                        for (int i1 = 0; i1 < activeButtons.Count; i1++)
                        {
                            if (activeButtons[i1].ID == id)
                            {
                                sb = activeButtons[i1];
                                if (!scanIButtons)
                                {
                                    activeButtons[i1] = new dallasButtonVar();
                                    Rangschikken();
                                }
                            }

                        }
                    }
                    else if (tp.Tag.ToString() == module.ToString())
                    {
                        scannedTab = tp;
                    }
                }
                // setActiveButtons has been moving through other lists in the loop above, so the
                // scanned module's list is selected again here before it is searched.
                setActiveButtons(Convert.ToInt16(scannedTab.Tag));
                int buttonCount = countButtons(activeButtons);

                dgvOverzicht.ClearSelection();
                int scanIDFreeSpot = -1;
                // One pass over the list records the first blank slot and stops at either an
                // existing match or the first empty index. With entries [A, blank, B, empty], a
                // new ID reaches i = 3 and is stored at slot 1 with the blank-button message. If
                // the list has no empty entry and no match, the loop ends without storing the ID.
                for (int i = 0; i < activeButtons.Count; i++)
                {
                    if (scanIDFreeSpot == -1 && activeButtons[i].IsBlank())
                    {
                        scanIDFreeSpot = i;
                    }
                    if (activeButtons[i].ID == id) // already there
                    {
                        Console.Beep(3000, 350);
                        Console.Beep(3000, 350);

                        tabButtons.SelectedTab = scannedTab;

                        // Rows past 17 are scrolled so the row sits 8 rows below the top; for
                        // example i = 20 puts row 12 first.
                        if (i > 17)
                        {
                            dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, i - 8];
                        }
                        else
                        {
                            dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, 0];
                        }

                        dgvOverzicht.ClearSelection();
                        dgvOverzicht.Rows[i].Selected = true;

                        // The entry already holds this ID; only the selection and the scan report
                        // change.
                        activeButtons[i].ID = id;

                        if (scanningForm != null)
                        {
                            scanningForm.SetScanResult(activeButtons[i], dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Buttonname], Translator.Translate("txtScannedUpdatedButton"));
                        }
                        break;
                    }

                    if (i >= buttonCount) // new
                    {
                        string scanmessage = Translator.Translate("txtScannedButton");
                        if (scanIDFreeSpot != -1)
                        {
                            i = scanIDFreeSpot;
                            scanmessage = Translator.Translate("txtScannedBlankButton");
                        }
                        Console.Beep(3000, 350);
                        activeButtons[i].ID = id;
                        
                        if (sb != null)
                        {
                            if (!scanIButtons)
                            {
                                // For a button scan the whole entry, with name and actions, takes
                                // the slot, and it already holds the scanned ID; for an iButton
                                // scan only the name is copied onto the new entry.
                                activeButtons[i] = sb;
                            }
                            else
                            {
                                activeButtons[i].Name = sb.Name;
                            }
                        }

                        // Changing the tab raises SelectedIndexChanged, which refreshes the grid.
                        // When the scanned tab is already selected, no event fires, so the grid is
                        // refreshed directly.
                        if (tabButtons.SelectedTab == scannedTab)
                        {
                            refreshTab(scannedTab);
                        }
                        else
                        {
                            tabButtons.SelectedTab = scannedTab;
                        }
                        if (i > 17)
                        {
                            dgvOverzicht.FirstDisplayedCell = dgvOverzicht[0, i - 8];
                        }

                        dgvOverzicht.ClearSelection();
                        dgvOverzicht.Rows[i].Selected = true;

                        if (scanningForm != null)
                        {
                            scanningForm.SetScanResult(activeButtons[i], dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Buttonname], scanmessage);
                        }
                        break;
                    }
                }
            }
        }

        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            string name = null;
            try
            {
                // Column 3 is the first action's description. Delete is offered only when this is
                // neither empty nor the no-action text; when the cell is empty, the exception here
                // is swallowed and name stays null.
                name = dgvOverzicht.CurrentRow.Cells[3].Value.ToString();
            }
            catch
            {
            }
            if (e.ColumnIndex == (int)dgvButtonColumns.Edit)//Edit
            {
                VulDetail(e.RowIndex);
            }
            else if (e.ColumnIndex == (int)dgvButtonColumns.Reset)
            {
                DialogResult result1 = MessageBox.Show(Translator.Translate("txtConfirmResetButton"),
                                                   Translator.Translate("txtResetButtonID"),
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question,
                                                   MessageBoxDefaultButton.Button1);

                if (result1 == DialogResult.Yes)
                {
                    // Reset keeps the name and both actions and only replaces the ID with the
                    // blank marker, so the row stays in place for a new scan.
                    datas.EditVars[1].Max = 1;
                    datas.EditVars[1].File = 1;                    
                    WisDetail();

                    activeButtons[e.RowIndex].ID = dallasButtonVar.BLANK_ID;

                    dgvOverzicht.Rows[e.RowIndex].Cells[(int)dgvButtonColumns.ID].Value = Translator.Translate("txtBlankButton");
                }
            }
            else if (e.ColumnIndex == (int)dgvButtonColumns.Delete && name != Translator.Translate("txtNoAction") && name != "")
            {
                DialogResult result1 = MessageBox.Show(Translator.Translate("txtEraseFunction"),
                                                        Translator.Translate("txtErase"),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button1);
                if (result1 == DialogResult.Yes)
                {
                    datas.EditVars[1].Max = 1;
                    datas.EditVars[1].File = 1;
                    WisDetail();

                    dgvOverzicht.Rows[e.RowIndex].Cells[(int)dgvButtonColumns.Name].Value = "";
                    dgvOverzicht.Rows[e.RowIndex].Cells[(int)dgvButtonColumns.Action].Value = "";
                    dgvOverzicht.Rows[e.RowIndex].Cells[(int)dgvButtonColumns.Name2].Value = "";
                    dgvOverzicht.Rows[e.RowIndex].Cells[(int)dgvButtonColumns.Action2].Value = "";

                    // Delete clears both actions but keeps the ID and name.
                    activeButtons[e.RowIndex].FirstAction = new ActionExtended();
                    activeButtons[e.RowIndex].SecondAction = new ActionExtended();
                }
            }
            else
                WisDetail();
        }

        private void dgvOverzicht_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            VulDetail(e.RowIndex);
        }

        /// <summary>
        /// The grid reuses its editing TextBox, so the handler is removed before it is added to
        /// avoid subscribing it more than once.
        /// </summary>
        private void dgvOverzicht_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.TextChanged -= new EventHandler(txb_TextChanged);
                tb.TextChanged += new EventHandler(txb_TextChanged);
            }
        }

        /// <summary>
        /// Copies each keystroke of the name cell straight into the list entry of the current row,
        /// so no separate commit step is needed.
        /// </summary>
        private void txb_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            int row = this.dgvOverzicht.CurrentCell.RowIndex;
            try
            {
                activeButtons[row].Name = textBox.Text;
            }
            catch
            {
                activeButtons[row].Name = "-";
            }
            datas.EditVars[1].Max = 1;
            datas.EditVars[1].File = 1;
        }

        /// <summary>
        /// Reads both actions back from the editors into the open button and mirrors them into its
        /// grid row. A null action leaves that row's cells as they were.
        /// </summary>
        private void Save()
        {
            if (activeButton == null)
                return;
            
            activeButton.FirstAction = (ActionExtended)ucFirstAction.GetAction();
            activeButton.SecondAction = (ActionExtended)ucSecondAction.GetAction();

            if (activeButton.FirstAction != null)
            {
                dgvOverzicht.Rows[knop].Cells[(int)dgvButtonColumns.Name].Value = activeButton.FirstAction.GroupOutputToString();
                dgvOverzicht.Rows[knop].Cells[(int)dgvButtonColumns.Action].Value = activeButton.FirstAction.ActionTimingToString();
            }
            if (activeButton.SecondAction != null)
            {
                dgvOverzicht.Rows[knop].Cells[(int)dgvButtonColumns.Name2].Value = activeButton.SecondAction.GroupOutputToString();
                dgvOverzicht.Rows[knop].Cells[(int)dgvButtonColumns.Action2].Value = activeButton.SecondAction.ActionTimingToString();
            }
            datas.EditVars[1].Max = 1;
            datas.EditVars[1].File = 1;

            this.activeButton = null;
        }

        private void ExitTSButton_Click(object sender, EventArgs e)
        {
            Save();
            panDetail.Visible = false;
        }

        /// <summary>
        /// Dropping activeButton without saving means the later WisDetail or VulDetail calls will
        /// not write the editors' contents back.
        /// </summary>
        private void tsCancel_Click(object sender, EventArgs e)
        {
            this.activeButton = null;
            panDetail.Visible = false;
        }

        /// <summary>
        /// LanReceive runs on a worker thread. The completion handler runs on the UI thread, where
        /// it marks allButtons stale and rebuilds the grid from the updated list.
        /// </summary>
        private void tsReadModule_Click(object sender, EventArgs e)
        {
            Form1.startImport("");

            BackgroundWorker bwReadModule = new BackgroundWorker();
            bwReadModule.WorkerReportsProgress = true;
            bwReadModule.DoWork += (s, args) =>
            {
                ComDallasButton tmpCom = new ComDallasButton();
                args.Result = tmpCom.LanReceive(activeModule);
                tmpCom = null;
            };
            bwReadModule.RunWorkerCompleted += (s, args) =>
            {
                refreshAllButtons = true;
                CreateTable();
                VulGegevens();
                // Error is checked first because reading Result after a failed worker would throw;
                // the && evaluates the cast only on success.
                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 1);
            };
            bwReadModule.RunWorkerAsync();
        }

        private void tsWriteModule_Click(object sender, EventArgs e)
        {
            // Any open detail is saved first so its edits are part of what LanSend sends.
            WisDetail();

            Form1.startExport("");
            BackgroundWorker bwWriteModule = new BackgroundWorker();
            bwWriteModule.WorkerReportsProgress = true;
            bwWriteModule.DoWork += (s, args) =>
            {
                ComDallasButton tmpCom = new ComDallasButton();
                args.Result = tmpCom.LanSend(activeModule);
                tmpCom = null;
            };
            bwWriteModule.RunWorkerCompleted += (s, args) =>
            {
                Form1.SendResult(args.Error == null && (bool)args.Result, 1);
            };
            bwWriteModule.RunWorkerAsync();
        }

        private void ReadMax_Click(object sender, EventArgs e)
        {
            Form1.startImport("");
            BackgroundWorker bwReadModule = new BackgroundWorker();
            bwReadModule.WorkerReportsProgress = true;
            bwReadModule.DoWork += (s, args) =>
            {
                ComDallasButton tmpCom = new ComDallasButton();
                // Unlike the module buttons, this passes -1 rather than activeModule.
                args.Result = tmpCom.LanReceive(-1);
                tmpCom = null;
            };
            bwReadModule.RunWorkerCompleted += (s, args) =>
            {
                refreshAllButtons = true;
                // Afterwards every tab may hold new data, so the first tab is reselected through
                // the -1 then 0 pattern to force a full refresh.
                tabButtons.SelectedIndex = -1;
                tabButtons.SelectedIndex = 0;

                Form1.ReceiveResult(args.Error == null && (bool)args.Result, 1);
            };
            bwReadModule.RunWorkerAsync();
        }

        private void WriteMax_Click(object sender, EventArgs e)
        {
            WisDetail();
            Form1.startExport("");

            BackgroundWorker bwWriteModule = new BackgroundWorker();
            bwWriteModule.WorkerReportsProgress = true;
            bwWriteModule.DoWork += (s, args) =>
            {
                ComDallasButton tmpCom = new ComDallasButton();
                args.Result = tmpCom.LanSend(-1);
                tmpCom = null;
            };
            bwWriteModule.RunWorkerCompleted += (s, args) =>
            {
                Form1.SendResult(args.Error == null && (bool)args.Result, 1);
            };
            bwWriteModule.RunWorkerAsync();
        }

        private void tsIBtnScanStart_Click(object sender, EventArgs e)
        {
            scanIButtons = true;
            StartScanning();
        }

        private void tsBtnScanStart_Click(object sender, EventArgs e)
        {
            scanIButtons = false;
            StartScanning();
        }

        /// <summary>
        /// The polling timer reads the device every 100 ms, and the timeout timer ends the scan
        /// after 230000 ms, which is 230 seconds. ShowDialog blocks here until the Scanning dialog
        /// closes. The timers keep ticking during that wait because the modal dialog runs its own
        /// message loop.
        /// </summary>
        private void StartScanning()
        {
            if (Form1.canCom.StartButtonScan())
            {
                scanning = true;
                timerScanning.Interval = 100;
                timerScanning.Tick += new EventHandler(timerScanning_Tick);
                timerScanning.Start();
                timerScanTimeout.Interval = 230000;
                timerScanTimeout.Tick += new EventHandler(timerScanTimeout_Tick);
                timerScanTimeout.Start();
            }
            // start the scanningPopup. The scanningPopup does the scanning 
            scanningForm = new Scanning();
            scanningForm.ShowDialog();
            scanningForm = null;

            // Runs when the dialog closes, whether the scan ended by timeout or by the user.
            StopScanning();
        }

        void StopScanning()
        {
            if (scanning)
            {
                scanning = false;
                timerScanTimeout.Stop();
                timerScanning.Stop();
                Form1.canCom.StopButtonScan();
            }
        }

        void timerScanning_Tick(object sender, EventArgs e)
        {
            // The bar counts 1 to 50 and then back to 0 before 1 again, as a scan-in-progress
            // indicator.
            BarPosition++;
            if (BarPosition > 50)
            {
                BarPosition = 0;
            }
            Globals.glForm1.SetStatusBar(BarPosition, 50, "Scanning...");

            byte[] ReceivedBuffer = Form1.canCom.Receive(false);
            if (ReceivedBuffer != null)
            { //ID is ontvangen
                byte[] id = new byte[8];
                // Byte 0 carries the module number. It is overwritten before the first eight bytes
                // are copied, so the module byte itself does not end up in the ID; the ID is then
                // 16 hex characters.
                int module = ReceivedBuffer[0];
                ReceivedBuffer[0] = 1;
                for (int i = 0; i < 8; i++)
                {
                    id[i] = ReceivedBuffer[i];
                }
                DallasIdVullen(module, ByteArrayToString(id));

            }         
        }

        /// <summary>
        /// Tells the dialog the scan has stopped but leaves it open; StartScanning calls
        /// StopScanning again when it closes, and the scanning flag makes that second call do
        /// nothing.
        /// </summary>
        void timerScanTimeout_Tick(object sender, EventArgs e)
        {
            if (scanningForm != null)
            {
                scanningForm.SetScanStopped();
            }
            StopScanning();
        }

        #region Wissen...

        private void tsBtnWis_Click(object sender, EventArgs e)
        {
            int SelectedRows = 0;
            DialogResult result1 = MessageBox.Show(Translator.Translate("txtDeleteButtonsConfirm"), Translator.Translate("txtErase"),
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);
            if (result1 == DialogResult.Yes)
            {
                datas.EditVars[1].Max = 1;
                datas.EditVars[1].File = 1;

                // Grid row index equals list index here because the grid shows the leading entries
                // of activeButtons in order. Each selected entry gets the empty ID, fresh actions
                // and the "-" name that Rangschikken looks for.
                for (int i1 = 0; i1 < dgvOverzicht.Rows.Count; i1++)
                {
                    if (dgvOverzicht.Rows[i1].Selected == true)
                    {
                        SelectedRows = 1;
                        activeButtons[i1].ID = dallasButtonVar.EMPTY_ID;
                        activeButtons[i1].FirstAction = new ActionExtended();
                        activeButtons[i1].SecondAction = new ActionExtended();
                        activeButtons[i1].Name = "-";
                    }
                }

                if (SelectedRows == 1)
                {
                    deleteForm = new Delete();
                    deleteForm.Show(this);
                    Globals.glForm1.SetCursorTo(Cursors.WaitCursor);
                    // tmrWis ticks every 30 ms, so the grid is rebuilt and the Delete window
                    // closed after 100 ticks, about 3 seconds.
                    tmrWisTeller = 0; tmrWis.Enabled = true;

                    if (activeModule == 100)
                    {
                        // The All list mixes modules, so each module list is compacted on its own.
                        activeButtons = datas.DallasButtonVars;
                        Rangschikken();
                        for (int m = 0; m < datas.MaxNumberOfModules; m++)
                        {
                            if (datas.ConfigVars[m].Adres != 255)
                            {
                                activeButtons = datas.ConfigVars[m].Buttons;
                                Rangschikken();
                            }
                        }
                        refreshAllButtons = true;
                        LoadAllButtons();
                        activeButtons = allButtons;
                    }
                    else
                    {
                        Rangschikken();
                    }
                }
            }
        }

        /// <summary>
        /// Walks each slot; when a slot has an ID starting with "FF" and a name starting with "-",
        /// it pulls the next filled slot's fields into it and empties that one. For example [A,
        /// empty, empty, B] becomes [A, B, empty, empty]. Fields are copied rather than objects
        /// swapped, so references held in allButtons see the new contents.
        /// </summary>
        void Rangschikken() // zorgt er voor dat de lege knoppen achteraan staan
        {
            int i1;
            int i2;
            string id;
            int i3 = 0;
            while (true)
            {
                if (i3 < activeButtons.Count)
                {
                    id = activeButtons[i3].ID.Substring(0, 2);
                    if (id == "FF" && activeButtons[i3].Name.Substring(0, 1) == "-")
                    {
                        i1 = i3;
                        i2 = LeesVolgende(i3 + 1);
                        // LeesVolgende returns 0 when no later filled slot exists. Since it always
                        // starts searching at index 1 or higher, 0 cannot be a real answer.
                        if (i2 != 0)
                        {
                            activeButtons[i1].ID = activeButtons[i2].ID;
                            activeButtons[i1].FirstAction = activeButtons[i2].FirstAction;
                            activeButtons[i1].SecondAction = activeButtons[i2].SecondAction;
                            activeButtons[i1].Name = activeButtons[i2].Name;
                            activeButtons[i2].ID = dallasButtonVar.EMPTY_ID;
                            activeButtons[i2].FirstAction = new ActionExtended();
                            activeButtons[i2].SecondAction = new ActionExtended();
                            activeButtons[i2].Name = "-";
                        }
                    }
                }
                else
                {
                    break;
                }
                i3++;
            }
        }

        /// <summary>
        /// A slot counts as filled when its ID does not start with "FF" or its name does not start
        /// with "-"; both must match for it to count as empty.
        /// </summary>
        int LeesVolgende(int r)
        {
            for (int index = r; index < activeButtons.Count; index++)
            {
                if (activeButtons[index].ID.Substring(0,2) != "FF" || activeButtons[index].Name.Substring(0,1) != "-")
                    return index;
            }
            return 0;
        }

        private void tmrWis_Tick(object sender, EventArgs e)
        {
            tmrWisTeller++;
            if (tmrWisTeller == 100)
            {
                tmrWis.Enabled = false;
                deleteForm.Close();
                CreateTable();
                VulGegevens();
                Globals.glForm1.SetCursorTo(Cursors.Default);
                dgvOverzicht.ClearSelection();
            }
        }
        #endregion

        private string ByteArrayToString(byte[] b)
        {
            string a = null;

            string s;
            for (int i = 0; i < b.Length; i++)
            {
                // "0{0:X}" prefixes a zero to the unpadded hex form and the last two characters
                // are kept, so each byte becomes two digits: 0x0A gives "0A" and 0xAB gives "0AB",
                // trimmed to "AB". An empty array returns null.
                s = String.Format("0{0:X}", (int)b[i]);
                a = a + String.Format("0{0:X}", (int)b[i]).Substring(s.Length - 2, 2);
            }
            return a;
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            print myPrinter = new print();

            myPrinter.PrintDgv("Dallas Button \n\n", dgvOverzicht);
        }

        private void tsBtnScanStart_MouseLeave(object sender, EventArgs e)
        {
            Globals.glForm1.SetCursorTo(Cursors.Default);
        }

        /// <summary>
        /// Only a left press on the Nr column starts a drag, so clicks in the other columns keep
        /// their normal cell behavior.
        /// </summary>
        private void dgvOverzicht_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hti = dgvOverzicht.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (hti.ColumnIndex == 0)
                    {
                        DataGridViewRow row = dgvOverzicht.Rows[hti.RowIndex];
                        if (row != null)
                            dgvOverzicht.DoDragDrop(row, DragDropEffects.Move);
                    }
                }
            }


        }

        private void dgvOverzicht_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void dgvOverzicht_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
                {
                    Point clientPoint = dgvOverzicht.PointToClient(Cursor.Position);

                    DataGridView.HitTestInfo hti = dgvOverzicht.HitTest(clientPoint.X, clientPoint.Y);

                    // A drop below the last row gives RowIndex -1 and throws here; the catch below
                    // then leaves the list unchanged.
                    DataGridViewRow row = dgvOverzicht.Rows[hti.RowIndex];

                    DataGridViewRow rij = (DataGridViewRow)e.Data.GetData(typeof(System.Windows.Forms.DataGridViewRow));

                    int index = rij.Index;

                    // Remove then insert moves the entry to the target index; for example dragging
                    // row 2 onto row 5 leaves that button at index 5 with rows 3 to 5 shifted up
                    // by one. Rangschikken then pushes any empty entry that landed among filled
                    // ones back to the end.
                    dallasButtonVar button = activeButtons[index];
                    activeButtons.RemoveAt(index);
                    activeButtons.Insert(hti.RowIndex, button);

                    Rangschikken();
                    CreateTable();
                    VulGegevens();
                }
            }
            catch
            {

            }
        }

        private void dgvOverzicht_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            // The drag position is in screen coordinates, so the grid corners are converted with
            // PointToScreen before comparing. Within 40 pixels of the top the grid scrolls up one
            // row, and within 10 pixels of the bottom it scrolls down one row.
            int y = e.Y;
            if (y <= this.PointToScreen(new Point(dgvOverzicht.Location.X, dgvOverzicht.Location.Y)).Y + 40 && dgvOverzicht.FirstDisplayedScrollingRowIndex > 0)
                dgvOverzicht.FirstDisplayedScrollingRowIndex -= 1;

            y = e.Y;
            if (y >= this.PointToScreen(new Point(dgvOverzicht.Location.X + dgvOverzicht.Width, dgvOverzicht.Location.Y + dgvOverzicht.Height)).Y - 10)
                dgvOverzicht.FirstDisplayedScrollingRowIndex += 1;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            WisDetail();

            int rows = 0;
            for (int i = 0; i < dgvOverzicht.Rows.Count; i++)
            {
                // Case-insensitive substring match over the name, both action descriptions and
                // both action timings. An empty search box matches nothing, so every row is
                // deselected and the count shown is 0.
                if (tbSearch.Text != "" && (Convert.ToString(dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Buttonname].Value).ToLower().Contains(tbSearch.Text.ToLower()) ||
                    Convert.ToString(dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Name].Value).ToLower().Contains(tbSearch.Text.ToLower()) ||
                    Convert.ToString(dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Action].Value).ToLower().Contains(tbSearch.Text.ToLower()) ||
                    Convert.ToString(dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Name2].Value).ToLower().Contains(tbSearch.Text.ToLower()) ||
                    Convert.ToString(dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.Action2].Value).ToLower().Contains(tbSearch.Text.ToLower())))
                {
                    if (rows == 0)
                    {
                        dgvOverzicht.FirstDisplayedScrollingRowIndex = i;
                    }
                    rows++;
                    dgvOverzicht.Rows[i].Selected = true;
                }
                else
                {
                    dgvOverzicht.Rows[i].Selected = false;
                }
            }
            MessageBox.Show(Translator.Translate("txtButtonsFound") + " " + rows);
        }

        /// <summary>
        /// Turns the first empty entry into a blank one, which makes countButtons include it, so
        /// the grid grows by one row. When no entry is empty, the list does not change.
        /// </summary>
        private void tsAddButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < activeButtons.Count; i++)
            {
                if (activeButtons[i].IsEmpty())
                {
                    activeButtons[i].ID = dallasButtonVar.BLANK_ID;
                    refreshAllButtons = true;
                    break;
                }
            }

            CreateTable();
            VulGegevens();
        }

        private void tsResetButtons_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show(Translator.Translate("txtConfirmResetAllButtons"),
                                                   Translator.Translate("txtResetButtons"),
                                                   MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);

            if (result1 == DialogResult.Yes)
            {
                WisDetail();
                datas.EditVars[1].Max = 1;
                datas.EditVars[1].File = 1;
                // Only the ID of each selected row is replaced with the blank marker; names and
                // actions stay, and the list needs no compacting because blank entries still count
                // as filled.
                for (int i = 0; i < dgvOverzicht.Rows.Count; i++)
                {
                    if (dgvOverzicht.Rows[i].Selected)
                    {
                        activeButtons[i].ID = dallasButtonVar.BLANK_ID;
                        dgvOverzicht.Rows[i].Cells[(int)dgvButtonColumns.ID].Value = Translator.Translate("txtBlankButton");
                    }
                }
            }
        }
    }
}
