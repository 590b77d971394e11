namespace MaxTool
{
    /// <summary>
    /// Device codes of the database's device columns; 7 is this controller, as the wizard writes.
    /// </summary>
    public enum deviceEnum
    {
        Welvarel_PRO = 7
    }
}
