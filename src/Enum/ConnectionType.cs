namespace ElveTra.Enum
{
    /// <summary>
    /// Transport that carries requests to the power unit.
    /// </summary>
    internal enum ConnectionType
    {
        TCP,
        RS232
    }
}
