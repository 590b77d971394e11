namespace MaxTool.Classes
{
    /// <summary>
    /// Column positions of the outputs grid on the modules screen, in the order UCConfig adds them.
    /// </summary>
    public enum outputVarLocation
    {
        Nr = 0,
        Description = 1,
        Group = 2,
        space = 3,
        on = 4,
        off = 5,
        space2 = 6,
        pro = 7,
        globalName = 8,
        icon = 9,
        image = 10
    }
}
