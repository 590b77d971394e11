/*
 * Holds the application's project model as static state: capacity limits, byte codes, and one
 * shared list per kind of record, which classes such as loadTempKlepVars and saveConfigVars fill
 * from and write to XML. Most lists are indexed by slot, a module's slot being its address minus
 * one, and an address of 255 marks an empty slot. ChangeAddress moves or deletes a module and then
 * rewrites the address references held in outputs, buttons, moods, thermostat, program and status
 * LED lists. The *ToBytes methods turn these lists into fixed-size records and bitmaps, several
 * closed by a 32-byte run of 255, and the Import methods fill lists back from such records.
 */
using MaxTool.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MaxTool
{
    public class datas
    {
        /// <summary>
        /// Byte codes for module types; Blanco equals 255, the Type given to a slot emptied by
        /// ChangeAddress, and GetModuleTypeName names only five of these codes.
        /// </summary>
        public enum ModuleTypes : byte
        {
            Input = 1,
            DaliDimmer = 4,
            Relais = 8,
            Dimmer = 16,
            DCDimmer = 24,
            Sfeer = 12,
            Prog = 14,
            Audio = 15,
            Tempsfeer = 19,
            Temp = 20,
            Regime = 21,
            LDR = 22,
            Led = 23,
            Master = 32,
            Blanco = 255
        };
        public enum AudioTypes : byte
        {
            None = 0,
            Art24 = 1,
            Art88 = 2,
            Russound = 3,
            Domati = 4,
            Art54 = 5,
            Apart88 = 6,
            Sonos = 7,
        }
        /// <summary>
        /// Number of module slots; ConfigVars is indexed by address minus one, so usable addresses
        /// run 1 to 82, and InstallationToBytes and ModGegevens size their arrays from this value.
        /// </summary>
        public static int MaxNumberOfModules = 82;
        /// <summary>
        /// Outputs per module; ChangeAddress uses the literal 12 for the same stride, so
        /// UitgangVars is indexed by (address - 1) * 12 + output, e.g. address 3 output 0 is index
        /// 24.
        /// </summary>
        public static int MaxNumberOfOutputs = 12;

        public static int MaxNumberOfButtons = 255;
        public static int MaxNumberOfModuleButtons = 127;

        public static int MaxNumberOfGroups = 32;

        public static int MaxNumberOfMoods = 64;
        public static int MaxNumberOfActionsPerMood = 63;
        /// <summary>
        /// Static initializers run in textual order, so this product (64 × 63 = 4032) must stay
        /// below the two fields it reads, or it would be computed from zeros.
        /// </summary>
        public static int MaxNumberOfMoodActions = MaxNumberOfMoods * MaxNumberOfActionsPerMood;

        public static int MaxNumberOfTempSferen = 96;

        public static int MaxNumberOfProgramGroups = 100;
        /// <summary>
        /// ProgConfigToBytes reads this many ProgVars entries, so ProgVars must hold at least 255.
        /// </summary>
        public static int MaxNumberOfPrograms = 255;

        public static int MaxNumberOfRegimes = 5;
        public static int MaxNumberOfTempZones = 24;

        public static int MaxNumberOfStatusLeds = 96;

        public static int MaxNumberOfMoodsAmbiance = 48;

        public static int MaxNumberOfConditions = 64;

        /// <summary>
        /// Length of each output's InputActions as scanned by ChangeAddressInOutputs; every output
        /// must have at least this many slots.
        /// </summary>
        public static int MaxNumberOfInputActions = 10;
        public static int MaxNumberOfAudioZones = 24;
        public static int MaxNumberOfAudioSources = 64;

        public enum ActionParent
        {
            Output = 1,
            Button = 2,
            Mood = 3,
        };
        public enum ActionAddress : byte
        {
            Sfeer = 83,
            Prog = 87,
            Temp = 91,
            Audio = 93,
            Tempsfeer = 85,
            Regime = 94
        };

        public static List<settingsVar> SettingsVars = new List<settingsVar>();
        public static List<projectSettingsVar> projectSettingsVars = new List<projectSettingsVar>();
        public static List<editVar> EditVars = new List<editVar>();
        public static List<configVar> ConfigVars = new List<configVar>();
        public static List<outputVar> UitgangVars = new List<outputVar>();
        public static List<groupTypeVar> GroepTypeVars = new List<groupTypeVar>();
        public static List<buttonVar> DrukknopVars = new List<buttonVar>();
        public static List<conversionVar> ConversieVars = new List<conversionVar>();
        public static List<progVar> ProgVars = new List<progVar>();
        public static List<descriptionSferenVar> DescriptionSferenVars = new List<descriptionSferenVar>();
        public static List<descriptionProgVar> DescriptionProgVars = new List<descriptionProgVar>();
        public static List<descriptionMaxTempsferenVar> DescriptionMaxTempsferenVars = new List<descriptionMaxTempsferenVar>();
        public static List<nameButton> NameButtonVars = new List<nameButton>();
        public static List<touchVar> TouchVars = new List<touchVar>();
        public static List<tsVar> TSVars = new List<tsVar>();

        public static List<audioZoneVar> AudioZoneVars = new List<audioZoneVar>();
        public static List<audioSourceVar> AudioSourceVars = new List<audioSourceVar>();
        public static List<audioSettingVar> AudioSettingVars = new List<audioSettingVar>();
        public static List<dallasButtonVar> DallasButtonVars = new List<dallasButtonVar>();

        public static List<tempIDVar> TempIDVars = new List<tempIDVar>();
        public static List<tempLedIDVar> TempLedIDVars = new List<tempLedIDVar>();
        public static List<tempDivVar> TempDivVars = new List<tempDivVar>();
        public static List<tempKlepVar> TempKlepVars = new List<tempKlepVar>();
        public static List<tempPeriodesVar> TempPeriodesVars = new List<tempPeriodesVar>();
        public static List<tempTempVar> TempTempVars = new List<tempTempVar>();
        public static List<tempOmsVar> TempOmsVars = new List<tempOmsVar>();
        public static List<tempRegimeVar> TempRegimeVars = new List<tempRegimeVar>();
        public static List<maxTempsferenVar> MaxTempsferenVars = new List<maxTempsferenVar>();
        public static List<statusLedVar> StatusLedVars = new List<statusLedVar>();

        public static List<analogAdVar> AnalogMaxVars = new List<analogAdVar>();
        public static List<analogAdVar> AnalogAdVars = new List<analogAdVar>();
        public static List<usedIDVar> UsedIDVars = new List<usedIDVar>();

        public static List<conditionVar> ConditionVars = new List<conditionVar>();

        /// <summary>
        /// One 1024-byte row per module slot; it relies on MaxNumberOfModules being set earlier in
        /// the text, since static initializers run top to bottom.
        /// </summary>
        public static byte[,] ModGegevens = new byte[MaxNumberOfModules, 1024];

        public static List<entry> entryList = new List<entry>();

        public static string code;

        public static int projectload = 0;

        public static bool ExitApplication = false;

        public enum ActionIDValues
        {
            Off,
            On,
            Toggle,
            DimFollow,
            StopDim,
            FlickerOn,
            FlickerOff,
            FlickerStart,
            PulseFollow,
            PirOn
        };

        /// <summary>
        /// Builds a fresh dictionary on each read, so labels follow the translator's current
        /// language; key 4 (StopDim in ActionIDValues) has no entry, so ActionIdToString(4) yields
        /// an empty string.
        /// </summary>
        public static Dictionary<byte, string> ActionIDOptions
        {
            get {
                return new Dictionary<byte, string> {
                    { 0, Translator.Translate("txtOff") },
                    { 1, Translator.Translate("txtOn") },
                    { 2, Translator.Translate("txtToggle") },
                    { 3, Translator.Translate("txtDimFollow") },
                    { 5, Translator.Translate("txtFlickerOn") },
                    { 6, Translator.Translate("txtFlickerOff") },
                    { 7, Translator.Translate("txtFlickerStart") },
                    { 8, Translator.Translate("txtPulseFollow") },
                    { 9, Translator.Translate("txtPirOn") }
                };
            }
        }
        public enum AudioActionIDValues
        {
            Off = 0,
            On = 1,
            Toggle = 2,
            PlusVolume = 3,
            MinVolume = 4,
            Source = 5
        };

        public static Dictionary<byte, string> AudioActionIDOptions
        {
            get {
                return new Dictionary<byte, string> {
                    { 0, Translator.Translate("txtOff") },
                    { 1, Translator.Translate("txtOn") },
                    { 2, Translator.Translate("txtToggle") },
                    { 3, Translator.Translate("txtPlusVolume") },
                    { 4, Translator.Translate("txtMinVolume") },
                    { 5, Translator.Translate("txtSource") }
                };
            }
        }

        /// <summary>
        /// Counts module slots whose address is not the 255 empty marker.
        /// </summary>
        public static int installationCountModules()
        {
            int count = 0;
            foreach (configVar configVar in ConfigVars)
            {
                if (configVar.Adres != 255)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Counts moods whose name is anything other than the "-" placeholder.
        /// </summary>
        public static int installationCountMoods()
        {
            int count = 0;
            foreach (descriptionSferenVar mood in DescriptionSferenVars)
            {
                if (mood.Name != "-")
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Moves the module at currentAddress to newAddress, or deletes it when newAddress is 255,
        /// then updates references. For a move from 3 to 7 the configVar object goes from
        /// ConfigVars[2] to ConfigVars[6] with Adres 7, ConfigVars[2] becomes an empty slot, and
        /// outputs 24..35 are copied to 72..83 before 24..35 are reset. Whatever sits in the target
        /// slot is overwritten, and both addresses must lie in 1..82 apart from the 255 delete
        /// value.
        /// </summary>
        public static void ChangeAddress(byte currentAddress, byte newAddress)
        {
            bool delete = newAddress == 255;

            if (!delete)
            {
                //convert config
                ConfigVars[newAddress - 1] = ConfigVars[currentAddress - 1];
                // The moved object keeps all its other settings; only Adres changes.
                ConfigVars[newAddress - 1].Adres = newAddress;
            }

            // Runs for both move and delete; the slot gets a fresh empty configVar rather than
            // being cleared in place, because on a move the same object now also sits in the new
            // slot.
            ConfigVars[currentAddress - 1] = new configVar
            {
                Adres = 255,
                Type = 255,
            };

            for (int i = 0; i < 12; i++)
            {
                if (!delete)
                {
                    //convert name and physical
                    UitgangVars[((newAddress - 1) * 12) + i] = UitgangVars[((currentAddress - 1) * 12) + i];
                }

                // Likewise a new outputVar is assigned instead of mutating the old one, since on a
                // move that object now lives at the new index.
                UitgangVars[((currentAddress - 1) * 12) + i] = new outputVar((int)currentAddress, i);
            }

            // Runs after the slots are updated, so the moved module is visited at its new slot and
            // the emptied slot is skipped; each configured module's outputs get their action
            // addresses rewritten.
            for (int i = 0; i < MaxNumberOfModules; i++)
            {
                var module = ConfigVars[i];

                if (module.Adres != 255)
                {
                    ChangeAddressInOutputs(module, currentAddress, newAddress);
                }
            }

            //masterbuttons
            ChangeAddressInButtons(DallasButtonVars, currentAddress, newAddress);

            //moduleButtons
            for (int i = 0; i < ConfigVars.Count; i++)
            {
                var module = ConfigVars[i];
                if (module.Adres != 255)
                {
                    // Buttons stored on each configured module get the same rewrite as the master
                    // buttons above.
                    ChangeAddressInButtons(module.Buttons, currentAddress, newAddress);
                }
            }

            for (int i = 0; i < DescriptionSferenVars.Count; i++)
            {
                var mood = DescriptionSferenVars[i];
                for (int y = 0; y < mood.Actions.Count; y++)
                {
                    // On delete the action's address becomes 255 and its output 255 too, and
                    // Refresh runs once per mood after all its actions are scanned.
                    if (mood.Actions[y].Address == currentAddress)
                    {
                        mood.Actions[y].Address = newAddress;
                        if (delete)
                            mood.Actions[y].Output = 255;
                    }
                }
                if (delete)
                    mood.Refresh();
            }

            // These remaining lists only swap the address, so on delete the matching fields end up
            // holding 255 and are not cleared in any other way.
            for (int i = 0; i < TempDivVars.Count; i++)
            {
                var thermDiv = TempDivVars[i];
                if (thermDiv.AddressAircoVentiel == currentAddress)
                    thermDiv.AddressAircoVentiel = newAddress;
                if (thermDiv.AddressAircoVentilator == currentAddress)
                    thermDiv.AddressAircoVentilator = newAddress;
            }

            for (int i = 0; i < TempKlepVars.Count; i++)
            {
                var thermKlep = TempKlepVars[i];
                if (thermKlep.Adres == currentAddress)
                    thermKlep.Adres = newAddress;
            }

            for (int i = 0; i < ProgVars.Count; i++)
            {
                var prog = ProgVars[i];
                if (prog.Adres_S == currentAddress)
                    prog.Adres_S = newAddress;
                if (prog.Adres_P == currentAddress)
                    prog.Adres_P = newAddress;
            }

            for (int i = 0; i < StatusLedVars.Count; i++)
            {
                var light = StatusLedVars[i];
                if (light.Adres == currentAddress)
                    light.Adres = newAddress;
            }
        }

        /// <summary>
        /// Rewrites the first and second action of each button; a null action is left alone, and on
        /// delete a matching action is replaced by a new ActionExtended rather than set to null,
        /// unlike output actions.
        /// </summary>
        private static void ChangeAddressInButtons(List<dallasButtonVar> buttons, byte currentAddress, byte newAddress)
        {
            bool delete = newAddress == 255;

            for (int i = 0; i < buttons.Count; i++)
            {
                var button = buttons[i];
                if (button.FirstAction != null && button.FirstAction.Address == currentAddress)
                    if (delete)
                        button.FirstAction = new Data.Action.ActionExtended();
                    else
                        button.FirstAction.Address = newAddress;

                if (button.SecondAction != null && button.SecondAction.Address == currentAddress)
                    if (delete)
                        button.SecondAction = new Data.Action.ActionExtended();
                    else
                        button.SecondAction.Address = newAddress;
            }
        }

        /// <summary>
        /// Walks OutputCount outputs starting at the module's StartIndex in UitgangVars; on delete
        /// matching OnAction, OffAction and input actions become null, otherwise their Address is
        /// changed in place.
        /// </summary>
        private static void ChangeAddressInOutputs(configVar module, byte currentAddress, byte newAddress)
        {
            bool delete = newAddress == 255;

            for (int i = 0; i < module.OutputCount; i++)
            {
                var output = UitgangVars[module.StartIndex + i];

                if (output.OnAction != null && output.OnAction.Address == currentAddress)
                    if (delete)
                        output.OnAction = null;
                    else
                        output.OnAction.Address = newAddress;
                if (output.OffAction != null && output.OffAction.Address == currentAddress)
                    if (delete)
                        output.OffAction = null;
                    else
                        output.OffAction.Address = newAddress;

                for (int y = 0; y < MaxNumberOfInputActions; y++)
                {
                    if (output.InputActions[y] != null && output.InputActions[y].Address == currentAddress)
                    {
                        if (delete)
                        {
                            output.InputActions[y] = null;
                        }
                        else
                        {
                            output.InputActions[y].Address = newAddress;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: address 5 with output index 0 gives the translated output label followed by "
        /// 5.1", as the index is shown one-based.
        /// </summary>
        public static string GetDefaultOutputName(int address, int output)
        {
            return Translator.Translate("txtOutput") + " " + address + "." + (output + 1);
        }

        /// <summary>
        /// Returns the value of the first configured module in slot order whose setting is below 6;
        /// modules holding 6 or more are passed over, and with none found the result is 1.
        /// </summary>
        public static int GetTimeSecondFunction()
        {
            for (int i = 0; i < ConfigVars.Count; i++)
            {
                if (ConfigVars[i].Adres != 255)
                {
                    if (ConfigVars[i].TimeSecondFunction < 6)
                    {
                        return ConfigVars[i].TimeSecondFunction;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Maps the setting to a byte that grows by 25 per step, 0 → 23 and 1 → 48 up to 6 → 173;
        /// any other value falls back to 48, the same as setting 1.
        /// </summary>
        public static byte GetTimeSecondFunctionForMax()
        {
            switch (GetTimeSecondFunction())
            {
                case 0: return 23;
                case 1: return 48;
                case 2: return 73;
                case 3: return 98;
                case 4: return 123;
                case 5: return 148;
                case 6: return 173;
                default: return 48;
            }
        }

        /// <summary>
        /// Writes the same value into every configured module; the byte cast keeps only the low 8
        /// bits, so 300 becomes 44.
        /// </summary>
        public static void SetTimeSecondFunction(int time)
        {
            for (int i = 0; i < ConfigVars.Count; i++)
            {
                if (ConfigVars[i].Adres != 255)
                {
                    ConfigVars[i].TimeSecondFunction = (byte)time;
                }
            }
        }

        /// <summary>
        /// Packs module presence into a 16-byte bitmap, lowest bit first: address a sets bit
        /// (a-1)%8 of byte (a-1)/8. Address 10 gives index 9, byte 1, bit 1, so byte 1 holds 0x02.
        /// With 82 slots only bits 0..81 are used, so byte 10 uses its two lowest bits and bytes
        /// 11..15 stay zero.
        /// </summary>
        public static byte[] InstallationToBytes()
        {
            bool[] installationModules = new bool[MaxNumberOfModules];

            //Generate config array
            foreach (configVar configVar in ConfigVars)
            {
                // Any Adres other than 255 must lie in 1..82, or the index below is out of range.
                if (configVar.Adres != 255)
                {
                    installationModules[configVar.Adres - 1] = true;//voor alle modules die in het HS zitten; hun adres ook
                }
            }

            byte[] installationBytes = new byte[16];
            for (int i = 0; i < installationBytes.Length; i++)
            {
                for (int y = 0; y < 8; y++)
                {
                    // Guards the last partial byte so bits past slot 82 never read beyond the bool
                    // array.
                    if ((i * 8) + y < MaxNumberOfModules)
                    {
                        if (installationModules[(i * 8) + y]) installationBytes[i] |= (byte)(1 << y);
                    }
                }
            }

            return installationBytes;
        }

        /// <summary>
        /// One 32-byte space-padded record per group; GroepTypeVars needs at least 32 entries.
        /// </summary>
        public static List<byte[]> GroupNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < MaxNumberOfGroups; i++)
            {
                array.Add(NameToBytes(GroepTypeVars[i].Name));
            }
            return array;
        }

        /// <summary>
        /// DescriptionSferenVars needs at least 64 entries for this loop.
        /// </summary>
        public static List<byte[]> MoodNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < MaxNumberOfMoods; i++)
            {
                array.Add(NameToBytes(DescriptionSferenVars[i].Name));
            }
            return array;
        }

        /// <summary>
        /// Packs each mood's SelfLearning flag into 8 bytes, bit y of byte i standing for mood
        /// i*8+y, so 64 moods fill the bytes exactly. The list may not hold more than 64 entries,
        /// and a shorter list leaves the missing moods as unset bits.
        /// </summary>
        public static byte[] MoodsSelfLearningToBytes()
        {
            bool[] installationMoods = new bool[MaxNumberOfMoods];
            for (int i = 0; i < DescriptionSferenVars.Count; i++)
            {
                installationMoods[i] = DescriptionSferenVars[i].SelfLearning;
            }

            byte[] installationBytes = new byte[8];
            for (int i = 0; i < installationBytes.Length; i++)
            {
                for (int y = 0; y < 8; y++)
                {
                    if ((i * 8) + y < MaxNumberOfMoods)
                    {
                        if (installationMoods[(i * 8) + y]) installationBytes[i] |= (byte)(1 << y);
                    }
                }
            }
            return installationBytes;
        }

        /// <summary>
        /// Reads the first 100 entries of DescriptionProgVars, so that list needs at least that
        /// many.
        /// </summary>
        public static List<byte[]> ProgNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < MaxNumberOfProgramGroups; i++)
            {
                array.Add(NameToBytes(DescriptionProgVars[i].Name));
            }
            return array;
        }

        /// <summary>
        /// Emits only programs whose Nr is not 255, in list order, so the number of records varies;
        /// a 32-byte run of 255 is appended after the last one.
        /// </summary>
        public static List<byte[]> ProgConfigToBytes()
        {
            List<byte[]> array = new List<byte[]>();

            for (int i = 0; i < MaxNumberOfPrograms; i++)
            {
                if (datas.ProgVars[i].Nr != 255)
                {
                    array.Add(datas.ProgVars[i].ToBytes());
                }
            }

            //apply 32*255
            var end = Enumerable.Repeat<byte>(255, 32).ToArray<byte>();
            array.Add(end);

            return array;
        }

        public static List<byte[]> TempsfeerNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < MaxNumberOfTempSferen; i++)
            {
                array.Add(NameToBytes(DescriptionMaxTempsferenVars[i].Name));
            }
            return array;
        }

        /// <summary>
        /// Sends only non-empty master buttons, followed by the same 32-byte run of 255.
        /// </summary>
        public static List<byte[]> MasterButtonsToBytes()
        {
            List<byte[]> array = new List<byte[]>();

            for (int i = 0; i < DallasButtonVars.Count; i++)
            {
                dallasButtonVar button = DallasButtonVars[i];
                if (!button.IsEmpty())
                {
                    byte[] sending = button.ToBytes();
                    array.Add(sending);
                }
            }

            //apply 32*255
            var end = Enumerable.Repeat<byte>(255, 32).ToArray<byte>();
            array.Add(end);

            return array;
        }

        /// <summary>
        /// Uses the same IsEmpty filter and order as MasterButtonsToBytes, so the n-th name record
        /// lines up with the n-th button record.
        /// </summary>
        public static List<byte[]> MasterButtonNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();

            for (int i = 0; i < DallasButtonVars.Count; i++)
            {
                dallasButtonVar button = DallasButtonVars[i];
                if (!button.IsEmpty())
                {
                    byte[] sending = button.NameToBytes();
                    array.Add(sending);
                }
            }

            //apply 32*255
            byte[] end = Enumerable.Repeat<byte>(255, 32).ToArray<byte>();
            array.Add(end);

            return array;
        }

        /// <summary>
        /// Unlike the program and button lists, every condition is sent: 64 fixed records with no
        /// closing run, so ConditionVars needs at least 64 entries.
        /// </summary>
        public static List<byte[]> ConditionConfigToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                array.Add(ConditionVars[i].ToBytes());
            }
            return array;
        }

        public static List<byte[]> ConditionNamesToBytes()
        {
            List<byte[]> array = new List<byte[]>();
            for (int i = 0; i < datas.MaxNumberOfConditions; i++)
            {
                array.Add(ConditionVars[i].NameToBytes());
            }
            return array;
        }

        /// <summary>
        /// Returns exactly 32 bytes: the name's UTF-8 bytes followed by spaces (byte 32). "Hall"
        /// gives 4 bytes and 28 spaces; a name over 32 bytes is cut at byte 32, which can split a
        /// multi-byte character. A null name makes GetBytes throw.
        /// </summary>
        public static byte[] NameToBytes(String name)
        {
            byte[] initArray = Enumerable.Repeat<byte>(32, 32).ToArray<byte>();
            byte[] nameArray = System.Text.Encoding.UTF8.GetBytes(name);
            Array.Copy(nameArray, initArray, Math.Min(32, nameArray.Length));
            return initArray;
        }

        /// <summary>
        /// Overwrites the first input.Count buttons of the master list when module is null, or of
        /// that module's list otherwise, one record per button, then passes the list and the
        /// imported count to dallasButtonVar.ClearItems. The target list must already hold at least
        /// input.Count entries.
        /// </summary>
        public static void ImportButtons(List<byte[]> input, configVar module = null)
        {
            List<dallasButtonVar> buttons;
            if (module == null)
            {
                buttons = datas.DallasButtonVars;
            }
            else
            {
                buttons = module.Buttons;
            }

            for (int i = 0; i < input.Count; i++)
            {
                buttons[i] = new dallasButtonVar(input[i]);
            }
            dallasButtonVar.ClearItems(buttons, input.Count);
        }

        /// <summary>
        /// Calls loadProgVarsDefault.Load before writing, then overwrites ProgVars from index 0
        /// with one progVar per record; entries from input.Count onward keep what that load left.
        /// </summary>
        public static void ImportProg(List<byte[]> input)
        {
            loadProgVarsDefault.Load();
            for (int i = 0; i < input.Count; i++)
            {
                datas.ProgVars[i] = new progVar(input[i]);
            }
        }

        /// <summary>
        /// Packs unit and value as unit*128 + value, so unit 1 with value 30 gives 158; value must
        /// be 0..127 and unit 0 or 1 for the result to fit a byte and decode back.
        /// </summary>
        public static Byte TimeToByte(int unit, int value)
        {
            return (byte)((unit * 128) + value);
        }

        /// <summary>
        /// Reverses TimeToByte, so 158 gives [1, 30]; 255 is treated as no time and gives [0, 0],
        /// which means unit 1 with value 127 does not round-trip.
        /// </summary>
        public static int[] ByteToTime(Byte delayByte)
        {
            int[] integerArray = new int[2];
            if (delayByte == 255)
            {
                return integerArray;
            }
            integerArray[0] = delayByte / 128;
            integerArray[1] = delayByte % 128;
            return integerArray;
        }

        /// <summary>
        /// Finds the key by comparing translated labels; an unmatched string yields the default
        /// pair, whose key 0 is the same as Off.
        /// </summary>
        public static byte ActionStringToId(string action)
        {
            var data = ActionIDOptions.FirstOrDefault(x => x.Value == action);
            return data.Key;
        }

        /// <summary>
        /// Ids without a label, such as 4 or anything above 9, land in the catch and return an
        /// empty string.
        /// </summary>
        public static String ActionIdToString(byte id)
        {
            try
            {
                return ActionIDOptions[id];
            }
            catch
            {
                return "";
            }
        }

        public static byte AudioActionStringToId(string action)
        {
            var data = AudioActionIDOptions.FirstOrDefault(x => x.Value == action);
            return data.Key;
        }

        /// <summary>
        /// There is no catch here, so an id outside 0..5 throws KeyNotFoundException.
        /// </summary>
        public static String AudioActionIdToString(byte id)
        {
            return AudioActionIDOptions[id];
        }

        /// <summary>
        /// Only the relay, dimmer, DC dimmer, input and DALI dimmer codes get a translated name;
        /// any other code, 255 included, returns the untranslated "Unknown".
        /// </summary>
        public static String GetModuleTypeName(byte type)
        {
            switch (type)
            {
                case (byte)ModuleTypes.Relais:
                    return Translator.Translate("txtRelais");
                case (byte)ModuleTypes.Dimmer:
                    return Translator.Translate("txtDimmer");
                case (byte)ModuleTypes.DCDimmer:
                    return Translator.Translate("txtDCDimmer");
                case (byte)ModuleTypes.Input:
                    return Translator.Translate("txtInputModule");
                case (byte)ModuleTypes.DaliDimmer:
                    return Translator.Translate("txtDaliDimmer");
                default:
                    return "Unknown";
            }
        }

    }
}
