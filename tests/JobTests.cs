/*
 * Runs each job of the Knx API once against the simulated bus from BusTest, checking both the
 * returned FunctionRT and what reached the device. Gateway records every write as a string:
 * object/property in decimal, or a memory address, followed by the hex bytes. Most tests therefore
 * compare that list. SetProperty and SetReply preload the values that reads return, and Denied
 * lists accesses the device refuses. FactoryDevice builds the replacement devices that the Replace
 * tests here and in ErrorPathTests rely on.
 */
using System;
using System.Linq;
using COM;
using EIBA.Interop.Falcon;
using FALCON;
using FALCON.Model;
using Xunit;
using static COM.Enumerations;

namespace Tests
{
    /// <summary>
    /// One test a job, each as the commissioning tool calls it.
    /// </summary>
    public class JobTests : BusTest
    {
        [Fact]
        public void ConnectionPickReturnsTheInterfacesGuidAndParameters()
        {
            FunctionRT<KNXConnectionIdentity> pick = Knx.CreateKNXConnectionIdentityByFCM();

            Assert.Equal(FunctionResult.noError, pick.result);
            Assert.Equal(EdiGuid.ToString(), pick.data.EdiGuid);
            Assert.Equal(Parameters, pick.data.EdiParameters);
            // The connection name is left empty.
            Assert.Equal("", pick.data.Name);
        }

        [Fact]
        public void ActionToDeviceWritesTheCommand()
        {
            // OFF on device 3 writes the device number then 0xFE to 6/62.
            Assert.Equal(FunctionResult.noError, Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.OFF).result);
            // ACTION carries the given level, and 200 is 0xC8.
            Assert.True(Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.ACTION, 200).isSuccess);

