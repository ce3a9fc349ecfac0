/*
 * TCP transport adding address setup, connect, disconnect and a connection-state query.
 */
using ElveTra.Transports;

namespace ElveTra.Transports
{
	internal interface ITCPTransport : ITransport 
	{
		void SetIPAddress(string IPAddress);

        void Connect();

        void Disconnect();

		bool IsConnected();
	}
}
