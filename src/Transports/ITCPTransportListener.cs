/*
 * TCP listener that also receives connection state changes and error text.
 */
using ElveTra.Transports;

namespace ElveTra.Transports
{
	internal interface ITCPTransportListener : ITransportListener
	{
        void ConnectStatusChange(bool State);

		void Error(string ErrorMessage);
	}
}
