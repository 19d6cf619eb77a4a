/*
 * Checks the static helpers of the COM library without a bus. It covers address and hex
 * conversion, HRESULT text, the byte order of group object values, fault lists for each device
 * type, and the two log writers. Only the logging tests touch the file system: one uses a fresh
 * temporary folder that it deletes, the other uses the fixed folder that TXTLogOperation writes
 * to.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using COM;
using Xunit;
using static COM.Enumerations;

namespace Tests
{
    /// <summary>
    /// The public helpers of COM that the jobs rest on.
    /// </summary>
    public class ComTests
    {
        [Fact]
        public void PhysicalAddressConvertsBothWays()
        {
            // An individual address packs area, line and device into 4, 4 and 8 bits, so 1.1.5 is
            // 1·4096 + 1·256 + 5 = 4357, and 0xffff unpacks to 15.15.255.
            Assert.Equal(4357, new PhysicalAddress("1.1.5").Address);
            Assert.Equal("1.1.5", new PhysicalAddress(4357).ToString());
            Assert.Equal("15.15.255", PhysicalAddress.ToString(0xffff));
            // A part that is not a number does not throw; the whole address falls back to 0.0.0.
            Assert.Equal("0.0.0", new PhysicalAddress("1.x.5").ToString());
        }

        [Fact]
        public void HexConversions()
        {
            Assert.Equal(new byte[] { 0x19, 0xa4 }, GeneralFunctions.StringToByteArray("0x19 0xA4"));
            // Every token needs the 0x prefix, and one bare token makes the whole parse return
            // null rather than a partial array.
            Assert.Null(GeneralFunctions.StringToByteArray("0x19 A4"));
            // ToHex pads to two uppercase digits, while FromHex takes a value with or without the
            // prefix and in either case.
            Assert.Equal("0x05", GeneralFunctions.ToHex(5));
            Assert.Equal("0x1A", GeneralFunctions.ToHex(26));
            Assert.Equal(26, GeneralFunctions.FromHex("0x1A"));
            Assert.Equal(26, GeneralFunctions.FromHex("1a"));
        }

        [Fact]
        public void FalconHResultsAreInterpreted()
        {
            Assert.Equal("Device does not exist", InterpretationOfGeneralCatchError.InterpretFanconHResult("0xC0042A0B"));
            // A code with no known text yields this fixed string instead of an exception.
            Assert.Equal("Hresult : NULL", InterpretationOfGeneralCatchError.InterpretFanconHResult("0xC0042A09"));
        }

        [Fact]
        public void CreateByLongPutsTheLowByteFirst()
        {
            // 1000 is 0x03E8, so the bytes come out as 0xE8 (232) then 0x03, low byte first.
            Assert.Equal(new byte[] { 232, 3 }, GroupObjectValue.CreateByLong(1000).GetAsByteArray());
        }

        [Fact]
        public void FaultListFollowsTheDeviceType()
        {
            DaliDeviceType[] types = { DaliDeviceType.DaliBallast, DaliDeviceType.DaliECK, DaliDeviceType.LvHalogen, DaliDeviceType.DaliLed,
                DaliDeviceType.DaliMultiSensor, DaliDeviceType.DaliMSensor, DaliDeviceType.Uncertain };

            // The number of fault entries follows the device type alone; Uncertain gets an empty
            // list.
            Assert.Equal(new[] { 4, 14, 4, 11, 2, 2, 0 }, types.Select(type => new DaliDeviceInformation(0, type, "").daliDeviceFaultList.Count));
            Assert.Equal(FaultType.Lamp_Fault, new DaliDeviceInformation(0, DaliDeviceType.DaliECK, "").daliDeviceFaultList[0].faultType);
        }

        [Fact]
        public void LogErrorWritesNameParametersAndException()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            Exception thrown;
            try
            {
                // The braces in this message must come through literally in the log.
                throw new InvalidOperationException("boom {x}");
            }
            catch (Exception ex)
            {
                thrown = ex;
            }
            // Thrown and caught in one compiled lambda: a single frame without debug symbols.
            ParameterExpression caught = Expression.Variable(typeof(Exception));
            Func<Exception> unsymbolled = Expression.Lambda<Func<Exception>>(Expression.TryCatch(
                Expression.Throw(Expression.New(typeof(InvalidOperationException).GetConstructor(new[] { typeof(string) }), Expression.Constant("no symbols")), typeof(Exception)),
                Expression.Catch(caught, caught))).Compile();

            new GeneralFunctions().LogError(folder, typeof(GeneralFunctions).GetMethod("ToHex"), thrown, 26);
            new GeneralFunctions().LogError(folder, typeof(GeneralFunctions).GetMethod("ToHex"), unsymbolled(), 27);

            // Both calls append to one file, and each entry names the method, its parameter with
            // the passed value, and the exception message.
            string log = File.ReadAllText(Directory.GetFiles(folder).Single());
            Assert.Contains("Error in ToHex(value=26, exception=boom {x})", log);
            Assert.Contains("Error in ToHex(value=27, exception=no symbols)", log);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LogLinesCarryThe24HourTime()
        {
            TXTLogOperation.WriteLog("hour check", "LogLinesCarryThe24HourTime");

            // The file is named after WriteLog's second argument, and the last non-empty line is
            // the one just written.
            string line = File.ReadLines(@"c:\VELVEREN Dali Tool\LogLinesCarryThe24HourTime.txt").Last(text => text.Length > 0);
            // The first 23 characters are the timestamp; HH means a 12-hour stamp would fail the
            // one-minute check in the afternoon.
            DateTime stamped = DateTime.ParseExact(line.Substring(0, 23), "MM/dd/yyyy HH:mm:ss:fff", CultureInfo.CurrentCulture);
            Assert.True(Math.Abs((DateTime.Now - stamped).TotalMinutes) < 1);
        }
    }
}
