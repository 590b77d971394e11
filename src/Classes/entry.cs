/*
 * Builds the shared datas.entryList, a flat catalogue of selectable targets, each an entry with an
 * address and output number, a group, a numeric type and the actions offered for it. MakeEntrys
 * clears the list and appends entries in a fixed order. The sources are UitgangVars outputs,
 * moods, programs, temperature moods, audio zones, temperature zones, AnalogMaxVars and the
 * regime, followed by one placeholder. Each private Make method reads its own datas tables and
 * Translator labels and returns a new list, and MakeActions turns a type code and output number
 * into the action list. The datas tables must be filled before MakeEntrys runs, since the builders
 * index them directly.
 */
namespace MaxTool.Classes
{
    using System;
    using System.Collections.Generic;

    //-----------------------------------------------------------
    public class entry
    {
        /// <summary>
        /// Actions offered for this entry; stays null for temperature zone, analog, regime and
        /// placeholder entries because their builders never call MakeActions.
        /// </summary>
        private List<action> _action;
        /// <summary>
        /// True for output, audio, temperature zone, analog and regime entries; false for mood,
        /// program and temperature mood entries and for the placeholder.
        /// </summary>
        private bool _sort;
        private string _groupName;
        private int _groupNr;
        private string _outputName;
        /// <summary>
        /// Address 1 upward for outputs, twelve per address; fixed 83, 85, 86, 87, 91 or 94 for the
        /// other kinds; 160 plus the zone index for audio; and -1 for the placeholder.
        /// </summary>
        private int _address;
        private int _output;
        /// <summary>
        /// Type code that selects the action set in MakeActions; -1 when no ConfigVars item matches
        /// the address.
        /// </summary>
        private int _type;
        /// <summary>
        /// Set only for temperature zones (2), the regime (3) and analog entries (copied from the
        /// data); every other entry keeps 0.
        /// </summary>
        private int _unity;

        public List<action> action
        {
            get { return _action; }
            set { _action = value; }
        }

        public bool sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        public string groupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public int groupNr
        {
            get { return _groupNr; }
            set { _groupNr = value; }
        }

        public string outputName
        {
            get { return _outputName; }
            set { _outputName = value; }
        }

        public int address
        {
            get { return _address; }
            set { _address = value; }
        }

        public int output
        {
            get { return _output; }
            set { _output = value; }
        }

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int unity
        {
            get { return _unity; }
            set { _unity = value; }
        }

        //--------------------------------------------------------------------------
        public static void MakeEntrys()
        {
            // Clearing first lets MakeEntrys be called again without duplicating entries; the
            // order of the AddRange calls is the order of the final list.
            datas.entryList.Clear();
            datas.entryList.AddRange(MakeSXEntrys());
            datas.entryList.AddRange(MakeSfeerEntrys());
            datas.entryList.AddRange(MakeProgEntrys());
            datas.entryList.AddRange(MakeMaxTempSferenEntrys());
            datas.entryList.AddRange(MakeAudioEntrys());
            datas.entryList.AddRange(MakeMaxTempEntrys());
            datas.entryList.AddRange(MakeAnalogMaxEntrys());
            datas.entryList.AddRange(MakeRegimeEntry());
            datas.entryList.Add(MakeNoEntry());
        }
        //----------------------------------------------------------------------
        private static List<entry> MakeSXEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            configVar newConfigVar;

