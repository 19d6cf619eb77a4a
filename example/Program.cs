using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using COM;
using EIBA.Interop.Falcon;
using FALCON;
using static COM.Enumerations;

namespace Example
{
    /// <summary>
    /// Plays the commissioning tool against the stand-in bus: one interface and a gateway "1.1.10"
    /// with a ballast, an LED gear that reports a fault and an emergency unit.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            BusDevice gateway = new BusDevice();
            KnxBus.Interface = new FalconConnection { guidEdi = Guid.NewGuid(), Parameters = Encoding.ASCII.GetBytes("USB1") };
            KnxBus.Devices = new Dictionary<string, BusDevice> { { "1.1.10", gateway } };
            // Devices 0, 1 and 2 are addressed: a ballast, an LED gear and an emergency unit.
            gateway.SetProperty(6, 0x3d, 0x07);
            gateway.SetReply(6, 0x41, 0, 0, 0x00);
            gateway.SetReply(6, 0x41, 1, 1, 0x06);
            gateway.SetReply(6, 0x41, 2, 2, 0x01);
            // No device reports a fault but the LED gear, whose load has decreased.
            gateway.SetProperty(6, 66, 0, 0x00);
            gateway.SetReply(6, 66, 1, 1, 0x10);
            gateway.SetReply(6, 67, 1, 1, 0x04);
            // The ballast and the LED gear are in group 0; no sensor slot is used.
            gateway.SetReply(7, 0x47, 0, 0, 0x03, 0, 0, 0, 0, 0, 0, 0);
            gateway.SetProperty(8, 0x51, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff);
            gateway.SetProperty(5, 0xfd, 1, 60, 0x44, 0x41, 0x01, 0x00, 0x00, 0x01);

            KnxInterface knx = new KnxInterface();
            FunctionRT<KNXConnectionIdentity> connection = knx.CreateKNXConnectionIdentityByFCM();
            Print("CreateKNXConnectionIdentityByFCM", connection.result, connection.resultInformation);

            DaliGatewayInformation dgwInformation = new DaliGatewayInformation();
            dgwInformation.ediGuid = connection.data.EdiGuid;
            dgwInformation.ediParameters = connection.data.EdiParameters;
            dgwInformation.physicalAddress = new PhysicalAddress("1.1.10");

            FunctionRT<List<DaliDeviceInformation>> field = knx.ReadInitialValueFromField(dgwInformation.ediGuid, dgwInformation.ediParameters, "1.1.10", true);
            Print("ReadInitialValueFromField", field.result, field.resultInformation);
            foreach (DaliDeviceInformation device in field.data)
            {
                Console.WriteLine("  " + device.daliDeviceName + ", groups: " + string.Join(" ", device.channelNoList) + ", faults: " +
                    string.Join(" ", device.daliDeviceFaultList.Where(fault => fault.faultStatus == FaultStatus.FaultPresent).Select(fault => fault.faultType)));
            }

            FunctionRT<bool> off = knx.SendActionToDaliDevice(dgwInformation, 1, OpticFeedBackAction.OFF);
            Print("SendActionToDaliDevice", off.result, off.resultInformation);

            FunctionRT<int> codeVersion = knx.ReadCodeVersion(dgwInformation.ediGuid, dgwInformation.ediParameters, "1.1.10");
            Print("ReadCodeVersion", codeVersion.result, codeVersion.data.ToString());

            Console.WriteLine("The gateway received:");
            gateway.Writes.ForEach(write => Console.WriteLine("  " + write));
        }

        private static void Print(string call, FunctionResult result, string information)
        {
            Console.WriteLine(call + ": " + (int)result + " " + information);
        }
    }
}
