/*
 * Checks the request text that ProtocolUtil builds against the DataRequest layout. Checks how
 * DataResponse splits a request followed by its reply into request type, command, reply type and
 * data. Also pins GetState's zero fallback and where GetValueDecimal puts the point.
 */
using ElveTra.Enum;
using ElveTra.Protocol;
using Xunit;

namespace ElveTra.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void PollRequestRoundTripsThroughDataResponse()
        {
            var request = ProtocolUtil.BuildOutputStateRequest(ConnectionType.TCP);
            // "STO" is three characters, so the length field reads 003 after "~00" and the poll
            // letter P.
            Assert.Equal("~00P003STO", request.Message);
            Assert.Equal("~00P004SOL2", ProtocolUtil.BuildOutletRelayStateRequest(ConnectionType.RS232, "2").Message);

            // The reply follows the request text directly; D marks data, and 005 matches the five
            // characters of "abcde".
            var response = new DataResponse(request.Message + "~00D005abcde");
            Assert.Equal(RequestType.Poll, response.RequestType);
            Assert.Equal(request.CommandId, response.RequestCommand);
            Assert.Equal(ResponseType.Data, response.ResponseType);
            Assert.Equal("abcde", response.Data);
        }

        [Fact]
        public void SetRequestsCarryTheirData()
        {
            Assert.Equal("~00S006RON3;1", ProtocolUtil.BuildOutletRelayOnRequest(ConnectionType.TCP, "3").Message);
            // The body "RSC3;1;6" is eight characters, so the length field is 008; the 5 passed in
            // is expected to appear as 6.
            Assert.Equal("~00S008RSC3;1;6", ProtocolUtil.BuildOutletRelayCycleRequest(ConnectionType.TCP, "3", 5).Message);
            Assert.Equal("~00S009OLN3;Lamp", ProtocolUtil.BuildOutletSetNameRequest(ConnectionType.TCP, "3", "Lamp").Message);
            Assert.Equal("~00S004BUZ1", ProtocolUtil.BuildBuzzerAlarmRequest(ConnectionType.TCP, 1).Message);
        }

        /// <summary>
        /// Without a leading "~00", nothing is recognized. A declared length of 9 against three
        /// data characters expects null data, while a non-numeric length expects empty data.
        /// </summary>
        [Theory]
        [InlineData("P003STO~00D005abcde", "Unknown", "Unknown", "Unknown", null)]
        [InlineData("~00P003STB", "Poll", "BatteryState", "Unknown", null)]
        [InlineData("~00S006RON3;1~00R000", "Set", "SetRelayOn", "Rejected", "")]
        [InlineData("~00S006ROF3;1~00A000", "Set", "SetRelayOff", "Accepted", "")]
        [InlineData("~00P003XYZ~00D001a", "Poll", "Unknown", "Data", "a")]
        [InlineData("~00P003STB~00D009abc", "Poll", "BatteryState", "Data", null)]
        [InlineData("~00P003STB~00Dx05abcde", "Poll", "BatteryState", "Data", "")]
        public void DataResponseParsesEachBranch(string msg, string requestType, string command, string responseType, string data)
        {
            var response = new DataResponse(msg);
            Assert.Equal(requestType, response.RequestType.ToString());
            Assert.Equal(command, response.RequestCommand.ToString());
            Assert.Equal(responseType, response.ResponseType.ToString());
            Assert.Equal(data, response.Data);
        }

        [Theory]
        [InlineData("42", 42)]
        [InlineData("x", 0)]
        public void GetStateParsesNumbersAndGivesZeroOnBadInput(string value, int expected)
        {
            Assert.Equal(expected, ProtocolUtil.GetState(value));
        }

        /// <summary>
        /// "1234" gives "123.4" and "5" gives "0.5", so the point goes before the last digit, with
        /// a leading zero when only one digit exists.
        /// </summary>
        [Theory]
        [InlineData("1234", "123.4")]
        [InlineData("5", "0.5")]
        [InlineData("", "")]
        public void GetValueDecimalInsertsThePoint(string value, string expected)
        {
            Assert.Equal(expected, ProtocolUtil.GetValueDecimal(value));
        }
    }
}
