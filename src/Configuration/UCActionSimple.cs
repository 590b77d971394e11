/*
 * Lets the user build one output action by picking a group, then an output, then an action, with
 * delay, dimmer, volume, audio-source and condition settings shown only where the chosen action
 * uses them. Each list's selection handler refills the next list, and setExtraWidgets redraws the
 * extra widgets from the current address and action text. The address field, set when an output is
 * picked, drives every type check (IsModule, IsAudio, IsDimmer, IsRegime, GetModuleType).
 * SetAction writes a stored action back into the widgets through that same chain of handlers, and
 * GetAction reads the widgets into an ActionSimple or ActionExtended. A paired instance set by
 * SetSecondAction can be filled in automatically when a dimmer action is picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Data.Action;

namespace MaxTool.Configuration
{
    public partial class UCActionSimple : UserControl
    {
        #region Global variables

        //Actions can have different cases, differentiates them.
        public enum ActionCases
        {
            /// <summary>
            /// Implicit values run from 0 to 5 and match the int actionCase the constructors take,
            /// so OnAction is 0 and InputAction is 5.
            /// </summary>
            OnAction,
            OffAction,
            ButtonFirstAction,
            ButtonSecondAction,
            MoodAction,
            InputAction
        }

        /// <summary>
        /// Holds one of the ActionCases values as an int; UpdateActionComboBox checks 0, 1 and 4 to
        /// narrow the action list.
        /// </summary>
        private int actionCase;

        //Extended actionswidget is significantly different than normal widget, (regime widgets and stuff) declare here
        private bool extended;

        //variable declarations
        private byte address;
        /// <summary>
        /// Set only for action cases 2 to 5; when false, setCondition always hides the condition
        /// widgets and GetAction never writes Cond.
        /// </summary>
        private bool condition;
        /// <summary>
        /// Maps a slider's Name string to the TrackBar, so the shared plus and minus handlers can
        /// find their slider through the button's Tag.
        /// </summary>
        private Dictionary<string, TrackBar> sliders;
        /// <summary>
        /// The paired control that cmbAction_SelectedIndexChanged may fill in; it stays null unless
        /// SetSecondAction is called.
        /// </summary>
        private UCActionSimple ucSecondAction;
        /// <summary>
        /// Null when the one-argument constructor is used; only the non-extended branch of
        /// UpdateActionComboBox reads it.
        /// </summary>
        private outputVar parentOutput;
        #endregion

        #region Constructors

        /// <summary>
        /// initialization et al, handle extended options like regime outputs and conditions
        /// </summary>
        /// <param name="actionCase"></param>
        public UCActionSimple(int actionCase)
        {
            // Must run first, because every later step writes to the controls it creates.
            InitializeComponent();
            // Called before SetValues so that output data exists when the lists are built.
            OutputAll.MaakUitgangen();
            // Setup some variable things that differ per case
            this.actionCase = actionCase;
            // Cases 2 to 5 (ButtonFirstAction to InputAction) switch on both the extended widgets
            // and the conditions; cases 0 and 1 keep both off.
            switch (actionCase)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    extended = true;
                    condition = true;
                    break;
            }

            // SetLabels and SetValues come after the switch, because SetValues chooses its group
            // list by the extended flag.
            SetLabels();
            // Init the different sliders
            SetValues();
            // Filled last, since it is used only by the slider button click handlers, which cannot
            // fire while the constructor runs.
            sliders = new Dictionary<string, TrackBar>();
            sliders.Add("trackValue", trackValue);
            sliders.Add("trackSoftdim", trackSoftdim);
            sliders.Add("trackCondition", trackCondition);
            sliders.Add("trackVolume", trackVolume);
        }

        //constructor called from the outputitem.cs, done like this to pass the output class as well for some comparisons
        public UCActionSimple(int actionCase, outputVar output)
            : this(actionCase)
        {
            // Chains to the one-argument constructor, so every widget is set up before the parent
            // output is stored.
            parentOutput = output;
        }

        #endregion

        #region Initialize label text

        /// <summary>
        /// Sets the label to the userconfigured language etc
        /// </summary>
        private void SetLabels()
        {
            // Only the captions are translated here; the Seconds and Minutes list items are
            // translated when SetValues and setDelayOn fill those lists.
            lblGroup.Text = Translator.Translate("txtGroup");
            lblOutput.Text = Translator.Translate("txtDescription");
            lblAction.Text = Translator.Translate("txtActionID");
            lblDelayOn.Text = Translator.Translate("txtDelayOn");
            lblDelayOff.Text = Translator.Translate("txtDelayOff");
            btnReset.Text = Translator.Translate("txtReset");
            lblCondition.Text = Translator.Translate("txtLightCondition");
            lblConditions.Text = Translator.Translate("txtCondition");
            lblValue.Text = Translator.Translate("txtDimmerValue");
            lblSoftdim.Text = Translator.Translate("txtSoftDim");
            lblVolume.Text = Translator.Translate("txtVolume");
            lblSource.Text = Translator.Translate("txtSource");
        }

        #endregion

        #region Groupbox settings

        /// <summary>
        /// initialisation of values etc.
        /// </summary>
        private void SetValues()
        {
            // Picks which group codes GroupAll builds; the extended list adds 21, which
            // GetModuleType also returns for address 94 (the regime address in IsRegime).
            int[] groups;
            if (extended)
            {
                groups = new[] { 8, 16, 24, 4, 1, 12, 14, 15, 19, 21 };
            }
            else
            {
                groups = new[] { 8, 16, 24, 4, 1, 12, 14, 15, 19 };
            }

            // Builds GroupAll.Groepen from the chosen codes; the loop below then copies each group
            // name into the list once.
            GroupAll.MaakGroepen(groups);
            cmbGroup.Items.Clear();

            foreach (GroupAll group in GroupAll.Groepen)
            {
                // Skips names already listed, so groups that share a name appear once.
                if (!cmbGroup.Items.Contains(group.Groep))
                {
                    cmbGroup.Items.Add(group.Groep);
                }
            }

            #region Vertragingwaarde

            // Fills both delay value lists with 0 to 120; setDelayOn and setDelayOff clear and
            // refill them again whenever they run.
            for (int i = 0; i <= 120; i++)
            {
                cmbDelayOnValue.Items.Add(i);
                cmbDelayOffValue.Items.Add(i);
            }

            // Item order matters: index 0 is seconds and index 1 is minutes, and the unit handlers
            // and the delay conversion in SetAction and GetAction use these indexes.
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtSeconds"));
            cmbDelayOffUnit.Items.Add(Translator.Translate("txtSeconds"));
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtMinutes"));
            cmbDelayOffUnit.Items.Add(Translator.Translate("txtMinutes"));

            #endregion

            #region AudioSource

            // The leading "-" item means no source; GetAudioSource returns 255 for it, and
            // SetAudioSource never matches it.
            cmbSource.Items.Clear();
            cmbSource.Items.Add("-");
            // Each entry starts with a two-character code that GetAudioSource later parses and
            // SetAudioSource matches, so the format here must stay in step with those two methods.
            for (int i = 0; i < audio.Bronnen; i++)
            {
                // For audio type 1 only source 0, and for type 2 sources 0 and 1, are listed per
                // preset; other sources get one entry each.
                if ((audio.Type == 1 && i < 1) || (audio.Type == 2 && i < 2))
                {
                    for (int j = 0; j < datas.AudioSourceVars[i].Presets.Count; j++)
                    {
                        // The code is i * 10 + 10 + j; for source 1 and preset 2 that is 1*10+10+2
                        // = 22, giving "22 - name: preset".
                        cmbSource.Items.Add((i * 10 + 10 + j) + " - " + datas.AudioSourceVars[i].Name + ": " + datas.AudioSourceVars[i].Presets[j]);
                    }
                }
                else
                {
                    // Sources named "-" are left out; for source 3 the entry reads "03 - name",
                    // whose first two characters are "03".
                    if (datas.AudioSourceVars[i].Name != "-")
                        cmbSource.Items.Add("0" + i + " - " + datas.AudioSourceVars[i].Name);
                }
            }

            #endregion

            #region Conditions

            // The list position matches the condition index, which GetAction stores as index + 101
            // and SetAction reads back by subtracting 101.
            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                cmbCondition.Items.Add(datas.ConditionVars[i].Name);
            }

            #endregion

            // Starts with only the group list shown; output, action and every extra widget stay
            // hidden until a selection is made.
            setWidgets(false, false);
        }

        #endregion

        /// <summary>
        /// Rebuilds the action list for the current address; cmbOutput_SelectedIndexChanged calls
        /// it after address has been set from the chosen output.
        /// </summary>
        private void UpdateActionComboBox()
        {
            string selected = "";
            cmbAction.Items.Clear();
            cmbAction.Enabled = true;

            #region dynamic fill

            if (extended)
            {
                // Options are keyed by action id; the Remove calls below drop the ids that do not
                // apply to the selected module type.
                Dictionary<byte, String> options = datas.ActionIDOptions;

                // The type comes from the address, so this method gives wrong lists if address has
                // not been set from the current output first.
                byte selectedType = GetModuleType();
                switch (selectedType)
                {
                    case 1:
                    case 14:
                    case 19:
                        selected = datas.ActionIdToString(2);
                        options.Remove(3);
                        options.Remove(8);
                        options.Remove(6);
                        options.Remove(5);
                        options.Remove(7);
                        options.Remove(9);
                        break;
                    case 4:
                    case 16:
                    case 24:
                        selected = datas.ActionIdToString(2);
                        options.Remove(8);
                        break;
                    case 8:
                        selected = datas.ActionIdToString(2);
                        options.Remove(3);
                        break;
                    case 12:
                        selected = datas.ActionIdToString(1);
                        // For type 12 the action is fixed to id 1 and cannot be changed, and the
                        // on-delay is shown right away.
                        cmbAction.Enabled = false;
                        setDelayOn(true);
                        break;
                    case 15:
                        selected = datas.ActionIdToString(2);
                        options = datas.AudioActionIDOptions;
                        break;
                    case 21:
                        // For regime outputs the list is replaced by the regime names, keyed by
                        // their position, and the first name is preselected.
                        selected = datas.TempRegimeVars[0].Name;
                        options = new Dictionary<byte, string>();
                        for (byte i = 0; i < datas.TempRegimeVars.Count; i++ )
                        {
                            options[i] = datas.TempRegimeVars[i].Name;
                        }
                        break;
                }
                // Action case 4 drops more ids: 3, 4 and 5 for audio (type 15), or 3 and 8 for the
                // other types.
                if (actionCase == 4)
                {
                    if (selectedType == 15)
                    {
                        options.Remove(4);
                        options.Remove(3);
                        options.Remove(5);
                    }
                    else
                    {
                        options.Remove(3);
                        options.Remove(8);
                    }
                }

                foreach (var pair in options)
                {
                    cmbAction.Items.Add(pair.Value);
                }
                // Setting Text on the ListBox selects the matching item, which raises
                // cmbAction_SelectedIndexChanged and redraws the extra widgets.
                cmbAction.Text = selected;
            }
            #endregion
            else
            {
                // Non-extended actions offer only Off and On, with On as the default.
                cmbAction.Items.Add(Translator.Translate("txtOff"));
                cmbAction.Items.Add(Translator.Translate("txtOn"));

                cmbAction.Text = Translator.Translate("txtOn");

                // Type 12 keeps the default On and locks the list; otherwise case 1 (OffAction)
                // switches the default to Off.
                if (GetModuleType() == 12)
                {
                    cmbAction.Enabled = false;
                }

                else if (actionCase == 1)
                {
                    cmbAction.Text = Translator.Translate("txtOff");
                }
                #region mind parentOutput
                // Builds a temporary action only to get the address and output number of the
                // current group and output, for comparison with the parent output.
                ActionSimple action = new ActionSimple(cmbGroup.Text, cmbOutput.Text, cmbAction.Text);

                // When the selected output is the parent output itself, case 0 keeps only Off and
                // case 1 keeps only On, so the action list holds a single entry.
                if (parentOutput.Address == action.Address && parentOutput.OutputID == action.Output)
                {
                    if (actionCase == 0)
                    {
                        cmbAction.Items.Remove(Translator.Translate("txtOn"));
                        cmbAction.Text = Translator.Translate("txtOff");

                    }
                    else if (actionCase == 1)
                    {
                        cmbAction.Items.Remove(Translator.Translate("txtOff"));
                        cmbAction.Text = Translator.Translate("txtOn");
                    }
                }
                #endregion
            }

        }

        #region Widget toggles

        /// <summary>
        /// just a few general visibility settings
        /// </summary>
        /// <param name="showOutput"></param>
        /// <param name="showAction"></param>
        private void setWidgets(bool showOutput, bool showAction)
        {
            // Widgets that are hidden are also cleared, so a hidden list never keeps a stale
            // selection.
            lblOutput.Visible = showOutput;
            cmbOutput.Visible = showOutput;
            // Setting SelectedIndex to -1 raises cmbOutput_SelectedIndexChanged, which recomputes
            // address but skips its refresh while the index is -1.
            if (!showOutput) cmbOutput.SelectedIndex = -1;

            lblAction.Visible = showAction;
            cmbAction.Visible = showAction;
            if (!showAction)
            {
                btnTest.Visible = false;
                cmbAction.SelectedIndex = -1;
            }

            // Always followed by the extra widgets, so they are redrawn for the new selection
            // state.
            setExtraWidgets();
        }

        #region
        /// <summary>
        /// Hides every optional widget first and then shows only the ones the selected action uses;
        /// with no action selected, everything stays hidden.
        /// </summary>
        private void setExtraWidgets()
        {
            bool isDimmer = IsDimmer();
            bool isModule = IsModule();
            byte selectedType = GetModuleType();

            // The hide calls also reset values: delays go back to index 0, volume, soft-dim and
            // condition checkboxes are unchecked, and the dimmer slider goes back to 100.
            setDelayOn(false);
            setDelayOff(false);
            setDimmerValues(false);
            setVolume(false);
            setSource(false);
            setCondition(false);
            // The Test button is shown only while an action is selected.
            if (cmbAction.SelectedIndex != -1)
            {
                btnTest.Visible = true;
                // Audio actions are looked up with their own id table: id 0 shows only the
                // off-delay, id 1 shows both delays with volume and source, and id 2 shows the
                // off-delay with volume and source.
                if (IsAudio())
                {
                    switch (datas.AudioActionStringToId(cmbAction.Text))
                    {
                        case 0:
                            setDelayOff(true);
                            break;
                        case 1:
                            setDelayOn(true);
                            setDelayOff(true);
                            setVolume(true);
                            setSource(true);
                            break;
                        case 2:
                            setDelayOff(true);
                            setVolume(true);
                            setSource(true);
                            break;
                    }
                    setCondition(true);
                }
                else if (!IsRegime())
                {
                    // Regime outputs get no extra widgets. Ids 0, 1, 2, 5, 6, 7 and 9 show a delay
                    // and conditions; any other id shows none of them.
                    switch (datas.ActionStringToId(cmbAction.Text))
                    {
                        // ON
                        case 0:
                            setDelayOff(true);
                            setCondition(true);
                            break;

                        // Smooth/Night on / Disable base tone
                        case 1:
                        case 9:
                            // Type 12 shows only the on-delay; other types also get the off-delay
                            // and, when IsDimmer is true, the dimmer value and soft-dim.
                            if (selectedType == 12)
                            {
                                setDelayOn(true);
                            }
                            else
                            {
                                setDelayOn(true);
                                setDelayOff(true);
                                setDimmerValues(isDimmer);
                            }
                            setCondition(true);
                            break;

                        // Dimmer
                        case 2:
                            // A module output gets both delays and the dimmer widgets when it is a
                            // dimmer; a non-module output gets only the off-delay.
                            if (isModule)
                            {
                                setDelayOn(true);
                                setDelayOff(true);
                                setDimmerValues(isDimmer);
                            }
                            else
                            {
                                setDelayOff(true);
                            }
                            setCondition(true);
                            break;

                        // Blinking
                        case 5:
                        case 6:
                        case 7:
                            setDelayOn(true);
                            setDelayOff(true);
                            setCondition(true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Refills both lists before setting visibility, so removals made by an earlier flicker
        /// call or a unit switch are undone.
        /// </summary>
        private void setDelayOn(bool showDelayOn)
        {
            // Clearing the list drops its selection; the index assignments below then reselect an
            // item.
            cmbDelayOnValue.Items.Clear();
            for (int i = 0; i <= 120; i++)
            {
                cmbDelayOnValue.Items.Add(i);
            }

            cmbDelayOnUnit.Items.Clear();
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtSeconds"));
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtMinutes"));

            lblDelayOn.Visible = showDelayOn;
            cmbDelayOnValue.Visible = showDelayOn;
            // A hidden delay is forced to index 0 (value 0, seconds), so GetAction reads it as no
            // delay.
            if (!showDelayOn) cmbDelayOnValue.SelectedIndex = 0;
            cmbDelayOnUnit.Visible = showDelayOn;
            if (!showDelayOn) cmbDelayOnUnit.SelectedIndex = 0;

            if (showDelayOn)
            {
                switch (datas.ActionStringToId(cmbAction.Text))
                {
                    // For ids 5 to 7 the field becomes a flicker interval: 0 is removed, so index
                    // 0 selects the value 1.
                    case 5:
                    case 6:
                    case 7:
                        lblDelayOn.Text = Translator.Translate("txtFlickerInterval");
                        cmbDelayOnValue.Items.Remove(0);
                        cmbDelayOnValue.SelectedIndex = 0;
                        // The unit is set to seconds before the minutes item is removed, so the
                        // selection stays on the one remaining item.
                        cmbDelayOnUnit.SelectedIndex = 0;
                        cmbDelayOnUnit.Items.RemoveAt(1);
                        break;
                    default:
                        lblDelayOn.Text = Translator.Translate("txtDelayOn");
                        cmbDelayOnUnit.SelectedIndex = 0;
                        cmbDelayOnValue.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Works like setDelayOn, but the unit list is not rebuilt, so only the value list is
        /// refilled here.
        /// </summary>
        private void setDelayOff(bool showDelayOff)
        {
            cmbDelayOffValue.Items.Clear();

            for (int i = 0; i <= 120; i++)
            {
                cmbDelayOffValue.Items.Add(i);
            }

            lblDelayOff.Visible = showDelayOff;
            cmbDelayOffValue.Visible = showDelayOff;
            if (!showDelayOff) cmbDelayOffValue.SelectedIndex = 0;
            cmbDelayOffUnit.Visible = showDelayOff;
            if (!showDelayOff) cmbDelayOffUnit.SelectedIndex = 0;

            #region Case 5, 6, and 7 (Requires unit blinking)

            if (showDelayOff)
            {
                switch (datas.ActionStringToId(cmbAction.Text))
                {
                    case 5:
                    case 6:
                    case 7:
                        lblDelayOff.Text = Translator.Translate("txtFlickerPeriod");
                        // Removing 0 shifts every value down one index, so the next line's index 4
                        // selects the value 5.
                        cmbDelayOffValue.Items.Remove(0);
                        // A 5 is the default flicker period shown after the value 0 is removed.
                        cmbDelayOffValue.SelectedIndex = 4;
                        break;
                    default:
                        lblDelayOff.Text = Translator.Translate("txtDelayOff");
                        cmbDelayOffUnit.SelectedIndex = 0;
                        cmbDelayOffValue.SelectedIndex = 0;
                        break;
                }
            }

            #endregion

            #region Custom setting for 'disable' (TEMP)

            // Runs even when the delay is hidden; with 0 still in the list, index 90 selects the
            // value 90.
            if (datas.ActionStringToId(cmbAction.Text) == 9)
            {
                cmbDelayOffValue.SelectedIndex = 90;
            }

            #endregion
        }

        /// <summary>
        /// Non-extended controls never show the dimmer widgets. Hiding them unchecks soft-dim and
        /// sets the dimmer value back to 100.
        /// </summary>
        private void setDimmerValues(bool showDimmer)
        {
            if (!extended)
            {
                showDimmer = false;
            }

            lblValue.Visible = showDimmer;
            pnlValue.Visible = showDimmer;

            lblSoftdim.Visible = showDimmer;
            pnlSoftdim.Visible = showDimmer;

            // Unchecking soft-dim also hides its slider and sets it to 0 through
            // chkSoftdim_CheckedChanged.
            if (!showDimmer)
            {
                chkSoftdim.Checked = false;
                trackValue.Value = 100;
            }
        }

        /// <summary>
        /// Non-extended controls never show volume; hiding it unchecks the volume box, which sets
        /// the volume slider to 0.
        /// </summary>
        private void setVolume(bool showVolume)
        {
            if (!extended)
            {
                showVolume = false;
            }

            lblVolume.Visible = showVolume;
            pnlAudio.Visible = showVolume;
            if (!showVolume) chkVolume.Checked = false;
        }

        /// <summary>
        /// Hiding the source clears its text, so GetAudioSource then returns 255.
        /// </summary>
        private void setSource(bool showSource)
        {
            if (!extended)
            {
                showSource = false;
            }

            cmbSource.Visible = showSource;
            lblSource.Visible = showSource;
            // An empty Text is what GetAudioSource treats as no source.
            if (!showSource) cmbSource.Text = "";
        }

        /// <summary>
        /// When condition is false the widgets stay hidden whatever show is.
        /// </summary>
        private void setCondition(bool show)
        {
            if (!condition)
            {
                show = false;
            }

            lblCondition.Visible = show;
            pnlCondition.Visible = show;

            lblConditions.Visible = show;
            pnlConditions.Visible = show;

            // Unchecking both boxes clears the level slider and the condition list selection
            // through their handlers, so GetAction writes no Cond.
            if (!show)
            {
                chkCondition.Checked = false;
                chkConditions.Checked = false;
            }
        }

        #endregion
        #endregion

        #region Event handlers

        /// <summary>
        /// A cleared group hides everything else; a chosen group refills the outputs and shows the
        /// output list with no output selected.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGroup.SelectedIndex == -1)
            {
                setWidgets(false, false);
            }
            else
            {
                // Outputs of type 20 are left out of the list.
                List<int> types = new List<int>(){20};
                Output.MaakUitgangenZonderType(cmbGroup.Text, types);
                cmbOutput.Items.Clear();
                foreach (Output o in Output.UitgangenGroep)
                {
                    cmbOutput.Items.Add(o.Naam);
                    // Set on each pass, so the list ends up sorted by the last output's Sort flag.
                    cmbOutput.Sorted = o.Sort;
                }
                // show the widgets again
                setWidgets(true, false);
                // Clears any output text left over, so no output is shown as chosen until the user
                // picks one.
                cmbOutput.Text = "";
            }
        }

        /// <summary>
        /// Address is set even when the selection is cleared; it is the value that all the type
        /// checks read.
        /// </summary>
        private void cmbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            address = (byte)OutputAll.GetAdres(cmbGroup.Text, cmbOutput.Text);
            if (cmbOutput.SelectedIndex != -1)
            {
                setWidgets(true, true);
                // The action selection is cleared before the list is rebuilt, so the extra widgets
                // start hidden and are redrawn when UpdateActionComboBox selects a default.
                cmbAction.SelectedIndex = -1;
                UpdateActionComboBox();
            }
        }

        /// <summary>
        /// The extra widgets are redrawn first, then a dimmer action with id 2 may fill in the
        /// paired control.
        /// </summary>
        private void cmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            setExtraWidgets();
            // If it an extended dimmer action then check and change second widget (Does stuff like autodisable other)
            if (ucSecondAction != null && IsDimmer() && datas.ActionStringToId(cmbAction.Text) == 2)
            {
                // Both actions are copied into ActionExtended objects so that Action and the
                // extended fields can be set on them.
                ActionExtended action = new ActionExtended(GetAction());
                ActionExtended action2 = new ActionExtended(ucSecondAction.GetAction());
                // Only a paired control whose action is empty (Address 255) is changed, so a
                // second action the user already set is kept.
                if (action2.Address == 255)
                {
                    // The copy keeps this control's group and output but takes action id 3, with
                    // 255 in both delays, soft-dim and dimmer value.
                    action.Action = 3;
                    action.DelayOff = 255;
                    action.DelayOn = 255;
                    action.SoftDim = 255;
                    action.DimmerValue = 255;
                    ucSecondAction.SetAction(action);
                }
            }
        }

        private void trackValue_ValueChanged(object sender, EventArgs e)
        {
            lblValueValue.Text = trackValue.Value + " %";
        }

        /// <summary>
        /// conditional visibility of dimmer the softdimsettings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSoftdim_CheckedChanged(object sender, EventArgs e)
        {
            // The slider, value label and plus and minus buttons follow the checkbox; unchecking
            // also sets the slider to 0, and GetAction then leaves SoftDim unset.
            trackSoftdim.Visible = chkSoftdim.Checked;
            lblSoftdimValue.Visible = chkSoftdim.Checked;

            btnMinSoftdim.Visible = chkSoftdim.Checked;
            btnPlusSoftdim.Visible = chkSoftdim.Checked;

            if (!chkSoftdim.Checked)
            {
                trackSoftdim.Value = 0;
            }
        }
        /// <summary>
        /// shows how long it takes to do a full cycle from 0 up, and from 100 down with the current settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackSoftdim_ValueChanged(object sender, EventArgs e)
        {
            // The time label is updated only while soft-dim is on; any exception during the lookup
            // leaves the old text in place.
            if (chkSoftdim.Checked)
            {
                try
                {
                    int selectedSoftdim = trackSoftdim.Value;
                    // The dimmer value is capped at 100, though the slider itself is also limited
                    // to 100.
                    int selectedPercentage = Math.Min(trackValue.Value, 100);
                    int outputRow = OutputAll.GetAdres(cmbGroup.Text, cmbOutput.Text);
                    int outputAddr = OutputAll.GetNr(cmbGroup.Text, cmbOutput.Text);
                    // The output record is found from its row and number: row 2 and number 3 give
                    // index (2 - 1) * 12 + 3 = 15.
                    outputVar selectedOutput = datas.UitgangVars[(outputRow - 1) * 12 + outputAddr];
                    // Up time is soft-dim * 0.02 * (target - start level), floored at 0; soft-dim
                    // 50, target 80 and start level 10 give 50 * 0.02 * 70 = 70 s.
                    decimal secondsUpPerStep = Math.Max(0, selectedSoftdim * 0.02M * (selectedPercentage - selectedOutput.StartLevel));
                    // Down time uses the part above the stop jump; with target 80 and stop jump
                    // 25, 80 - 80*25/100 = 60, so soft-dim 50 gives 50 * 0.02 * 60 = 60 s.
                    decimal secondsDownPerStep =
                        Math.Max(0, selectedSoftdim * 0.02M * (selectedPercentage - (selectedPercentage * selectedOutput.StopJump / 100)));
                    lblSoftdimValue.Text = @"0 -> 100% : " + secondsUpPerStep + @"s  |  100% -> 0 : " + secondsDownPerStep + @"s";
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// conditional visibility of volume percent label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkVolume_CheckedChanged(object sender, EventArgs e)
        {
            trackVolume.Visible = chkVolume.Checked;
            lblVolumeValue.Visible = chkVolume.Checked;

            btnMinVolume.Visible = chkVolume.Checked;
            btnPlusVolume.Visible = chkVolume.Checked;

            if (!chkVolume.Checked)
            {
                trackVolume.Value = 0;
            }
        }

        private void trackVolume_ValueChanged(object sender, EventArgs e)
        {
            lblVolumeValue.Text = trackVolume.Value + " %";
        }

        /// <summary>
        /// Shows the light-level slider with its buttons; checking starts it at 50 ("&lt; 50 %")
        /// and unchecking sets it to 0.
        /// </summary>
        private void chkCondition_CheckedChanged(object sender, EventArgs e)
        {
            trackCondition.Visible = chkCondition.Checked;
            lblConditionValue.Visible = chkCondition.Checked;

            btnMinCondition.Visible = chkCondition.Checked;
            btnPlusCondition.Visible = chkCondition.Checked;

            if (!chkCondition.Checked)
            {
                trackCondition.Value = 0;
            }
            else
            {
                // Every new check starts at 50, whatever value the slider held before.
                trackCondition.Value = 50;
            }

            // The light level and the condition list are mutually exclusive, so checking one
            // unchecks the other.
            if (chkCondition.Checked)
            {
                chkConditions.Checked = false;
            }
        }

        private void trackCondition_ValueChanged(object sender, EventArgs e)
        {
            lblConditionValue.Text = "< " + trackCondition.Value + " %";
        }

        /// <summary>
        /// Only for action id 0: any off-delay above 0 hides the conditions, and a delay of 0 shows
        /// them again when condition is true.
        /// </summary>
        private void cmbDelayOffValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (datas.ActionStringToId(cmbAction.Text) == 0)
            {
                ComboBox sen = (ComboBox)sender;
                // The value list holds the numbers 0 to 120, so the text converts to a whole
                // number.
                if (Convert.ToInt16(sen.Text) > 0)
                {
                    setCondition(false);
                }
                else
                {
                    setCondition(condition);
                }
            }
        }
        /// <summary>
        /// Checking selects the first condition and unchecking clears the selection; checking also
        /// unchecks the light-level box.
        /// </summary>
        private void chkConditions_CheckedChanged(object sender, EventArgs e)
        {
            cmbCondition.Visible = chkConditions.Checked;
            if (!chkConditions.Checked)
            {
                cmbCondition.SelectedIndex = -1;
            }
            else
            {
                cmbCondition.SelectedIndex = 0;
            }

            // Because the two boxes uncheck each other, GetAction finds at most one of them
            // checked.
            if (chkConditions.Checked)
            {
                chkCondition.Checked = false;
            }
        }

        /// <summary>
        /// In minutes (index 1) the values 1 and 2 are dropped, and a current 1 or 2 is first
        /// raised to 3; in seconds they are put back.
        /// </summary>
        private void cmbDelayOnUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the text before removing the items keeps the selection off an item that is
            // about to be removed.
            if (cmbDelayOnUnit.SelectedIndex == 1)
            {
                if (cmbDelayOnValue.Text == "1" || cmbDelayOnValue.Text == "2")
                {
                    cmbDelayOnValue.Text = "3";
                }
                // Items are removed by value, not by index, so this works even after 0 has been
                // removed for flicker.
                cmbDelayOnValue.Items.Remove(1);
                cmbDelayOnValue.Items.Remove(2);
            }
            else
            {
                // Reinsertion uses positions 1 and 2, which puts them back in order only while 0
                // is still at index 0.
                if (cmbDelayOnValue.Items.IndexOf(1) == -1) cmbDelayOnValue.Items.Insert(1, 1);
                if (cmbDelayOnValue.Items.IndexOf(2) == -1) cmbDelayOnValue.Items.Insert(2, 2);
            }
        }

        private void cmbDelayOffUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDelayOffUnit.SelectedIndex == 1)
            {
                if (cmbDelayOffValue.Text == "1" || cmbDelayOffValue.Text == "2")
                {
                    cmbDelayOffValue.Text = "3";
                }
                cmbDelayOffValue.Items.Remove(1);
                cmbDelayOffValue.Items.Remove(2);
            }
            else
            {
                if (cmbDelayOffValue.Items.IndexOf(1) == -1) cmbDelayOffValue.Items.Insert(1, 1);
                if (cmbDelayOffValue.Items.IndexOf(2) == -1) cmbDelayOffValue.Items.Insert(2, 2);
            }
        }

        #endregion

        #region Action functions

        /// <summary>
        /// Clears the lists in order, group, output, action, then source; each cleared ListBox
        /// raises its change handler, so the dependent widgets are hidden too.
        /// </summary>
        private void ResetAction()
        {
            cmbGroup.Text = "";
            cmbGroup.SelectedIndex = -1;
            cmbOutput.Text = "";
            cmbOutput.SelectedIndex = -1;
            cmbAction.Text = "";
            cmbAction.SelectedIndex = -1;
            cmbSource.Text = "";
            cmbSource.SelectedIndex = -1;
        }

        /// <summary>
        /// Public methods
        /// </summary>
        /// <param name="action"></param>
        public void SetAction(ActionSimple action)
        {
            // Starts from a blank state, so nothing from an earlier action remains when a new one
            // is loaded.
            ResetAction();
            // Address 255 marks an empty action, which leaves the control blank with address 0.
            if (action.Address != 255)
            {
                // The order matters: each ListBox change fills the next list through its handler,
                // so the output and action texts can be selected only after the group and output
                // are in place.
                cmbGroup.Text = action.GroupToString();
                cmbOutput.Text = action.OutputToString();
                cmbAction.Text = action.ActionToString();

                // Delays are written after the action text, because the action handler resets both
                // delays; ByteToTime gives a unit index and a value.
                int[] delayOn = datas.ByteToTime(action.DelayOn);
                cmbDelayOnUnit.SelectedIndex = delayOn[0];
                cmbDelayOnValue.Text = delayOn[1].ToString();

                int[] delayOff = datas.ByteToTime(action.DelayOff);
                cmbDelayOffUnit.SelectedIndex = delayOff[0];
                cmbDelayOffValue.Text = delayOff[1].ToString();

                // Extended controls are given ActionExtended objects, since this cast would fail
                // for a plain ActionSimple.
                if (extended)
                {
                    ActionExtended action2 = (ActionExtended)action;

                    if (IsAudio())
                    {
                        // For audio, DimmerValue holds the volume and SoftDim holds the source
                        // code; a volume of 0 leaves the volume box unchecked.
                        chkVolume.Checked = action2.DimmerValue > 0;
                        trackVolume.Value = action2.DimmerValue;
                        SetAudioSource(action2.SoftDim);
                    }
                    else
                    {
                        // Values above 100 are not applied, because the slider's maximum is 100
                        // and a larger value would throw.
                        if (action2.DimmerValue >= 0 && action2.DimmerValue <= 100)
                        {
                            trackValue.Value = action2.DimmerValue;
                        }

                        // A SoftDim of 255 means soft-dim is off; other values are loaded into the
                        // soft-dim slider.
                        chkSoftdim.Checked = action2.SoftDim != 255;
                        if (action2.SoftDim != 255)
                        {
                            trackSoftdim.Value = action2.SoftDim;
                        }
                    }

                    #region Condition
                    // Both boxes are cleared first, so a Cond of 0 or 255 loads as no condition.
                    if (condition)
                    {
                        chkCondition.Checked = false;
                        chkConditions.Checked = false;

                        // Cond 1 to 100 is a light level for the slider; above 100 it is a
                        // condition list index plus 101, so 103 selects index 2.
                        if (action2.Cond != 0 && action2.Cond != 255)
                        {
                            if (action2.Cond <= 100)
                            {
                                chkCondition.Checked = true;
                                trackCondition.Value = action2.Cond;
                            }
                            else
                            {
                                chkConditions.Checked = true;
                                // The reverse of GetAction's index + 101 encoding.
                                cmbCondition.SelectedIndex = (action2.Cond - 101);
                            }
                        }
                    }
                    #endregion
                }
            }
            else
            {
                // Address is reset because the cleared output never recomputes it.
                cmbGroup.SelectedIndex = -1;
                address = 0;
            }
        }

        /// <summary>
        /// Extended controls always return an action, even when nothing is selected; simple
        /// controls return null unless address, output and action are all set.
        /// </summary>
        public ActionSimple GetAction()
        {
            if (extended)
            {
                // Address is refreshed from the built action so the type checks read the current
                // group and output.
                ActionExtended action = new ActionExtended(cmbGroup.Text, cmbOutput.Text, cmbAction.Text);
                address = action.Address;
                // Audio actions store the volume in DimmerValue and the source code in SoftDim, as
                // SetAction expects when loading them back.
                if (action.IsAudio())
                {
                    action.DimmerValue = (byte)trackVolume.Value;
                    action.SoftDim = GetAudioSource();
                }
                else if (action.Address != 255)
                {
                    action.DimmerValue = (byte)trackValue.Value;
                    // SoftDim is written only when soft-dim is checked; otherwise it keeps
                    // whatever value the ActionExtended constructor gave it.
                    if (chkSoftdim.Checked)
                    {
                        action.SoftDim = (byte)trackSoftdim.Value;
                    }
                }

                // The unit index and value are packed into one byte by TimeToByte, which is the
                // reverse of ByteToTime in SetAction.
                action.DelayOn = datas.TimeToByte(cmbDelayOnUnit.SelectedIndex, Convert.ToInt16(cmbDelayOnValue.Text));
                action.DelayOff = datas.TimeToByte(cmbDelayOffUnit.SelectedIndex, Convert.ToInt16(cmbDelayOffValue.Text));

                #region Condition
                // Cond is written only when a box is checked; a light level goes in as is, and a
                // condition as index + 101, so index 2 gives 103.
                if (condition)
                {
                    if (chkCondition.Checked)
                    {
                        action.Cond = (byte) trackCondition.Value;
                    }
                    else if (chkConditions.Checked)
                    {
                        // Index 0 gives 101, just above the light-level range of 1 to 100, which
                        // is how SetAction tells the two apart.
                        action.Cond = (byte) (cmbCondition.SelectedIndex + 101);
                    }
                }
                #endregion

                return action;
            }
            else
            {
                ActionSimple action = new ActionSimple(cmbGroup.Text, cmbOutput.Text, cmbAction.Text);
                action.DelayOn = datas.TimeToByte(cmbDelayOnUnit.SelectedIndex, Convert.ToInt16(cmbDelayOnValue.Text));
                action.DelayOff = datas.TimeToByte(cmbDelayOffUnit.SelectedIndex, Convert.ToInt16(cmbDelayOffValue.Text));
                // A field value of 255 means that field was not resolved, and such an incomplete
                // action falls through to return null.
                if (action.Address != 255 && action.Output != 255 && action.Action != 255)
                {
                    return action;
                }
            }
            return null;
        }

        /// <summary>
        /// Links a paired control, which cmbAction_SelectedIndexChanged may fill in when a dimmer
        /// action is chosen.
        /// </summary>
        public void SetSecondAction(UCActionSimple secondAction)
        {
            ucSecondAction = secondAction;
        }

        #endregion

        #region Other functions

        /// <summary>
        /// Module addresses read their type from the config list; audio addresses give 15; a few
        /// fixed addresses map to fixed codes; any other address gives 0.
        /// </summary>
        private byte GetModuleType()
        {
            if (IsModule())
            {
                // Modules are numbered from 1, so address 1 reads ConfigVars[0].
                return datas.ConfigVars[address - 1].Type;
            }
            if (IsAudio())
            {
                return 15;
            }
            // Any address not listed gives 0, which matches no case in UpdateActionComboBox, so
            // the full option list is kept.
            switch (address)
            {
                case 83:
                    return 12;
                case 85:
                    return 19;
                case 87:
                    return 14;
                case 94:
                    return 21;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Address 0 means no output is chosen and is never treated as a module.
        /// </summary>
        private bool IsModule()
        {
            return address > 0 && address <= datas.MaxNumberOfModules;
        }

        private bool IsAudio()
        {
            // Audio zones take addresses from 160 up; with 4 zones that is 160 to 163.
            return address >= 160 && address < (160 + audio.Zones);
        }

        /// <summary>
        /// IsModule is checked first, so the ConfigVars index is computed only for a module
        /// address.
        /// </summary>
        private bool IsDimmer()
        {
            return
                IsModule()
                && (datas.ConfigVars[address - 1].Type == 16 || datas.ConfigVars[address - 1].Type == 24 || datas.ConfigVars[address - 1].Type == 4);
        }

        /// <summary>
        /// The same address that GetModuleType maps to 21.
        /// </summary>
        private bool IsRegime()
        {
            return address == 94;
        }

        #region AudioSource

        /// <summary>
        /// Selects the first source entry whose two-character code equals the number in two-digit
        /// form; 22 matches "22 - ...". With no match, the selection is left as it was.
        /// </summary>
        private void SetAudioSource(byte source)
        {
            // The "00" format pads single digits, so 3 becomes "03" and matches the entries built
            // for sources without presets.
            string source2 = source.ToString("00");
            for (int i = 0; i < cmbSource.Items.Count; i++)
            {
                // The "-" entry is skipped because it has no two-character code.
                if (cmbSource.Items[i].ToString() != "-" && source2 == cmbSource.Items[i].ToString().Substring(0, 2))
                {
                    cmbSource.Text = cmbSource.Items[i].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the entry's two-digit code, or 255 when no source or the "-" entry is selected.
        /// </summary>
        private byte GetAudioSource()
        {
            string selectedSource = cmbSource.Text;
            if (selectedSource != "" && selectedSource != "-")
            {
                // "22 - name: preset" gives 22, and "03 - name" gives 3.
                return Convert.ToByte(cmbSource.Text.Substring(0, 2));
            }
            else
            {
                // SetAudioSource finds no entry for 255, so the source stays unselected when the
                // action is loaded.
                return 255;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Clears the lists and hides all dependent widgets, returning the control to its starting
        /// state.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbGroup.SelectedIndex = -1;
            cmbGroup.Text = "";
            cmbOutput.Text = "";
            cmbAction.Text = "";
            setWidgets(false, false);
        }

        /// <summary>
        /// Runs only while an action is selected, and sends nothing when GetAction returns null.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (cmbAction.SelectedIndex != -1)
            {
                // Built from the current widgets by the same code that saves the action.
                ActionSimple action = GetAction();
                if (action != null)
                {
                    Form1.canCom.SendAction(action);
                }
            }
        }
        /// <summary>
        /// Decrement slider
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSliderMin_Click(object sender, EventArgs e)
        {
            // The button's Tag holds the slider name used as the key in sliders, so a button whose
            // Tag is not a key there throws.
            string selectedSlider = ((sender as Button).Tag).ToString();
            TrackBar track = sliders[selectedSlider];
            // Checked against Minimum because setting a TrackBar Value outside its range throws;
            // each click moves the slider one step, which raises its ValueChanged handler.
            if (track.Value > track.Minimum)
            {
                track.Value -= 1;
            }
        }

        /// <summary>
        /// Increment slider
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSliderPlus_Click(object sender, EventArgs e)
        {
            string selectedSlider = ((sender as Button).Tag).ToString();
            TrackBar track = sliders[selectedSlider];
            if (track.Value < track.Maximum)
            {
                track.Value += 1;
            }
        }
    }
}
