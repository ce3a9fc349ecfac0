/*
 * Receives string messages bound for the device over an RS-232 link.
 */
namespace ElveTra.Transports
{
	internal interface IRS232Listener
	{
		void ToDevice(string msg);
	}
}
