namespace MaxTool
{
    /// <summary>
    /// Type codes of the non-module action targets, the same values as datas.ModuleTypes.
    /// </summary>
    public enum actionEnum
    {
        Sfeer = 12,
        Programma = 14,
        Audio = 15,
        TempSfeer = 19,
        Thermostaat = 20,
        Regime = 21,
        AnalogeMaxIngang = 22
    }
}
