/*
 * Lets the user edit the dimmer settings of one output, found by module address and output number,
 * and writes them back into the shared datas collections. SetValues loads the output and its
 * module into the sliders, checkboxes and combo boxes, and CalculateValues turns the slider
 * positions into the percentage and second labels. Save copies the controls back onto the same
 * output object and module flags; it runs when the form closes, before Prev/Next moves to another
 * output, and before each test. The test buttons export the module config over Form1.canCom and,
 * only if that succeeds, send a pair of actions to the output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Data;
using MaxTool.Data.Action;

namespace MaxTool.Configuration
{
    public partial class ConfigProDimmer : Form
    {
        /// <summary>
        /// One-based module address; SetValues and the navigation handlers subtract 1 to index
        /// datas.ConfigVars.
        /// </summary>
        private int Address;
        /// <summary>
        /// Zero-based output within the module; Prev/Next change it and then call SetValues to
        /// reload.
        /// </summary>
        private int Output;
        /// <summary>
        /// Set by Copy and read by Paste. It stays on the form instance, so it is still there after
        /// navigating to another output.
        /// </summary>
        private outputVar copied;
        private configVar ModuleVar;
        private outputVar OutputVar;
        /// <summary>
        /// Maps the Tag text of each -/+ button to its slider, so btnSliderMin_Click and
        /// btnSliderPlus_Click can be shared by all seven rows. A Tag with no matching key makes
        /// the dictionary lookup throw.
        /// </summary>
        private Dictionary<string, TrackBar> sliders;

        /// <summary>
        /// Labels are translated before SetValues runs, because SetValues replaces lblCapInd's text
        /// for type 4 modules. The slider map is built last; SetValues does not use it.
        /// </summary>
        public ConfigProDimmer(int address, int output)
        {
            InitializeComponent();
            SetLabels();
            CenterToScreen();
            Address = address;
            Output = output;
            SetValues();
            FormClosing += ConfigProDimmer_FormClosing;

            sliders = new Dictionary<string, TrackBar>()
            {
                { "Runspeed", trackRunspeed },
                { "MinimumLevel", trackMinimumLevel },
                { "MaximumLevel", trackMaximumLevel },
                { "StartLevel", trackStartLevel },
                { "StartTime", trackStartTime },
                { "StopJump", trackStopJump },
                { "StopTime", trackStopTime }
            };
        }

        /// <summary>
        /// Same as the two-argument constructor, but can hide the &lt;&lt; and &gt;&gt; buttons.
        /// </summary>
        public ConfigProDimmer(int address, int output, bool showNav)
            : this(address, output)
        {
            btnNext.Visible = showNav;
            btnPrev.Visible = showNav;
        }

        /// <summary>
        /// Replaces the Dutch designer texts with Translator strings. The "2 s" placeholders in the
        /// value labels are left alone, because CalculateValues overwrites them.
        /// </summary>
        private void SetLabels()
        {
            tabDimSettings.Text = Classes.Translator.Translate("txtDimSettings");
            lblRunspeed.Text = Classes.Translator.Translate("txtRunspeed");
            lblMinimumLevel.Text = Classes.Translator.Translate("txtV2");
            lblMaximumLevel.Text = Classes.Translator.Translate("txtVMax");
            lblSoftStart.Text = Classes.Translator.Translate("txtSoftStart");
            lblStartLevel.Text = Classes.Translator.Translate("txtV1");
            lblStartTime.Text = Classes.Translator.Translate("txtT2");
            lblSoftStop.Text = Classes.Translator.Translate("txtSoftStop");
            lblStopJump.Text = Classes.Translator.Translate("txtP2");
            lblStopTime.Text = Classes.Translator.Translate("txtT4");
            lblCapInd.Text = Classes.Translator.Translate("txtTypeCharge");
            radioCap.Text = Classes.Translator.Translate("txtCapacitive");
            radioInd.Text = Classes.Translator.Translate("txtInductive");
            btnReset.Text = Classes.Translator.Translate("txtReset");
            btnCopy.Text = Classes.Translator.Translate("btnCopy");
            btnPaste.Text = Classes.Translator.Translate("btnPaste");
            tabDimSync.Text = Classes.Translator.Translate("txtDimSync");
            lblSyncOutput.Text = Classes.Translator.Translate("txtDimSyncOutput");
        }

        private void SetValues()
        {
            // Twelve output slots are reserved per module address, e.g. address 2, output 3 gives
            // index (2-1)*12+3 = 15.
            OutputVar = datas.UitgangVars[(Address - 1) * 12 + Output];
            this.Text = OutputVar.Name;
            chkSoftStart.Checked = false;
            // Called directly because setting Checked to a value it already has raises no
            // CheckedChanged. Unchecked, it puts the start level at the minimum level and the
            // start time at 0.
            DisplaySoftStart();
            chkSoftStop.Checked = false;
            DisplaySoftStop();

            try
            {
                // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so a
                // stored value out of slider range jumps to the catch. Minimum is set before
                // maximum, and the ValueChanged handlers keep maximum above minimum as each is
                // set.
                trackRunspeed.Value = OutputVar.Runspeed;
                trackMinimumLevel.Value = OutputVar.MinimumLevel;
                trackMaximumLevel.Value = OutputVar.MaximumLevel;
                // Soft start counts as on unless it has the values DisplaySoftStart gives when it
                // is off: start level equal to minimum level and start time 0. The box is checked
                // before the two sliders are loaded, so its handler only shows the controls and
                // does not overwrite the values.
                if (OutputVar.StartLevel != OutputVar.MinimumLevel || OutputVar.StartTime != 0)
                {
                    chkSoftStart.Checked = true;
                }
                trackStartLevel.Value = OutputVar.StartLevel;
                trackStartTime.Value = OutputVar.StartTime;
                // Soft stop counts as on when either stop value is non-zero, the mirror of
                // DisplaySoftStop's zeroing.
                if (OutputVar.StopJump != 0 || OutputVar.StopTime != 0)
                {
                    chkSoftStop.Checked = true;
                }
                trackStopJump.Value = OutputVar.StopJump;
                trackStopTime.Value = OutputVar.StopTime;
            }
            catch
            {
                // Resets the levels and clears both checkboxes, then runs
                // DisplaySoftStart/DisplaySoftStop, which zero the soft start and soft stop
                // values.
                btnReset_Click(btnReset, EventArgs.Empty);
                DisplaySoftStart();
                DisplaySoftStop();
            }

            CalculateValues();

            ModuleVar = datas.ConfigVars[Address - 1];

            // Only type 16 modules have a capacitive/inductive flag per output, and radioInd is
            // set to its opposite.
            if (ModuleVar.Type == 16)
            {
                radioCap.Checked = ModuleVar.CapInd.Flags[Output];
                radioInd.Checked = !ModuleVar.CapInd.Flags[Output];
            }
            else
            {
                lblCapInd.Visible = false;
                radioCap.Visible = false;
                radioInd.Visible = false;
            }

            if (ModuleVar.Type == 16)
            {
                //Sync
                int start = ModuleVar.StartIndex;

                comboSyncOutput.Items.Clear();
                comboSyncOutput.Items.Add("-");

                // The combo lists the other outputs of indexes 0–3 only, skipping the current one,
                // so the item index is the output number shifted by one up to the current output.
                for (int i = 0; i < 4; i++)
                {
                    if (i != Output)
                    {
                        comboSyncOutput.Items.Add(datas.UitgangVars[start + i].Name);
                    }
                }

                //Sync output

                int syncOutput = OutputVar.SyncOutput;
                // 255 means no sync partner and maps to the "-" item. E.g. Output 1 gives items
                // "-", out0, out2, out3: sync 0 selects index 1 and sync 2 selects index 2. Save
                // reverses this.
                if (syncOutput == 255) 
                {
                    comboSyncOutput.SelectedIndex = 0;
                }
                else if (syncOutput > Output)
                {
                    comboSyncOutput.SelectedIndex = syncOutput;
                }
                else
                {
                    comboSyncOutput.SelectedIndex = syncOutput + 1;
                }
            }
            else
            {
                // The sync tab is only kept for type 16 modules.
                tabControl.TabPages.Remove(tabDimSync);
            }

            // For type 4 modules the same row shows a DALI address choice instead, and the
            // selected key is kept in OutputVar.SyncOutput.
            if (ModuleVar.Type == 4)
            {
                //disable capacitive/inductive
                radioCap.Visible = false;
                radioInd.Visible = false;
                lblCapInd.Visible = true;
                lblCapInd.Text = Classes.Translator.Translate("txtDaliAddress");
                comboDaliAdress.Items.Clear();
                foreach(KeyValuePair<int, string> pair in OutputVar.DaliOptions)
                {
                    // Items are KeyValuePair<int,string> objects; Save casts SelectedItem back to
                    // read the key. The item whose key equals SyncOutput is preselected.
                    comboDaliAdress.Items.Add(pair);
                    if (pair.Key == OutputVar.SyncOutput)
                        comboDaliAdress.SelectedItem = pair;
                }
                comboDaliAdress.ValueMember = "Key";
                comboDaliAdress.DisplayMember = "Value";
            }
            else
            {
                comboDaliAdress.Visible = false;
            }
        }

        private void ConfigProDimmer_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Writes the controls back onto the OutputVar object taken from datas.UitgangVars. The
        /// sync/DALI branch tests the output's own Type.
        /// </summary>
        private void Save()
        {
            OutputVar.Runspeed = trackRunspeed.Value;
            OutputVar.MinimumLevel = trackMinimumLevel.Value;
            OutputVar.MaximumLevel = trackMaximumLevel.Value;
            OutputVar.StartLevel = trackStartLevel.Value;
            OutputVar.StartTime = trackStartTime.Value;
            OutputVar.StopJump = trackStopJump.Value;
            OutputVar.StopTime = trackStopTime.Value;
            if(OutputVar.Type == 4)
            {
                if(comboDaliAdress.SelectedItem != null)
                    OutputVar.SyncOutput = ((KeyValuePair<int, string>)comboDaliAdress.SelectedItem).Key;
            }
            else
            {
                // Reverses SetValues' mapping, e.g. Output 1: index 2 gives 2 (above Output),
                // index 1 gives 0, index 0 gives 255.
                ModuleVar.CapInd.Flags[Output] = radioCap.Checked;
                if (comboSyncOutput.SelectedIndex < 1)
                {
                    OutputVar.SyncOutput = 255;
                }
                else if (comboSyncOutput.SelectedIndex > Output)
                {
                    OutputVar.SyncOutput = comboSyncOutput.SelectedIndex;
                }
                else
                {
                    OutputVar.SyncOutput = comboSyncOutput.SelectedIndex - 1;
                }
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            Save();

            configVar module = datas.ConfigVars[Address - 1];
            if (Output == 0)
            {
                // Wraps from the first output to the last, e.g. OutputCount 4 gives 3.
                Output = module.OutputCount - 1;
            }
            else
            {
                Output--;
            }
            SetValues();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Save();

            configVar module = datas.ConfigVars[Address - 1];
            // Wraps from the last output back to 0.
            if (Output == module.OutputCount - 1)
            {
                Output = 0;
            }
            else
            {
                Output++;
            }
            SetValues();
        }

        private void chkSoftStart_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySoftStart();
            CalculateValues();
        }

        private void chkSoftStop_CheckedChanged(object sender, EventArgs e)
        {
            DisplaySoftStop();
            CalculateValues();
        }

        /// <summary>
        /// Scroll only fires on user moves, not on Value set in code, so code paths that set Value
        /// call CalculateValues themselves.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            CalculateValues();
        }

        /// <summary>
        /// Keeps maximum above minimum. Minimum tops out at 99 and maximum starts at 1, so min+1
        /// and max-1 always stay in range: minimum 99 gives maximum 100, maximum 1 gives minimum 0.
        /// The change raises the other handler, whose condition is then false, so the pair stops
        /// there.
        /// </summary>
        private void trackMinimumLevel_ValueChanged(object sender, EventArgs e)
        {
            if (trackMaximumLevel.Value <= trackMinimumLevel.Value)
            {
                trackMaximumLevel.Value = trackMinimumLevel.Value + 1;
                CalculateValues();
            }
        }

        private void trackMaximumLevel_ValueChanged(object sender, EventArgs e)
        {
            if (trackMaximumLevel.Value <= trackMinimumLevel.Value)
            {
                trackMinimumLevel.Value = trackMaximumLevel.Value - 1;
                CalculateValues();
            }
        }

        /// <summary>
        /// Shows or hides the soft start rows. Turning it off puts the values in the state
        /// SetValues reads as "soft start off".
        /// </summary>
        private void DisplaySoftStart()
        {
            bool visible = chkSoftStart.Checked;
            lblStartLevel.Visible = visible;
            pnlStartLevel.Visible = visible;
            lblStartLevelValue.Visible = visible;
            lblStartTime.Visible = visible;
            pnlStartTime.Visible = visible;
            lblStartTimeValue.Visible = visible;

            if (!visible)
            {
                trackStartLevel.Value = trackMinimumLevel.Value;
                trackStartTime.Value = 0;
            }
        }

        private void DisplaySoftStop()
        {
            bool visible = chkSoftStop.Checked;
            lblStopJump.Visible = visible;
            pnlStopJump.Visible = visible;
            lblStopJumpValue.Visible = visible;
            lblStopTime.Visible = visible;
            pnlStopTime.Visible = visible;
            lblStopTimeValue.Visible = visible;

            if (!visible)
            {
                trackStopJump.Value = 0;
                trackStopTime.Value = 0;
            }
        }

        /// <summary>
        /// Refreshes the value labels only; nothing is stored until Save.
        /// </summary>
        private void CalculateValues()
        {
            lblMinimumLevelValue.Text = trackMinimumLevel.Value + "%";
            lblMaximumLevelValue.Text = trackMaximumLevel.Value + "%";
            lblStartLevelValue.Text = trackStartLevel.Value + "%";
            lblStopJumpValue.Text = trackStopJump.Value + "%";

            // Each runspeed step is shown as 2 s, e.g. slider 3 gives "6 s".
            int runspeed = trackRunspeed.Value * 2;
            lblRunspeedValue.Text = runspeed + " s";

            // Time scales with the range still to travel, e.g. start time 50 and start level 20
            // give 50*0.02*80 = 80.00 s. Decimal keeps two places, and the separator follows the
            // current culture.
            decimal totalStartTime = trackStartTime.Value * 0.02M * (100 - trackStartLevel.Value);
            lblStartTimeValue.Text = totalStartTime + " s";
            decimal totalStopTime = trackStopTime.Value * 0.02M * (100 - trackStopJump.Value);
            lblStopTimeValue.Text = totalStopTime + " s";
        }

        /// <summary>
        /// Only sets levels, runspeed and the checkboxes. Unchecking a box that was checked raises
        /// its handler, which zeroes the soft start or soft stop values.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            trackMinimumLevel.Value = 0;
            trackMaximumLevel.Value = 100;
            trackRunspeed.Value = 1;
            chkSoftStart.Checked = false;
            chkSoftStop.Checked = false;
        }

        private void btnSliderMin_Click(object sender, EventArgs e)
        {
            // The Tag was set in the designer to a key of sliders. The step is 1 and stays inside
            // the slider range.
            string key = (sender as Button).Tag.ToString();
            TrackBar track = sliders[key];
            if (track.Value > track.Minimum)
            {
                track.Value -= 1;
                CalculateValues();
            }
        }

        private void btnSliderPlus_Click(object sender, EventArgs e)
        {
            string key = (sender as Button).Tag.ToString();
            TrackBar track = sliders[key];
            if (track.Value < track.Maximum)
            {
                track.Value += 1;
                CalculateValues();
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Keeps the current OutputVar object itself for a later Paste.
            copied = OutputVar;
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Does nothing until Copy has been used. Only the seven slider fields are copied, not
            // sync, DALI address or cap/ind. SetValues then reloads the form from the updated
            // object.
            if(copied != null)
            {
                OutputVar.Runspeed = copied.Runspeed;
                OutputVar.MinimumLevel = copied.MinimumLevel;
                OutputVar.MaximumLevel = copied.MaximumLevel;
                OutputVar.StartLevel = copied.StartLevel;
                OutputVar.StartTime = copied.StartTime;
                OutputVar.StopJump = copied.StopJump;
                OutputVar.StopTime = copied.StopTime;
                SetValues();
            }
        }

        private void btnTestMinimum_Click(object sender, EventArgs e)
        {
            TestDimmer(1);
        }

        private void btnTestMaximum_Click(object sender, EventArgs e)
        {
            TestDimmer(100);
        }

        /// <summary>
        /// Save runs first so the exported config holds the values on screen. The actions are sent
        /// only when ExportOutputConfig returns true. The first action has Action 0 and the second
        /// Action 1 with the given dimmer value, both with SoftDim 0.
        /// </summary>
        private void TestDimmer(byte value)
        {
            Save();

            if (Form1.canCom.ExportOutputConfig(ModuleVar))
            {
                ActionExtended ac = new ActionExtended();
                ac.Address = (byte)Address;
                ac.Output = (byte)Output;
                ac.SoftDim = 0;
                ac.Action = 0;
                Form1.canCom.SendAction(ac);
                ac.Action = 1;
                ac.DimmerValue = value;
                Form1.canCom.SendAction(ac);
            }
        }

        private void btnTestStart_Click(object sender, EventArgs e)
        {
            Save();

            // Same export guard as TestDimmer. Action 0 with SoftDim 0 is followed by Action 1
            // with SoftDim 255.
            if (Form1.canCom.ExportOutputConfig(ModuleVar))
            {
                ActionExtended ac = new ActionExtended();
                ac.Address = (byte)Address;
                ac.Output = (byte)Output;
                ac.Action = 0;
                ac.SoftDim = 0;
                Form1.canCom.SendAction(ac);
                ac.Action = 1;
                ac.SoftDim = 255;
                Form1.canCom.SendAction(ac);
            }
        }

        private void btnTestStop_Click(object sender, EventArgs e)
        {
            Save();

            // The reverse of the start test: Action 1 with SoftDim 0, then Action 0 with SoftDim
            // 255.
            if (Form1.canCom.ExportOutputConfig(ModuleVar))
            {
                ActionExtended ac = new ActionExtended();
                ac.Address = (byte)Address;
                ac.Output = (byte)Output;
                ac.Action = 1;
                ac.SoftDim = 0;
                Form1.canCom.SendAction(ac);
                ac.Action = 0;
                ac.SoftDim = 255;
                Form1.canCom.SendAction(ac);
            }
        }
    }
}
