namespace ElveTra.Enum
{
    /// <summary>
    /// Commands of the power unit; ProtocolUtil.CommandMap gives each its protocol string.
    /// </summary>
    internal enum CommandId
    {
        Unknown,
        Heartbeat,
        SerialNum,
        Version,
        Model,
        MacAddress,
        OutputState,
        InputState,
        BatteryState,
        BatteryReplacement,
        AlarmState,
        OutletCount,
        OutletStatus,
        SetRelayOn,
        SetRelayOff,
        SetRelayCycle,
        OutletName,
        Restart,
        Buzzer,
        BuzzerAlarm
    }
}
