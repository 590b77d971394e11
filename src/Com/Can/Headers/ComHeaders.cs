/*
 * Builds the HeaderStruct values that describe each request sent to a module or the master. Each
 * one holds a command code from HeaderCodes, a module Type and Address, a start offset split into
 * High and Low bytes, and the block shape as a row count plus column counts. The builders keep no
 * state, so calls can come in any order, and each returns a new object (GetFixedHeader may return
 * null). Import and export pairs for one area share Type, Address, High and Low and differ in Code
 * and sometimes RowCount. Several imports leave RowCount at 0, while the export takes it from a
 * datas limit or a caller argument. Mood offsets come from two private helpers instead of the
 * enums.
 */
using System;


namespace MaxTool.Com.Can.Headers
{
  public static class ComHeaders
  {

    /// <summary>
    /// Values written to HeaderStruct.Code; GetFixedHeader matches a raw byte against these after
    /// casting each member to byte.
    /// </summary>
    public enum HeaderCodes : byte
    { 
      status = 0x01,
      action = 0x02,
      startScan = 0x04,      
      stopScan = 0x05,
      sendDetection = 0x0A, //Send which ouputs are in detection
      installationScan = 0x0B, //Send which modules are installed
      readData = 0x10,
      writeData = 0x11,
      startButtonScan = 0x20,
      stopButtonScan = 0x21,
      writeFirmware = 0xF0,
      setBootmode = 0xF1,
      reset = 0xF2
    }



    /// <summary>
    /// High byte of each memory area's start offset, paired by member name with MemoryLow. Several
    /// members share a value (moduleConfig, outputConfig and moodsConfig are all 0x00;
    /// buttonsConfig, buttonsNames and conditionConfig are all 0x20), so Enum.ToString or parsing
    /// cannot tell them apart; the code here only casts members to byte.
    /// </summary>
    public enum MemoryHigh : byte
    {
      moduleConfig = 0x00,
      outputConfig = 0x00,
      outputNames = 0x01,
      groupNames = 0xA0,
      buttonsConfig = 0x20,
      buttonsNames = 0x20,
      moodsConfig = 0x00,
      moodsNames = 0xC0,
      moodsSelfLearning = 0x12,
      installedModules = 0x30,
      progConfig = 0x60,
      progNames = 0xCC,
      TempsfeerNames = 0xE0,
      masterButtonsConfig = 0x80,
      masterButtonsNames = 0x80,
      inputActions = 0x04,
      ambianceGroupNames = 0x18,
      ambianceMoodsNames = 0x0C,
      ambianceMoodsConfig = 0x40,
      conditionConfig = 0x20,
      conditionNames = 0x40
    }

    /// <summary>
    /// Low byte of the same offsets, matched to MemoryHigh by member name. GetMoodMemoryHigh
    /// derives High by dividing a byte offset by 256, so an area's offset reads as High * 256 +
    /// Low; e.g. outputConfig is 0x00/0x10 and buttonsNames 0x20/0x20.
    /// </summary>
    public  enum MemoryLow : byte
    {
      moduleConfig = 0x00,
      outputConfig = 0x10,
      outputNames = 0x00,
      groupNames = 0x00,
      buttonsConfig = 0x00,
      buttonsNames = 0x20,
      moodsConfig = 0x00,
      moodsNames = 0x00,
      moodsSelfLearning = 0x20,
      installedModules = 0x00,
      progConfig = 0x00,
      progNames = 0x80,
      TempsfeerNames = 0x00,
      masterButtonsConfig = 0x00,
      masterButtonsNames = 0x20,
      inputActions = 0x00,
      ambianceGroupNames = 0x00,
      ambianceMoodsNames = 0x00,
      ambianceMoodsConfig = 0x00,
      conditionConfig = 0x00,
      conditionNames = 0x00
    }

    /// <summary>
    /// Every header here that uses one of these as its Address also sets Type 0x20. Mood configs
    /// use FirstB, master buttons use SecondA, and the other master areas use FirstA.
    /// </summary>
    public enum MasterEeprom : byte
    {
      FirstA = 0xA0,
      FirstB = 0xA8,
      SecondA = 0xA2,
      SecondB = 0xAA
    }

