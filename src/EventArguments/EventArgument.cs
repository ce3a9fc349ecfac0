/*
 * Two event-argument types each carry one protocol payload, output state or battery state, to
 * event subscribers; their parameterless constructors supply a freshly constructed empty payload
 * rather than null.
 */
using CCI.SimplSharp.Library.Components.EventArguments;


namespace ElveTra.EventArguments
{
    #region Protocol Response

    public class OutputStateEventArgs : GenericEventArgs<Protocol.OutputState>
    {
        public OutputStateEventArgs()
            : base(new Protocol.OutputState()) { }

        public OutputStateEventArgs(Protocol.OutputState Payload)
            : base(Payload)
        { }
    }

    public class BatteryStateEventArgs : GenericEventArgs<Protocol.BatteryState>
    {
        public BatteryStateEventArgs()
            : base(new Protocol.BatteryState()) { }

        public BatteryStateEventArgs(Protocol.BatteryState Payload)
            : base(Payload)
        { }
    }
    #endregion
}
