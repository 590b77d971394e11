/*
 * Shows the program lines stored in datas.ProgVars as a tree grouped by program group, and lets
 * the user edit, delete, import and export them. ProgVullen rebuilds the tree from datas.
 * Double-clicking a row loads it into the detail panel through NodeDoubleClick, and the New button
 * clears that panel for a fresh line. In the panel the group, description and action combos
 * cascade: a group fills the descriptions, a description fills the actions and writes an
 * eight-character code into the hidden lblStart or lblEinde, and an action patches that code's
 * action digits. Saving validates the form, then Bewaren parses those codes into the entry at
 * editprog and redraws the tree, with editprog 255 meaning a new line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;
using System.Drawing;
using Dbi.WinControl;

namespace MaxTool.Prog
{
    public partial class UCProg : UserControl
    {
        /// <summary>
        /// Index into datas.ProgVars of the line open in the detail panel. 255 means a new line,
        /// for which Bewaren asks ZoekVrijeIndex for a slot. NodeDoubleClick sets it from a row's
        /// Tag and NewProgTSButton_Click resets it to 255.
        /// </summary>
        int editprog = 255;

        public UCProg()
        {
            // The controls must exist before Loaden translates their texts and fills the list.
            InitializeComponent();
            Loaden();
        }

        /// <summary>
        /// Translates the static texts and draws the list once, then attaches the handlers that
        /// drive the detail panel's cascading combos and the coupling between its options.
        /// </summary>
        private void Loaden()
        {
            SetTaal();
            // The list is drawn from datas before any of the panel handlers below are attached.
            ProgVullen();

            // Events for the event-handlers
            this.dbiListProg.FirstDraw += dbiListProg_FirstDraw;
            // A double-click on a row opens that program line for editing. Header rows are
            // filtered out inside the handler.
            this.dbiListProg.NodeDoubleClick += dbiListProg_NodeDoubleClick;
            // The group, description and action combos form a chain. Each change refills the next
            // combo and rewrites the hidden action code label for its side, where 1 is the start
            // and 2 is the end.
            this.cmbGroep1.SelectedIndexChanged += cmbGroep1_SelectedIndexChanged;
            this.cmbGroep2.SelectedIndexChanged += cmbGroep2_SelectedIndexChanged;
            this.cmbOmschr1.SelectedIndexChanged += cmbOmschr1_SelectedIndexChanged;
            this.cmbOmschr2.SelectedIndexChanged += cmbOmschr2_SelectedIndexChanged;
            // Clicking a comparison sign while the light check is off switches the check on first.
            this.rbLdr1min.Click += rbLdr1min_Click;
            this.rbLdr1plus.Click += rbLdr1plus_Click;
            this.rbLdr2min.Click += rbLdr2min_Click;
            this.rbLdr2plus.Click += rbLdr2plus_Click;
            this.cmbActie1.SelectedIndexChanged += cmbActie1_SelectedIndexChanged;
            this.cmbActie2.SelectedIndexChanged += cmbActie2_SelectedIndexChanged;
            // The control options depend on the end time, so they are evaluated again whenever it
            // changes.
            this.dtpUur2.ValueChanged += dtpUur2_ValueChanged;
            // Picking a weekday choice or entering the date picker selects the matching radio
            // button, so Bewaren reads the source the user actually touched.
            this.cmbDag.SelectionChangeCommitted += cmbDag_SelectionChangeCommitted;
            this.dtpDatum.Enter += dtpDatum_Enter;
        }

        // If date is switched on or pressed enter, switch to the date
        void dtpDatum_Enter(object sender, EventArgs e)
        {
            // Bewaren stores a date only while rbDate is checked, so focusing the picker counts as
            // choosing a date.
            this.rbDate.Checked = true;
        }

        // If the days have changed, switch to the days
        void cmbDag_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only for selections made by the user. Setting
            // cmbDag.Text while a row is being loaded therefore does not flip the radio here.
            this.rbDag.Checked = true;
        }

        // If there is an endingtime, turn on the control-option.
        // On default there is programmed the first option.
        void dtpUur2_ValueChanged(object sender, EventArgs e)
        {
            // The three control options apply only when there is an end time and the start is
            // triggered by light or by a condition. Otherwise they are disabled and the first
            // option is forced, which matches Bewaren storing Tot 0 without an end time.
            if (this.dtpUur2.Checked && (this.chbLdr1.Checked || this.chkStartConditions.Checked)) 
            {
                this.rbControle0.Enabled = true;
                this.rbControle1.Enabled = true;
                this.rbControle2.Enabled = true;
            } 
            else 
            {
                this.rbControle0.Enabled = false;
                this.rbControle1.Enabled = false;
                this.rbControle2.Enabled = false;
                this.rbControle0.Checked = true;
            }

            
        }

        // Calculat the action by selecting of an action
        void cmbActie1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Side 1 patches lblStart from the action chosen in cmbActie1.
            ActieAfwerken(1);
        }

        // Calculat the action by selecting of an action
        void cmbActie2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Side 2 patches lblEinde from the action chosen in cmbActie2.
            ActieAfwerken(2);
        }

        // Calculat the action
        private void ActieAfwerken(int nr)
        {
            // Each half rewrites characters 4–5 of its code label from the selected action. The
            // rule is chosen by the module type in characters 6–7, and the address and output in
            // characters 0–3 and the type are kept. The label must already hold the
            // eight-character code written by ComboActieVullen. Example: a mood coded '8304xx12'
            // becomes '83040212', which Bewaren reads as address 83, output 4 and action 2.
            if (nr == 1)
            {
                // Execute groep
                if (this.lblStart.Text.Substring(6, 2) == "08")
                    this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString(this.cmbActie1.SelectedIndex + 100).Substring(1, 2) + this.lblStart.Text.Substring(6, 2);

                // Motor groep
                if (this.lblStart.Text.Substring(6, 2) == "16" || this.lblStart.Text.Substring(6, 2) == "24")
                {
                    // Items 0–2 are Off, On and Toggle and are stored as 00–02. Items from index 3
                    // on are the Dim entries and are stored as their percentage, so index 3 ('Dim
                    // 10%') gives (3-2)*10 = 10 and index 11 gives 90.
                    if (this.cmbActie1.SelectedIndex > 2)
                        this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString((this.cmbActie1.SelectedIndex - 2) * 10).Substring(0, 2) + this.lblStart.Text.Substring(6, 2);
                    else
                        this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString(this.cmbActie1.SelectedIndex + 100).Substring(1, 2) + this.lblStart.Text.Substring(6, 2);
                }

                // Lichtsensorgroep
                if (this.lblStart.Text.Substring(6, 2) == "02")
                {
                    // Indexes below 36 are stored shifted by five, so index 0 becomes 05 and index
                    // 35 becomes 140, of which '40' is kept. Index 36 and higher is stored as 99.
                    if (this.cmbActie1.SelectedIndex < 36)
                        this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString(this.cmbActie1.SelectedIndex + 105).Substring(1, 2) + this.lblStart.Text.Substring(6, 2);
                    else
                        this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + "99" + this.lblStart.Text.Substring(6, 2);
                }

                // Logic-Pulse group
                if (this.lblStart.Text.Substring(6, 2) == "21")
                {
                    // For regimes the action digits are the selected regime's index. Index 3 gives
                    // 03, which ProgVullen later shows as TempRegimeVars[3].Name.
                    this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString(this.cmbActie1.SelectedIndex + 100).Substring(1, 2) + this.lblStart.Text.Substring(6, 2);
                }

                // AnalogIn group
                if (this.lblStart.Text.Substring(6, 2) == "12")
                    this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + "02" + this.lblStart.Text.Substring(6, 2);

                // ON/OFF-Input Safety, PiR, ON/OFF-Input and Binary input groups
                if (this.lblStart.Text.Substring(6, 2) == "13" || this.lblStart.Text.Substring(6, 2) == "14")
                    this.lblStart.Text = this.lblStart.Text.Substring(0, 4) + Convert.ToString(this.cmbActie1.SelectedIndex + 100).Substring(1, 2) + this.lblStart.Text.Substring(6, 2);
            }

            // The same rules are applied to the end action, using lblEinde and cmbActie2.
            if (nr == 2)
            {
                // Execute groep
                if (this.lblEinde.Text.Substring(6, 2) == "08")
                    this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString(this.cmbActie2.SelectedIndex + 100).Substring(1, 2) + this.lblEinde.Text.Substring(6, 2);

                // Motor group
                if (this.lblEinde.Text.Substring(6, 2) == "16" || this.lblEinde.Text.Substring(6, 2) == "24")
                {
                    // Index 3 or higher maps to a dim percentage, so index 5 gives (5-2)*10 = 30.
                    if (this.cmbActie2.SelectedIndex > 2)
                        this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString((this.cmbActie2.SelectedIndex - 2) * 10).Substring(0, 2) + this.lblEinde.Text.Substring(6, 2);
                    else
                        this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString(this.cmbActie2.SelectedIndex + 100).Substring(1, 2) + this.lblEinde.Text.Substring(6, 2);
                }

                // Lichtsensorgroep
                if (this.lblEinde.Text.Substring(6, 2) == "02")
                {
                    // Same shift by five as on the start side, with 99 from index 36 on.
                    if (this.cmbActie2.SelectedIndex < 36)
                        this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString(this.cmbActie2.SelectedIndex + 105).Substring(1, 2) + this.lblEinde.Text.Substring(6, 2);
                    else
                        this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + "99" + this.lblEinde.Text.Substring(6, 2);
                }

                // Logic-Pulse group
                if (this.lblEinde.Text.Substring(6, 2) == "21")
                {
                    // The action digits are the selected index padded to two digits by adding 100
                    // and dropping the leading 1.
                    this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString(this.cmbActie2.SelectedIndex + 100).Substring(1, 2) + this.lblEinde.Text.Substring(6, 2);
                }

                // AnalogIn group
                if (this.lblEinde.Text.Substring(6, 2) == "12")
                    this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + "02" + this.lblEinde.Text.Substring(6, 2);

                // ON/OFF-Input Safety, PiR, ON/OFF-Input, Binary input groups
                if (this.lblEinde.Text.Substring(6, 2) == "13" || this.lblEinde.Text.Substring(6, 2) == "14")
                    this.lblEinde.Text = this.lblEinde.Text.Substring(0, 4) + Convert.ToString(this.cmbActie2.SelectedIndex + 100).Substring(1, 2) + this.lblEinde.Text.Substring(6, 2);    
            }
        }

        /// <summary>
        /// Sets the enabled state of the three control options. If there is no end time, or neither
        /// a light check nor a condition on the start, it also falls back to selecting the first
        /// option.
        /// </summary>
        private void SetControlOptions(bool enabled)
        {
            this.rbControle0.Enabled = enabled;
            this.rbControle1.Enabled = enabled;
            this.rbControle2.Enabled = enabled;

            // This test reads the controls' current state rather than the argument. A caller
            // passing true can therefore still end with option 0 selected.
            if (!dtpUur2.Checked || (!chbLdr1.Checked && !chkStartConditions.Checked))
            {
                this.rbControle0.Checked = true;
            }
        }

        /// <summary>
        /// When the light check is off, checking it runs chbLdr1_CheckedChanged, which selects
        /// '&lt;' by default. The clicked radio is then checked again so the user's choice wins.
        /// When the check is already on, the radio behaves as usual.
        /// </summary>
        void rbLdr1min_Click(object sender, EventArgs e)
        {
            if (!chbLdr1.Checked)
            {
                chbLdr1.Checked = true;
                rbLdr1min.Checked = true;
            }
        }

        /// <summary>
        /// Same as the '&lt;' handler, restoring '&gt;' after the check has applied its default.
        /// </summary>
        void rbLdr1plus_Click(object sender, EventArgs e)
        {
            if (!chbLdr1.Checked)
            {
                chbLdr1.Checked = true;
                rbLdr1plus.Checked = true;
            }
        }

        /// <summary>
        /// End-side counterpart of the '&lt;' click, driven by chbLdr2.
        /// </summary>
        void rbLdr2min_Click(object sender, EventArgs e)
        {
            if (!chbLdr2.Checked)
            {
                chbLdr2.Checked = true;
                rbLdr2min.Checked = true;
            }
        }

        /// <summary>
        /// End-side counterpart of the '&gt;' click, driven by chbLdr2.
        /// </summary>
        void rbLdr2plus_Click(object sender, EventArgs e)
        {
            if (!chbLdr2.Checked)
            {
                chbLdr2.Checked = true;
                rbLdr2plus.Checked = true;
            }
        }

        /// <summary>
        /// Light and condition are mutually exclusive start triggers.
        /// </summary>
        private void chbLdr1_CheckedChanged(object sender, EventArgs e)
        {
            if (chbLdr1.Checked)
            {
                // Unchecking the condition first lets its handler call SetControlOptions with
                // false. The call below runs afterwards and decides the final state.
                chkStartConditions.Checked = false;
            }

            SetControlOptions(chbLdr1.Checked && dtpUur2.Checked);

            if (this.chbLdr1.Checked)
            {
                // If the lightcheck is selected, lessthan black is selected by default
                this.rbLdr1min.Checked = true;
                // cmbLdr1 holds '1%' to '99%', so index 49 is '50%'. ComboLdr1_2Vullen must have
                // filled the combo before this box is checked, or index 49 is out of range.
                this.cmbLdr1.SelectedIndex = 49; // 50%
            }
            else if (this.chbLdr1.Checked == false)
            {
                // if lightcheck is deselected reset lightvalue
                this.rbLdr1min.Checked = false;
                this.rbLdr1plus.Checked = false;
                // Index -1 clears the value along with both signs.
                this.cmbLdr1.SelectedIndex = -1;
            }
            // The sign and value controls are shown only while the light check is on.
            pnlStartLightCondition.Visible = chbLdr1.Checked;
        }

        /// <summary>
        /// Applies the same defaults and reset to the end-side light check as the start side uses,
        /// then clears the end condition because the two exclude each other. It leaves the control
        /// options alone, since they depend only on the start trigger.
        /// </summary>
        private void chbLdr2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbLdr2.Checked)
            {
                // If the lightcheck is selected, lessthan black is selected by default
                this.rbLdr2min.Checked = true;
                // Index 49 is '50%' in the 1%–99% list.
                this.cmbLdr2.SelectedIndex = 49; // 50%
                
            }

            if (this.chbLdr2.Checked == false)
            {
                // if lightcheck is deselected reset lightvalue
                this.rbLdr2min.Checked = false;
                this.rbLdr2plus.Checked = false;
                this.cmbLdr2.SelectedIndex = -1;
            }

            pnlEndLightCondition.Visible = chbLdr2.Checked;

            if (chbLdr2.Checked)
            {
                // Unchecking the end condition here runs its handler, which hides its combo and
                // clears its selection.
                chkEndConditions.Checked = false;
            }
        }

        /// <summary>
        /// Both condition combos list the same ConditionVars names in index order. Bewaren stores
        /// SelectedIndex + 1 in Cond_S or Cond_P, leaving 0 for 'none'. Example: the third
        /// condition is stored as 3 and loaded back as index 2.
        /// </summary>
        private void comboConditionsVullen()
        {
            cmbStartCondition.Items.Clear();
            cmbEndCondition.Items.Clear();

            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                cmbStartCondition.Items.Add(datas.ConditionVars[i].Name);
                cmbEndCondition.Items.Add(datas.ConditionVars[i].Name);
            }
        }

        /// <summary>
        /// The start condition and the start light check exclude each other. Unchecking the light
        /// check first runs its handler, so the SetControlOptions call below is the one that
        /// counts.
        /// </summary>
        private void chkStartConditions_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStartConditions.Checked)
            {
                chbLdr1.Checked = false;
            }
            else
            {
                // Clearing the selection means no old condition is kept once the box is off.
                cmbStartCondition.SelectedIndex = -1;
            }

            SetControlOptions(chkStartConditions.Checked && dtpUur2.Checked);

            cmbStartCondition.Visible = chkStartConditions.Checked;
        }

        /// <summary>
        /// The end condition only toggles its combo and clears the end light check. Unlike the
        /// start side, it does not touch the control options.
        /// </summary>
        private void chkEndConditions_CheckedChanged(object sender, EventArgs e)
        {
            cmbEndCondition.Visible = chkEndConditions.Checked;
            if (chkEndConditions.Checked)
            {
                chbLdr2.Checked = false;
            }
            else
            {
                cmbEndCondition.SelectedIndex = -1;
            }
        }

        private void cmbOmschr1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the start actions for the chosen group and description, which also writes
            // the base code into lblStart.
            ComboActieVullen(this.cmbGroep1.Text, this.cmbOmschr1.Text, 1);
        }

        private void cmbOmschr2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the end actions for the chosen group and description, which also writes the
            // base code into lblEinde.
            ComboActieVullen(this.cmbGroep2.Text, this.cmbOmschr2.Text, 2);
        }

        // Calculat the list of selected group
        private void cmbGroep1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new group makes the description, the action list and the code label stale, so all
            // three are reset.
            ComboOmschrijvingVullen(this.cmbGroep1.Text, 1);
            this.cmbActie1.Items.Clear();
            this.cmbActie1.Text = "";
            this.lblStart.Text = "";
        }

        // Calculat the list of selected group
        private void cmbGroep2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // End-side counterpart: refills the descriptions and empties the action list.
            ComboOmschrijvingVullen(this.cmbGroep2.Text, 2);
            this.cmbActie2.Items.Clear();
            this.cmbActie2.Text = "";
        }


        private void dbiListProg_NodeDoubleClick(object sender, Dbi.WinControl.NodeDoubleClickEventArgs e)
        {
            try
            {
                // Only line rows carry a ProgVars index in their Tag, so header rows are skipped.
                // Any exception while loading the row is caught and dropped, which leaves the
                // panel filled as far as loading got.
                if (e.Item.Header == false)
                    NodeDoubleClick(e.Item);
            }
            catch
            { }
        }

        /// <summary>
        /// Loads one program line into the detail panel, using the row's cell texts for the combos
        /// and the ProgVars entry for the numeric settings. Each combo is filled before it is
        /// selected. Each selection is followed by an explicit refill of the next combo, so the
        /// cascade does not depend on change events firing.
        /// </summary>
        private void NodeDoubleClick(Dbi.WinControl.dbiNodeItem Node2Edit)
        {
            // Tag holds the ProgVars index set by ProgVullen. The same index is the slot Bewaren
            // overwrites on save.
            editprog = Convert.ToInt16(Node2Edit.Tag);
            progVar pv = datas.ProgVars[editprog];

            this.panelProgDetail.Visible = true;

            AllesResetten();            //Reset all comboboxes and checkboxes
            ComboProgGroepVullen();     //Fill the programmatiegroep combobox
            // The header text uses the same 'n - name' form as the combo items, so the group can
            // be selected by text.
            this.cmbProgGroep.Text = Node2Edit.Parent.Text; //Select specific programmatiegroep
            ComboGroep1_2Vullen();      //Fill the group1 and group2 comboboxes
            this.cmbGroep1.Text = Node2Edit.GetCellText(0); //Get group of actionstart, zelect Groep 1 Combobox
            //Fill the beschrijvinglist with the selected group
            ComboOmschrijvingVullen(this.cmbGroep1.Text, 1);
            this.cmbOmschr1.Text = Node2Edit.GetCellText(1);    //Get description of actionstart, select Omschrijving 1 combobox
            //Fill the actionlist with the selected descriptions
            ComboActieVullen(this.cmbGroep1.Text, this.cmbOmschr1.Text, 1);
            // Selecting the stored action patches the code label through ActieAfwerken.
            this.cmbActie1.Text = Node2Edit.GetCellText(2);     //Get actionstart, select Actie 1 Combobox
            // Must run before chbLdr1 is checked below, because that handler selects index 49.
            ComboLdr1_2Vullen();            //Fill the lightsensors comboboxes
            comboConditionsVullen();        //Fill conditions comboboxes

            /// Fill the Start Actionview ///
            //Get the starttime and -Checked
            if (Node2Edit.GetCellText(3).Substring(0, 1) != "-")
            {
                // Cell texts starting with '-' mean no time was set. Otherwise the text is parsed
                // as a time and the picker's checkbox is turned on.
                this.dtpUur1.Value = Convert.ToDateTime(Node2Edit.GetCellText(3));
                this.dtpUur1.Checked = true;
            }

            // Checking the light box first applies the '<' and 50% defaults, which the following
            // lines replace with the stored sign and percentage. For example, Lm_S 30 selects
            // '30%'.
            if (pv.Lm_S != 0)           //Get lsh, select CheckBox_less than, select LightSensor value1 combobox
            {
                this.chbLdr1.Checked = true;
                this.rbLdr1min.Checked = true;
                this.cmbLdr1.Text = Convert.ToString(pv.Lm_S) + "%"; 
            }
            
            // Bewaren leaves only one of Lm_S and Lp_S non-zero. If both were set, the '>' value
            // here would override the '<' branch.
            if (pv.Lp_S != 0)           //Get lsh, select CheckBox_greater than, select LightSensor value1 combobox
            {
                this.chbLdr1.Checked = true;
                this.rbLdr1plus.Checked = true;
                this.cmbLdr1.Text = Convert.ToString(pv.Lp_S) + "%";
            }

            // Both 0 and the 255 written by RegelWissen mean no condition. Any other value maps
            // back to combo index value - 1.
            if (pv.Cond_S != 0 && pv.Cond_S != 255)
            {
                chkStartConditions.Checked = true;
                cmbStartCondition.SelectedIndex = pv.Cond_S - 1;
            }


            /// Fill the End Actionview ///
            this.cmbGroep2.Text = Translator.Translate("txtNoAction");   //Select "No Action" on the actionlist in case of no stopaction
            // Lines without an end action have empty cells 6 to 8, as written by ProgVullen.
            this.cmbGroep2.Text = Node2Edit.GetCellText(6); //Get groep 2, select Groep 2 Combobox
            this.ComboOmschrijvingVullen(this.cmbGroep2.Text, 2);
            this.cmbOmschr2.Text = Node2Edit.GetCellText(7);    //Get omschrijving 2, select Omschrijving 2 combobox
            //Fill the actionlist with the selected description
            this.ComboActieVullen(this.cmbGroep2.Text, this.cmbOmschr2.Text, 2);
            this.cmbActie2.Text = Node2Edit.GetCellText(8);     //Get actionstop, select Actie 2 Combobox
            //Get the endingtime and -Checked
            if (Node2Edit.GetCellText(9).Substring(0, 1) != "-")
            {
                // The end time is restored after the start trigger, so the check below sees the
                // loaded light or condition state.
                this.dtpUur2.Value = Convert.ToDateTime(Node2Edit.GetCellText(9));
                this.dtpUur2.Checked = true;
                if (this.chbLdr1.Checked || this.chkStartConditions.Checked) //If a begintime is selected, turn on the control-option
                {
                    this.rbControle0.Enabled = true;
                    this.rbControle1.Enabled = true;
                    this.rbControle2.Enabled = true;
                }
            }

            // The end-side light values are restored the same way as the start side, with '>'
            // winning if both are set.
            if (pv.Lm_P != 0)           //Get lsh, select CheckBox_less than, select LightSensor value2 combobox
            {
                this.chbLdr2.Checked = true;
                this.rbLdr2min.Checked = true;
                this.cmbLdr2.Text = Convert.ToString(pv.Lm_P) + "%";
            }
            
            if (pv.Lp_P != 0)           //Get lsh, select CheckBox_greater than, selectLightSensor value2 combobox
            {
                this.chbLdr2.Checked = true;
                this.rbLdr2plus.Checked = true;
                this.cmbLdr2.Text = Convert.ToString(pv.Lp_P) + "%";
            }

            // Same 0/255 rule as the start condition, mapped to an index in cmbEndCondition.
            if (pv.Cond_P != 0 && pv.Cond_P != 255)
            {
                chkEndConditions.Checked = true;
                cmbEndCondition.SelectedIndex = pv.Cond_P - 1;
            }


            // The day list must be filled before its text is selected.
            this.ComboDagVullen();          //Fill the days combobox
            // Day is non-zero only for a line stored with a specific date. For weekday lines
            // Bewaren writes 0, and cell 5 then holds the weekday text from the cmbDag list.
            if (pv.Day != 0)                //Get day, select specific day combobox; Get year, select date combobox
            {
                this.dtpDatum.Value = Convert.ToDateTime(Node2Edit.GetCellText(5));
                this.rbDate.Checked = true;
                this.cmbDag.Text = "";
            }
            else
            {
                this.cmbDag.Text = Node2Edit.GetCellText(5);
                this.rbDag.Checked = true;
                this.dtpDatum.Text = "";
            }
             
            // Tot 0, 1 and 2 map to the three control options, in the order Bewaren stores them.
            if (pv.Tot == 0)                //Get controltype, select specific control
            {
                this.rbControle0.Checked = true;
            }
            if (pv.Tot == 1)
            {
                this.rbControle1.Checked = true;
            }
            if (pv.Tot == 2)
            {
                this.rbControle2.Checked = true;
            }

            if (pv.On == 1)             //Get on/off, select the checkbox
                this.chbProgOn.Checked = true;
            else
                this.chbProgOn.Checked = false;
        }

        /// <summary>
        /// Clears the editor before a line is loaded or created. When the light and condition boxes
        /// were on, unchecking them runs their handlers, which hide their panels and reset their
        /// combos. The control options end up disabled until an end time and a start trigger enable
        /// them again.
        /// </summary>
        private void AllesResetten()
        {
            this.tbProgName.Text = "";

            this.cmbOmschr1.Items.Clear();
            this.cmbOmschr2.Items.Clear();
            this.cmbActie1.Items.Clear();
            this.cmbActie2.Items.Clear();
            this.chbLdr1.Checked = false;
            this.rbLdr1plus.Checked = false;
            this.rbLdr1min.Checked = false;
            this.dtpUur1.Checked = false;
            this.chbLdr2.Checked = false;
            this.rbControle0.Enabled = false;
            this.rbControle1.Enabled = false;
            this.rbControle2.Enabled = false;
            this.rbLdr2plus.Checked = false;
            this.rbLdr2min.Checked = false;
            this.dtpUur2.Checked = false;
            this.rbDate.Checked = false;
            this.rbDag.Checked = false;
            this.rbControle1.Checked = false;
            this.rbControle2.Checked = false;
            this.cmbDag.Text = "";
            this.cmbLdr1.Text = "";
            this.cmbLdr2.Text = "";
            // Empty codes make Bewaren store 255 for a start or end action that was never chosen.
            this.lblStart.Text = "";
            this.lblEinde.Text = "";
            this.chkStartConditions.Checked = false;
            this.chkEndConditions.Checked = false;
        }

        // Fills programgroepen with the current names in the Groups-List
        private void ComboProgGroepVullen()
        {
            // Creates exactly 100 entries, one per program group. An item's index equals the group
            // number stored in ProgVars.Nr, and its 'n - name' text matches the header text
            // ProgVullen draws.
            this.cmbProgGroep.Items.Clear();
            for (int i = 0; i < 100; i++)
                this.cmbProgGroep.Items.Add((i + 1) + " - " + datas.DescriptionProgVars[i].Name);
        }

        // Fills the group comboboxes with the current names in the Groups-List
        // Group-Classlist/name: GroupAll/Groepen[]
        // Group-Classlist/value: GroupAll/MaakGroepen(["Naam"])
        private void ComboGroep1_2Vullen()
        {
            // The fixed list is passed to GroupAll.MaakGroepen, and the names are then read from
            // GroupAll.Groepen. Several entries can share a name, so each name is added only the
            // first time it appears. Both combos receive identical items, which is why checking
            // cmbGroep1 alone is enough.
            this.cmbGroep1.Items.Clear();
            this.cmbGroep2.Items.Clear();

            // Fill the list GroupAll list, naming is Groepen[], Add group setting by MaakGroepen( ) items
            int[] skip = { 8, 16, 24, 4, 12, 14, 19, 21, 255 };
            GroupAll.MaakGroepen(skip);

            // Loop all groups and fill the comboboxes Group1 and Group2 with the names
            this.cmbGroep1.Items.Clear();
            this.cmbGroep2.Items.Clear();
            foreach (GroupAll item in GroupAll.Groepen)
            {
                // If this is a "new" groupname, fill the groupcombobox
                if (!this.cmbGroep1.Items.Contains(item.Groep))
                {
                    this.cmbGroep1.Items.Add(item.Groep);
                    this.cmbGroep2.Items.Add(item.Groep);
                }
            }
        }

        // Fills the description combobox by given group
        // cmbOmschr: Description list
        private void ComboOmschrijvingVullen(string groep, int nr)
        {
            // Clears the chosen description combo and turns sorting on. The numbered lists below
            // switch sorting off after their first item, so '10 - …' stays after '9 - …' instead
            // of sorting as text, while output names stay alphabetical.
            if (nr == 1)
            {
                this.cmbOmschr1.Items.Clear();
                this.cmbOmschr1.Sorted = true;
            }
            if (nr == 2)
            {
                this.cmbOmschr2.Items.Clear();
                this.cmbOmschr2.Sorted = true;
            }

            // Group = Digital moods
            if (groep == Translator.Translate("txtMoods"))
            {
                // Only moods that have at least one action are offered.
                for (int i = 0; i < datas.MaxNumberOfMoods; i++)
                {
                    if (nr == 1)
                    {
                        if (datas.DescriptionSferenVars[i].Actions.Count > 0)
                        {
                            this.cmbOmschr1.Items.Add((i + 1) + " - " + datas.DescriptionSferenVars[i].Name);
                        }

                        this.cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        if (datas.DescriptionSferenVars[i].Actions.Count > 0)
                        {
                            this.cmbOmschr2.Items.Add((i + 1) + " - " + datas.DescriptionSferenVars[i].Name);
                        }

                        this.cmbOmschr2.Sorted = false;
                    }
                }
            }

            // Group=Digital programs
            else if (groep == Translator.Translate("txtPrograms"))
            {
                // A program group is offered only if at least one line in ProgVars has that group
                // number. The inner loop stops at the first hit, so each group appears once.
                for (int i = 0; i < datas.MaxNumberOfPrograms; i++)
                {
                    if (nr == 1)
                    {
                        for (int j = 0; j < datas.MaxNumberOfPrograms; j++)
                        {
                            if (datas.ProgVars[j].Nr == i)
                            {
                                this.cmbOmschr1.Items.Add((i + 1) + " - " + datas.DescriptionProgVars[i].Name);
                                break;
                            }
                        }
                        this.cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int j = 0; j < datas.MaxNumberOfPrograms; j++)
                        {
                            if (datas.ProgVars[j].Nr == i)
                            {
                                this.cmbOmschr2.Items.Add((i + 1) + " - " + datas.DescriptionProgVars[i].Name);
                                break;
                            }
                        }
                        this.cmbOmschr2.Sorted = false;
                    }
                }
            }
            // Group=Temp moods
            else if (groep == Translator.Translate("txtTempMoods"))
            {
                // Temp moods follow the same rule, using the Nr of the MaxTempsferenVars entries.
                for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
                {
                    if (nr == 1)
                    {
                        for (int j = 0; j < datas.MaxNumberOfTempSferen; j++)
                        {
                            if (datas.MaxTempsferenVars[j].Nr == i)
                            {
                                this.cmbOmschr1.Items.Add((i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name);
                                break;
                            }
                        }
                        this.cmbOmschr1.Sorted = false;
                    }
                    if (nr == 2)
                    {
                        for (int j = 0; j < datas.MaxNumberOfTempSferen; j++)
                        {
                            if (datas.MaxTempsferenVars[j].Nr == i)
                            {
                                this.cmbOmschr2.Items.Add((i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name);
                                break;
                            }
                        }
                        this.cmbOmschr2.Sorted = false;
                    }
                }
            }
            // Group=Regime
            else if (groep == Translator.Translate("txtRegime"))
            {
                // Regime has a single fixed description.
                if (nr == 1)
                {
                    this.cmbOmschr1.Items.Add("Regime");
                    this.cmbOmschr1.Sorted = false;
                }
                if (nr == 2)
                {
                    this.cmbOmschr2.Items.Add("Regime");
                    this.cmbOmschr2.Sorted = false;
                }
            }
            else
            {
                // If the groupname is empty, do nothing
                if (groep == "")
                    return;

                // Groep is an Output von MaxConfig-list
                // Collect the description from this output 
                if (groep == Translator.Translate("txtDefaultGroup"))
                {
                    // Fill the description combo with all outputs that have no group (255)
                    for (int i = 0; i < datas.MaxNumberOfModules; i++)
                    {
                        // Modules with address 255 are empty slots and are skipped. Each module's
                        // outputs start at its StartIndex in UitgangVars, so output j is found at
                        // StartIndex + j.
                        configVar configvar = datas.ConfigVars[i];
                        
                        // No module in this location
                        if (configvar.Adres == 255)
                            continue;
                        
                        // Fill the combobox with all outputs from this module
                        for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                        {
                            outputVar outputVar = datas.UitgangVars[configvar.StartIndex + j];
                            // Group 255 marks an output that belongs to no named group.
                            if (outputVar.Group == 255)
                            {
                                if (nr == 1) 
                                    this.cmbOmschr1.Items.Add(outputVar.DisplayName);
                                
                                if (nr == 2) 
                                    this.cmbOmschr2.Items.Add(outputVar.DisplayName);
                            }
                        }
                    }
                }
                else
                {
                    // if the group has been named, fill this group 
                    for (int i = 0; i < datas.MaxNumberOfGroups; i++)
                    {
                        // Named groups are matched by name, and every group index that carries
                        // that name contributes its outputs.
                        if (datas.GroepTypeVars[i].Name == groep)
                        {
                            for (int j = 0; j < datas.MaxNumberOfModules; j++)
                            {
                                configVar configvar = datas.ConfigVars[j];

                                // No module in this location
                                if (configvar.Adres == 255)
                                    continue;

                                for (int k = 0; k < datas.MaxNumberOfOutputs; k++)
                                {
                                    outputVar outputVar = datas.UitgangVars[configvar.StartIndex + k];
                                    if (outputVar.Group == i)
                                    {
                                        if (nr == 1) 
                                            this.cmbOmschr1.Items.Add(outputVar.DisplayName);
                                        
                                        if (nr == 2) 
                                            this.cmbOmschr2.Items.Add(outputVar.DisplayName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        // Fills the action combobox by given group
        // cmbActie.Items.Add(["Action"])
        // Action-List: Dimmermodule/MDby1/Relaismodule
        private void ComboActieVullen(string groep, string omschr, int nr)
        {
            // Fills the action combo for one side and writes the base code label: two digits each
            // for address and output, 'xx' as a placeholder for the action that ActieAfwerken
            // fills in, and two digits for the module type. Numbers are padded by adding 100 and
            // dropping the first digit, so 7 becomes '107' and then '07'. addr stays 0 when no
            // output is found.
            int addr = 0;
            int instr = 0;

            if (nr == 1) this.cmbActie1.Items.Clear();
            if (nr == 2) this.cmbActie2.Items.Clear();

            // Group = Moods, execute mood
            if (groep == Translator.Translate("txtMoods"))
            {
                // if actionlist = startactionlist
                if (nr == 1)
                {
                    // Moods have a single Execute action. The label is written before Execute is
                    // selected, so the selection's handler finds type 12 and fills in action '02'.
                    // Example: description '5 - …' gives '8304xx12' and then '83040212'.
                    this.cmbActie1.Items.Add(Translator.Translate("txtExecute"));
                    for (int i = 0; i < datas.MaxNumberOfMoods; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionSferenVars[i].Name == omschr)
                            this.lblStart.Text = "83" + Convert.ToString(i + 100).Substring(1, 2) + "xx12";
                    }
                    this.cmbActie1.Text = Translator.Translate("txtExecute");
                }

                // if actionlist = endactionlist
                if (nr == 2)
                {
                    this.cmbActie2.Items.Add(Translator.Translate("txtExecute"));
                    for (int i = 0; i < datas.MaxNumberOfMoods; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionSferenVars[i].Name == omschr)
                            this.lblEinde.Text = "83" + Convert.ToString(i + 100).Substring(1, 2) + "xx12";
                    }
                    this.cmbActie2.Text = Translator.Translate("txtExecute");
                }
            }
            // Group = Programs
            else if (groep == Translator.Translate("txtPrograms"))
            {
                // On start
                if (nr == 1)
                {
                    // Set the start command for a program
                    this.cmbActie1.Items.Add(Translator.Translate("txtOff"));
                    // Off, On and Toggle sit at indexes 0, 1 and 2, which ActieAfwerken stores as
                    // actions 00, 01 and 02 under type 14.
                    this.cmbActie1.Items.Add(Translator.Translate("txtOn"));
                    this.cmbActie1.Items.Add(Translator.Translate("txtToggle"));
                    // The description is matched against the same 'n - name' text that
                    // ComboOmschrijvingVullen built. Description '3 - …' gives index 2 and the
                    // code '8702xx14'.
                    for (int i = 0; i < 100; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionProgVars[i].Name == omschr)
                            this.lblStart.Text = "87" + Convert.ToString(i + 100).Substring(1, 2) + "xx14";
                    }
                }

                // On stop
                if (nr == 2)
                {
                    // Set the start command for a program
                    this.cmbActie2.Items.Add(Translator.Translate("txtOff"));
                    this.cmbActie2.Items.Add(Translator.Translate("txtOn"));
                    this.cmbActie2.Items.Add(Translator.Translate("txtToggle"));
                    for (int i = 0; i < 100; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionProgVars[i].Name == omschr)
                            this.lblEinde.Text = "87" + Convert.ToString(i + 100).Substring(1, 2) + "xx14";
                    }
                }
            }
            // Group = Temp moods
            else if (groep == Translator.Translate("txtTempMoods"))
            {
                // on start
                if (nr == 1)
                {
                    // Set the command for temp moods (addr 85)
                    this.cmbActie1.Items.Add(Translator.Translate("txtOff"));
                    // Same Off/On/Toggle list. Type 16 sends these through ActieAfwerken's motor
                    // branch, which gives 00 to 02.
                    this.cmbActie1.Items.Add(Translator.Translate("txtOn"));
                    this.cmbActie1.Items.Add(Translator.Translate("txtToggle"));
                    for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name == omschr)
                            this.lblStart.Text = "85" + Convert.ToString(i + 100).Substring(1, 2) + "xx16";
                    }
                }

                // on stop
                if (nr == 2)
                {
                    // Set the command for temp moods (addr 85)
                    this.cmbActie2.Items.Add(Translator.Translate("txtOff"));
                    this.cmbActie2.Items.Add(Translator.Translate("txtOn"));
                    this.cmbActie2.Items.Add(Translator.Translate("txtToggle"));
                    for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
                    {
                        if ((i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name == omschr)
                            this.lblEinde.Text = "85" + Convert.ToString(i + 100).Substring(1, 2) + "xx16";
                    }
                }
            }
            // Group = Regime
            else if (groep == Translator.Translate("txtRegime"))
            {
                // Set the start command for Regimes
                if (nr == 1)
                {
                    // One action per regime. The code uses address 94, output 00 and type 21, and
                    // the chosen regime's index later fills the action digits.
                    for (int i = 0; i < datas.MaxNumberOfRegimes; i++)
                    {
                        this.cmbActie1.Items.Add(datas.TempRegimeVars[i].Name);
                    }
                    this.lblStart.Text = "9400xx21";
                }
                if (nr == 2)
                {
                    for (int i = 0; i < datas.MaxNumberOfRegimes; i++)
                    {
                        this.cmbActie2.Items.Add(datas.TempRegimeVars[i].Name);
                    } 
                    this.lblEinde.Text = "9400xx21";
                }
            }
            else
            {
                // If the descriptionname is empty, do nothing
                if (omschr == "")
                    return;

                // Search the output in all modules
                // Type of actioncommand of the module:
                //     8 = OnOff: On / Off / Toggle
                //    16 = Motor: On / Off / Toggle / Minute timer / Timer dimming(100ms)
                //    24 = Dimmermodule: On / Off / Toggle / Dimalert / Timer dimming(100ms)
                //     4 = AuxRelais: On / Off / Toggle
                int[] zoekresultaat = new int[2];
                if (groep == Translator.Translate("txtDefaultGroup"))
                {
                    // The two values from ZoekUitgang are used as the module address and the
                    // output index.
                    zoekresultaat = Actions.ZoekUitgang(255, omschr);
                    addr = zoekresultaat[0];
                    instr = zoekresultaat[1];
                }
                else
                {
                    for (int i = 0; i < datas.MaxNumberOfGroups; i++)
                    {
                        if (datas.GroepTypeVars[i].Name == groep)
                        {
                            // In the named-group search, a null result moves on to the next group
                            // with the same name.
                            zoekresultaat = Actions.ZoekUitgang(i, omschr);

                            if (zoekresultaat == null)
                                continue;
                            
                            addr = zoekresultaat[0];
                            instr = zoekresultaat[1];
                            break;
                        }
                    }
                }
                
                // Get command by type-module on cursor position searched output
                for (int i = 0; i < datas.MaxNumberOfModules; i++)
                {
                    // Only the module at the found address sets the label and the action list.
                    // When no module matches, the label keeps its previous text and the list stays
                    // empty. Example: address 3 and output 5 on a type 24 module give '0305xx24'.
                    if (datas.ConfigVars[i].Adres == addr)
                    {
                        // Set the lbl for the output on index of action-outputname
                        if (nr == 1) 
                            this.lblStart.Text = Convert.ToString(addr + 100).Substring(1, 2) + Convert.ToString(instr + 100).Substring(1, 2) + "xx" + Convert.ToString(datas.ConfigVars[i].Type + 100).Substring(1, 2);
                        
                        if (nr == 2) 
                            this.lblEinde.Text = Convert.ToString(addr + 100).Substring(1, 2) + Convert.ToString(instr + 100).Substring(1, 2) + "xx" + Convert.ToString(datas.ConfigVars[i].Type + 100).Substring(1, 2);
                             
                        // Set the commands for the Action-combobox on the relais module
                        switch (datas.ConfigVars[i].Type)
                        {
                            // Type 8 offers Off, On and Toggle only.
                            case 8://Nt10_N9
                                if (nr == 1)
                                {
                                    this.cmbActie1.Items.Add(Translator.Translate("txtOff"));
                                    this.cmbActie1.Items.Add(Translator.Translate("txtOn"));
                                    this.cmbActie1.Items.Add(Translator.Translate("txtToggle"));
                                }
                                if (nr == 2)
                                {
                                    this.cmbActie2.Items.Add(Translator.Translate("txtOff"));
                                    this.cmbActie2.Items.Add(Translator.Translate("txtOn"));
                                    this.cmbActie2.Items.Add(Translator.Translate("txtToggle"));
                                }
                                break;
                            // Types 4, 16 and 24 add 'Dim 10%' to 'Dim 90%' at indexes 3 to 11.
                            // This matches the (index-2)*10 rule that ActieAfwerken applies to
                            // types 16 and 24.
                            case 4://On_Nt20_Nt21, On_Nt22, On_Nt23
                            case 16://On_Nt24_Nt25_Nt26, On_Nt27_Nt28_Nt29, On_Nt30_Nt31_Nt32
                            case 24://Dimmer_Nt50_Nt51_Nt52, CDimmer_Nt60_Nt61_Nt62
                                if (nr == 1)
                                {
                                    this.cmbActie1.Items.Add(Translator.Translate("txtOff"));
                                    this.cmbActie1.Items.Add(Translator.Translate("txtOn"));
                                    this.cmbActie1.Items.Add(Translator.Translate("txtToggle"));
                                    for (int j = 1; j < 10; j++)
                                        this.cmbActie1.Items.Add("Dim " + (j * 10) + "%");
                                }

                                if (nr == 2)
                                {
                                    this.cmbActie2.Items.Add(Translator.Translate("txtOff"));
                                    this.cmbActie2.Items.Add(Translator.Translate("txtOn"));
                                    this.cmbActie2.Items.Add(Translator.Translate("txtToggle"));
                                    for (int j = 1; j < 10; j++)
                                        this.cmbActie2.Items.Add("Dim " + (j * 10) + "%");

                                }
                                break;
                        }
                    }
                }
            }
        }

        // Fill the comboboxes with the lightsensorvalues
        private void ComboLdr1_2Vullen()
        {
            // Holds 99 entries, '1%' to '99%', so an entry's index is its percentage minus one.
            // Bewaren stores index + 1.
            this.cmbLdr1.Items.Clear();
            this.cmbLdr2.Items.Clear();
            for (int i = 1; i < 100; i++)
            {
                this.cmbLdr1.Items.Add(i + "%");
                this.cmbLdr2.Items.Add(i + "%");
            }
        }

        // Fill the day-of-week comboboxes
        private void ComboDagVullen()
        {
            // Ten entries in a fixed order. Bewaren stores the selected index in DW, so 0 is every
            // day, 1 to 7 are Sunday to Saturday, 8 is weekdays and 9 is weekend.
            this.cmbDag.Items.Clear();
            this.cmbDag.Items.Add(Translator.Translate("txtEveryDay"));
            this.cmbDag.Items.Add(Translator.Translate("txtSunday"));
            this.cmbDag.Items.Add(Translator.Translate("txtMonday"));
            this.cmbDag.Items.Add(Translator.Translate("txtTuesday"));
            this.cmbDag.Items.Add(Translator.Translate("txtWednesday"));
            this.cmbDag.Items.Add(Translator.Translate("txtThursday"));
            this.cmbDag.Items.Add(Translator.Translate("txtFriday"));
            this.cmbDag.Items.Add(Translator.Translate("txtSaturday"));
            this.cmbDag.Items.Add(Translator.Translate("txtWeekdays"));
            this.cmbDag.Items.Add(Translator.Translate("txtWeekend"));
        }

        private void dbiListProg_FirstDraw(object sender, EventArgs e)
        {
            // Columns 0–5 hold the start action, time, condition and date. Columns 6–10 hold the
            // end action, time and condition, and column 11 holds the on state. ProgVullen writes
            // the cells in this order and NodeDoubleClick reads them back by index.
            this.dbiListProg.Columns[4].Text = Translator.Translate("txtCondition");
            this.dbiListProg.Columns[10].Text = Translator.Translate("txtCondition");
            this.dbiListProg.Columns[0].Text = Translator.Translate("txtGroup");
            this.dbiListProg.Columns[1].Text = Translator.Translate("txtDescription");
            this.dbiListProg.Columns[2].Text = Translator.Translate("txtActionID");
            this.dbiListProg.Columns[3].Text = Translator.Translate("txtHour");
            this.dbiListProg.Columns[5].Text = Translator.Translate("txtDate");
            this.dbiListProg.Columns[6].Text = Translator.Translate("txtGroup");
            this.dbiListProg.Columns[7].Text = Translator.Translate("txtDescription");
            this.dbiListProg.Columns[8].Text = Translator.Translate("txtActionID");
            this.dbiListProg.Columns[9].Text = Translator.Translate("txtHour");
            this.dbiListProg.Columns[11].Text = Translator.Translate("txtOn");

            // The widths add up to 995, against the control's designed width of 997.
            this.dbiListProg.Columns[0].Width = 140;
            this.dbiListProg.Columns[1].Width = 110;
            this.dbiListProg.Columns[2].Width = 60;
            this.dbiListProg.Columns[3].Width = 50;
            this.dbiListProg.Columns[4].Width = 100;
            this.dbiListProg.Columns[5].Width = 60;
            this.dbiListProg.Columns[6].Width = 105;
            this.dbiListProg.Columns[7].Width = 110;
            this.dbiListProg.Columns[8].Width = 60;
            this.dbiListProg.Columns[9].Width = 50;
            this.dbiListProg.Columns[10].Width = 100;
            this.dbiListProg.Columns[11].Width = 50;
        }

        /// <summary>
        /// Replaces the designer texts with translations from Translator. The comparison signs are
        /// set literally.
        /// </summary>
        private void SetTaal()
        {

            this.ReadProgTSButton.Text = Translator.Translate("txtImport");
            this.WriteProgTSButton.Text = Translator.Translate("txtExport");

            //Labels teksten
            this.lblUur1.Text = Translator.Translate("txtStartTime");
            this.lblUur2.Text = Translator.Translate("txtEndTime");
            this.grpDateTime.Text = Translator.Translate("txtProgDateTime");
            this.rbLdr1min.Text = "<";
            this.rbLdr1plus.Text = ">";
            this.rbLdr2min.Text = "<";
            this.rbLdr2plus.Text = ">";
            this.lblStartLightCondition.Text = Translator.Translate("txtLightCondition");
            this.lblEndLightCondition.Text = Translator.Translate("txtLightCondition");
            this.lblStartConditions.Text = Translator.Translate("txtCondition");
            this.lblEndConditions.Text = Translator.Translate("txtCondition");
            this.rbControle0.Text = Translator.Translate("txtProgControlOneTime");
            this.rbControle1.Text = Translator.Translate("txtProgControlContMultiExec");
            this.rbControle2.Text = Translator.Translate("txtProgControlContOneExec");
            this.lblProgrammatieGroep.Text = Translator.Translate("txtProgramGroup");
            this.chbProgOn.Text = Translator.Translate("txtOn");
            this.grbProgStart.Text = Translator.Translate("txtProgStartAction");
            this.lblGroep1.Text = Translator.Translate("txtGroup");
            this.lblOmschr1.Text = Translator.Translate("txtDescription");
            this.lblActie1.Text = Translator.Translate("txtActionID");
            this.grbProgStop.Text = Translator.Translate("txtProgEndAction");
            this.lblGroep2.Text = Translator.Translate("txtGroup");
            this.lblOmschr2.Text = Translator.Translate("txtDescription");
            this.lblActie2.Text = Translator.Translate("txtActionID");
            this.rbDate.Text = Translator.Translate("txtDate");
            this.rbDag.Text = Translator.Translate("txtDays");
            //Buttons teksten
            this.ExitProgTSButton.Text = Translator.Translate("btnCancelFormDialog");
            this.SaveProgTSButton.Text = Translator.Translate("txtSave");
            this.DeleteProgTSButton.Text = Translator.Translate("txtReset");
            this.btnNewProg.Text = Translator.Translate("txtNew");
            this.btnEditNames.Text = Translator.Translate("txtEditNames");
            this.dbiListProg.TitleText = Translator.Translate("txtOverview");
            this.lblOverzichtTitel.Text = Translator.Translate("txtPrograms");
            this.CollapsProgTSButton.Text = Translator.Translate("txtCollapse");
            this.ExpandProgTSButton.Text = Translator.Translate("txtExpand");

        }

        //Obtain data of programmatievariable and draw visualy in the DCproglist 
        private void ProgVullen()
        {
            // Rebuilding the list always hides the detail panel. editprog is left as it is.
            this.panelProgDetail.Visible = false;
            this.dbiListProg.Dock = DockStyle.Fill;
            this.dbiListProg.Items.Clear();
            int adres, u, adres2, u2, k;
            // grensHeader follows the On state of the last line added to a group and decides that
            // header's colour.
            int grensHeader = 0;

            // Loop alle groepen, per header gevonden fill the groep with actions from the start and endaction
            // The start action can only fill when the group exist, so no use of nodecount for index
            for (int h = 0; h < datas.MaxNumberOfProgramGroups; h++)
            {
                // Only add headers
                dbiNodeItem nodeHeader = new dbiNodeItem();
                // One header per program group, in the same 'n - name' form as the cmbProgGroep
                // items. It is added to the list only if it receives lines.
                nodeHeader.Text = (h + 1) + " - " + datas.DescriptionProgVars[h].Name;

                // Loop all from a group, max aantal programmatieregels
                grensHeader = 0;
                // k counts the lines added so far, so Nodes[k] below always refers to the node
                // just added.
                k = 0;
                for (int j = 0; j < datas.MaxNumberOfPrograms; j++) 
                {
                    // Visualy calculation loop must end
                    if (datas.ProgVars[j].Nr == 255)
                    {
                        // ProgVars is kept compact: used lines come first and the first Nr of 255
                        // ends them. WisProg maintains this layout by shifting lines up, and
                        // ZoekVrijeIndex relies on it.
                        break;
                    }

                    // Only add programrules by the specific headergroup in the right order
                    if (datas.ProgVars[j].Nr == h)
                    {
                        // The start and the end are each stored as an address and an output. The
                        // address also selects the kind of target.
                        adres = datas.ProgVars[j].Adres_S; //Get startaction
                        u = datas.ProgVars[j].Uitgang_S;
                        adres2 = datas.ProgVars[j].Adres_P; //Get stopaction
                        u2 = datas.ProgVars[j].Uitgang_P;
                        outputVar outputVar;

                        // Draw out the programmaline, 1e part
                        // Translate the values of fill to the collum-select-combobox
                        if (adres < datas.MaxNumberOfModules)
                        {
                            // Addresses below MaxNumberOfModules are module outputs, indexed as 12
                            // outputs per module counted from address 1. Address 3 with output 5
                            // gives (3-1)*12+5 = 29.
                            outputVar = datas.UitgangVars[(adres - 1) * 12 + u];
                            if (outputVar.Group == 255)
                                nodeHeader.Nodes.Add(Translator.Translate("txtDefaultGroup"));
                            else
                                nodeHeader.Nodes.Add(datas.GroepTypeVars[outputVar.Group].Name);
                            nodeHeader.Nodes[k].SetCellText(1, outputVar.DisplayName);
                            nodeHeader.Nodes[k].SetCellText(2, VulActie_S(j, adres));
                        }

                        // Fixed addresses mark other targets: 83 moods, 87 programs, 85 temp
                        // moods, 94 regime and 255 no action. For these the output field holds the
                        // item index, shown with its 'n - name' text.
                        if (adres == 83)
                        {
                            nodeHeader.Nodes.Add(Translator.Translate("txtMoods"));
                            nodeHeader.Nodes[k].SetCellText(1, (u + 1) + " - " + datas.DescriptionSferenVars[u].Name);
                            nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtExecute"));
                        }
                        if (adres == 87)
                        {
                            nodeHeader.Nodes.Add(Translator.Translate("txtPrograms"));
                            nodeHeader.Nodes[k].SetCellText(1, (u + 1) + " - " + datas.DescriptionProgVars[u].Name);
                            if (datas.ProgVars[j].Actie_S == 0) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtOff"));
                            if (datas.ProgVars[j].Actie_S == 1) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtOn"));
                            if (datas.ProgVars[j].Actie_S == 2) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtToggle"));
                        }
                        if (adres == 85)
                        {
                            nodeHeader.Nodes.Add(Translator.Translate("txtTempMoods"));
                            nodeHeader.Nodes[k].SetCellText(1, (u + 1) + " - " + datas.DescriptionMaxTempsferenVars[u].Name);
                            if (datas.ProgVars[j].Actie_S == 0) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtOff"));
                            if (datas.ProgVars[j].Actie_S == 1) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtOn"));
                            if (datas.ProgVars[j].Actie_S == 2) nodeHeader.Nodes[k].SetCellText(2, Translator.Translate("txtToggle"));
                        }
                        if (adres == 94)
                        {
                            nodeHeader.Nodes.Add(Translator.Translate("txtRegime"));
                            nodeHeader.Nodes[k].SetCellText(1, "Regime");
                            // For regimes the action byte is the regime index.
                            nodeHeader.Nodes[k].SetCellText(2, datas.TempRegimeVars[datas.ProgVars[j].Actie_S].Name);
                        }
                        if (adres == 255)
                        {
                            nodeHeader.Nodes.Add(Translator.Translate("txtNoAction"));
                            nodeHeader.Nodes[k].SetCellText(1, "-");
                            nodeHeader.Nodes[k].SetCellText(2, "-");
                        }
                        // Time, condition and date texts come from the progVar's own formatting.
                        // NodeDoubleClick expects a missing time to start with '-'.
                        nodeHeader.Nodes[k].SetCellText(3, datas.ProgVars[j].StartTimeToString());
                        nodeHeader.Nodes[k].SetCellText(4, datas.ProgVars[j].StartConditionToString());
                        nodeHeader.Nodes[k].SetCellText(5, datas.ProgVars[j].DateToString());
                        if (datas.ProgVars[j].Adres_P != 255)        //Only if there is a second action
                        {
                            // Draw out the programmaline, second part
                            // Translate the values of fill to the collum-select-combobox
                            if (adres2 < datas.MaxNumberOfModules)
                            {
                                // The end output is indexed by the same rule as the start output.
                                outputVar = datas.UitgangVars[(adres2 - 1) * 12 + u2];

                                if (outputVar.Group == 255)
                                    nodeHeader.Nodes[k].SetCellText(6, Translator.Translate("txtDefaultGroup"));
                                else
                                    nodeHeader.Nodes[k].SetCellText(6, datas.GroepTypeVars[outputVar.Group].Name);

                                nodeHeader.Nodes[k].SetCellText(7, outputVar.DisplayName);
                                nodeHeader.Nodes[k].SetCellText(8, VulActie_P(j, adres2));
                            }
                            if (adres2 == 83)
                            {
                                nodeHeader.Nodes[k].SetCellText(6, Translator.Translate("txtMoods"));
                                nodeHeader.Nodes[k].SetCellText(7, (u2 + 1) + " - " + datas.DescriptionSferenVars[u2].Name);
                                nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtExecute"));

                            }
                            if (adres2 == 85)
                            {
                                nodeHeader.Nodes[k].SetCellText(6, Translator.Translate("txtTempMoods"));
                                nodeHeader.Nodes[k].SetCellText(7, (u2 + 1) + " - " + datas.DescriptionMaxTempsferenVars[u2].Name);
                                if (datas.ProgVars[j].Actie_P == 0) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtOff"));
                                if (datas.ProgVars[j].Actie_P == 1) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtOn"));
                                if (datas.ProgVars[j].Actie_P == 2) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtToggle"));
                            }
                            if (adres2 == 87)
                            {
                                nodeHeader.Nodes[k].SetCellText(6, Translator.Translate("txtPrograms"));
                                nodeHeader.Nodes[k].SetCellText(7, (u2 + 1) + " - " + datas.DescriptionProgVars[u2].Name);
                                if (datas.ProgVars[j].Actie_P == 0) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtOff"));
                                if (datas.ProgVars[j].Actie_P == 1) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtOn"));
                                if (datas.ProgVars[j].Actie_P == 2) nodeHeader.Nodes[k].SetCellText(8, Translator.Translate("txtToggle"));
                            }
                            if (adres2 == 94)
                            {
                                nodeHeader.Nodes[k].SetCellText(6, Translator.Translate("txtRegime"));
                                nodeHeader.Nodes[k].SetCellText(7, "Regime");
                                nodeHeader.Nodes[k].SetCellText(8, datas.TempRegimeVars[datas.ProgVars[j].Actie_P].Name);
                            }
                        }
                        else
                        {
                            // Empty cells mark a line with no end action. NodeDoubleClick reads
                            // cells 6 to 8 back by position.
                            nodeHeader.Nodes[k].SetCellText(6, "");
                            nodeHeader.Nodes[k].SetCellText(7, "");
                            nodeHeader.Nodes[k].SetCellText(8, "");
                        }
                        nodeHeader.Nodes[k].SetCellText(9, datas.ProgVars[j].EndTimeToString());
                        nodeHeader.Nodes[k].SetCellText(10, datas.ProgVars[j].EndConditionToString());
                        nodeHeader.Nodes[k].SetCellText(11, VulOn(j));
                        // Bewaren keeps On equal for every line of a group, so the last line's
                        // state stands for the whole group.
                        if (VulOn(j) == "ON") grensHeader = 1; else grensHeader = 0;
                        // The control type text is shown as the row's body below its cells.
                        nodeHeader.Nodes[k].Body = datas.ProgVars[j].ControlToString();
                        nodeHeader.Nodes[k].BodyVisible = true;
                        // Tag carries the ProgVars index so a double-click can find the line.
                        nodeHeader.Nodes[k].Tag = j;
                        k++;
                    }
                }

                // Not a empty node
                if (k != 0)
                {
                    // Draw visuly the headergroup
                    int hd = this.dbiListProg.Items.Add(nodeHeader);
                    // The header is marked as a header, expanded, and coloured by the last line's
                    // state: YellowGreen when ON, IndianRed otherwise.
                    this.dbiListProg.Items[hd].Header = true;
                    this.dbiListProg.Items[hd].Expand();
                    this.dbiListProg.Items[hd].ForeColor = Color.DarkRed;
                    Font dd = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point);
                    this.dbiListProg.Items[hd].Font = dd;
                    if (grensHeader == 1) this.dbiListProg.Items[hd].BackColor = Color.YellowGreen; else this.dbiListProg.Items[hd].BackColor = Color.IndianRed;

                }
            }
            // Sizes every line to fit its body text.
            SetBodyText(true);
        }

        /// <summary>
        /// Turns the stored start action byte into display text for the module at that address. For
        /// all handled types, 0, 1 and 2 are Off, On and Toggle; above 2, types 4, 16 and 24 show
        /// 'Dim n%'. An unhandled value or type returns 'Error: Actie not found!', and an address
        /// with no module returns 'Error: Type not found!'.
        /// </summary>
        private string VulActie_S(int regel, int adres)
        {
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                if (datas.ConfigVars[i].Adres == adres)
                {
                    switch (datas.ConfigVars[i].Type)
                    {
                        case 8:
                            if (datas.ProgVars[regel].Actie_S == 0) return Translator.Translate("txtOff");
                            if (datas.ProgVars[regel].Actie_S == 1) return Translator.Translate("txtOn");
                            if (datas.ProgVars[regel].Actie_S == 2) return Translator.Translate("txtToggle");
                            break;

                        case 4:
                        case 16:
                        case 24:
                            if (datas.ProgVars[regel].Actie_S == 0) return Translator.Translate("txtOff");
                            if (datas.ProgVars[regel].Actie_S == 1) return Translator.Translate("txtOn");
                            if (datas.ProgVars[regel].Actie_S == 2) return Translator.Translate("txtToggle");
                            if (datas.ProgVars[regel].Actie_S > 2) return "Dim " + datas.ProgVars[regel].Actie_S + "%";
                            break;
                    }
                    return "Error: Actie not found!";
                }
            }
            return "Error: Type not found!";
        } 

        /// <summary>
        /// Same mapping as VulActie_S, applied to the end action byte.
        /// </summary>
        private string VulActie_P(int regel, int adres2)
        {
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                if (datas.ConfigVars[i].Adres == adres2)
                {
                    switch (datas.ConfigVars[i].Type)
                    {
                        case 8:
                            if (datas.ProgVars[regel].Actie_P == 0) return Translator.Translate("txtOff");
                            if (datas.ProgVars[regel].Actie_P == 1) return Translator.Translate("txtOn");
                            if (datas.ProgVars[regel].Actie_P == 2) return Translator.Translate("txtToggle");
                            break;

                        case 4:
                        case 16:
                        case 24:
                            if (datas.ProgVars[regel].Actie_P == 0) return Translator.Translate("txtOff");
                            if (datas.ProgVars[regel].Actie_P == 1) return Translator.Translate("txtOn");
                            if (datas.ProgVars[regel].Actie_P == 2) return Translator.Translate("txtToggle");
                            if (datas.ProgVars[regel].Actie_P > 2) return "Dim " + datas.ProgVars[regel].Actie_P + "%";
                            break;
                    }
                    return "Error: Actie not found!";
                }
            }
            return "Error: Type not found!";
        }
    
        /// <summary>
        /// Returns the exact text 'ON' that ProgVullen compares against when colouring headers.
        /// </summary>
        private string VulOn(int regel)
        {
            if (datas.ProgVars[regel].On == 1)
                return "ON";
            else
                return "OFF";
        }

        /// <summary>
        /// With bodies visible, each line gets the height its body needs; otherwise the extra
        /// height is removed. Only the line nodes under each header are touched.
        /// </summary>
        private void SetBodyText(bool bodyVisible)
        {
            for (int i = 0; i < this.dbiListProg.Items.Count; i++)
            {
                foreach (dbiNodeItem node in this.dbiListProg.Items[i].Nodes)
                {
                    if (bodyVisible)
                        this.dbiListProg.AutoSetNodeHeight(node);
                    else
                        node.HeightOffset = 0;
                }
            }
        }   

        private void CollapsProgTSButton_Click(object sender, EventArgs e)
        {
            // Collapses every header so only the group rows show.
            for (int i = 0; i < this.dbiListProg.Items.Count; i++)
            {
                this.dbiListProg.Items[i].Collapse();
            }
        }

        private void ExpandProgTSButton_Click(object sender, EventArgs e)
        {
            // Expands every header so all lines show.
            for (int i = 0; i < this.dbiListProg.Items.Count; i++)
            {
                this.dbiListProg.Items[i].Expand();
            }
        }

        private void SaveProgTSButton_Click(object sender, EventArgs e)
        {
            // Runs the checks in order and shows the first failing message, and saves only when
            // all of them pass. A program group is required because Bewaren writes it into Nr and
            // renames that group.
            if (cmbProgGroep.SelectedIndex == -1)
            {
                MessageBox.Show(Translator.Translate("txtProgErrorNoGroup"),
                Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Check the fill of the forms: only the filled gets calculated:
            // startAction -> endAction -> daydate -> controltype 
            // Forms checked: Combo1 Beschrijving1 Actie1 Checkbox1/Cond2-Combobox Starttijd Forms checked: Combo2 Beschrijving2 Actie2 Checkbox2/Cond3-Combobox Endtijd Rbuton Start/Eind Combo3car/datum
            else if (cmbGroep1.SelectedIndex == -1 || (cmbGroep1.Text != Translator.Translate("txtNoAction") && cmbOmschr1.SelectedIndex == -1) || (cmbGroep1.Text != Translator.Translate("txtNoAction") && cmbActie1.SelectedIndex == -1) || (chbLdr1.Checked && cmbLdr1.SelectedIndex == -1) ||
                (cmbGroep1.Text != Translator.Translate("txtNoAction") && !dtpUur1.Checked) && !chbLdr1.Checked)
            {
                // Start check: a group is required, and unless the group is 'no action', a
                // description and an action are required too; a light check needs a value. The
                // last clause groups as (real action and no start time) and no light check,
                // because && binds tighter than ||, so a light condition can stand in for a start
                // time.
                MessageBox.Show(Translator.Translate("txtProgErrorNoStartAction"),
                        Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (cmbGroep2.SelectedIndex == -1 || (cmbGroep2.SelectedIndex != -1 && cmbGroep2.Text != Translator.Translate("txtNoAction") && cmbOmschr2.SelectedIndex == -1) || (cmbGroep2.SelectedIndex != -1 && cmbGroep2.Text != Translator.Translate("txtNoAction") && cmbActie2.SelectedIndex == -1) || (chbLdr2.Checked && cmbLdr2.SelectedIndex == -1))
            {
                // The end check mirrors the start side, except that no end time is required here.
                MessageBox.Show(Translator.Translate("txtProgErrorNoEndAction"),
                        Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // If there is no endaction and no end condition
            else if (this.cmbGroep2.SelectedIndex != -1 && this.cmbGroep2.Text != Translator.Translate("txtNoAction") && (!dtpUur2.Checked && !chbLdr2.Checked))
            {
                // A real end action needs an end time or an end light condition to trigger it.
                MessageBox.Show(
                    Translator.Translate("txtProgErrorNoEndAction"),
                    Translator.Translate("txtError"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
            }
            else if (dtpUur1.Checked && dtpUur2.Checked && dtpUur2.Value <= dtpUur1.Value)
            {
                // When both times are set, the end must be later than the start; equal times are
                // refused.
                MessageBox.Show(Translator.Translate("txtProgErrorEndHour"),
                        Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (!rbDag.Checked && !rbDate.Checked)
            {
                // Either a date or a day choice must be selected.
                MessageBox.Show(Translator.Translate("txtProgErrorDate"),
                Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (rbDag.Checked && cmbDag.SelectedIndex == -1)
            {
                // Choosing days also requires an entry from the day list.
                MessageBox.Show(Translator.Translate("txtProgErrorDays"),
                Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (dtpUur2.Checked && !rbControle0.Checked && !rbControle1.Checked && !rbControle2.Checked)
            {
                // With an end time, one of the three control options must be selected.
                MessageBox.Show(Translator.Translate("txtProgErrorDays"),
                Translator.Translate("txtError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Fill the edit-vars to prepare for sending to Max
                datas.EditVars[3].Max = 1;
                // Entry 3 of datas.EditVars gets its Max and File fields set to 1 before the line
                // is stored. A confirmed delete sets the same pair.
                datas.EditVars[3].File = 1;
                Bewaren();
            }
        }

        /// <summary>
        /// Writes the panel into datas.ProgVars[editprog], allocating a free slot for a new line,
        /// then redraws the list. When no slot is free nothing is stored, but the list is still
        /// redrawn.
        /// </summary>
        private void Bewaren()
        {
            //if test is off, find a new index
            if (editprog == 255)
                editprog = ZoekVrijeIndex();

            //Store if there is a free index
            if (editprog != 255)
            {
                // The text box renames the selected program group, which affects the header of
                // every line in it.
                progVar pv = datas.ProgVars[editprog];

                // Fill Programgroup name with text given by ProgDetail
                datas.DescriptionProgVars[cmbProgGroep.SelectedIndex].Name = tbProgName.Text;

                // Prog: Step 1: fill all starts -----------
                pv.Nr = Convert.ToByte(cmbProgGroep.SelectedIndex); //Group selection
                // The eight-character label splits into address (characters 0–1), output (2–3) and
                // action (4–5), so '83040212' gives 83, 4 and 2. Without a start action all three
                // become 255.
                if (this.lblStart.Text != "")
                {
                    pv.Adres_S = Convert.ToByte(lblStart.Text.Substring(0, 2));     //Get ls, convert to progvar, 
                    pv.Uitgang_S = Convert.ToByte(lblStart.Text.Substring(2, 2));   //Get ls, convert to progvar, 
                    pv.Actie_S = Convert.ToByte(lblStart.Text.Substring(4, 2));     //Get ls, convert to progvar, 
                }
                else
                {
                    pv.Adres_S = 255;
                    pv.Uitgang_S = 255;
                    pv.Actie_S = 255;
                }
                // An unchecked start time is stored as hour 25, minute 0.
                if (this.dtpUur1.Checked)                                               //Get start time, convert to progvar,
                {                                                                        
                    pv.H_S = Convert.ToByte(dtpUur1.Value.Hour);
                    pv.M_S = Convert.ToByte(dtpUur1.Value.Minute);
                }
                else
                {
                    pv.H_S = 25;
                    pv.M_S = 0;
                }

                // The percentage is index + 1, so '50%' at index 49 is stored as 50. The unused
                // direction is 0, which NodeDoubleClick reads as not set.
                if (this.chbLdr1.Checked)       //If ldrcheckbox is true, output-vars with the lsh 
                {
                    if (rbLdr1min.Checked)     //Lsh is less than
                    {
                        pv.Lm_S = Convert.ToByte(cmbLdr1.SelectedIndex + 1);                           //Get comboldr1 value, convert to progvar, 
                        pv.Lp_S = 0;
                    }
                    else if (rbLdr1plus.Checked)    //Lsh is greater than
                    {
                        pv.Lm_S = 0;
                        pv.Lp_S = Convert.ToByte(cmbLdr1.SelectedIndex + 1);    //Get comboldr1 value, convert to progvar, 
                    }

                }
                else            //Else output 0
                {
                    pv.Lm_S = 0;
                    pv.Lp_S = 0;
                }

                if (this.chkStartConditions.Checked)
                {
                    // Stored as index + 1, so 0 can mean no condition.
                    pv.Cond_S = Convert.ToByte(cmbStartCondition.SelectedIndex + 1);
                }
                else
                {
                    pv.Cond_S = 0;
                }

                // Prog: Step 1: fill all stops -----------------------
                // Control type
                if (rbControle0.Checked) pv.Tot = 0;
                if (rbControle1.Checked) pv.Tot = 1;
                if (rbControle2.Checked) pv.Tot = 2;
                // Without an end time the control type is always 0, whichever radio is selected.
                if (!this.dtpUur2.Checked) pv.Tot = 0;

                // A date stores the day, the month and the last two digits of the year, so 2031
                // gives 31. Day 0 marks a weekday line for NodeDoubleClick.
                if (rbDate.Checked)                                     //Get year, month, day convert to progvar,
                {
                    pv.Day = Convert.ToByte(dtpDatum.Value.Day);
                    pv.Mo = Convert.ToByte(dtpDatum.Value.Month);
                    pv.Year = Convert.ToByte(Convert.ToString(dtpDatum.Value.Year).Substring(2, 2));
                }
                else
                {
                    pv.Day = 0;
                    pv.Mo = 0;
                    pv.Year = 0;
                }
                
                // Without a real end action Adres_P is 255, which ProgVullen treats as no second
                // action.
                if (this.cmbGroep2.Text != Translator.Translate("txtNoAction") && this.cmbGroep2.SelectedIndex != -1)  // Prog: Step 2: fill all ends--------------------
                {                                                               //Get le, convert to progvar,
                    pv.Adres_P = Convert.ToByte(lblEinde.Text.Substring(0, 2));
                    pv.Uitgang_P = Convert.ToByte(lblEinde.Text.Substring(2, 2));
                    pv.Actie_P = Convert.ToByte(lblEinde.Text.Substring(4, 2));
                }
                else
                {
                    pv.Adres_P = 255;
                    pv.Uitgang_P = 0;
                    pv.Actie_P = 0;
                }
                if (this.dtpUur2.Checked)
                {                                               //Get end time, convert to progvar
                    pv.H_P = Convert.ToByte(dtpUur2.Value.Hour);
                    pv.M_P = Convert.ToByte(dtpUur2.Value.Minute);
                }
                else
                {
                    // An unchecked end time is stored as hour 25, minute 0, like the start time.
                    pv.H_P = 25;
                    pv.M_P = 0;
                }

                if (this.chbLdr2.Checked)                   //If ldrcheckbox is true, store output with the lsh
                {
                    if (rbLdr2min.Checked)                 //Lsh is less than
                    {
                        // Same index + 1 rule as the start light value, with the other direction
                        // set to 0.
                        pv.Lm_P = Convert.ToByte(cmbLdr2.SelectedIndex + 1);                       //Get comboldr2 value, convert to progvar,
                        pv.Lp_P = 0;
                    }
                    else if (rbLdr2plus.Checked)            //Lsh is greater than
                    {
                        pv.Lm_P = 0;
                        pv.Lp_P = Convert.ToByte(cmbLdr2.SelectedIndex + 1);    //Get comboldr2 value, convert to progvar,
                    }
                }
                else        //Else everthing is 0
                {
                    pv.Lm_P = 0;
                    pv.Lp_P = 0;
                }

                if (this.chkEndConditions.Checked)
                {
                    // Stored as index + 1, so 0 can mean no condition.
                    pv.Cond_P = Convert.ToByte(cmbEndCondition.SelectedIndex + 1);
                }
                else
                {
                    pv.Cond_P = 0;
                }

                if (this.rbDag.Checked)                                     //Get day combobox, convert to progvar,
                {
                    // The cmbDag index is stored directly as DW, so 0 means every day.
                    pv.DW = Convert.ToByte(cmbDag.SelectedIndex);
                }
                else    //Else everthing is 0
                {
                    pv.DW = 0;
                }

                // Saved lines get 0 in _32, whereas RegelWissen sets it to 255.
                pv._32 = 0;

                //Store on, off in all forms where the group is the same
                for (int i = 0; i < 255; i++)
                {   
                    // On is a group-wide setting: every line with the same group number gets the
                    // checkbox state, 0 or 1. The scan stops at the first free slot, where the
                    // used lines end.
                    if (datas.ProgVars[i].Nr == 255)
                    {
                        break;
                    }
                    if (datas.ProgVars[i].Nr == cmbProgGroep.SelectedIndex)
                        datas.ProgVars[i].On = Convert.ToByte(chbProgOn.CheckState);
                }
            }
            // Redrawing also hides the detail panel.
            ProgVullen();
        }

        //Search a free array to store progdata
        private int ZoekVrijeIndex()
        {
            // Returns the first slot whose Nr is 255, which, because lines are kept compact, is
            // just past the last used line. 255 means no slot is free; it is also the 'new line'
            // marker Bewaren checks.
            for (int i = 0; i < 255; i++)
            {
                if (datas.ProgVars[i].Nr == 255) return i;
            }
            // No free array found
            return 255;
        }

        private void DeleteProgTSButton_Click(object sender, EventArgs e)
        {
            DialogResult rc = MessageBox.Show(Translator.Translate("txtProgramEraseConfirm"), Translator.Translate("txtErase"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only Yes erases the line; No leaves everything unchanged.
            if (rc == DialogResult.Yes)
            {
                WisProg();
                datas.EditVars[3].Max = 1;
                datas.EditVars[3].File = 1;
            }
        }

        //Erase of edit selectie
        private void WisProg()
        {
            // Exit if no program has been found.
            if (editprog == 255)
                return;

            RegelWissen(editprog);                  // Erase selected line on index editprog -------
            for (int i = (editprog + 1); i < 255; i++)    // Move all lower lines
            {
                if (datas.ProgVars[i].Nr != 255) ShiftProgVars(i);
                if (datas.ProgVars[i].Nr == 255)
                {
                    ShiftProgVars(i);
                    break;
                }
                // If the last slot, 254, is reached while still in use, it is copied up and then
                // cleared.
                if (i == 254) RegelWissen(i);
            }
            ProgVullen();  // Recalculate visually the programmatiegroup -----
        }

        //Erase line
        private void RegelWissen(int regel)
        {
            // Nr 255 marks the slot as free, which ends the used part of the table. Addresses of
            // 255 mean no start or end action, and the conditions and trailing bytes are set to
            // 255.
            datas.ProgVars[regel].Nr = 255;
            datas.ProgVars[regel].Adres_S = 255;
            datas.ProgVars[regel].Uitgang_S = 0;
            datas.ProgVars[regel].Actie_S = 0;
            datas.ProgVars[regel].H_S = 0;
            datas.ProgVars[regel].M_S = 0;
            datas.ProgVars[regel].Lm_S = 0;
            datas.ProgVars[regel].Lp_S = 0;
            datas.ProgVars[regel].Tot = 0;
            datas.ProgVars[regel].Day = 0;
            datas.ProgVars[regel].Mo = 0;
            datas.ProgVars[regel].Year = 0;
            datas.ProgVars[regel].Adres_P = 255;
            datas.ProgVars[regel].Uitgang_P = 0;
            datas.ProgVars[regel].Actie_P = 0;
            datas.ProgVars[regel].H_P = 0;
            datas.ProgVars[regel].M_P = 0;
            datas.ProgVars[regel].Lm_P = 0;
            datas.ProgVars[regel].Lp_P = 0;
            datas.ProgVars[regel].DW = 0;
            datas.ProgVars[regel].On = 0;
            datas.ProgVars[regel].Cond_S = 0xff;
            datas.ProgVars[regel].Cond_P = 0xff;
            datas.ProgVars[regel]._24 = 255;
            datas.ProgVars[regel]._25 = 255;
            datas.ProgVars[regel]._26 = 255;
            datas.ProgVars[regel]._27 = 255;
            datas.ProgVars[regel]._28 = 255;
            datas.ProgVars[regel]._29 = 255;
            datas.ProgVars[regel]._30 = 255;
            datas.ProgVars[regel]._31 = 255;
            datas.ProgVars[regel]._32 = 255;
        }

        //Shift line up
        private void ShiftProgVars(int regel)
        {
            // Copies every field of line regel into regel - 1. regel must be at least 1, which
            // WisProg ensures by starting after the deleted line.
            datas.ProgVars[regel - 1].Nr = datas.ProgVars[regel].Nr;
            datas.ProgVars[regel - 1].Adres_S = datas.ProgVars[regel].Adres_S;
            datas.ProgVars[regel - 1].Uitgang_S = datas.ProgVars[regel].Uitgang_S;
            datas.ProgVars[regel - 1].Actie_S = datas.ProgVars[regel].Actie_S;
            datas.ProgVars[regel - 1].H_S = datas.ProgVars[regel].H_S;
            datas.ProgVars[regel - 1].M_S = datas.ProgVars[regel].M_S;
            datas.ProgVars[regel - 1].Lm_S = datas.ProgVars[regel].Lm_S;
            datas.ProgVars[regel - 1].Lp_S = datas.ProgVars[regel].Lp_S;
            datas.ProgVars[regel - 1].Tot = datas.ProgVars[regel].Tot;
            datas.ProgVars[regel - 1].Day = datas.ProgVars[regel].Day;
            datas.ProgVars[regel - 1].Mo = datas.ProgVars[regel].Mo;
            datas.ProgVars[regel - 1].Year = datas.ProgVars[regel].Year;
            datas.ProgVars[regel - 1].Adres_P = datas.ProgVars[regel].Adres_P;
            datas.ProgVars[regel - 1].Uitgang_P = datas.ProgVars[regel].Uitgang_P;
            datas.ProgVars[regel - 1].Actie_P = datas.ProgVars[regel].Actie_P;
            datas.ProgVars[regel - 1].H_P = datas.ProgVars[regel].H_P;
            datas.ProgVars[regel - 1].M_P = datas.ProgVars[regel].M_P;
            datas.ProgVars[regel - 1].Lm_P = datas.ProgVars[regel].Lm_P;
            datas.ProgVars[regel - 1].Lp_P = datas.ProgVars[regel].Lp_P;
            datas.ProgVars[regel - 1].DW = datas.ProgVars[regel].DW;
            datas.ProgVars[regel - 1].On = datas.ProgVars[regel].On;
            datas.ProgVars[regel - 1].Cond_S = datas.ProgVars[regel].Cond_S;
            datas.ProgVars[regel - 1].Cond_P = datas.ProgVars[regel].Cond_P;
            datas.ProgVars[regel - 1]._24 = datas.ProgVars[regel]._24;
            datas.ProgVars[regel - 1]._25 = datas.ProgVars[regel]._25;
            datas.ProgVars[regel - 1]._26 = datas.ProgVars[regel]._26;
            datas.ProgVars[regel - 1]._27 = datas.ProgVars[regel]._27;
            datas.ProgVars[regel - 1]._28 = datas.ProgVars[regel]._28;
            datas.ProgVars[regel - 1]._29 = datas.ProgVars[regel]._29;
            datas.ProgVars[regel - 1]._30 = datas.ProgVars[regel]._30;
            datas.ProgVars[regel - 1]._31 = datas.ProgVars[regel]._31;
            datas.ProgVars[regel - 1]._32 = datas.ProgVars[regel]._32;
        }

        // Exit selection
        private void ExitProgTSButton_Click(object sender, EventArgs e)
        {
            // Hides the panel without saving; the data stays as it was.
            this.panelProgDetail.Visible = false;
        }

        private void NewProgTSButton_Click(object sender, EventArgs e)
        {
            // 255 makes Bewaren allocate a free slot on save.
            this.editprog = 255; // sign for no edit

            this.panelProgDetail.Visible = true;

            // The combos are refilled before their defaults are set: 'no action' on both sides,
            // every day, and the program switched on.
            this.AllesResetten();
            this.ComboProgGroepVullen();
            this.ComboGroep1_2Vullen();
            this.comboConditionsVullen();
            // When 'no action' is in the list, selecting it runs the group change handler, which
            // empties the descriptions, the actions and the start code.
            this.cmbGroep1.Text = Translator.Translate("txtNoAction");
            this.cmbGroep2.Text = Translator.Translate("txtNoAction");
            this.ComboLdr1_2Vullen();
            this.ComboDagVullen();
            this.chbProgOn.Checked = true;
            // Index 0 is every day, so ComboDagVullen must have run first.
            this.cmbDag.SelectedIndex = 0;
            this.rbDag.Checked = true;
        }

        private void EditProgBenaming_Click(object sender, EventArgs e)
        {
            // Opens the name editor modally and redraws afterwards, since group names appear in
            // the header texts.
            Omschrijving fkp1 = new Omschrijving();
            fkp1.Tonen("prog", 99);
            fkp1.ShowDialog();
            ProgVullen();
        }

        //Call com-serie to read max and visualy draw
        private void ReadProgTSButton_Click(object sender, EventArgs e)
        {
            // Starts the import display, then reads in the background: names first with
            // ComBenamingProg and, only if that succeeded, the program lines with ComProg. Result
            // holds the success of the last step that ran.
            Form1.startImport(Translator.Translate("txtPrograms"));

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler((bgwSender, bgwArgs) =>
            {
                ComBenamingProg comput = new ComBenamingProg();		        // Initialize import
                bgwArgs.Result = comput.LanReceive();                       // Import
                comput = null;                                              // Close import

                // Only import if reception was succesful
                if (!(bool)bgwArgs.Result)
                    return;

                ComProg comprog = new ComProg();		                    // Initialize import
                bgwArgs.Result = comprog.LanReceive();	                    // Import
                comprog = null;				                                // Close import
            });
            bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((bgwSender, bgwArgs) =>
            {
                // RunWorkerCompleted is raised on the UI thread for a worker started there, so the
                // list can be redrawn here before the result is reported.
                ProgVullen();							                // Recalculate and redraw by new values
                Form1.ReceiveResult((bool)bgwArgs.Result, 3);
            });
            bgw.RunWorkerAsync();
        }

        //Call com-serie to write max from masterdatas
        private void WriteProgTSButton_Click(object sender, EventArgs e)
        {
            // Sends the names first and the program lines only if the names went through. Nothing
            // is redrawn, because the local data does not change.
            Form1.startExport(Translator.Translate("txtPrograms"));

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler((bgwSender, bgwArgs) =>
            {
                ComBenamingProg comput = new ComBenamingProg();             // Initialize export
                bgwArgs.Result = comput.LanSend();                          // Export
                comput = null;                                              // Close export

                // Only export if previous step was success
                if (!(bool)bgwArgs.Result)
                    return;

                ComProg comprog = new ComProg();		                    // Initialize export
                bgwArgs.Result = comprog.LanSend();                         // Export
                comprog = null;				                                // Close export
            });
            bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((bgwSender, bgwArgs) =>
            {
                Form1.SendResult((bool)bgwArgs.Result, 3);
            });
            bgw.RunWorkerAsync();
        }


        private void PrintProgTSButton_Click(object sender, EventArgs e)
        {
            // Prints all pages in landscape with the visible columns plus body details. Every
            // header is expanded first so no lines are left out.
            this.dbiListProg.PrintReportType = Dbi.WinControl.enumPrintReportType.AllPages;
            this.dbiListProg.PrintPageTitleText = "\n Overzicht programmaties";
            this.dbiListProg.PrintPageSubTitleText = "";
            this.dbiListProg.PrintReportType = Dbi.WinControl.enumPrintReportType.AllPages;
            this.dbiListProg.PrintListFormat = Dbi.WinControl.enumPrintListFormat.VisibleColumnsPlusDetails;
            this.dbiListProg.PrintPageSettings.Landscape = true;

            for (int i = 0; i < this.dbiListProg.Items.Count; i++)
            {
                this.dbiListProg.Items[i].Expand();
            }
            this.dbiListProg.Print();
        }

        private void cmbProgGroep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the selected group's current name. Because Bewaren writes the text box back,
            // the name stays the same unless the user edits it.
            if (!(cmbProgGroep.SelectedIndex == -1))
            {
                this.tbProgName.Text = datas.DescriptionProgVars[cmbProgGroep.SelectedIndex].Name;
            }
        }
    }
}
