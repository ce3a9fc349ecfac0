namespace ElveTra.Enum
{
    /// <summary>
    /// Kind of request: 'S' sets a value on the unit, 'P' polls one.
    /// </summary>
    internal enum RequestType
    {
        Unknown,
        Set,
        Poll
    }
}