    /// <summary>
    /// Only the four scan start/stop codes are accepted, and the result sets just Code, leaving
    /// every other field at its default. Any other byte yields null, so callers must check the
    /// result before using it.
    /// </summary>
    public static HeaderStruct GetFixedHeader(byte headerCode)
    {
      HeaderStruct structure = new HeaderStruct();
      switch (headerCode)
      {
        case (byte)HeaderCodes.startScan:
        case (byte)HeaderCodes.stopScan:
        case (byte)HeaderCodes.startButtonScan:
        case (byte)HeaderCodes.stopButtonScan:
          structure.Code = headerCode;
          return structure;
        default: return null;
      }
    }

    /// <summary>
    /// Uses startScan as its code with the module's Type, but Address 0xFF rather than
    /// module.Adres, and one 16-byte row.
    /// </summary>
    public static HeaderStruct GetReplyScanHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.startScan, Type = module.Type, Address = 0xFF, High = (byte)0, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    /// <summary>
    /// Reads one 16-byte row at offset 0 from the given address with Type 0xFF, so no configVar is
    /// needed. The int address is cut to its low byte, e.g. 300 becomes 44.
    /// </summary>
    public static HeaderStruct GetDiscoverHeader(int address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0xFF, Address = (byte)address, High = (byte)0, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    /// <summary>
    /// One 16-byte row at offset 0 of the module; GetExportConfigHeader writes the same block.
    /// </summary>
    public static HeaderStruct GetImportConfigHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = (byte)0, Low = (byte)0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    public static HeaderStruct GetExportConfigHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = (byte)0, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    /// <summary>
    /// The only builder that sets both column counts to 0, with a single row at offset 0.
    /// </summary>
    public static HeaderStruct GetStatusHeader(byte address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.status, Type = 0xFF, Address = address, High = 0, Low = 0, ColMaxCount = 0, RowCount = 1, ColDataCount = 0 };
    }

