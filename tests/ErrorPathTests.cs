/*
 * Drives the jobs on the simulated bus from BusTest into their refusal and failure branches. Each
 * test checks the FunctionResult the job returns and, where it matters, that nothing reached the
 * device. To reach a branch, several tests first change Dgw's parameters, GUID or address, or a
 * gateway property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using COM;
using EIBA.Interop.Falcon;
using Xunit;
using static COM.Enumerations;

namespace Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on.
    /// </summary>
    public class ErrorPathTests : BusTest
    {
        [Fact]
        public void MissingParametersOrNoActionSendNothing()
        {
            // Both NOT_SELECTED and NonDefined are refused before any bus access.
            Assert.Equal(FunctionResult.actionNotSelected, Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.NOT_SELECTED).result);
            Assert.Equal(FunctionResult.actionNotSelected, Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.NonDefined).result);
            // With the parameters gone, validation fails as dataIsInvalid; ResetRouter checks its
            // parameters argument the same way.
            Dgw.ediParameters = null;
            Assert.Equal(FunctionResult.dataIsInvalid, Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.OFF).result);
            Assert.Equal(FunctionResult.dataIsInvalid, Knx.ResetRouter(EdiGuid.ToString(), null, "1.1.10").result);

            // None of these refusals may leave a write on the gateway, so the checks must run
            // before a connection is used.
            Assert.Empty(Gateway.Writes);
        }

        [Fact]
        public void OpenFailuresAreReported()
        {
            // A GUID that names no interface makes opening fail, and SendActionToDaliDevice
            // reports this as fromTheDeviceError.
            Dgw.ediGuid = Guid.NewGuid().ToString();
            Assert.Equal(FunctionResult.fromTheDeviceError, Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.OFF).result);

            // These parameters do not fit the interface, and the error text ends with a hint to
            // check them.
            Assert.EndsWith("Please control connection parameters", Knx.MyOpenConnection(EdiGuid.ToString(), "COM2", "1.1.10").data.hResult);

            Dgw.ediGuid = EdiGuid.ToString();
            // The interface opens but no device answers at 1.1.99; the text from
            // InterpretFanconHResult is passed on as resultInformation.
            Dgw.physicalAddress = new PhysicalAddress("1.1.99");
            FunctionRT<bool> noDevice = Knx.SendActionToDaliDevice(Dgw, 3, OpticFeedBackAction.OFF);
            Assert.Equal(FunctionResult.propertyWriteError, noDevice.result);
            Assert.Equal("Device does not exist", noDevice.resultInformation);
        }

        [Fact]
        public void CancelledConnectionDialogMustSelectConnection()
        {
            // With a new FalconConnection as the interface, no connection is chosen and the call
            // returns MustSelectConnection.
            KnxBus.Interface = new FalconConnection();

            Assert.Equal(FunctionResult.MustSelectConnection, Knx.CreateKNXConnectionIdentityByFCM().result);
        }

        [Fact]
        public void AddressingStopsOnErrorStatusesAndUnknownType()
        {
            // Value 4 on status property 0x3b ends BROADCAST addressing with a voltage error,
            // whereas value 0 in JobTests lets it finish.
            Gateway.SetProperty(5, 0x3b, 4);

            Assert.Equal(FunctionResult.addressingVoltageError, Knx.AddressingDaliGateway(Dgw, AddressingType.BROADCAST, false).result);
            // CaptureField is not an addressing type this call handles.
            Assert.Equal(FunctionResult.unknownAddressingType, Knx.AddressingDaliGateway(Dgw, AddressingType.CaptureField, false).result);

            // Value 3 on both status properties gives a command error: 0x3b for BROADCAST and 0x3c
            // for BROADCAST_FOR_LONE.
            Gateway.SetProperty(5, 0x3b, 3);
            Gateway.SetProperty(5, 0x3c, 3);
            // The calls run on a task with a 60-second limit, so addressing that never returns
            // fails the test instead of blocking it.
            Task<FunctionResult[]> errors = Task.Run(() => new[] { AddressingType.BROADCAST, AddressingType.BROADCAST_FOR_LONE }
                .Select(type => Knx.AddressingDaliGateway(Dgw, type, false).result).ToArray());
            Assert.True(errors.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal(new[] { FunctionResult.addressingCommandError, FunctionResult.addressingCommandError }, errors.Result);
        }

        [Fact]
        public void ReplaceRefusesADeviceNotInFactoryStateAndAnEmptySnapshot()
        {
            BusDevice used = JobTests.FactoryDevice(60);
            // Load state 2 on object 2 means the device no longer matches what FactoryDevice
            // builds.
            used.SetProperty(2, 5, 2);
            KnxBus.Devices["15.15.255"] = used;
            Dgw.physicalAddress = new PhysicalAddress("15.15.255");
            ReplaceInformation empty = new ReplaceInformation();
            // Every table and EEPROM part of this snapshot is empty; each chained assignment
            // shares one array across the fields.
            empty.GroupAdressTable = empty.AssociationTable = empty.CommObjectTable = empty.Parameters = new byte[0];
            empty.eEPromData.Part1 = empty.eEPromData.Part2 = empty.eEPromData.Part3 = new byte[0];
            ReplaceInformation captured = new ReplaceInformation();
            captured.GroupAdressTable = captured.AssociationTable = captured.CommObjectTable = captured.Parameters = new byte[] { 1 };
            captured.eEPromData.Part1 = captured.eEPromData.Part2 = captured.eEPromData.Part3 = new byte[] { 1 };

            // The same device gives different results for the two snapshots, so an empty snapshot
            // is reported before the device state is checked.
            Assert.Equal(FunctionResult.knxDeviceNotFactorySettings, Knx.Replace(Dgw, captured, false).result);
            Assert.Equal(FunctionResult.replaceCapturedDataNotFound, Knx.Replace(Dgw, empty, false).result);
            // Neither refusal writes anything to the device.
            Assert.Empty(used.Writes);
        }

        [Fact]
        public void IndividualAddressWriteNeedsADeviceInProgrammingMode()
        {
            // Without a device in programming mode, the address cannot be written, and the reason
            // comes back in resultInformation.
            FunctionRT<bool> download = Knx.DownloadIndividualAddress(Dgw, "1.1.20");

            Assert.False(download.isSuccess);
            Assert.Equal("Physical/Domain address write: no device in programming mode", download.resultInformation);
        }

        [Fact]
        public void UnansweredFaultReadFails()
        {
            // No reply is set on the gateway for device 7, so its status read gets no answer.
            Dgw.daliDeviceInformationList.Add(new DaliDeviceInformation(7, DaliDeviceType.DaliBallast, "8 DaliBallast"));

            Assert.Equal(FunctionResult.deviceStatusInformationCouldNotGetFromGateway1, Knx.ReadFaultInformationFromDaligateway(Dgw).result);
        }

        [Fact]
        public void KnxDeviceTypeFollowsTheSignature()
        {
            var types = new List<int>();
            foreach (byte[] signature in new[] { new byte[] { 0x53, 0x41, 0x01, 0x00, 0x08, 0x01 }, new byte[] { 0x44, 0x41, 0x01, 0x00, 0x00, 0x01 },
                new byte[] { 0x55, 0x49, 0x01, 0x00, 0x08, 0x01 }, new byte[] { 0x55, 0x49, 0x01, 0x00, 0x00, 0x01 } })
            {
                // Property 5/0xfd holds the code version 1, 60 followed by the six signature bytes
                // under test.
                Gateway.SetProperty(5, 0xfd, new byte[] { 1, 60 }.Concat(signature).ToArray());
                types.Add(Knx.GetKnxDeviceType(EdiGuid.ToString(), Parameters, "1.1.10").data);
            }

            // The first and third signatures differ only in their first two bytes and give 1 and
            // 2. The fourth differs from the third only in its fifth byte and gives -1.
            Assert.Equal(new[] { 1, 0, 2, -1 }, types);
        }
    }
}
