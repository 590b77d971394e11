/*
 * Edits one output of a module: its on and off actions, up to two lock partners, a pulse time and
 * a max runtime. The constructor stores Address and Output and calls SetValues, which loads the
 * outputVar from datas.UitgangVars into the controls. Save writes the controls back and runs when
 * the form closes and before Prev or Next moves to another output. Locks are kept mirrored:
 * choosing output X as a lock writes this output's number into X's Locks or Locks2 slot, and
 * clearing the choice removes it. Lock numbers are stored 1-based, with 0 meaning no lock.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Data;
using MaxTool.Data.Action;

namespace MaxTool.Configuration
{
    public partial class ConfigProRelais : Form
    {
        /// <summary>
        /// Address is 1-based and Output is 0-based within the module, since every lookup uses
        /// (Address - 1) * 12 + Output.
        /// </summary>
        private int Address, Output;
        private outputVar OutputVar;
        private UCActionSimple ActionOn;
        private UCActionSimple ActionOff;

        public ConfigProRelais(int address, int output)
        {
            InitializeComponent();
            this.CenterToScreen();
            SetLabels();

            Address = address;
            Output = output;
            SetValues();
            this.FormClosing += new FormClosingEventHandler(ConfigProRelais_FormClosing);
        }

        public ConfigProRelais(int address, int output, bool showNav)
            : this(address, output)
        {
            this.btnNext.Visible = showNav;
            this.btnPrev.Visible = showNav;
        }

        private void SetLabels()
        {
            this.tabActionOn.Text = Translator.Translate("txtOnAction");
            this.tabActionOff.Text = Translator.Translate("txtOffAction");
            this.tabLocks.Text = Translator.Translate("txtLocks");
            this.tabPulse.Text = Translator.Translate("txtPulse");

            this.lblLock1.Text = Translator.Translate("txtLock1");
            this.lblLock2.Text = Translator.Translate("txtLock2");
            this.btnReset.Text = Translator.Translate("txtReset");

            this.lblPulse.Text = Translator.Translate("txtPulse");
            this.lblMaxRun.Text = Translator.Translate("txtMaxRuntime");
        }

        private void SetValues()
        {
            // Each address owns 12 consecutive slots, so address 2, output 3 reads index 15.
            OutputVar = datas.UitgangVars[(Address - 1) * 12 + Output];
            this.Text = this.OutputVar.Name;

            this.tabActionOn.Enabled = true;
            ActionOn = new UCActionSimple(0, OutputVar);
            if (OutputVar.OnAction != null) ActionOn.SetAction(OutputVar.OnAction);
            this.tabActionOn.Controls.Clear();
            this.tabActionOn.Controls.Add(ActionOn);

            ActionOff = new UCActionSimple(1, OutputVar);
            if (OutputVar.OffAction != null) ActionOff.SetAction(OutputVar.OffAction);
            this.tabActionOff.Controls.Clear();
            this.tabActionOff.Controls.Add(ActionOff);

            this.cmbLock1.Text = "";
            this.cmbLock2.Text = "";

            this.cmbLock1.Items.Clear();
            this.cmbLock2.Items.Clear();

            // Both lock lists always hold the module's 12 names, so a list index equals an output
            // index and Locks - 1 maps straight to it; this output is in the list too, and the
            // SelectedIndexChanged handlers reject it.
            for (int i = 0; i < 12; i++)
            {
                var tmpv = datas.UitgangVars[(Address - 1) * 12 + i];
                this.cmbLock1.Items.Add(tmpv.Name);
                this.cmbLock2.Items.Add(tmpv.Name);
            }

            // Locks 0 gives -1, which clears the selection. These assignments raise the
            // SelectedIndexChanged handlers below, which can change tabActionOn.Enabled and
            // cmbMaxRunValue; the max-runtime list is rebuilt and its text cleared after this.
            this.cmbLock1.SelectedIndex = OutputVar.Locks - 1;
            this.cmbLock2.SelectedIndex = OutputVar.Locks2 - 1;

            this.chkPulse.Checked = false;
            this.cmbPulseValue.Visible = false;
            this.cmbPulseValue.Items.Clear();
            this.cmbPulseUnit.Visible = false;
            this.cmbPulseUnit.Items.Clear();
            for (int i = 1; i <= 120; i++) cmbPulseValue.Items.Add(i);
            this.cmbPulseUnit.Items.Add(Translator.Translate("txtSeconds"));
            this.cmbPulseUnit.Items.Add(Translator.Translate("txtMinutes"));
            // Both 255 and 0 mean no pulse; Save writes 255 when the box is unticked. ByteToTime
            // returns the unit index first and the value second.
            if (OutputVar.Pulse != 255 && OutputVar.Pulse != 0) //check pulse
            {
                int[] vars = datas.ByteToTime(OutputVar.Pulse);
                // The tick must come before the two lines below, because chkPulse_CheckedChanged
                // resets both lists to their first entry.
                this.chkPulse.Checked = true;
                this.cmbPulseUnit.SelectedIndex = vars[0];
                this.cmbPulseValue.Text = vars[1].ToString();
            }

            this.cmbMaxRunUnit.Items.Clear();
            this.cmbMaxRunValue.Items.Clear();
            // Unlike the pulse list, this list starts at 0, so SelectedIndex equals the value
            // itself and index 0 means no max runtime.
            for (int i = 0; i <= 120; i++) cmbMaxRunValue.Items.Add(i);
            this.cmbMaxRunUnit.Items.Add(Translator.Translate("txtSeconds"));
            this.cmbMaxRunUnit.Items.Add(Translator.Translate("txtMinutes"));
            this.cmbMaxRunValue.Text = "";
            this.cmbMaxRunUnit.SelectedIndex = 0;

            // Max runtime is recognised when only the first lock is set and the on-action switches
            // this same output with Action 0. Its DelayOff then holds the runtime, and the on tab
            // is disabled because Save builds that action itself.
            if (OutputVar.Locks != 0 && OutputVar.Locks2 == 0 && OutputVar.OnAction != null && OutputVar.OnAction.Address == Address && OutputVar.OnAction.Output == Output && OutputVar.OnAction.Action == 0)
            {
                //Check max runtime
                int[] vars = datas.ByteToTime(OutputVar.OnAction.DelayOff);
                this.tabActionOn.Enabled = false;
                this.cmbMaxRunUnit.SelectedIndex = vars[0];
                this.cmbMaxRunValue.SelectedIndex = vars[1];
            }
        }

        private void ConfigProRelais_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so the edits are written back whether or not anything changed.
            Save();
        }

        /// <summary>
        /// Order matters: the actions read from the tabs are written first and can then be replaced
        /// or cleared by the lock and max-runtime steps further down.
        /// </summary>
        private void Save()
        {
            outputVar lockvar = null, lockvar2 = null;

            this.OutputVar.OnAction = this.ActionOn.GetAction();
            this.OutputVar.OffAction = this.ActionOff.GetAction();

            if (this.cmbLock1.SelectedIndex != -1)
            {
                if (this.OutputVar.Locks != 0 && this.OutputVar.Locks != this.cmbLock1.SelectedIndex + 1)
                {
                    // The first lock moved to another output, so the mirror on the old one is removed.
                    var oldvar = datas.UitgangVars[((Address - 1) * 12) + this.OutputVar.Locks - 1];
                    // The old partner stores this output as Output + 1 in either slot. Only the
                    // first slot also drops its OnAction, the one a max runtime would have written
                    // there.
                    if (oldvar.Locks == Output + 1)
                    {
                        oldvar.Locks = 0;
                        oldvar.OnAction = null;
                    }
                    else if (oldvar.Locks2 == Output + 1)
                        oldvar.Locks2 = 0;
                }
                lockvar = datas.UitgangVars[((Address - 1) * 12) + this.cmbLock1.SelectedIndex];
                // If the partner does not already point back, its first free slot gets Output + 1,
                // and when both slots are full, Locks is overwritten. For example, output 3
                // picking index 5 sets slot 5's Locks to 4 if it was 0.
                if (lockvar.Locks != Output + 1 && lockvar.Locks2 != Output + 1)
                {
                    if (lockvar.Locks == 0) lockvar.Locks = this.Output + 1;
                    else if (lockvar.Locks2 == 0) lockvar.Locks2 = Output + 1;
                    else lockvar.Locks = Output + 1;
                }
                this.OutputVar.Locks = cmbLock1.SelectedIndex + 1;
            }
            else
            {
                if (this.OutputVar.Locks != 0)
                {
                    //Also remove onaction if max runtime has been entered
                    this.OutputVar.OnAction = null;
                    // The partner is found from the stored 1-based lock number, so Locks 6 means
                    // slot index 5.
                    lockvar = datas.UitgangVars[((Address - 1) * 12) + this.OutputVar.Locks - 1];
                    if (lockvar.Locks == Output + 1)
                    {
                        lockvar.Locks = 0;
                        lockvar.OnAction = null;
                    }
                    else if (lockvar.Locks2 == Output + 1)
                        lockvar.Locks2 = 0;
                }
                this.OutputVar.Locks = 0;
            }

            if (this.cmbLock2.SelectedIndex != -1)
            {
                //check tweede lock
                lockvar2 = datas.UitgangVars[((Address - 1) * 12) + this.cmbLock2.SelectedIndex];
                if (lockvar2.Locks != Output + 1 && lockvar2.Locks2 != Output + 1)
                {
                    if (lockvar2.Locks == 0) lockvar2.Locks = this.Output + 1;
                    else if (lockvar2.Locks2 == 0) lockvar2.Locks2 = Output + 1;
                    else lockvar2.Locks = Output + 1;
                }
                this.OutputVar.Locks2 = cmbLock2.SelectedIndex + 1;
            }
            else
            {
                if (this.OutputVar.Locks2 != 0)
                {
                    lockvar2 = datas.UitgangVars[((Address - 1) * 12) + this.OutputVar.Locks2 - 1];
                    if (lockvar2.Locks == Output + 1)
                        lockvar2.Locks = 0;
                    else if (lockvar2.Locks2 == Output + 1)
                        lockvar2.Locks2 = 0;
                }
                this.OutputVar.Locks2 = 0;
            }

            if (this.chkPulse.Checked)
            {
                // The unit index comes first, matching the order ByteToTime returns.
                this.OutputVar.Pulse = datas.TimeToByte(this.cmbPulseUnit.SelectedIndex, Convert.ToInt16(this.cmbPulseValue.Text));
            }
            else this.OutputVar.Pulse = 255;

            if (this.OutputVar.Locks != 0 && this.OutputVar.Locks2 == 0)
            {
                 // A max runtime applies only with a single lock. With value 0 the on-action is
                 // cleared, which also drops any action taken from the on tab.
                 if (cmbMaxRunValue.SelectedIndex > 0)
                {
                    //Only one lock? add max runtime onaction for both outputs
                    var conf = new byte[5];
                    conf[0] = (byte)this.Address;
                    conf[1] = (byte)this.Output;
                    conf[2] = 0;
                    conf[3] = 255;
                    conf[4] = datas.TimeToByte(this.cmbMaxRunUnit.SelectedIndex, this.cmbMaxRunValue.SelectedIndex);
                    this.OutputVar.OnAction = new ActionSimple(conf);

                    if (lockvar != null)
                    {
                        // Locks - 1 is the partner's own output index, so the partner's action
                        // switches the partner itself.
                        conf[1] = (byte)(OutputVar.Locks - 1);
                        lockvar.OnAction = new ActionSimple(conf);
                    }
                    
                }
                else this.OutputVar.OnAction = null;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the selections are cleared; nothing is stored until Save runs. Setting -1 makes
            // the lock handlers do nothing.
            cmbLock1.SelectedIndex = -1;
            cmbLock2.SelectedIndex = -1;
            cmbMaxRunValue.SelectedIndex = -1;
            cmbMaxRunUnit.SelectedIndex = 0;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Save comes first so the current output's edits are kept before Output changes. The
            // index wraps: with OutputCount 8, going back from 0 goes to 7.
            Save();
            configVar configv = datas.ConfigVars[Address - 1];
            if (Output == 0) Output = configv.OutputCount - 1;
            else Output -= 1;
            SetValues();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Save();
            configVar configv = datas.ConfigVars[Address - 1];
            if (Output == configv.OutputCount - 1) Output = 0;
            else Output += 1;
            SetValues();
        }

        private void chkPulse_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbPulseUnit.Visible = this.chkPulse.Checked;
            this.cmbPulseValue.Visible = this.chkPulse.Checked;
            // Ticking always starts both lists at their first entry, 1 and seconds.
            if (this.chkPulse.Checked)
            {
                this.cmbPulseValue.SelectedIndex = 0;
                this.cmbPulseUnit.SelectedIndex = 0;
            }
        }

        private void cmbLock1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An output cannot lock itself, so that choice is undone. Setting -1 raises this
            // handler again, which then does nothing.
            if (this.cmbLock1.SelectedIndex == Output)
            {
                this.cmbLock1.SelectedIndex = -1;
            }
            else if (this.cmbLock1.SelectedIndex != -1 && this.cmbMaxRunValue.SelectedIndex < 1)
            {
                // With no runtime chosen yet, 60 is filled in (index 60 in the 0–120 list) and the
                // on tab is disabled, since Save will build the on-action from the runtime.
                this.cmbMaxRunValue.Text = "60";
                this.tabActionOn.Enabled = false;
            }
        }

        private void cmbLock2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbLock2.SelectedIndex == Output)
            {
                this.cmbLock2.SelectedIndex = -1;
            }
            else if (this.cmbLock1.SelectedIndex != -1 && this.cmbLock2.SelectedIndex != -1)
            {
                this.cmbMaxRunValue.Text = "0";
                this.tabActionOn.Enabled = true;
            }
        }
    }
}
