namespace ElveTra.Protocol
{
    /// <summary>
    /// Battery state of the power unit, carried by BatteryStateEventArgs.
    /// </summary>
    public class BatteryState
    {
    }
}
