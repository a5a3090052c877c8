using System;
using System.IO;
using System.Reflection;
using Meter;
using Xunit;

namespace DorneVo.Tests
{
    // Starts the meter stand-in once on 127.0.0.1:502, the port API.cs uses, for every test that
    // talks to it.
    public class MeterFixture : IDisposable
    {
        public readonly MeterStandIn Meter = new MeterStandIn();

        public MeterFixture()
        {
            Meter.Load(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meter.txt")));
            Meter.Serve(502);
        }

        public void Dispose()
        {
            Ui.Close();
            Meter.Stop();
        }
    }

    [CollectionDefinition("Meter")]
    public class MeterCollection : ICollectionFixture<MeterFixture>
    {
    }

    [Collection("Meter")]
    public class MeterLinkTests
    {
        public MeterLinkTests(MeterFixture fixture)
        {
            Parameter.ConnectModeCOM = false;
            Parameter.Meter_IPAddress = "127.0.0.1";
            Parameter.Meter_Station = 1;
        }

        [Fact]
        public void NModbusWritesReadsAndReadsADataLogRecordOverTcp()
        {
            // Function 6 writes 250 to 0x0500. Function 16 writes two words to 0x0502 and 0x0503,
            // which are read back below.
            API.nModbus(1, 6, 0x0500, new ushort[] { 250 });
            API.nModbus(1, 16, 0x0502, new ushort[] { 1, 0x1805 });
            // For function 3 the data array gives the count, so 4 reads 0x0500 through 0x0503,
            // with the unwritten 0x0501 reading as 0.
            Assert.Equal(new ushort[] { 250, 0, 1, 0x1805 }, API.nModbus(1, 3, 0x0500, new ushort[] { 4 }));
            // A record starts with its date and time bytes.
            ushort[] log = API.nModbus(1, 0xFE, 0x0800, new ushort[] { 1 });
            Assert.Equal(new ushort[] { 0x1805, 0x0F0A, 0x0000 }, new ArraySegment<ushort>(log, 0, 3));

            // A refused request throws its error, and its connection is closed.
            Exception refused = Assert.Throws<Exception>(() => API.nModbus(1, 3, 0xFFFF, new ushort[] { 2 }));
            Assert.Contains("ModbusTCP Exception Code", refused.Message);
            // After the exception, the shared TCP client must no longer be connected.
            Assert.False(Parameter.mytcpClient.Connected);
        }

        [Fact]
        public void HexDecodersKeepTheMeterRules()
        {
            Assert.Equal(1.0, API.Hex2Float("3F800000"));
            Assert.True(double.IsNaN(API.Hex2Float("ffffffff")));
            // The first word is the high word, so 0xFFFF and 0xFFFE form 0xFFFFFFFE, which is -2
            // as a signed value.
            Assert.Equal(-2, API.UShort2Int(0xFFFF, 0xFFFE));
            // All ones is returned as NaN, not as -1.
            Assert.True(double.IsNaN(API.UShort2Int(0xFFFF, 0xFFFF)));
            // 0x0001 as the high word and 0xE240 as the low word make 0x0001E240, which is 123456.
            Assert.Equal(123456, API.UShort2UInt(0x0001, 0xE240));
        }

        [Fact]
        public void DateAndTimeDecodersKeepTheirMarkers()
        {
            Assert.Equal("2024/05/15", API.UShort2Date(0x1805, 0x000F));
            // Here the day 0x0F is in the second word's high byte, and the weekday 04 is in its
            // low byte.
            Assert.Equal("2024/05/15", API.UShort2DateWithWeek(0x1805, 0x0F04));
            // All zeros and the FFFF/FF pattern both decode to the same fixed date, 1999/01/01.
            Assert.Equal("1999/01/01", API.Hex2Date("00000000", false));
            Assert.Equal("1999/01/01", API.Hex2Date("FFFF00FF", false));
            // Month 0x0D is 13, and day 0x20 is 32, so both dates are out of range and give Error.
            Assert.Equal("Error", API.Hex2Date("180D000F", false));
            Assert.Equal("Error", API.Hex2Date("18050020", false));

            Assert.Equal("10:30:45", API.UShort2Time(0x0A1E, 0x002D));
            Assert.Equal("NaN", API.Hex2Time("FFFFFFFF"));
            // Hour 0x19 is 25, and 0x3D is 61 in the minute or second field, so each of these
            // times is out of range and gives Error.
            Assert.Equal("Error", API.Hex2Time("190A0000"));
            Assert.Equal("Error", API.Hex2Time("0A3D0000"));
            Assert.Equal("Error", API.Hex2Time("0A0A003D"));
        }

        [Fact]
        public void DataLogRequestCrcIsLowByteFirst()
        {
            // CRC_16_IBM is private and static, so it is found by reflection and called with a
            // null target.
            MethodInfo crc = typeof(API).GetMethod("CRC_16_IBM", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal("EBBE", crc.Invoke(null, new object[] { "01FE08000001" }));
            // The request is taken as a hex string, and the result puts the CRC's low byte first,
            // which is the order Modbus RTU frames send it.
            Assert.Equal("C5CD", crc.Invoke(null, new object[] { "01030000000A" }));
        }
    }
}
