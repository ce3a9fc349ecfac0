using System;
using ElveTra.Enum;
using ElveTra.Protocol;

namespace ElveTra.Example
{
    /// <summary>
    /// Prints two requests built by ProtocolUtil, then what DataResponse parses from each argument.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine(ProtocolUtil.BuildBatteryStateRequest(ConnectionType.RS232).Message);
            Console.WriteLine(ProtocolUtil.BuildOutletRelayOnRequest(ConnectionType.TCP, "3").Message);

            foreach (var arg in args)
            {
                var response = new DataResponse(arg);
                Console.WriteLine("{0} {1} {2} {3}", response.RequestType, response.RequestCommand, response.ResponseType, response.Data);
            }
        }
    }
}
