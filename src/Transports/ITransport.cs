/*
 * Common transport contract: configure it with a listener and credentials, then send raw bytes.
 */
using System;

namespace ElveTra.Transports
{
    internal interface ITransport : IDisposable
    {
        void Configure(ITransportListener Listener, string Username, string Password);

        void SendMessage(byte[] Msg);

        void SendMessage(byte[] Msg, int ByteCount);
    }
}
