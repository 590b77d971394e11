/*
 * Edits one conditionVar through a tabbed WinForms control: SetCondition loads a condition's
 * fields into checkboxes, pickers and combo boxes, and GetCondition reads them back into a new
 * conditionVar. When loading, the byte value 255 marks a part of the condition as unused, and
 * address 94 marks a status row that points at a regime rather than an output. Each status row is
 * a cascade: choosing a group fills its output list, and choosing an output fills its operator and
 * value lists by the output's type, so a load must set group, then output, then operator and
 * value. The condition combos list other set conditions from datas by their index, held in the
 * conditions dictionary, while activeCondition keeps the condition being edited so its name
 * carries over and it is left out of its own lists. The tabs stay hidden until an And or Or
 * operator is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MaxTool.Conditions
{
    public partial class UCCondition : UserControl
    {
        #region constructors

        /// <summary>
        /// Fills the lists that never change per condition once; SetCondition later refills the
        /// per-condition lists on every load.
        /// </summary>
        public UCCondition()
        {
            InitializeComponent();
            SetLabels();
            SetValues();
        }

        #endregion

        #region private methodes

        /// <summary>
        /// Replaces the designer captions with translated text; the three status labels and the
        /// three condition labels each share one translated prefix and differ only by the appended
        /// row number.
        /// </summary>
        private void SetLabels()
        {
            lblOperator.Text = Classes.Translator.Translate("txtOperator");
            btnReset.Text = Classes.Translator.Translate("txtReset");
            tabLightTime.Text = Classes.Translator.Translate("txtLightTimeDateCondition");
            lblLight.Text = Classes.Translator.Translate("txtLightCondition");
            lblTime.Text = Classes.Translator.Translate("txtTimeCondition");
            lblDate.Text = Classes.Translator.Translate("txtDateCondition");
            tabStatus.Text = Classes.Translator.Translate("txtStatusCondition");
            lblStatus1.Text = Classes.Translator.Translate("txtStatusConditionLabel") + " 1";
            lblStatus2.Text = Classes.Translator.Translate("txtStatusConditionLabel") + " 2";
            lblStatus3.Text = Classes.Translator.Translate("txtStatusConditionLabel") + " 3";
            tabConditions.Text = Classes.Translator.Translate("txtConditionsCondition");
            lblCond1.Text = Classes.Translator.Translate("txtConditionsConditionLabel") + " 1";
            lblCond2.Text = Classes.Translator.Translate("txtConditionsConditionLabel") + " 2";
            lblCond3.Text = Classes.Translator.Translate("txtConditionsConditionLabel") + " 3";
        }

        /// <summary>
        /// Item order matters here because GetCondition stores selected indexes: And is 0 and Or is
        /// 1, &gt; is 0 and &lt; is 1 for light, and False is 0 and True is 1 for the condition
        /// results.
        /// </summary>
        private void SetValues()
        {
            #region operator
                comboOperator.Items.Add(Classes.Translator.Translate("txtAnd"));
                comboOperator.Items.Add(Classes.Translator.Translate("txtOr"));
            #endregion

            #region light
                comboLightOp.Items.Add(">");
                comboLightOp.Items.Add("<");
            #endregion

            #region date
                //Set day combo
                foreach (string day in conditionVar.GetDayOptionValues())
                {
                    // The position of each day option becomes the stored DateOp, and positions 10
                    // and up are the ones that also need a concrete date from datePicker.
                    comboDay.Items.Add(day);
                }
            #endregion

            #region conditions
                comboCond1Op.Items.Add(Classes.Translator.Translate("txtFalse"));
                comboCond1Op.Items.Add(Classes.Translator.Translate("txtTrue"));
                comboCond2Op.Items.Add(Classes.Translator.Translate("txtFalse"));
                comboCond2Op.Items.Add(Classes.Translator.Translate("txtTrue"));
                comboCond3Op.Items.Add(Classes.Translator.Translate("txtFalse"));
                comboCond3Op.Items.Add(Classes.Translator.Translate("txtTrue"));
            #endregion

            #region status
                //list of all groups without icon
                int[] typesNoImage = new int[] { 8, 16, 24, 4, 1, 14, 21, 20 };
                // Called with the type numbers before Classes.GroupAll.Groepen is read in the loop
                // below.
                Classes.GroupAll.MaakGroepen(typesNoImage);
                // Each group list starts with "-" at index 0, which GetCondition treats as no
                // status for that row since it only reads rows whose SelectedIndex is above 0.
                comboGroup1.Items.Clear();
                comboGroup1.Items.Add("-");
                comboGroup2.Items.Clear();
                comboGroup2.Items.Add("-");
                comboGroup3.Items.Clear();
                comboGroup3.Items.Add("-");
                foreach (Classes.GroupAll grp in Classes.GroupAll.Groepen)
                {
                    // Duplicates are checked against comboGroup1 only; the three lists receive the
                    // same items in the same order, so one list is enough to tell whether a group
                    // name is already present.
                    if (!comboGroup1.Items.Contains(grp.Groep))
                    {
                        comboGroup1.Items.Add(grp.Groep);
                        comboGroup2.Items.Add(grp.Groep);
                        comboGroup3.Items.Add(grp.Groep);
                    }
                }
            #endregion
        }

        /// <summary>
        /// Clears the visible state before a load: setting comboOperator to -1 hides the tabs
        /// through its change handler, unchecking the boxes hides their panels, and a group that
        /// had a selection runs FillComboOutputs, which empties and disables its output list. The
        /// condition combos are left alone because FillConditionCombos rebinds them right after in
        /// SetCondition.
        /// </summary>
        private void ResetCondition()
        {
            tabCondition.SelectedIndex = 0;
            comboOperator.SelectedIndex = -1;

            chkLight.Checked = false;
            chkTime.Checked = false;
            chkDate.Checked = false;

            comboGroup1.SelectedIndex = -1;
            comboGroup2.SelectedIndex = -1;
            comboGroup3.SelectedIndex = -1;
        }

        /// <summary>
        /// Key -1 is the empty choice and every other key is the condition's index in
        /// datas.ConditionVars, which is the number GetCondition stores in Cond1 to Cond3. For
        /// example, if only ConditionVars[3] has its operator set and is not the one being edited,
        /// the lists show "-" and that name, and picking it saves 3.
        /// </summary>
        private void FillConditionCombos()
        {
            conditions = new Dictionary<int, string>();
            //Add empty option
            conditions.Add(-1, "-");
            // Every slot is checked; the one being edited is skipped with != so a condition cannot
            // be chosen as a part of itself.
            for (int i = 0; i < datas.MaxNumberOfConditions; ++i)
            {
                //only add set conditions that are not the current one
                if (datas.ConditionVars[i] != activeCondition && datas.ConditionVars[i].OperatorIsSet())
                {
                    conditions.Add(i, datas.ConditionVars[i].Name);
                }
            }

            // Each combo gets its own BindingSource over the same dictionary; one shared
            // BindingSource would give the three lists a shared current position, so they would
            // move together.
            comboCond1.DataSource = new BindingSource(conditions, null);
            // Value is shown, and Key comes back through SelectedValue, which GetCondition casts
            // to int and compares with -1.
            comboCond1.DisplayMember = "Value";
            comboCond1.ValueMember = "Key";

            comboCond2.DataSource = new BindingSource(conditions, null);
            comboCond2.DisplayMember = "Value";
            comboCond2.ValueMember = "Key";

            comboCond3.DataSource = new BindingSource(conditions, null);
            comboCond3.DisplayMember = "Value";
            comboCond3.ValueMember = "Key";
        }

        #endregion

        #region public methods

        /// <summary>
        /// Most setters here fire change handlers, so order matters: reset and rebinding come
        /// first, then each part is switched on, which runs handlers that preset defaults, and only
        /// then are the saved values written over those defaults.
        /// </summary>
        public void SetCondition(conditionVar condition)
        {
            // One flag per tab in tab order (Light & Time, Status, Conditions); a flag is raised
            // when that tab receives saved data, and the loop at the end opens the first raised
            // one.
            bool[] conditionTabConditionsCombo = new bool[4]{
                false,
                false,
                false,
                false,
            };

            // Runs before the status rows below, which look up group and output names through
            // Classes.OutputAll.
            Classes.OutputAll.MaakUitgangen();

            // Stored before FillConditionCombos so the condition being loaded is left out of its
            // own condition lists.
            activeCondition = condition;
            ResetCondition();

            FillConditionCombos();


            // With no operator set, the load ends after the reset, leaving the operator empty and
            // the tabs hidden.
            if (condition.OperatorIsSet())
            {
                // The stored operator is used directly as the list index, and selecting it shows
                // the tabs through comboOperator_SelectedIndexChanged.
                comboOperator.SelectedIndex = condition.Operator;

                #region Light/Time/Date
                    if (condition.LightOp != 255)
                    {
                        conditionTabConditionsCombo[0] = true;
                        // Checking the box runs chkLight_CheckedChanged, which presets > and 50;
                        // the next two lines must come after it so the saved operator and level
                        // replace those presets.
                        chkLight.Checked = true;
                        comboLightOp.SelectedIndex = condition.LightOp;
                        // Setting the trackbar also updates the percentage label through
                        // trackLight_ValueChanged.
                        trackLight.Value = condition.Light;
                    }

                    // Only StartHour is tested; the other three time fields are read whenever
                    // StartHour is not 255.
                    if (condition.StartHour != 255)
                    {
                        conditionTabConditionsCombo[0] = true;
                        chkTime.Checked = true;
                        //Reuse 1970-1-1 because it doesn't matter
                        timeStart.Value = new DateTime(1970, 1, 1, condition.StartHour, condition.StartMin, 0);
                        //Reuse 1970-1-1 because it doesn't matter
                        timeEnd.Value = new DateTime(1970, 1, 1, condition.EndHour, condition.EndMin, 0);
                    }

                    if (condition.DateOp != 255)
                    {
                        conditionTabConditionsCombo[0] = true;
                        // Checking the box runs chkDate_CheckedChanged, which resets comboDay to
                        // index 0, so the saved DateOp has to be applied after it.
                        chkDate.Checked = true;
                        // Selecting the option runs comboDay_SelectedIndexChanged, which shows
                        // datePicker only for options 10 and up.
                        comboDay.SelectedIndex = condition.DateOp;
                        // The year is stored as its offset from 2000, so a stored Year of n is
                        // shown as 2000 + n.
                        if (condition.DateOp >= 10)
                        {
                            //Only a special date then we need the date
                            datePicker.Value = new DateTime(condition.Year + 2000, condition.Month, condition.Day);
                        }
                    }
                #endregion

                #region Conditions
                    // A reference loads only if its key is still in the list, so a condition that
                    // is now unset, or is the one being edited, stays at "-". A new pair with the
                    // same key and name equals the bound entry, so it is found; selecting it runs
                    // SetCondOp, which enables the result combo and presets True before the saved
                    // Cond1Op replaces that.
                    if (condition.Cond1 != 255 && conditions.Keys.Contains(condition.Cond1))
                    {
                        conditionTabConditionsCombo[2] = true;
                        comboCond1.SelectedItem = new KeyValuePair<int, string>(condition.Cond1, conditions[condition.Cond1]);
                        comboCond1Op.SelectedIndex = condition.Cond1Op;
                    }

                    // Same as the first reference, for the second slot.
                    if (condition.Cond2 != 255 && conditions.Keys.Contains((condition.Cond2)))
                    {
                        conditionTabConditionsCombo[2] = true;
                        comboCond2.SelectedItem = new KeyValuePair<int, string>(condition.Cond2, conditions[condition.Cond2]);
                        comboCond2Op.SelectedIndex = condition.Cond2Op;
                    }

                    // Same as the first reference, for the third slot.
                    if (condition.Cond3 != 255 && conditions.Keys.Contains((condition.Cond3)))
                    {
                        conditionTabConditionsCombo[2] = true;
                        comboCond3.SelectedItem = new KeyValuePair<int, string>(condition.Cond3, conditions[condition.Cond3]);
                        comboCond3Op.SelectedIndex = condition.Cond3Op;
                    }
                #endregion

                #region Status

                    // 255 means this status row is unused; address 94 marks a regime row, where
                    // Output1 is an index into datas.TempRegimeVars.
                    if (condition.Address1 != 255)
                    {
                        conditionTabConditionsCombo[1] = true;
                        if (condition.Address1 == 94)
                        {
                            // Setting the text selects the matching group item, which runs
                            // FillComboOutputs and lists the regimes in TempRegimeVars order, so
                            // Output1 can be used directly as the list index.
                            comboGroup1.Text = Classes.Translator.Translate("txtRegime");
                            comboOutput1.SelectedIndex = condition.Output1;
                        }
                        else
                        {
                            // Group and output names are looked up from the stored address and
                            // output number; setting each text selects the matching item and runs
                            // the cascade, so the outputs are filled before comboOutput1.Text is
                            // set and the operator and value lists are filled before the lines
                            // below.
                            comboGroup1.Text = Classes.OutputAll.GetGroep(condition.Address1, condition.Output1);
                            comboOutput1.Text = Classes.OutputAll.GetNaam(condition.Address1, condition.Output1);
                        }
                        // SelectedIndex throws when the saved index is outside the list, for
                        // example a Value1 of 50 when the output only offers the off and on
                        // entries; the catch leaves the preset first entry selected instead.
                        try
                        {
                            comboOp1.SelectedIndex = condition.Op1;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the operator
                        }
                        try
                        {
                            comboValue1.SelectedIndex = condition.Value1;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the value
                        }
                    }

                    // Same as the first status row, using Address2 to Value2.
                    if (condition.Address2 != 255)
                    {
                        conditionTabConditionsCombo[1] = true;
                        if (condition.Address2 == 94)
                        {
                            comboGroup2.Text = Classes.Translator.Translate("txtRegime");
                            comboOutput2.SelectedIndex = condition.Output2;
                        }
                        else
                        {
                            comboGroup2.Text = Classes.OutputAll.GetGroep(condition.Address2, condition.Output2);
                            comboOutput2.Text = Classes.OutputAll.GetNaam(condition.Address2, condition.Output2);
                        }
                        try
                        {
                            comboOp2.SelectedIndex = condition.Op2;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the operator
                        }
                        try
                        {
                            comboValue2.SelectedIndex = condition.Value2;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the value
                        }
                    }

                    // Same as the first status row, using Address3 to Value3.
                    if (condition.Address3 != 255)
                    {
                        conditionTabConditionsCombo[1] = true;
                        if (condition.Address3 == 94)
                        {
                            comboGroup3.Text = Classes.Translator.Translate("txtRegime");
                            comboOutput3.SelectedIndex = condition.Output3;
                        }
                        else
                        {
                            comboGroup3.Text = Classes.OutputAll.GetGroep(condition.Address3, condition.Output3);
                            comboOutput3.Text = Classes.OutputAll.GetNaam(condition.Address3, condition.Output3);
                        }
                        try
                        {
                            comboOp3.SelectedIndex = condition.Op3;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the operator
                        }
                        try
                        {
                            comboValue3.SelectedIndex = condition.Value3;
                        }
                        catch
                        {
                            //Error if trying to insert textvalue in value combobox!!
                            //We will not load the value
                        }
                    }
                #endregion

                // Opens the first tab that received data; for example, a condition with only a
                // status row and a condition reference raises flags 1 and 2 and opens the Status
                // tab.
                for (int i = 0; i < conditionTabConditionsCombo.Length; ++i)
                {
                    if (conditionTabConditionsCombo[i])
                    {
                        tabCondition.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is read unless an operator is chosen, and each part is read only when its box is
        /// checked or its list holds a real choice; every other field keeps whatever the new
        /// conditionVar starts with. Most stored numbers are list indexes, so the list orders set
        /// up in SetValues and the fill methods must stay as they are.
        /// </summary>
        public conditionVar GetCondition()
        {
            conditionVar condition = new conditionVar();
            if (comboOperator.SelectedIndex != -1)
            {
                // The name is taken from activeCondition because no control here holds it.
                condition.Name = activeCondition.Name;
                condition.Operator = (byte)comboOperator.SelectedIndex;

                if (chkLight.Checked)
                {
                    // Index 0 is > and 1 is <; the trackbar range of 0 to 100 fits in a byte.
                    condition.LightOp = (byte)comboLightOp.SelectedIndex;
                    condition.Light = (byte)trackLight.Value;
                }

                if (chkTime.Checked)
                {
                    // Only hours and minutes are kept; the date part of the pickers is dropped.
                    condition.StartHour = (byte)timeStart.Value.Hour;
                    condition.StartMin = (byte)timeStart.Value.Minute;
                    condition.EndHour = (byte)timeEnd.Value.Hour;
                    condition.EndMin = (byte)timeEnd.Value.Minute;
                }

                if (chkDate.Checked)
                {
                    condition.DateOp = (byte)comboDay.SelectedIndex;
                    // Only options 10 and up carry a date; their year is stored as its offset from
                    // 2000, so 2000 + n is saved as n.
                    if (condition.DateOp >= 10)
                    {
                        condition.Day = (byte)datePicker.Value.Date.Day;
                        condition.Month = (byte)datePicker.Value.Date.Month;
                        condition.Year = (byte)(datePicker.Value.Date.Year - 2000);
                    }
                }

                // SelectedValue is the dictionary key, -1 for "-" or the chosen condition's index
                // in datas.ConditionVars; the null test covers a combo with no selection.
                if (comboCond1.SelectedValue != null && (int)comboCond1.SelectedValue != -1)
                {
                    condition.Cond1 = Convert.ToByte(comboCond1.SelectedValue);
                    // 0 is False and 1 is True, following the order in SetValues.
                    condition.Cond1Op = (byte)comboCond1Op.SelectedIndex;
                }

                if (comboCond2.SelectedValue != null && (int)comboCond2.SelectedValue != -1)
                {
                    condition.Cond2 = Convert.ToByte(comboCond2.SelectedValue);
                    condition.Cond2Op = (byte)comboCond2Op.SelectedIndex;
                }

                if (comboCond3.SelectedValue != null && (int)comboCond3.SelectedValue != -1)
                {
                    condition.Cond3 = Convert.ToByte(comboCond3.SelectedValue);
                    condition.Cond3Op = (byte)comboCond3Op.SelectedIndex;
                }

                // Index 0 is "-", so only a real group is saved.
                if (comboGroup1.SelectedIndex > 0)
                {
                    // Regime rows are recognised by the translated group text and saved with
                    // address 94 and the regime's list index, which is the form SetCondition reads
                    // back.
                    if (comboGroup1.Text == Classes.Translator.Translate("txtRegime"))
                    {
                        condition.Address1 = 94;
                        condition.Output1 = (byte)comboOutput1.SelectedIndex;
                    }
                    else
                    {
                        // Other rows are turned back into an address and output number from the
                        // group and output names, the reverse of the GetGroep and GetNaam lookups
                        // used when loading.
                        condition.Address1 = (byte)Classes.OutputAll.GetAdres(comboGroup1.Text, comboOutput1.Text);
                        condition.Output1 = (byte)Classes.OutputAll.GetNr(comboGroup1.Text, comboOutput1.Text);
                    }
                    // Operator and value are saved as list indexes: in a 0 to 100 list the index
                    // equals the number, so index 37 saves 37, and in the two-item lists 0 is the
                    // first entry such as off or open.
                    condition.Op1 = (byte)comboOp1.SelectedIndex;
                    condition.Value1 = (byte)comboValue1.SelectedIndex;
                }

                if (comboGroup2.SelectedIndex > 0)
                {
                    if (comboGroup2.Text == Classes.Translator.Translate("txtRegime"))
                    {
                        condition.Address2 = 94;
                        condition.Output2 = (byte)comboOutput2.SelectedIndex;
                    }
                    else
                    {
                        condition.Address2 = (byte)Classes.OutputAll.GetAdres(comboGroup2.Text, comboOutput2.Text);
                        condition.Output2 = (byte)Classes.OutputAll.GetNr(comboGroup2.Text, comboOutput2.Text);
                    }
                    condition.Op2 = (byte)comboOp2.SelectedIndex;
                    condition.Value2 = (byte)comboValue2.SelectedIndex;
                }

                if (comboGroup3.SelectedIndex > 0)
                {
                    if (comboGroup3.Text == Classes.Translator.Translate("txtRegime"))
                    {
                        condition.Address3 = 94;
                        condition.Output3 = (byte)comboOutput3.SelectedIndex;
                    }
                    else
                    {
                        condition.Address3 = (byte)Classes.OutputAll.GetAdres(comboGroup3.Text, comboOutput3.Text);
                        condition.Output3 = (byte)Classes.OutputAll.GetNr(comboGroup3.Text, comboOutput3.Text);
                    }
                    condition.Op3 = (byte)comboOp3.SelectedIndex;
                    condition.Value3 = (byte)comboValue3.SelectedIndex;
                }
            }
            return condition;
        }

      
        #endregion

        #region local variables

        /// <summary>
        /// The condition last passed to SetCondition; GetCondition copies its name, and
        /// FillConditionCombos leaves it out of the lists.
        /// </summary>
        private conditionVar activeCondition;

        /// <summary>
        /// Key and name pairs bound to the three condition combos, rebuilt on every load;
        /// SetCondition also uses it to check that a saved reference is still listed.
        /// </summary>
        private Dictionary<int, string> conditions;

        #endregion

        #region events

        /// <summary>
        /// Tabs are shown only while an operator is chosen, matching GetCondition, which reads
        /// nothing when the operator is -1.
        /// </summary>
        private void comboOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboOperator.SelectedIndex != -1)
            {
                tabCondition.Visible = true;
            }
            else
            {
                tabCondition.Visible = false;
            }
        }



        /// <summary>
        /// After a Yes, the control is reloaded from a newly made conditionVar through the same
        /// reset and refill as any other load; nothing is saved here, the caller still reads the
        /// result with GetCondition.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(Classes.Translator.Translate("txtConfirmDelete"), Classes.Translator.Translate("txtErase"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dialogResult == DialogResult.Yes)
            {
                SetCondition(new conditionVar());
            }
        }

        #endregion

        #region events

        #region Light Condition

        /// <summary>
        /// The presets run on every check, including the one made by SetCondition, which then
        /// writes the saved values over them.
        /// </summary>
        private void chkLight_CheckedChanged(object sender, EventArgs e)
        {
            pnlLight.Visible = chkLight.Checked;
            if (chkLight.Checked)
            {
                //Preset the value and the operator
                comboLightOp.SelectedIndex = 0;
                trackLight.Value = 50;
            }
        }

        #endregion

        #region Time Condition

        private void chkTime_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the pickers keeps their times, so checking the box again shows the previous
            // start and end.
            pnlTime.Visible = chkTime.Checked;
        }

        private void trackLight_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the percentage label in step with the trackbar, also when the value is set in
            // code.
            lblLightValue.Text = trackLight.Value + " %";
        }

        /// <summary>
        /// Keeps start strictly before end by moving the end one minute later; a start moved to
        /// 10:30 while the end is 10:00 pushes the end to 10:31. That change runs
        /// timeEnd_ValueChanged, which then finds the order already correct.
        /// </summary>
        private void timeStart_ValueChanged(object sender, EventArgs e)
        {
            //Check if start time < end time
            if (timeStart.Value >= timeEnd.Value)
            {
                timeEnd.Value = timeStart.Value.AddMinutes(1);
            }
        }

        /// <summary>
        /// Mirror of the start handler: an end at or before the start pulls the start one minute
        /// earlier, so an end of 09:00 against a start of 09:15 moves the start to 08:59.
        /// </summary>
        private void timeEnd_ValueChanged(object sender, EventArgs e)
        {
            //Check if end time > start time
            if (timeStart.Value >= timeEnd.Value)
            {
                timeStart.Value = timeEnd.Value.AddMinutes(-1);
            }
        }

        #endregion

        #region Date Condition

        /// <summary>
        /// The day option is reset to the first entry on every change, checked or not, so a load
        /// must set the saved DateOp after checking the box.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pnlDate.Visible = chkDate.Checked;
            comboDay.SelectedIndex = 0;
        }

        private void comboDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only options 10 and up need a concrete date, so only they show the picker.
            datePicker.Visible = (comboDay.SelectedIndex >= 10);
        }

        #endregion

        #region Conditions

        private void comboCond1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCondOp(comboCond1, comboCond1Op);
        }

        private void comboCond2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCondOp(comboCond2, comboCond2Op);
        }

        private void comboCond3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCondOp(comboCond3, comboCond3Op);
        }

        /// <summary>
        /// Index 0 is the "-" entry, so the result combo is cleared and disabled; any real
        /// condition enables it and presets index 1, which is True.
        /// </summary>
        private void SetCondOp(ComboBox currentComboCond, ComboBox currentComboCondOp)
        {
            if (currentComboCond.SelectedIndex == 0)
            {
                currentComboCondOp.Enabled = false;
                currentComboCondOp.SelectedIndex = -1;
            }
            else
            {
                currentComboCondOp.Enabled = true;
                currentComboCondOp.SelectedIndex = 1;
            }
        }

        #endregion

        #region Status

        private void comboGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOutputs(comboGroup1, comboOutput1);
        }

        private void comboGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOutputs(comboGroup2, comboOutput2);
        }

        private void comboGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOutputs(comboGroup3, comboOutput3);
        }

        /// <summary>
        /// Clearing the output selection first runs the output handler when an output was selected,
        /// which empties the operator and value lists, so a row does not keep entries from its
        /// previous output.
        /// </summary>
        private void FillComboOutputs(ComboBox currentComboGroup, ComboBox currentComboOutput)
        {
            currentComboOutput.SelectedIndex = -1;
            currentComboOutput.Enabled = false;
            currentComboOutput.Items.Clear();

            if (currentComboGroup.SelectedIndex != -1)
            {
                if (currentComboGroup.Text == Classes.Translator.Translate("txtRegime"))
                {
                    // Regime names stay unsorted so a list index matches the index in
                    // datas.TempRegimeVars, which is what gets stored as the output number.
                    currentComboOutput.Sorted = false;
                    for (byte i = 0; i < datas.TempRegimeVars.Count; ++i)
                    {
                        currentComboOutput.Items.Add(datas.TempRegimeVars[i].Name);
                    }
                }
                else
                {
                    // Called with the group name before Classes.Output.UitgangenGroep is read
                    // below.
                    Classes.Output.MaakUitgangen(currentComboGroup.Text);
                    foreach (Classes.Output output in Classes.Output.UitgangenGroep)
                    {
                        currentComboOutput.Items.Add(output.Naam);
                        // Sorting follows each output's Sort flag, so the flag of the last output
                        // added is the one left in effect.
                        currentComboOutput.Sorted = output.Sort;
                    }
                }
            }

            //Only set to enabled if we really have some values
            if (currentComboOutput.Items.Count > 0)
            {
                // Selecting the first output runs FillComboOpAndValue, so a newly chosen group
                // shows a complete row at once.
                currentComboOutput.Enabled = true;
                currentComboOutput.SelectedIndex = 0;
            }
        }

        private void comboOutput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOpAndValue(comboGroup1, comboOutput1, comboOp1, comboValue1);
        }

        private void comboOutput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOpAndValue(comboGroup2, comboOutput2, comboOp2, comboValue2);
        }

        private void comboOutput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillComboOpAndValue(comboGroup3, comboOutput3, comboOp3, comboValue3);
        }

        /// <summary>
        /// The list kind depends on a type number: regime rows use 21, addresses 91 and 87 use 20
        /// and 14, and any other address takes the type from datas.ConfigVars[adres - 1], so
        /// addresses count from 1.
        /// </summary>
        private void FillComboOpAndValue(ComboBox currentComboGroup, ComboBox currentComboOutput, 
            ComboBox currentComboOp, ComboBox currentComboValue)
        {
            currentComboOp.SelectedIndex = -1;
            currentComboOp.Enabled = false;
            currentComboOp.Items.Clear();

            currentComboValue.SelectedIndex = -1;
            currentComboValue.Enabled = false;
            currentComboValue.Items.Clear();
            if (currentComboOutput.SelectedIndex != -1)
            {
                byte type;
                configVar config = null;
                byte adres = (byte)Classes.OutputAll.GetAdres(currentComboGroup.Text, currentComboOutput.Text);
                if (currentComboGroup.Text == Classes.Translator.Translate("txtRegime"))
                {
                    type = 21;
                }
                else if (adres == 91)
                {
                    type = 20;
                }
                else if (adres == 87)
                {
                    type = 14;
                }
                else
                {
                    config = datas.ConfigVars[adres - 1];
                    type = config.Type;
                }
                // Type 1 depends on the output's InputType: 0 gives =, > and < with values 0 to
                // 100, anything else gives = with open or closed. Types 16, 24, 4 and 20 give the
                // 0 to 100 list, and every other type gives = with off or on.
                switch (type)
                {
                    case 1:
                        byte nr = (byte)Classes.OutputAll.GetNr(currentComboGroup.Text, currentComboOutput.Text);
                        // The output is found by adding its number within the group to the group's
                        // StartIndex, so StartIndex 40 and nr 2 give entry 42 of
                        // datas.UitgangVars.
                        outputVar output = datas.UitgangVars[config.StartIndex + nr];
                        if (output.InputType == 0)
                        {
                            currentComboOp.Items.Add("=");
                            currentComboOp.Items.Add(">");
                            currentComboOp.Items.Add("<");
                            // Items are added as the ints 0 to 100, so each value's list index
                            // equals the number itself.
                            for (int i = 0; i <= 100; ++i)
                            {
                                currentComboValue.Items.Add(i);
                            }
                        }
                        else
                        {
                            currentComboOp.Items.Add("=");
                            //InputOpen/InputClosed
                            currentComboValue.Items.Add(Classes.Translator.Translate("txtInputOpen"));
                            currentComboValue.Items.Add(Classes.Translator.Translate("txtInputClosed"));
                        }
                        break;
                    case 16:
                    case 24:
                    case 4:
                    case 20:
                        currentComboOp.Items.Add("=");
                        currentComboOp.Items.Add(">");
                        currentComboOp.Items.Add("<");
                        for (int i = 0; i <= 100; ++i)
                        {
                            currentComboValue.Items.Add(i);
                        }
                        break;
                    default:
                        currentComboOp.Items.Add("=");
                        //off/on/...
                        currentComboValue.Items.Add(Classes.Translator.Translate("txtOff"));
                        currentComboValue.Items.Add(Classes.Translator.Translate("txtOn"));
                        break;
                }
                // These first-entry presets are what SetCondition overwrites with the saved Op and
                // Value indexes, and what stays when those indexes are out of range.
                currentComboOp.Enabled = true;
                currentComboOp.SelectedIndex = 0;
                currentComboValue.Enabled = true;
                currentComboValue.SelectedIndex = 0;
            }
        }

        #endregion

        #endregion
    }
}
