/*
 * Defines the command processor contract: it processes DataRequest messages and listens to both
 * TCP and RS-232 transports, reporting its connection type and polling switches.
 */
using System;
using CCI.SimplSharp.Library.Comm.Common;
using CCI.SimplSharp.Library.Comm.Model;
using CCI.SimplSharp.Library.Components.Common;
using ElveTra.Enum;
using ElveTra.Protocol;
using ElveTra.Transports;

namespace ElveTra.Interfaces 
{
	internal interface INexsysCommandProcessor : ICommUtil<MessagePackage<DataRequest>>, IProcessor<DataRequest>, ITCPTransportListener, IRS232Listener, IDisposable 
	{
        ConnectionType GetConnectionType();

        /// <summary>
        /// Nullable, so an implementation may report no count.
        /// </summary>
        ushort? OutletCount { get; }
        bool PollingOutletsEnabled { get; }
        bool PollingAlarmEnabled { get; }
        bool PollingDeviceInfoEnabled { get; }
	}
}
