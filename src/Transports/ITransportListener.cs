/*
 * Callback through which a transport hands received raw bytes to its listener.
 */
namespace ElveTra.Transports
{
	internal interface ITransportListener
	{
		void DataReceived(byte[] Data, int ByteCount);
	}
}
