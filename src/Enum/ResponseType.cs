namespace ElveTra.Enum
{
    /// <summary>
    /// Kind of reply: 'R' rejected, 'A' accepted, 'D' data.
    /// </summary>
    internal enum ResponseType
    {
        Unknown,
        Rejected,
        Accepted,
        Data
    }
}
