namespace ElveTra.Protocol
{
    /// <summary>
    /// Output state of the power unit, carried by OutputStateEventArgs.
    /// </summary>
    public class OutputState
    {
    }
}