            Assert.Equal(new[] { "6/62: 0x03 0xFE", "6/62: 0x03 0xC8" }, Gateway.Writes);
        }

        [Fact]
        public void ValueToGroupWritesGroupAndValue()
        {
            Assert.True(Knx.SendActionToDaliGroup(Dgw, 2, 128).isSuccess);

            // Group 2 and value 128 go out as 0x02 0x80 on 7/72.
            Assert.Equal(new[] { "7/72: 0x02 0x80" }, Gateway.Writes);
        }

        [Fact]
        public void BroadcastCommandWritesTheValue()
        {
            Assert.True(Knx.SendBroadcastCommandToDaliGateway(Dgw, 5).isSuccess);

            // A broadcast uses the same 6/62 as a device command, with 0x40 in place of the device
            // number.
            Assert.Equal(new[] { "6/62: 0x40 0x05" }, Gateway.Writes);
        }

        [Fact]
        public void TestInstallationStartsAndStops()
        {
            Assert.True(Knx.StartOrStopTestInstallation(Dgw, true).isSuccess);
            Assert.True(Knx.StartOrStopTestInstallation(Dgw, false).isSuccess);

            // Start and stop share property 5/53 and differ only in the command byte.
            Assert.Equal(new[] { "5/53: 0x40", "5/53: 0xCB" }, Gateway.Writes);
        }

        [Fact]
        public void SwapWritesBothDevices()
        {
            Assert.True(Knx.SwapDevices(Dgw, 3, 7).isSuccess);

            // Both device numbers go out in one write, in the order passed.
            Assert.Equal(new[] { "5/57: 0x03 0x07" }, Gateway.Writes);
        }

        [Fact]
        public void ConflictResolveWritesTheDevice()
        {
            Assert.True(Knx.ResolveConflictAddress(Dgw, 4).isSuccess);

            Assert.Equal(new[] { "6/68: 0x04" }, Gateway.Writes);
        }

        [Fact]
        public void DeviceIsAddedToAndRemovedFromGroup()
        {
            Assert.True(Knx.AddDaliDeviceToGroup(Dgw, 3, 2).isSuccess);
            Assert.True(Knx.RemoveDaliDeviceFromGroup(Dgw, 3, 2).isSuccess);

            // Adding sets the top bit on the group number (0x80 | 2 = 0x82); removing sends the
            // bare number.
            Assert.Equal(new[] { "5/52: 0x03 0x82", "5/52: 0x03 0x02" }, Gateway.Writes);
        }

        [Fact]
        public void SensorSlotIsAddedAndRemoved()
        {
            Assert.True(Knx.AddDaliSensorSlotNoToDaliSensor(Dgw, 5, 1).isSuccess);
            Assert.True(Knx.RemoveDaliSensorSlotNoFromDaliSensor(Dgw, 5, 1).isSuccess);

            // Slots follow the same rule on 5/56: 0x81 adds slot 1 and 0x01 removes it.
            Assert.Equal(new[] { "5/56: 0x05 0x81", "5/56: 0x05 0x01" }, Gateway.Writes);
        }

        [Theory]
        [InlineData(AddressingType.BROADCAST, 0x3b, 0, "5/51: 0x00")]
        [InlineData(AddressingType.RANDOM, 0x3b, 0, "5/51: 0x01")]
        [InlineData(AddressingType.BROADCAST_FOR_LONE, 0x3c, 4, "5/51: 0x03")]
        public void AddressingReturnsTheDevicesOfTheField(AddressingType type, int statusProperty, byte complete, string command)
        {
            // PutField places devices 0, 2 and 5, which every addressing type must return.
            PutField();
            // Each type waits on its own status property. Here 0 on 0x3b and 4 on 0x3c count as
            // done, though 4 on 0x3b is a voltage error.
            Gateway.SetProperty(5, statusProperty, complete);

            FunctionRT<System.Collections.Generic.List<DaliDeviceInformation>> addressing = Knx.AddressingDaliGateway(Dgw, type, false);

            Assert.Equal(FunctionResult.noError, addressing.result);
            Assert.Equal(new[] { 0, 2, 5 }, addressing.data.Select(device => device.daliDeviceNo));
            // The first write starts addressing with the type's command byte on 5/51.
            Assert.Equal(command, Gateway.Writes[0]);
        }

        [Fact]
        public void FieldCaptureReadsDevicesGroupsSlotsAndFaults()
        {
            PutField();
            // These replies drive the fault read. Here 0x03 marks both Short_Circuit and
            // Open_Circuit, while 0x01 in the next test marks Short_Circuit alone.
            Gateway.SetReply(6, 66, 2, 2, 0x10);
            Gateway.SetReply(6, 67, 2, 2, 0x03);

            FunctionRT<System.Collections.Generic.List<DaliDeviceInformation>> field = Knx.ReadInitialValueFromField(EdiGuid.ToString(), Parameters, "1.1.10", true);

            Assert.Equal(FunctionResult.noError, field.result);
            Assert.Equal(new[] { 0, 2, 5 }, field.data.Select(device => device.daliDeviceNo));
            Assert.Equal(new[] { DaliDeviceType.DaliBallast, DaliDeviceType.DaliLed, DaliDeviceType.DaliMSensor }, field.data.Select(device => device.daliDeviceType));
            // Names count from one, so device 0 becomes "1 DaliBallast".
            Assert.Equal(new[] { "1 DaliBallast", "3 DaliLed", "6 DaliMSensor" }, field.data.Select(device => device.daliDeviceName));
            // The sensor gets channel 16 and the others channel 1.
            Assert.Equal(new[] { "1", "1", "16" }, field.data.Select(device => string.Join(",", device.channelNoList)));
            Assert.Equal(new[] { FaultType.Short_Circuit, FaultType.Open_Circuit },
                field.data.SelectMany(device => device.daliDeviceFaultList).Where(fault => fault.faultStatus == FaultStatus.FaultPresent).Select(fault => fault.faultType));
        }

        [Fact]
        public void FaultReadingFollowsTheGatewaysAnswer()
        {
            Dgw.daliDeviceInformationList.Add(new DaliDeviceInformation(2, DaliDeviceType.DaliLed, "3 DaliLed"));
            Gateway.SetReply(6, 66, 2, 2, 0x10);
            Gateway.SetReply(6, 67, 2, 2, 0x01);

            FunctionRT<System.Collections.Generic.List<DaliDeviceInformation>> first = Knx.ReadFaultInformationFromDaligateway(Dgw);
            Assert.Equal(FunctionResult.noError, first.result);
            Assert.Equal(FaultStatus.FaultPresent, first.data[0].daliDeviceFaultList.Single(fault => fault.faultType == FaultType.Short_Circuit).faultStatus);

            // Only the reply changes, so a fault that has cleared must read as NoFault and must
            // not be kept from the first read.
            Gateway.SetReply(6, 67, 2, 2, 0x00);
            FunctionRT<System.Collections.Generic.List<DaliDeviceInformation>> second = Knx.ReadFaultInformationFromDaligateway(Dgw);
            Assert.Equal(FaultStatus.NoFault, second.data[0].daliDeviceFaultList.Single(fault => fault.faultType == FaultType.Short_Circuit).faultStatus);
        }

        [Fact]
        public void SnapshotReplacesOntoANewDeviceAtTheOldAddress()
        {
            // Fills every address the snapshot reads with a pattern, so copied bytes can be told
            // apart.
            for (int i = 0x4000; i < 0x7433; i++)
            {
                Gateway.Memory[i] = (byte)(i * 7);
            }
            Gateway.Memory[0x4001] = 0x11;
            Gateway.Memory[0x4002] = 10;
            // Reading address 0x47EC is refused, yet the snapshot still succeeds.
            Gateway.Denied.Add("0x47EC");
            FunctionRT<ReplaceInformation> snapshot = Knx.TakeSnapshot(Dgw);
            Assert.Equal(FunctionResult.noError, snapshot.result);

            BusDevice replacement = FactoryDevice(60);
            // The factory device is the only one on the bus, at 15.15.255.
            KnxBus.Devices = new System.Collections.Generic.Dictionary<string, BusDevice> { { "15.15.255", replacement } };
            Dgw.physicalAddress = new PhysicalAddress("15.15.255");
            FunctionRT<bool> replace = Knx.Replace(Dgw, snapshot.data, false);

            Assert.Equal(FunctionResult.noError, replace.result);
            // After Replace, the same device object is listed at 1.1.10, where the snapshot was
            // taken.
            Assert.Same(replacement, KnxBus.Devices["1.1.10"]);
            // The runs mostly abut: 0x4003 + 510 = 0x4201 starts the next run. Some addresses are
            // left out, among them 0x4001–0x4002, which were set by hand, and 0x47EC–0x47EF around
            // the refused address.
            foreach (int[] region in new[] { new[] { 0x4000, 1 }, new[] { 0x4003, 510 }, new[] { 0x4201, 511 }, new[] { 0x4400, 999 },
                new[] { 0x47e8, 4 }, new[] { 0x47f0, 5484 }, new[] { 0x5d5c, 5670 }, new[] { 0x73a3, 9 }, new[] { 0x7432, 1 } })
            {
                Assert.Equal(Gateway.Memory.Skip(region[0]).Take(region[1]), replacement.Memory.Skip(region[0]).Take(region[1]));
            }
            // Replace ends by writing four 0xFF bytes to 5/250.
            Assert.Equal("5/250: 0xFF 0xFF 0xFF 0xFF", replacement.Writes.Last());

            BusDevice refusing = FactoryDevice(60);
            // A device that refuses load-state writes on 1/5 makes Replace fail before it writes
            // to 5/251.
            refusing.Denied.Add("1/5");
            KnxBus.Devices = new System.Collections.Generic.Dictionary<string, BusDevice> { { "15.15.255", refusing } };
            Dgw.physicalAddress = new PhysicalAddress("15.15.255");
            Assert.Equal(FunctionResult.propertyWriteError, Knx.Replace(Dgw, snapshot.data, false).result);
            Assert.DoesNotContain(refusing.Writes, write => write.StartsWith("5/251"));
        }

        [Fact]
        public void IndividualAddressIsWrittenAndRead()
        {
            // The gateway must be in programming mode for the address write to find it.
            Gateway.ProgrammingMode = true;

            Assert.True(Knx.DownloadIndividualAddress(Dgw, "1.1.20").isSuccess);
            MyFalconEvent runtimeConnection = new MyFalconEvent();
            // A second connection is opened through MyFalconEvent to read the address back.
            runtimeConnection.groupDataEventObj.Connection.Open2(EdiGuid, Parameters);

            // The same gateway object is now listed under its new address.
            Assert.Same(Gateway, KnxBus.Devices["1.1.20"]);
            Assert.Equal("1.1.20", Knx.ReadIndividualAddress(runtimeConnection));
        }

        [Fact]
        public void MemoryIsWrittenInChunksAndReadBack()
        {
            // 600 bytes, each its index modulo 256.
            byte[] data = Enumerable.Range(0, 600).Select(i => (byte)i).ToArray();

            // Memory access must be opened first, and after closing, the final read fails.
            Assert.True(Knx.OpenMemoryAccess(EdiGuid.ToString(), Parameters, "1.1.10").isSuccess);
            Assert.True(Knx.MemoryWrite("1.1.10", "0x1000", string.Join(" ", data.Select(b => GeneralFunctions.ToHex(b))), true).isSuccess);
            FunctionRT<object> read = Knx.ReadMemory("1.1.10", 0x1000, 600);
            Assert.True(Knx.CloseMemoryAccessConnection("1.1.10").isSuccess);

            // Writes go out in chunks of at most 240 bytes, at 0x1000, 0x1000 + 240 = 0x10F0 and
            // 0x1000 + 480 = 0x11E0; the last carries the remaining 120.
            Assert.Equal(new[] { "0x1000", "0x10F0", "0x11E0" }, Gateway.Writes.Select(write => write.Split(':')[0]));
            Assert.Equal(new[] { 240, 240, 120 }, Gateway.Writes.Select(write => write.Split(':')[1].Trim().Split(' ').Length));
            Assert.Equal(data, (byte[])read.data);
            Assert.False(Knx.ReadMemory("1.1.10", 0x1000, 1).isSuccess);
        }

        [Fact]
        public void PropertiesAreWrittenAndRead()
        {
            // Property 5/0x21 holds the bytes the read returns.
            Gateway.SetProperty(5, 0x21, 9, 8);

            Assert.True(Knx.MyOpenConnection(EdiGuid.ToString(), Parameters, "1.1.10").isSuccess);
            Assert.True(Knx.MyPropertyWrite("1.1.10", 5, 0x20, EIBPropertyDataType.EIB_BYTE, 1, 1, GroupObjectValue.CreateByByteList(new System.Collections.Generic.List<byte> { 1, 2 })).isSuccess);
            FunctionRT<object> read = Knx.MyPropertyRead("1.1.10", 5, 0x21, EIBPropertyDataType.EIB_BYTE, 1, 1);
            Assert.True(Knx.MyCloseConnection("1.1.10").isSuccess);

            Assert.Equal(new byte[] { 9, 8 }, (byte[])read.data);
            // The property is logged in decimal, so 0x20 appears as 32.
            Assert.Equal(new[] { "5/32: 0x01 0x02" }, Gateway.Writes);
        }

        [Fact]
        public void RouterAndSoftwareAreReset()
        {
            // A second device's connection is opened first, and the reset must still reach 1.1.10
            // and not the open connection.
            BusDevice other = new BusDevice();
            KnxBus.Devices.Add("1.1.20", other);
            Assert.True(Knx.MyOpenConnection(EdiGuid.ToString(), Parameters, "1.1.20").isSuccess);

            FunctionRT<bool> reset = Knx.ResetRouter(EdiGuid.ToString(), Parameters, "1.1.10");
            Assert.True(Knx.MyCloseConnection("1.1.20").isSuccess);
            FunctionRT<bool> softReset = Knx.SoftReset(Dgw);

            Assert.Equal(FunctionResult.noError, reset.result);
            Assert.Equal(1, Gateway.Resets);
            Assert.Equal(0, other.Resets);
            Assert.True(softReset.isSuccess);
            // SoftReset writes 5/251 rather than resetting, so Resets stays at the 1 from
            // ResetRouter.
            Assert.Equal(new[] { "5/251: 0xFF 0xFF 0xFF 0xFF" }, Gateway.Writes);
        }

        [Fact]
        public void CodeVersionDeviceTypeAndStatusAreRead()
        {
            // The two bytes 1 and 60 read as 160 from ReadCodeVersion and as "1.60" through the
            // ref string.
            Gateway.SetProperty(5, 0xfd, 1, 60, 0x53, 0x41, 0x01, 0x00, 0x08, 0x01);
            // ReadDeviceStatus for object 2 returns property 5 of that object.
            Gateway.SetProperty(2, 5, 1);
            string codeVersion = "";

            Assert.Equal(160, Knx.ReadCodeVersion(EdiGuid.ToString(), Parameters, "1.1.10").data);
            Assert.Equal(1, Knx.GetKnxDeviceType(EdiGuid.ToString(), Parameters, "1.1.10", ref codeVersion).data);
            Assert.Equal("1.60", codeVersion);
            Assert.Equal(1, Knx.ReadDeviceStatus(EdiGuid.ToString(), Parameters, "1.1.10", 2).data);
        }

        [Fact]
        public void SensorIsCalibratedAndRead()
        {
            // The reply 0x01 0xF4 is 500, the actual value read.
            Gateway.SetReply(8, 0x52, 2, 2, 0x01, 0xf4);
            // With 0xff then 5 in property 8/0x51, slot 1 yields sensor 5.
            Gateway.SetProperty(8, 0x51, 0xff, 5);

            Assert.True(Knx.SetSensorCalibration(EdiGuid.ToString(), Parameters, "1.1.10", 2, 300).isSuccess);
            Assert.Equal(500, Knx.GetSensorActualValue(EdiGuid.ToString(), Parameters, "1.1.10", 2).data);
            Assert.Equal(5, Knx.ReadDaliSensorNoFromDaliSensorSlot(EdiGuid.ToString(), Parameters, "1.1.10", 1));
            // Calibration sends the sensor and 300 as 0x01 0x2C, high byte first, unlike
            // CreateByLong. Reading the value first writes a request on 8/82 carrying the sensor
            // number and two zero bytes.
            Assert.Equal(new[] { "8/83: 0x02 0x01 0x2C", "8/82: 0x02 0x00 0x00" }, Gateway.Writes);
        }

        [Fact]
        public void LoadStateCommandsAreWritten()
        {
            Assert.True(Knx.START_DEVICE_CODE(Dgw));
            Assert.True(Knx.STOP_DEVICE_CODE(Dgw));
            Assert.True(Knx.UNLOAD_ADD_TABLE(Dgw));

            // Each command is ten bytes: the state byte then nine zeros.
            string zeros = string.Concat(Enumerable.Repeat(" 0x00", 9));
            // START and STOP go to object 3, and UNLOAD_ADD_TABLE goes to object 1.
            Assert.Equal(new[] { "3/5: 0x02" + zeros, "3/5: 0x01" + zeros, "1/5: 0x04" + zeros }, Gateway.Writes);
        }

        /// <summary>
        /// A device as it leaves the factory: in programming mode at 15.15.255, its three load
        /// states 1, and the given code version's minor number.
        /// </summary>
        internal static BusDevice FactoryDevice(byte codeVersion)
        {
            BusDevice device = new BusDevice { ProgrammingMode = true };
            // ErrorPathTests changes object 2's load state to 2 to get a device that Replace
            // refuses.
            device.SetProperty(1, 5, 1);
            device.SetProperty(2, 5, 1);
            device.SetProperty(3, 5, 1);
            device.SetProperty(5, 0xfd, 1, codeVersion);
            return device;
        }
    }
}
