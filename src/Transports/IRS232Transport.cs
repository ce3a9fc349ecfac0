/*
 * RS-232 transport that also accepts string messages coming from the device.
 */
using System;

namespace ElveTra.Transports
{
	internal interface IRS232Transport : ITransport, IDisposable
	{
		void FromDevice(string Msg);
	}
}
