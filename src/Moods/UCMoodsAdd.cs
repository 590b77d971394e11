/*
 * Runs a dialog that adds actions to a mood for chosen outputs. The group list is filled at
 * construction. Choosing a group lists that group's outputs not yet in the mood. Choosing an
 * output derives a type code from its address and fills the action list, and choosing an action
 * shows or hides the delay-on and delay-off pickers. The fields selectedAddress and type carry the
 * chosen output from one handler to the next, so the handlers depend on firing in that order. The
 * add button turns each selected output into a mood action using the current action and the
 * converted delays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GK7000;
using MaxTool.Classes;

namespace MaxTool.Moods
{
    public partial class UCMoodsAdd : Form
    {
        /// <summary>
        /// The mood passed in: outputs it already reports as present are left out of the list, and
        /// the add button adds the new actions to it.
        /// </summary>
        private descriptionSferenVar mood;
        private int selectedAddress;
        /// <summary>
        /// Type code from GetModuleType for the selected output's address; it decides which actions
        /// are offered and which delay pickers show.
        /// </summary>
        private byte type;

        public UCMoodsAdd(descriptionSferenVar mood)
        {
            // Order matters here. SetValues must fill the delay lists before setExtraWidgets,
            // whose hide calls set SelectedIndex 0 on them and would fail on an empty list.
            InitializeComponent();
            CenterToScreen();
            this.mood = mood;
            SetLabels();
            SetValues();
            setExtraWidgets();
        }

        private void SetLabels()
        {
            this.Text = Translator.Translate("txtAddActions");
            btnAdd.Text = Translator.Translate("txtAdd");
            lblDelayOn.Text = Translator.Translate("txtDelayOn");
            lblDelayOff.Text = Translator.Translate("txtDelayOff");
        }

        private void SetValues()
        {
            // These codes are passed to GroupAll.MaakGroepen before its Groepen list is read;
            // duplicate group names are skipped so each name appears once.
            int[] moduleTypes = new int[] { 8, 16, 24, 4, 1, 12, 14, 15, 19, 21 };
            GroupAll.MaakGroepen(moduleTypes);
            cmbGroup.Items.Clear();
            foreach (GroupAll group in GroupAll.Groepen)
            {
                if (!cmbGroup.Items.Contains(group.Groep))
                {
                    cmbGroup.Items.Add(group.Groep);
                }
            }
            // Both delay pickers offer values 0 to 120, so item index equals value until items are
            // removed.
            for (int i = 0; i <= 120; i++)
            {
                cmbDelayOnValue.Items.Add(i);
                cmbDelayOffValue.Items.Add(i);
            }
            // Units are added seconds first, then minutes, so unit index 0 is seconds and 1 is
            // minutes; the unit handlers and TimeToByte in btnAdd_Click receive these indexes.
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtSeconds"));
            cmbDelayOffUnit.Items.Add(Translator.Translate("txtSeconds"));
            cmbDelayOnUnit.Items.Add(Translator.Translate("txtMinutes"));
            cmbDelayOffUnit.Items.Add(Translator.Translate("txtMinutes"));
        }

        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outputs of type code 20 are excluded when this group's outputs are built.
            List<int> excludedTypes = new List<int>() { 20 };
            Output.MaakUitgangenZonderType(cmbGroup.Text, excludedTypes);
            lstOutputs.Items.Clear();
            cmbAction.Items.Clear();
            cmbAction.Text = "";
            setExtraWidgets();
            foreach (Output output in Output.UitgangenGroep)
            {
                // Only outputs the mood reports as new for their address and number are listed.
                if (mood.IsNewOutput((byte)output.Adres, (byte)output.Nr))
                {
                    lstOutputs.Items.Add(output.Naam);
                    lstOutputs.Sorted = output.Sort;
                }
            }
            if (lstOutputs.Items.Count > 0)
            {
                lstOutputs.Enabled = true;
                // Selecting the first output raises lstOutputs_SelectedIndexChanged, which fills
                // the action list for it.
                lstOutputs.SelectedIndex = 0;
            }
            else
            {
                // With no outputs, a placeholder message is listed and both lists are disabled so
                // it cannot be picked as an output.
                lstOutputs.Items.Add(Translator.Translate("txtMoodNoOutputsAvailable"));
                cmbAction.Enabled = false;
                lstOutputs.Enabled = false;
            }
        }

        private void lstOutputs_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbAction.Items.Clear();
            cmbAction.Enabled = true;
            Dictionary<byte, string> options = datas.ActionIDOptions;
            // The address comes from the group and the list's current text; with several outputs
            // selected, only that one item decides the type and so the actions offered for all of
            // them.
            selectedAddress = (byte)Output.GetAdres(cmbGroup.Text, lstOutputs.Text);
            type = GetModuleType(selectedAddress);
            options.Remove(3);
            options.Remove(8);
            // Type 15 swaps in the audio options minus three keys, type 21 builds options keyed 0,
            // 1, 2 and so on from the temperature regime names, and type 12 disables the action
            // list and shows delay on.
            switch (type)
            {
                case 1:
                case 14:
                case 19:
                    options.Remove(6);
                    options.Remove(5);
                    options.Remove(7);
                    options.Remove(9);
                    break;
                case 12:
                    cmbAction.Enabled = false;
                    setDelayOn(true);
                    break;
                case 15:
                    options = datas.AudioActionIDOptions;
                    options.Remove(4);
                    options.Remove(3);
                    options.Remove(5);
                    break;
                case 21:
                    options = new Dictionary<byte, string>();
                    for (byte i = 0; i < datas.TempRegimeVars.Count; i++)
                    {
                        options[i] = datas.TempRegimeVars[i].Name;
                    }
                    break;
            }
            // For type 12 the action text is set to the name of action id 1 instead of selecting
            // index 0. Setting SelectedIndex raises cmbAction_SelectedIndexChanged, which enables
            // btnAdd and updates the delay pickers.
            foreach (KeyValuePair<byte, string> option in options)
            {
                cmbAction.Items.Add(option.Value);
                if (type == 12)
                {
                    cmbAction.Text = datas.ActionIdToString(1);
                }
                else
                {
                    cmbAction.SelectedIndex = 0;
                }
            }
        }

        private void cmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = true;
            setExtraWidgets();
        }

        /// <summary>
        /// Hides both delay pickers first, which resets them to index 0, then shows only the ones
        /// the current type and action call for. With no action selected, or for type 21, both stay
        /// hidden. Example: for a non-audio type, action id 2 shows both pickers on a module
        /// address and only delay off elsewhere.
        /// </summary>
        private void setExtraWidgets()
        {
            setDelayOn(false);
            setDelayOff(false);
            if (cmbAction.SelectedIndex == -1)
            {
                return;
            }
            if (type == 15)
            {
                switch (datas.AudioActionStringToId(cmbAction.Text))
                {
                    case 0:
                        setDelayOff(true);
                        break;
                    case 1:
                        setDelayOn(true);
                        setDelayOff(true);
                        break;
                    case 2:
                        setDelayOff(true);
                        break;
                }
            }
            else if (type != 21)
            {
                switch (datas.ActionStringToId(cmbAction.Text))
                {
                    case 0:
                        setDelayOff(true);
                        break;
                    case 1:
                        if (type == 12)
                        {
                            setDelayOn(true);
                        }
                        else
                        {
                            setDelayOn(true);
                            setDelayOff(true);
                        }
                        break;
                    case 2:
                        if (IsModule())
                        {
                            setDelayOn(true);
                            setDelayOff(true);
                        }
                        else
                        {
                            setDelayOff(true);
                        }
                        break;
                    case 5:
                    case 6:
                    case 7:
                        setDelayOn(true);
                        setDelayOff(true);
                        break;
                    case 9:
                        setDelayOff(true);
                        break;
                }
            }
        }

        private bool IsModule()
        {
            // An address counts as a module from 1 up to datas.MaxNumberOfModules; 0 and higher
            // addresses do not.
            return selectedAddress > 0 && selectedAddress <= datas.MaxNumberOfModules;
        }

        /// <summary>
        /// Hiding resets value and unit to index 0, and resetting the unit raises
        /// cmbDelayOnUnit_SelectedIndexChanged, which puts values 1 and 2 back. When shown, action
        /// ids 5 to 7 relabel the picker as the flicker interval and drop value 0, so index 0
        /// selects 1; other actions rebuild 0 to 120 and select 0.
        /// </summary>
        private void setDelayOn(bool showDelayOn)
        {
            lblDelayOn.Visible = showDelayOn;
            cmbDelayOnValue.Visible = showDelayOn;
            if (!showDelayOn) cmbDelayOnValue.SelectedIndex = 0;
            cmbDelayOnUnit.Visible = showDelayOn;
            if (!showDelayOn) cmbDelayOnUnit.SelectedIndex = 0;
            if (showDelayOn)
            {
                switch (datas.ActionStringToId(cmbAction.Text))
                {
                    case 5:
                    case 6:
                    case 7:
                        lblDelayOn.Text = Translator.Translate("txtFlickerInterval");
                        cmbDelayOnValue.Items.Remove(0);
                        cmbDelayOnValue.SelectedIndex = 0;
                        break;
                    default:
                        lblDelayOn.Text = Translator.Translate("txtDelayOn");
                        cmbDelayOnValue.Items.Clear();
                        for (int i = 0; i <= 120; i++)
                        {
                            cmbDelayOnValue.Items.Add(i);
                        }
                        cmbDelayOnValue.SelectedIndex = 0;
                        break;
                }
            }
        }

        private void setDelayOff(bool showDelayOff)
        {
            lblDelayOff.Visible = showDelayOff;
            cmbDelayOffValue.Visible = showDelayOff;
            if (!showDelayOff) cmbDelayOffValue.SelectedIndex = 0;
            cmbDelayOffUnit.Visible = showDelayOff;
            if (!showDelayOff) cmbDelayOffUnit.SelectedIndex = 0;
            // Flicker actions drop value 0, so index 4 selects 5. Action id 9 uses the rebuilt 0
            // to 120 list, so index 90 selects 90.
            if (showDelayOff)
            {
                switch (datas.ActionStringToId(cmbAction.Text))
                {
                    case 5:
                    case 6:
                    case 7:
                        lblDelayOff.Text = Translator.Translate("txtFlickerPeriod");
                        cmbDelayOffValue.Items.Remove(0);
                        cmbDelayOffValue.SelectedIndex = 4;
                        break;
                    default:
                        lblDelayOff.Text = Translator.Translate("txtDelayOff");
                        cmbDelayOffValue.Items.Clear();
                        for (int i = 0; i <= 120; i++)
                        {
                            cmbDelayOffValue.Items.Add(i);
                        }
                        cmbDelayOffValue.SelectedIndex = 0;
                        break;
                }
                if (datas.ActionStringToId(cmbAction.Text) == 9)
                {
                    cmbDelayOffValue.SelectedIndex = 90;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OutputAll.MaakUitgangen();
            // Each selected output gets one action with the same action text and delays, which are
            // recomputed from the pickers on every pass. A hidden picker was reset, so it
            // contributes the value at index 0 with unit index 0.
            for (int i = 0; i < lstOutputs.SelectedItems.Count; i++)
            {
                byte delayOn = datas.TimeToByte(cmbDelayOnUnit.SelectedIndex, Convert.ToInt16(cmbDelayOnValue.Text));
                byte delayOff = datas.TimeToByte(cmbDelayOffUnit.SelectedIndex, Convert.ToInt16(cmbDelayOffValue.Text));
                mood.AddAction(cmbGroup.Text, lstOutputs.SelectedItems[i].ToString(), cmbAction.Text, delayOn, delayOff);
            }
            Close();
        }

        /// <summary>
        /// Addresses 1 to MaxNumberOfModules map to the type in datas.ConfigVars at address minus
        /// 1, so address 1 reads entry 0. Audio addresses give 15, four fixed addresses give fixed
        /// codes, and any other address gives 0.
        /// </summary>
        private byte GetModuleType(int address)
        {
            if (IsModule(address))
            {
                return datas.ConfigVars[address - 1].Type;
            }
            else if (IsAudio(address))
            {
                return 15;
            }
            switch (address)
            {
                case 87:
                    return 14;
                case 85:
                    return 19;
                case 83:
                    return 12;
                case 94:
                    return 21;
                default:
                    return 0;
            }
        }

        private bool IsModule(int address)
        {
            return address > 0 && address <= datas.MaxNumberOfModules;
        }

        private bool IsAudio(int address)
        {
            // Audio addresses start at 160 and span audio.Zones addresses; with 4 zones that is
            // 160 to 163.
            return address >= 160 && address < 160 + audio.Zones;
        }

        private bool IsDimmer(int address)
        {
            if (IsModule(address))
            {
                byte moduleType = datas.ConfigVars[address - 1].Type;
                return moduleType == 16 || moduleType == 24 || moduleType == 4;
            }
            return false;
        }

        /// <summary>
        /// With minutes (index 1), values 1 and 2 are removed, and a current 1 or 2 is first
        /// changed to 3 so the selection stays on a listed value. Back on seconds, they are
        /// reinserted at indexes 1 and 2 if missing.
        /// </summary>
        private void cmbDelayOnUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDelayOnUnit.SelectedIndex == 1)
            {
                if (cmbDelayOnValue.Text == "1" || cmbDelayOnValue.Text == "2")
                {
                    cmbDelayOnValue.Text = "3";
                }
                cmbDelayOnValue.Items.Remove(1);
                cmbDelayOnValue.Items.Remove(2);
            }
            else
            {
                if (cmbDelayOnValue.Items.IndexOf(1) == -1) cmbDelayOnValue.Items.Insert(1, 1);
                if (cmbDelayOnValue.Items.IndexOf(2) == -1) cmbDelayOnValue.Items.Insert(2, 2);
            }
        }

        /// <summary>
        /// Same rule as for delay on, applied to the delay-off pickers.
        /// </summary>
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
    }
}
