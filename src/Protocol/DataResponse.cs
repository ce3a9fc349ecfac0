namespace ElveTra.Protocol
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ElveTra.Enum;

    /// <summary>
    /// Command response class
    /// </summary>
    internal class DataResponse
    {
        #region Constants

        /// <summary>
        /// Layout: "~00", type char at 3, three length digits at 4-6, command or data from 7. For
        /// "~00D005abcde": type 'D', length 5, data "abcde".
        /// </summary>
        private const string DATA_HEADER = "~00";
        private const int DATA_START = 7;
        private const int COMMAND_START = 7;
        private const int COMMAND_LENGTH = 3;
        private const int LENGTH_START = 4;
        private const int LENGTH_LENGTH = 3;
        private const int TYPE_INDEX = 3;

        #endregion

        /// <summary>
        /// Message received from the device
        /// </summary>
        /// <param name="msg"></param>
        public DataResponse(string msg)
        {
            // Null or header-less messages leave every property at its default.
            if (msg != null && msg.StartsWith(DATA_HEADER))
            {
                RequestType = GetRequestType(msg);
                RequestCommand = GetCommand(msg);

                // The header found only at index 0 means no reply follows the request, so
                // ResponseType keeps its default and Data stays null.
                if (msg.LastIndexOf(DATA_HEADER) <= 0) return;

                // The reply is parsed from the last "~00", so a payload that itself contains "~00"
                // moves the parse start to that point.
                var response = msg.Substring(msg.LastIndexOf(DATA_HEADER));

                if (response.StartsWith(DATA_HEADER))
                {
                    ResponseType = GetResponseType(response);
                    var length = GetLength(response);
                    Data = GetData(response, length);
                }
            }
        }

        /// <summary>
        /// Gets the data message
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string GetData(string msg, int length)
        {
            // Null when the message is shorter than the declared length; characters past that
            // length are ignored.
            return msg.Length >= length + DATA_START ? msg.Substring(DATA_START, length) : null;
        }

        /// <summary>
        /// Gets the command from the pass through message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private CommandId GetCommand(string msg)
        {
            var command = string.Empty;
            if (msg.Length >= COMMAND_START + COMMAND_LENGTH)
                command = msg.Substring(COMMAND_START, COMMAND_LENGTH);

            var cmd = ProtocolUtil.CommandMap.FirstOrDefault(kvp => kvp.Value == command);
            
            // A real match always has a non-null Value, because command is never null, so a
            // default pair means no entry matched.
            return cmd.Equals(default(KeyValuePair<CommandId, string>)) ? CommandId.Unknown : cmd.Key;
        }

        /// <summary>
        /// Gets the data length from the pass through message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private int GetLength(string msg)
        {
            if (msg.Length >= LENGTH_START + LENGTH_LENGTH)
                try
                {
                    // Non-numeric digits give 0, which yields an empty Data when the reply has at
                    // least 7 characters.
                    return short.Parse(msg.Substring(LENGTH_START, LENGTH_LENGTH));
                }
                catch
                {
                    return 0;
                }
            else
                return 0;
        }

        /// <summary>
        /// Gets the response type of the pass through message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private ResponseType GetResponseType(string msg)
        {
            if (msg.Length < TYPE_INDEX + 1) return ResponseType.Unknown;

            switch (msg[TYPE_INDEX])
            {
                case 'R':
                    return ResponseType.Rejected;
                case 'A':
                    return ResponseType.Accepted;
                case 'D':
                    return ResponseType.Data;
            }
            return ResponseType.Unknown;
        }

        /// <summary>
        /// Gets the request type of the pass through message
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private RequestType GetRequestType(string msg)
        {
            if (msg.Length < TYPE_INDEX + 1) return RequestType.Unknown;

            // Index 3 of the request holds 'S' or 'P'; the same index of the reply holds 'R', 'A'
            // or 'D'.
            switch (msg[TYPE_INDEX])
            {
                case 'S':
                    return RequestType.Set;
                case 'P':
                    return RequestType.Poll;
            }

            return RequestType.Unknown;
        }

        /// <summary>
        /// Type of response sent by the device
        /// </summary>
        public ResponseType ResponseType { get; private set; }

        /// <summary>
        /// Type of request that caused this response
        /// </summary>
        public RequestType RequestType { get; private set; }

        /// <summary>
        /// The data in the response
        /// </summary>
        public string Data { get; private set; }

        /// <summary>
        /// Command id of this response
        /// </summary>
        public CommandId RequestCommand { get; private set; }
    }
}
