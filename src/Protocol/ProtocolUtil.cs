/*
 * Builds the request objects for a text command protocol and parses the values that come back.
 * Each builder looks up its three-letter command code in one shared table and pairs it with a
 * connection type, a request kind (Poll for queries, Set for changes) and, where needed, a
 * semicolon-separated argument string. Two helpers turn response fields into numbers: one into a
 * ushort state, one into a string with one implied decimal place.
 */
using System;
using System.Collections.Generic;
using ElveTra.Enum;

namespace ElveTra.Protocol
{
    internal static class ProtocolUtil
    {
        #region Protocol Strings

        /// <summary>
        /// Maps each CommandId to the code sent on the wire; indexing it with an id that has no
        /// entry throws KeyNotFoundException, so a new CommandId needs a row here before any
        /// builder uses it.
        /// </summary>
        internal static Dictionary<CommandId, string> CommandMap = new Dictionary<CommandId, string>()
        {
            { CommandId.Heartbeat, "MNU" },
            { CommandId.SerialNum, "SER" },
            { CommandId.Version, "VER" },
            { CommandId.Model, "MOD" },
            { CommandId.MacAddress, "NET" },
            { CommandId.OutputState, "STO" },
            { CommandId.InputState, "STI" },
            { CommandId.BatteryState, "STB" },
            { CommandId.BatteryReplacement, "BRD" },
            { CommandId.AlarmState, "STA" },
            { CommandId.OutletCount, "LET" },
            { CommandId.OutletStatus, "SOL" },
            { CommandId.SetRelayOn, "RON" },
            { CommandId.SetRelayOff, "ROF" },
            { CommandId.SetRelayCycle, "RSC" },
            { CommandId.OutletName, "OLN" },
            { CommandId.Restart, "SDR" },
            { CommandId.Buzzer, "EDB" },
            { CommandId.BuzzerAlarm, "BUZ" }
        };

        #endregion

        #region Commands

        internal static DataRequest BuildHeartbeat(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.Heartbeat, CommandMap[CommandId.Heartbeat]);
        }

        internal static DataRequest BuildSerialRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.SerialNum, CommandMap[CommandId.SerialNum]);
        }

        internal static DataRequest BuildVersionRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.Version, CommandMap[CommandId.Version]);
        }

        internal static DataRequest BuildModelRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.Model, CommandMap[CommandId.Model]);
        }

        internal static DataRequest BuildMacRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.MacAddress, CommandMap[CommandId.MacAddress]);
        }

        internal static DataRequest BuildOutputStateRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.OutputState, CommandMap[CommandId.OutputState]);
        }

        internal static DataRequest BuildInputStateRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.InputState, CommandMap[CommandId.InputState]);
        }

        internal static DataRequest BuildBatteryStateRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.BatteryState, CommandMap[CommandId.BatteryState]);
        }

        internal static DataRequest BuildBatteryReplacementRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.BatteryReplacement, CommandMap[CommandId.BatteryReplacement]);
        }

        internal static DataRequest BuildAlarmStateRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.AlarmState, CommandMap[CommandId.AlarmState]);
        }

        internal static DataRequest BuildOutletCountRequest(ConnectionType connectionType)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.OutletCount, CommandMap[CommandId.OutletCount]);
        }

        /// <summary>
        /// The outlet identifier is passed through as the only argument, without validation or
        /// formatting.
        /// </summary>
        internal static DataRequest BuildOutletRelayStateRequest(ConnectionType connectionType, string outlet)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.OutletStatus, CommandMap[CommandId.OutletStatus], outlet);
        }

        /// <summary>
        /// The argument is the outlet followed by a fixed 1, so outlet "3" gives "3;1".
        /// </summary>
        internal static DataRequest BuildOutletRelayOnRequest(ConnectionType connectionType, string outlet)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.SetRelayOn, CommandMap[CommandId.SetRelayOn], string.Format("{0};{1}", outlet, 1));
        }

        /// <summary>
        /// Uses the same "outlet;1" argument shape as the relay-on request; only the command code
        /// differs.
        /// </summary>
        internal static DataRequest BuildOutletRelayOffRequest(ConnectionType connectionType, string outlet)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.SetRelayOff, CommandMap[CommandId.SetRelayOff], string.Format("{0};{1}", outlet, 1));
        }

        /// <summary>
        /// The ushort time is promoted to int before adding 1, so it cannot wrap: outlet "2" with
        /// time 5 gives "2;1;6", and time 65535 gives 65536.
        /// </summary>
        internal static DataRequest BuildOutletRelayCycleRequest(ConnectionType connectionType, string outlet, ushort time)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.SetRelayCycle, CommandMap[CommandId.SetRelayCycle], string.Format("{0};1;{1}", outlet, time + 1));
        }

        /// <summary>
        /// Shares the OutletName code with the set-name request; only the Poll kind and the
        /// argument without a name tell them apart.
        /// </summary>
        internal static DataRequest BuildOutletGetNameRequest(ConnectionType connectionType, string outlet)
        {
            return new DataRequest(connectionType, RequestType.Poll, CommandId.OutletName, CommandMap[CommandId.OutletName], outlet);
        }

        /// <summary>
        /// The name is inserted as given, so a name containing ';' adds extra fields to the
        /// argument string.
        /// </summary>
        internal static DataRequest BuildOutletSetNameRequest(ConnectionType connectionType, string outlet, string name)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.OutletName, CommandMap[CommandId.OutletName], string.Format("{0};{1}", outlet, name));
        }

        internal static DataRequest BuildUPSRestartRequest(ConnectionType connectionType, ushort time)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.Restart, CommandMap[CommandId.Restart], string.Format("{0}", time));
        }

        internal static DataRequest BuildBuzzerEnableRequest(ConnectionType connectionType, ushort state)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.Buzzer, CommandMap[CommandId.Buzzer], string.Format("{0}", state));
        }

        internal static DataRequest BuildBuzzerAlarmRequest(ConnectionType connectionType, ushort state)
        {
            return new DataRequest(connectionType, RequestType.Set, CommandId.BuzzerAlarm, CommandMap[CommandId.BuzzerAlarm], string.Format("{0}", state));
        }

        /// <summary>
        /// Any text that ushort.Parse rejects (empty, non-numeric, negative or above 65535) yields
        /// 0, so a failed parse cannot be told apart from a real zero state.
        /// </summary>
        internal static ushort GetState(string value)
        {
            try
            {
                return ushort.Parse(value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Treats the last digit as tenths: "1234" becomes "123.4" and "5" becomes "0.5"; an empty
        /// input is returned unchanged.
        /// </summary>
        internal static string GetValueDecimal(string value)
        {
            if (value == string.Empty)
            {
                return string.Empty;
            }
            // Input of two or more characters gets a point inserted before its last character
            // ("12" becomes "1.2"); a single character gets a "0." prefix instead.
            if (value.Length >= 2)
                value = value.Insert(value.Length - 1, ".");
            else
                value = string.Format("0.{0}", value);

            return value;
        }
        #endregion
    }
}
