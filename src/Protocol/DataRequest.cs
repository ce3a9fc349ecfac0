using ElveTra.Enum;

namespace ElveTra.Protocol
{
    /// <summary>
    /// A request to the power unit, built by ProtocolUtil.
    /// </summary>
    internal class DataRequest
    {
        #region Constants

        /// <summary>
        /// Layout read by DataResponse: "~00", 'S' or 'P', three length digits of command plus
        /// data, the command, then the data.
        /// </summary>
        private const string DATA_HEADER = "~00";

        #endregion

        public DataRequest(ConnectionType connectionType, RequestType requestType, CommandId commandId, string command)
            : this(connectionType, requestType, commandId, command, string.Empty)
        { }

        public DataRequest(ConnectionType connectionType, RequestType requestType, CommandId commandId, string command, string data)
        {
            ConnectionType = connectionType;
            RequestType = requestType;
            CommandId = commandId;
            var body = command + data;
            Message = string.Format("{0}{1}{2:000}{3}", DATA_HEADER, requestType == RequestType.Set ? 'S' : 'P', body.Length, body);
        }

        /// <summary>
        /// Transport the request is sent over
        /// </summary>
        public ConnectionType ConnectionType { get; }

        /// <summary>
        /// Set or poll
        /// </summary>
        public RequestType RequestType { get; }

        /// <summary>
        /// Command id of this request
        /// </summary>
        public CommandId CommandId { get; }

        /// <summary>
        /// The text sent to the unit
        /// </summary>
        public string Message { get; }
    }
}