    /// <summary>
    /// One 16-byte row per output starting at 0x00/0x10. The (byte) cast keeps only the low 8 bits
    /// of OutputCount.
    /// </summary>
    public static HeaderStruct GetImportOutputConfigHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.outputConfig, Low = (byte)MemoryLow.outputConfig, ColMaxCount = 16, ColDataCount = 16, RowCount = (byte)module.OutputCount };
    }

    public static HeaderStruct GetExportOutputConfigHeader(configVar module)
    {
      return new HeaderStruct() { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.outputConfig, Low = (byte)MemoryLow.outputConfig, ColMaxCount = 16, ColDataCount = 16, RowCount = (byte)module.OutputCount };
    }

    /// <summary>
    /// Output names use 32-byte rows starting at High 0x01, Low 0, one row per output.
    /// </summary>
    public static HeaderStruct GetImportOutputNamesHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.outputNames, Low = 0, ColMaxCount = 32, RowCount = (byte)module.OutputCount, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportOutputNamesHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.outputNames, Low = 0, ColMaxCount = 32, RowCount = (byte)module.OutputCount, ColDataCount = 32 };
    }

    /// <summary>
    /// Group names sit in the master's FirstA area at High 0xA0, with one 32-byte row per group,
    /// datas.MaxNumberOfGroups rows in all.
    /// </summary>
    public static HeaderStruct GetImportGroupNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.groupNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfGroups, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportGroupNamesHeader()
    {
      return new HeaderStruct { Code = (byte)ComHeaders.HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.groupNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfGroups, ColDataCount = 32 };
    }

    /// <summary>
    /// High 32 is the literal form of MemoryHigh.buttonsConfig. The button and master-button
    /// headers are the only ones where ColMaxCount (64) exceeds ColDataCount (32). RowCount is 0
    /// here, while GetExportButtonsConfigHeader takes its rows from the caller.
    /// </summary>
    public static HeaderStruct GetImportButtonsConfigHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = 32, Low = 0, ColMaxCount = 64, RowCount = 0, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportButtonsConfigHeader(configVar module, int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = 32, Low = 0, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    /// <summary>
    /// Names start 32 bytes after the config, at High 32, Low 32, in the same 64/32 column layout.
    /// The caller's row count is cut to a byte.
    /// </summary>
    public static HeaderStruct GetImportButtonsNamesHeader(configVar module, int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = 32, Low = 32, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportButtonsNamesHeader(configVar module, int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = 32, Low = 32, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    /// <summary>
    /// High 128 equals MemoryHigh.masterButtonsConfig (0x80), which the export variant uses by
    /// name; the address is the master's SecondA, not FirstA.
    /// </summary>
    public static HeaderStruct GetImportMasterButtonsConfigHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.SecondA, High = 128, Low = 0, ColMaxCount = 64, RowCount = 0, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportMasterButtonsConfigHeader(int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.SecondA, High = (byte)MemoryHigh.masterButtonsConfig, Low = 0, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    /// <summary>
    /// Low comes from MemoryLow.buttonsNames, which has the same value (0x20) as
    /// MemoryLow.masterButtonsNames.
    /// </summary>
    public static HeaderStruct GetImportMasterButtonsNamesHeader(int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.SecondA, High = (byte)MemoryHigh.masterButtonsNames, Low = (byte)MemoryLow.buttonsNames, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportMasterButtonsNamesHeader(int rows)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.SecondA, High = (byte)MemoryHigh.masterButtonsNames, Low = (byte)MemoryLow.buttonsNames, ColMaxCount = 64, RowCount = (byte)rows, ColDataCount = 32 };
    }

    /// <summary>
    /// Successive moods' config blocks in the master's FirstB area lie 1024 bytes apart, so High is
    /// the mood index times 4 and Low stays 0. RowCount is 0 on import; the export writes
    /// datas.MaxNumberOfActionsPerMood rows of 16 bytes.
    /// </summary>
    public static HeaderStruct GetImportMoodConfigHeader(int moodIndex)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstB, High = (byte)GetMoodMemoryHigh(moodIndex), Low = 0, ColMaxCount = 16, RowCount = 0, ColDataCount = 16 };
    }

    public static HeaderStruct GetExportMoodConfigHeader(int moodIndex)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstB, High = (byte)GetMoodMemoryHigh(moodIndex), Low = 0, ColMaxCount = 16, RowCount = (byte)datas.MaxNumberOfActionsPerMood, ColDataCount = 16 };
    }

    public static HeaderStruct GetImportMoodNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.moodsNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfMoods, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportMoodNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.moodsNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfMoods, ColDataCount = 32 };
    }

    /// <summary>
    /// Turns a mood index into the High byte of its offset: index * 1024 / 256, i.e. index * 4.
    /// Example: index 3 gives 3072 / 256 = 12 (0x0C). The byte cast wraps from index 64 on, where
    /// 64 * 4 = 256 becomes 0.
    /// </summary>
    private static byte GetMoodMemoryHigh(int moodCount)
    {
      int memory = moodCount * 1024;
      return (byte)(memory / 256);
    }



    /// <summary>
    /// Writes one 8-byte row to the module at offset 0x12/0x20.
    /// </summary>
    public static HeaderStruct GetExportMoodsSelfLearningHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.moodsSelfLearning, Low = (byte)MemoryLow.moodsSelfLearning, ColMaxCount = 8, RowCount = 1, ColDataCount = 8 };
    }
   

    /// <summary>
    /// Uses the action code with Type 0xFF and one 8-byte row at offset 0 of the given address.
    /// </summary>
    public static HeaderStruct GetActionHeader(byte address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.action, Type = 0xFF, Address = address, High = 0, Low = 0, ColMaxCount = 8, RowCount = 1, ColDataCount = 8 };
    }

    /// <summary>
    /// Reading the installed-modules area (High 0x30) uses the installationScan code rather than
    /// readData; the export writes the same area with writeData.
    /// </summary>
    public static HeaderStruct GetImportInstallationHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.installationScan, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.installedModules, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    public static HeaderStruct GetExportInstallationHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.installedModules, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    /// <summary>
    /// Program names start mid-page at High 0xCC, Low 0x80, one 32-byte row per program group.
    /// </summary>
    public static HeaderStruct GetImportProgNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.progNames, Low = (byte)MemoryLow.progNames, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfProgramGroups, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportProgNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.progNames, Low = (byte)MemoryLow.progNames, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfProgramGroups, ColDataCount = 32 };
    }


    /// <summary>
    /// Import leaves RowCount 0; the export sets it to datas.MaxNumberOfPrograms 32-byte rows at
    /// High 0x60.
    /// </summary>
    public static HeaderStruct GetImportProgConfigHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.progConfig, Low = 0, ColMaxCount = 32, RowCount = 0, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportProgConfigHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.progConfig, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfPrograms, ColDataCount = 32 };
    }


    /// <summary>
    /// One 32-byte name row for each of datas.MaxNumberOfTempSferen entries, at High 0xE0 of the
    /// master's FirstA area.
    /// </summary>
    public static HeaderStruct GetImportTempsfeerNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.TempsfeerNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfTempSferen, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportTempsfeerNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.TempsfeerNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfTempSferen, ColDataCount = 32 };
    }


    /// <summary>
    /// Ambiance headers target the given address directly with Type 0xFF. This one reads one
    /// 16-byte row at High 0x30, the same offset the master installation headers use.
    /// </summary>
    public static HeaderStruct GetAmbianceImportInstallationHeader(byte address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = (byte)0xFF, Address = address, High = (byte)MemoryHigh.installedModules, Low = 0, ColMaxCount = 16, RowCount = 1, ColDataCount = 16 };
    }

    /// <summary>
    /// RowCount is 0 here, unlike the ambiance mood-name header, which sets it to
    /// datas.MaxNumberOfMoodsAmbiance.
    /// </summary>
    public static HeaderStruct GetAmbianceImportGroupNamesHeader(byte address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = (byte)0xFF, Address = address, High = (byte)MemoryHigh.ambianceGroupNames, Low = 0, ColMaxCount = 32, RowCount = 0, ColDataCount = 32 };
    }

    public static HeaderStruct GetAmbianceImportMoodNamesHeader(byte address)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = (byte)0xFF, Address = address, High = (byte)MemoryHigh.ambianceMoodsNames, Low = 0, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfMoodsAmbiance, ColDataCount = 32 };
    }

    /// <summary>
    /// Same layout as GetImportMoodConfigHeader, but sent to the given address with Type 0xFF and
    /// an offset from GetAmbianceMoodMemoryHigh.
    /// </summary>
    public static HeaderStruct GetAmbianceImportMoodConfigHeader(byte address,int moodIndex)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = (byte)0xFF, Address = address, High = (byte)GetAmbianceMoodMemoryHigh(moodIndex), Low = 0, ColMaxCount = 16, RowCount = 0, ColDataCount = 16 };
    }


    /// <summary>
    /// Ambiance moods start 16384 bytes in, so High is 64 + index * 4. Example: index 2 gives
    /// (16384 + 2048) / 256 = 72 (0x48). The byte cast wraps from index 48 on, where 64 + 192 = 256
    /// becomes 0.
    /// </summary>
    private static byte GetAmbianceMoodMemoryHigh(int moodCount)
    {
      int memory = 16384 + (moodCount * 1024);
      return (byte)(memory / 256);
    }

    /// <summary>
    /// Conditions use one 32-byte row each: config at 0x20/0x00 and names at 0x40/0x00, both sized
    /// by datas.MaxNumberOfConditions.
    /// </summary>
    public static HeaderStruct GetImportConditionConfigHeader() 
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.conditionConfig, Low = (byte)MemoryLow.conditionConfig, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfConditions, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportConditionConfigHeader() 
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.conditionConfig, Low = (byte)MemoryLow.conditionConfig, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfConditions, ColDataCount = 32 };
    }

    public static HeaderStruct GetImportConditionNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.conditionNames, Low = (byte)MemoryLow.conditionNames, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfConditions, ColDataCount = 32 };
    }

    public static HeaderStruct GetExportConditionNamesHeader()
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = 0x20, Address = (byte)MasterEeprom.FirstA, High = (byte)MemoryHigh.conditionNames, Low = (byte)MemoryLow.conditionNames, ColMaxCount = 32, RowCount = (byte)datas.MaxNumberOfConditions, ColDataCount = 32 };
    }

    /// <summary>
    /// A module's input actions take datas.MaxNumberOfInputActions 16-byte rows per output, so
    /// RowCount is their product. The byte cast keeps only the low 8 bits, so a product of 300
    /// would be sent as 44.
    /// </summary>
    public static HeaderStruct GetImportInputActionsHeader(configVar module)
    {
      return new HeaderStruct { Code = (byte)HeaderCodes.readData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.inputActions, Low = (byte)MemoryLow.inputActions, ColMaxCount = 16, ColDataCount = 16, RowCount = (byte)(datas.MaxNumberOfInputActions * module.OutputCount) };
    }

    public static HeaderStruct GetExportInputActionsHeader(configVar module)
    {
        return new HeaderStruct { Code = (byte)HeaderCodes.writeData, Type = module.Type, Address = module.Adres, High = (byte)MemoryHigh.inputActions, Low = (byte)MemoryLow.inputActions, ColMaxCount = 16, ColDataCount = 16, RowCount = (byte)(datas.MaxNumberOfInputActions * module.OutputCount) };
    }
  }
}