            // Each output index maps to twelve outputs per address: i = 25 gives output 1 on
            // address 3.
            for (int i = 0; i < datas.UitgangVars.Count; i++)
            {
                entry newEntry = new entry();
                newEntry.outputName = datas.UitgangVars[i].Name;
                newEntry.output = i % 12;
                newEntry.address = (i / 12) + 1;
                newEntry.groupNr = datas.UitgangVars[i].Group;
                // Any exception from the lookup, such as a group number outside GroepTypeVars,
                // leaves groupName null instead of stopping the build.
                try { newEntry.groupName = datas.GroepTypeVars[newEntry.groupNr].Name; }
                catch { newEntry.groupName = null; }

                // The type comes from the first ConfigVars item whose Adres equals the computed
                // address, so all twelve outputs of one address share a type. Without a match the
                // type is -1 and MakeActions returns an empty list.
                newConfigVar = datas.ConfigVars.Find(delegate(configVar x) { return x.Adres == newEntry.address; });
                if (newConfigVar != null) newEntry.type = newConfigVar.Type;
                else newEntry.type = -1;
                newEntry.sort = true;
                newEntry.action = MakeActions(newEntry.type, newEntry.output);
                newEntryList.Add(newEntry);
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeSfeerEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                // Only moods with at least one action get an entry, and the name is prefixed with
                // the 1-based number: index 4 named Evening becomes "5 - Evening".
                if (datas.DescriptionSferenVars[i].Actions.Count > 0)
                {
                    entry newEntry = new entry();
                    newEntry.outputName = (i + 1) + " - " + datas.DescriptionSferenVars[i].Name;
                    newEntry.output = i;
                    newEntry.address = 83;
                    newEntry.groupNr = -1;
                    newEntry.groupName = Translator.Translate("txtMood");
                    newEntry.type = 12;
                    newEntry.sort = false;
                    newEntry.action = MakeActions(newEntry.type, newEntry.output);
                    newEntryList.Add(newEntry);
                }
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeProgEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < datas.MaxNumberOfProgramGroups; i++)
            {
                // Loops over every program slot for each group number i; a group gets an entry as
                // soon as any program has Nr equal to i.
                for (int j = 0; j < datas.MaxNumberOfPrograms; j++)
                {
                    if (datas.ProgVars[j].Nr == i)
                    {
                        entry newEntry = new entry();
                        newEntry.outputName = (i + 1) + " - " + datas.DescriptionProgVars[i].Name;
                        newEntry.output = i;
                        newEntry.address = 87;
                        newEntry.groupNr = -1;
                        newEntry.groupName = Translator.Translate("txtPrograms");
                        newEntry.type = 14;
                        newEntry.sort = false;
                        newEntry.action = MakeActions(newEntry.type, newEntry.output);
                        // Stops a second program with the same Nr from adding a second entry: if
                        // programs 2 and 5 both have Nr 0, only one entry for output 0 is kept.
                        if (newEntryList.Exists(delegate(entry x) { return x.address == newEntry.address && x.output == newEntry.output; })) continue;
                        newEntryList.Add(newEntry);
                    }
                }
            }
            return newEntryList;
        }
        private static List<entry> MakeMaxTempSferenEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                // Same pattern as MakeProgEntrys: one entry per temperature mood number that
                // occurs in MaxTempsferenVars, with duplicates dropped by the address and output
                // check.
                for (int j = 0; j < datas.MaxNumberOfTempSferen; j++)
                {
                    if (datas.MaxTempsferenVars[j].Nr == i)
                    {
                        entry newEntry = new entry();
                        newEntry.outputName = (i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name;
                        newEntry.output = i;
                        newEntry.address = 85;
                        newEntry.groupNr = -1;
                        newEntry.groupName = Translator.Translate("txtTempMoods");
                        newEntry.type = 19;
                        newEntry.sort = false;
                        newEntry.action = MakeActions(newEntry.type, newEntry.output);
                        if (newEntryList.Exists(delegate(entry x) { return x.address == newEntry.address && x.output == newEntry.output; })) continue;
                        newEntryList.Add(newEntry);
                    }
                }
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeAudioEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < audio.Zones; i++)
            {
                // Zones named "-" are skipped; each remaining zone gets its own address, so zone 2
                // becomes address 162 with output 0.
                if (datas.AudioZoneVars[i].Name != "-")
                {
                    entry newEntry = new entry();
                    newEntry.outputName = datas.AudioZoneVars[i].Name;
                    newEntry.output = 0;
                    newEntry.address = 160 + i;
                    newEntry.groupNr = -1;
                    newEntry.groupName = Translator.Translate("txtAudio");
                    newEntry.type = 15;
                    newEntry.sort = true;
                    newEntry.action = MakeActions(newEntry.type, newEntry.output);
                    newEntryList.Add(newEntry);
                }
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeMaxTempEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                // Temperature zones named "-" are skipped; the rest share address 91, use their
                // index as output and get no action list.
                if (datas.TempOmsVars[i].Name != "-")
                {
                    entry newEntry = new entry();
                    newEntry.outputName = datas.TempOmsVars[i].Name;
                    newEntry.output = i;
                    newEntry.address = 91;
                    newEntry.groupNr = datas.TempOmsVars[i].Group;
                    try { newEntry.groupName = datas.GroepTypeVars[newEntry.groupNr].Name; }
                    catch { newEntry.groupName = null; }
                    newEntry.type = 20;
                    newEntry.sort = true;
                    newEntry.unity = 2;
                    newEntryList.Add(newEntry);
                }
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeAnalogMaxEntrys()
        {
            List<entry> newEntryList = new List<entry>();
            for (int i = 0; i < datas.AnalogMaxVars.Count; i++)
            {
                entry newEntry = new entry();
                newEntry.outputName = datas.AnalogMaxVars[i].Name;
                // The output comes from the item's Nr, not from its position in AnalogMaxVars.
                newEntry.output = datas.AnalogMaxVars[i].Nr;
                newEntry.address = 86;
                newEntry.groupNr = -1;
                newEntry.groupName = Translator.Translate("txtAnalogMax");
                newEntry.type = 22;
                newEntry.sort = true;
                newEntry.unity = datas.AnalogMaxVars[i].Unity;
                newEntryList.Add(newEntry);
            }
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static List<entry> MakeRegimeEntry()
        {
            List<entry> newEntryList = new List<entry>();
            // Always exactly one regime entry, at address 94, output 0.
            entry newEntry = new entry();
            newEntry.outputName = Translator.Translate("txtRegime");
            newEntry.output = 0;
            newEntry.address = 94;
            newEntry.groupNr = -1;
            newEntry.groupName = Translator.Translate("txtRegime");
            newEntry.type = 21;
            newEntry.sort = true;
            newEntry.unity = 3;
            newEntryList.Add(newEntry);
            return newEntryList;
        }
        //--------------------------------------------------------------------------
        private static entry MakeNoEntry()
        {
            // Placeholder added last by MakeEntrys; address -1 and type -1 mark it, and action
            // stays null.
            entry newEntry = new entry();
            newEntry.outputName = "-";
            newEntry.output = 0;
            newEntry.address = -1;
            newEntry.groupNr = -1;
            newEntry.groupName = Translator.Translate("txtNoAction");
            newEntry.type = -1;
            return newEntry;
        }
        //--------------------------------------------------------------------------	
        private static List<action> MakeActions(int type, int output)
        {
            List<action> sellList = new List<action>();

            // Type codes without a case, including -1, 20, 21 and 22, return an empty list rather
            // than null.
            switch (type)
            {
                case 4: // LMT of DIM
                case 16:
                case 24:
                    // Toggle is code 2 in every case that offers it, and the Execute action of
                    // case 12 also uses code 2.
                    sellList.Add(new action { name = Translator.Translate("txtOff"), code = 0 });
                    sellList.Add(new action { name = Translator.Translate("txtOn"), code = 1 });
                    sellList.Add(new action { name = "Toggle", code = 2 });
                    // Only outputs 0 to 3 also get dim levels 10% to 90%, whose codes equal the
                    // percentage (10, 20 ... 90) and so never collide with 0, 1 or 2.
                    if (output <= 3) //first four output 
                    {
                        for (int j = 1; j < 10; j++)
                        {
                            sellList.Add(new action { name = "Dim " + (j * 10) + "%", code = (j * 10) });
                        }
                    }
                    break;
                case 8:
                case 14:
                case 19:
                    sellList.Add(new action { name = Translator.Translate("txtOff"), code = 0 });
                    sellList.Add(new action { name = Translator.Translate("txtOn"), code = 1 });
                    sellList.Add(new action { name = "Toggle", code = 2 });
                    break;
                case 12:
                    sellList.Add(new action { name = Translator.Translate("txtExecute"), code = 2 });
                    break;
                case 15: // Audio
                    // Audio zones get toggle plus volume and source steps, codes 2 to 5, and no
                    // separate on or off.
                    sellList.Add(new action { name = "Toggle", code = 2 });
                    sellList.Add(new action { name = "Volume+", code = 3 });
                    sellList.Add(new action { name = "Volume-", code = 4 });
                    sellList.Add(new action { name = "Source+", code = 5 });
                    break;
            }
            return sellList;
        }
    }
}
