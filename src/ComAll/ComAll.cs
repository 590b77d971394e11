/*
 * Lists every item of allVar.AllVars with a checkbox and exports or imports the checked items over
 * the LAN one at a time, showing a status per row. ListBoxVullen builds the grid from AllVars, and
 * storeCheckedList copies the checkboxes back; both send and receive call it first, so the worker
 * acts on what the user ticked. Each transfer runs in a BackgroundWorker whose DoWork loops over
 * AllVars, picks the Com classes by the item's codeWrite or codeRead string, and reports each row
 * through SetStatus. The form stays disabled from the start of a run until RunWorkerCompleted
 * resets the status bar and re-enables it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;
using MaxTool.Vars;

namespace MaxTool.ComAll
{
    public partial class ComAll : Form
    {
        public ComAll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid from AllVars, applies the translated texts and moves Receive to the
        /// panel's left edge, replacing its designer position.
        /// </summary>
        private void ComAll_Load(object sender, EventArgs e)
        {
            ListBoxVullen();
            Taal();
            btnReceive.Left = 5;
        }

        /// <summary>
        /// Grid headers are set by index, so this relies on the designer column order of check,
        /// name and done; the checkbox column gets an empty header.
        /// </summary>
        private void Taal()
        {
            this.Text = Translator.Translate("txtExportImportProject");
            btnReceive.Text = Translator.Translate("txtImport");
            btnSend.Text = Translator.Translate("txtExport");
            btnCheckAll.Text = Translator.Translate("txtSelectAll");
            btnUncheckAll.Text = Translator.Translate("txtSelectNone");

            dgvList.Columns[0].HeaderText = "";
            dgvList.Columns[1].HeaderText = Translator.Translate("txtDescription");
            dgvList.Columns[2].HeaderText = Translator.Translate("txtStatus");

        }


        /// <summary>
        /// Rebuilds the grid from scratch with one row per AllVars item, so row n stands for
        /// AllVars[n], which storeCheckedList and SetStatus rely on. Rows are added first and
        /// filled in a second pass: column 0 gets the item's on flag and column 1 its translated
        /// Label. The status column is not set, so any earlier OK or error text is gone after each
        /// rebuild.
        /// </summary>
        private void ListBoxVullen()
        {
            dgvList.Rows.Clear();
            for (Int32 n = 0; n < allVar.AllVars.Count; n++)
                dgvList.Rows.Add();

            for (Int32 n = 0; n < allVar.AllVars.Count; n++)
            {
                dgvList.Rows[n].Cells[0].Value = allVar.AllVars[n].on;
                dgvList.Rows[n].Cells[1].Value = Translator.Translate(allVar.AllVars[n].Label);
            }
        }

        /// <summary>
        /// Changes the model rather than the cells, then rebuilds the grid to show it; checkbox
        /// clicks not yet copied to AllVars are replaced by the new state.
        /// </summary>
        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            for (Int32 n = 0; n < allVar.AllVars.Count; n++)
            {
                allVar.AllVars[n].on = false;
            }
            ListBoxVullen();
        }

        /// <summary>
        /// Same as the uncheck handler but switches every item on.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            for (Int32 n = 0; n < allVar.AllVars.Count; n++)
            {
                allVar.AllVars[n].on = true;
            }
            ListBoxVullen();
        }

        /// <summary>
        /// Copies each row's checkbox into AllVars at the same index and blanks its status. Row
        /// count matches AllVars because ListBoxVullen builds the rows and users cannot add or
        /// delete them. The cast expects the cell's formatted value to be a bool, as a checkbox
        /// column gives.
        /// </summary>
        private void storeCheckedList()
        {
            for (Int32 n = 0; n < dgvList.Rows.Count; n++)
            {
                DataGridViewCell cell = dgvList.Rows[n].Cells[0];
                allVar.AllVars[n].on = (bool)cell.FormattedValue;
                dgvList.Rows[n].Cells[2].Value = "";
            }
        }

        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Invoke runs the update synchronously on the grid's UI thread, which the DoWork delegates
        /// need because they run on a worker thread.
        /// </summary>
        private void SetStatus(Int32 n, String text)
        {
            dgvList.Invoke((MethodInvoker)delegate { dgvList.Rows[n].Cells[2].Value = text; });
        }

        /// <summary>
        /// The click returns as soon as the worker starts; the rest of the export happens in
        /// DoWork, and the form comes back in RunWorkerCompleted.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            storeCheckedList();
            // Disabling the whole form blocks the buttons and the grid, so the checks cannot
            // change while the worker reads AllVars[n].on.
            this.Enabled = false;

            // The matching Form1.StatusDefault call is made in RunWorkerCompleted.
            Form1.startExport("");

            BackgroundWorker backgroundworker = new BackgroundWorker();
            backgroundworker.WorkerReportsProgress = true;
            // The row in progress, shown as failed when DoWork throws.
            Int32 busy = -1;
            // 
            // Step 1: Send everything that is checked
            // 
            backgroundworker.DoWork += new DoWorkEventHandler(
                delegate(object s, DoWorkEventArgs args)
                {
                    Boolean result = false;
                    // Walks AllVars in order; unchecked items are skipped and keep the blank
                    // status storeCheckedList gave them.
                    for (Int32 n = 0; n < allVar.AllVars.Count; ++n)
                    {
                        if (allVar.AllVars[n].on)
                        {
                            busy = n;
                            SetStatus(n, Translator.Translate("txtExport") + " ...");

                            // Groups come in two parts: names, then the configuration. LanSend is
                            // placed before && result, so the configuration is sent even when the
                            // names failed. Example: names false, configuration true gives true &&
                            // false = false, and the row shows the error text.
                            if (allVar.AllVars[n].codeWrite == "A0")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtNameGroups"));
                                ComGroepenBenaming Groep = new ComGroepenBenaming();
                                result = Groep.LanSendAll();
                                Groep = null;
                                ComConfig Config = new ComConfig();
                                result = Config.LanSend() && result;
                                Config = null;
                            }
                            if (allVar.AllVars[n].codeWrite == "D4")
                            {
                                ComDallasButton Dallas = new ComDallasButton();
                                result = Dallas.LanSend(-1);
                                Dallas = null;
                            }
                            // Moods follow the same two-step pattern as groups, with both parts
                            // always sent.
                            if (allVar.AllVars[n].codeWrite == "S0")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtMoods"));
                                ComBenamingSferen Benaming = new ComBenamingSferen();
                                result = Benaming.LanSend();
                                Benaming = null;
                                ComSferen Sferen = new ComSferen();
                                result = Sferen.LanSend() && result;
                                Sferen = null;
                            }
                            // Programs likewise send names, then program data, with OK only if
                            // both succeeded.
                            if (allVar.AllVars[n].codeWrite == "P0")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtPrograms"));
                                ComBenamingProg benaming = new ComBenamingProg();
                                result = benaming.LanSend();
                                benaming = null;
                                ComProg Programma = new ComProg();
                                result = Programma.LanSend() && result;
                                Programma = null;
                            }
                            // Codes handled by a single call (D4, T2, L5, C9) use that call's
                            // result as the row result.
                            if (allVar.AllVars[n].codeWrite == "T2")
                            {
                                ComMaxTemp THM = new ComMaxTemp();
                                result = THM.LanSend();
                                THM = null;
                            }
                            if (allVar.AllVars[n].codeWrite == "T4")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtTempMoods"));
                                ComBenamingMaxTempsferen benaming = new ComBenamingMaxTempsferen();
                                result = benaming.LanSend();
                                benaming = null;
                                ComMaxTempSferen sferen = new ComMaxTempSferen();
                                result = sferen.LanSend() && result;
                                sferen = null;
                            }
                            if (allVar.AllVars[n].codeWrite == "L5")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtStatusLeds"));
                                ComStatusLeds Led = new ComStatusLeds();
                                result = Led.LanSend();
                                Led = null;
                            }
                            if (allVar.AllVars[n].codeWrite == "C9")
                            {
                                Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtConditions"));
                                ComCondition Condition = new ComCondition();
                                result = Condition.LanSend();
                                Condition = null;
                            }


                            if (result)
                            {
                                SetStatus(n, "OK");
                            }
                            else
                            {
                                SetStatus(n, Translator.Translate("txtError"));
                            }
                            // Waits one second after each checked item before the next one starts;
                            // only the worker thread blocks, not the UI.
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                }
            );
            // Raised on the UI thread once DoWork ends, also when it throws (the row in progress
            // then shows the error text), so the form is re-enabled either way.
            backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                delegate(object s, RunWorkerCompletedEventArgs args)
                {
                    if (args.Error != null)
                    {
                        SetStatus(busy, Translator.Translate("txtError"));
                    }
                    // Resets the main form's status bar after the per-item SetStatusBar texts.
                    Form1.StatusDefault();
                    this.Enabled = true;
                    this.Focus();
                }
            );

            // DoWork runs on a thread-pool thread; RunWorkerCompleted comes back on the UI thread
            // because RunWorkerAsync is called from it here.
            backgroundworker.RunWorkerAsync();
        }

        /// <summary>
        /// Imports the checked items after a Yes/No confirmation. The checkbox states are copied to
        /// AllVars and the status column is cleared before the question, so that also happens when
        /// the user answers No.
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            storeCheckedList();
            DialogResult order = MessageBox.Show(Translator.Translate("txtImportConfirm"), Translator.Translate("txtImport"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (order == DialogResult.Yes)
            {
                this.Enabled = false;
                
                Form1.startImport("");

                BackgroundWorker backgroundworker = new BackgroundWorker();
                backgroundworker.WorkerReportsProgress = true;
                // Same role as busy in the export handler.
                Int32 busy = -1;
                backgroundworker.DoWork += new DoWorkEventHandler(
                    delegate(object s, DoWorkEventArgs args)
                    {
                        Boolean result = false;
                        // Same loop as the export but matches codeRead, with no pause between
                        // items.
                        for (Int32 n = 0; n < allVar.AllVars.Count; ++n)
                        {
                            if (allVar.AllVars[n].on)
                            {
                                busy = n;
                                SetStatus(n, Translator.Translate("txtImport") + "...");

                                // Unlike the export, the configuration is read only after the
                                // group names succeeded, and Form1.ResetOngebruikteAdressen runs
                                // only after both succeeded; if the names fail, result stays false
                                // and the configuration is not read.
                                if (allVar.AllVars[n].codeRead == "a0")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtNameGroups"));
                                    ComGroepenBenaming Groep = new ComGroepenBenaming();
                                    result = Groep.LanReceiveAll();
                                    Groep = null;
                                    if (result)
                                    {
                                        ComConfig Config = new ComConfig();
                                        result = Config.LanReceive();
                                        if (result)
                                        {
                                            Form1.ResetOngebruikteAdressen();
                                        }
                                        Config = null;
                                    }
                                }
                                if (allVar.AllVars[n].codeRead == "d4")
                                {
                                    ComDallasButton Dallas = new ComDallasButton();
                                    result = Dallas.LanReceive(-1);
                                    Dallas = null;
                                }
                                // Here both parts are always read: Sferen.LanReceive is placed
                                // before && result, so it runs even when the names failed.
                                if (allVar.AllVars[n].codeRead == "s0")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtMoods"));
                                    ComBenamingSferen Benamingen = new ComBenamingSferen();
                                    result = Benamingen.LanReceive();
                                    Benamingen = null;
                                    ComSferen Sferen = new ComSferen();
                                    result = Sferen.LanReceive() && result;
                                    Sferen = null;
                                }
                                if (allVar.AllVars[n].codeRead == "p0")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtPrograms"));
                                    ComBenamingProg benaming = new ComBenamingProg();
                                    result = benaming.LanReceive();
                                    benaming = null;
                                    ComProg Programma = new ComProg();
                                    result = Programma.LanReceive() && result;
                                    Programma = null;
                                }
                                if (allVar.AllVars[n].codeRead == "t2")
                                {
                                    ComMaxTemp THM = new ComMaxTemp();
                                    result = THM.LanReceive();
                                    THM = null;
                                }
                                // Same two-step receive as the s0 branch, with both calls always
                                // made.
                                if (allVar.AllVars[n].codeRead == "t4")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtTempMoods"));
                                    ComBenamingMaxTempsferen benaming = new ComBenamingMaxTempsferen();
                                    result = benaming.LanReceive();
                                    benaming = null;
                                    ComMaxTempSferen Sferen = new ComMaxTempSferen();
                                    result = Sferen.LanReceive() && result;
                                    Sferen = null;
                                }
                                if (allVar.AllVars[n].codeRead == "l5")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtStatusLeds"));
                                    ComStatusLeds Led = new ComStatusLeds();
                                    result = Led.LanReceive();
                                    Led = null;
                                }
                                if (allVar.AllVars[n].codeRead == "c9")
                                {
                                    Globals.glForm1.SetStatusBar(0, 1, Translator.Translate("txtConditions"));
                                    ComCondition Condition = new ComCondition();
                                    result = Condition.LanReceive();
                                    Condition  = null;
                                }


                                if (result)
                                {
                                    SetStatus(n, "OK");
                                }
                                else
                                {
                                    SetStatus(n, Translator.Translate("txtError"));
                                }
                            }
                        }

                    }
                );
                backgroundworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate(object s, RunWorkerCompletedEventArgs args)
                    {
                        // Same completion path as the export: it marks the busy row on an
                        // exception, resets the status bar and re-enables the form.
                        if (args.Error != null)
                        {
                            SetStatus(busy, Translator.Translate("txtError"));
                        }
                        Form1.StatusDefault();
                        this.Enabled = true;
                        this.Focus();
                    }
                );

                backgroundworker.RunWorkerAsync();
            }
        }
    }
}
