using System;
using System.Collections.Generic;
using System.Text;
using COM;
using EIBA.Interop.Falcon;
using FALCON;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts every test from a fresh bus: one interface and the gateway "1.1.10", reached as the
    /// commissioning tool reaches it, through a new KnxInterface.
    /// </summary>
    public abstract class BusTest
    {
        protected const string Parameters = "USB1";
        protected static readonly Guid EdiGuid = new Guid("6c1f4b2e-3d5a-4c7b-9e8f-0a1b2c3d4e5f");
        protected readonly BusDevice Gateway = new BusDevice();
        protected readonly KnxInterface Knx = new KnxInterface();
        protected readonly DaliGatewayInformation Dgw = new DaliGatewayInformation();

        protected BusTest()
        {
            KnxBus.Interface = new FalconConnection { guidEdi = EdiGuid, Parameters = Encoding.ASCII.GetBytes(Parameters) };
            KnxBus.Devices = new Dictionary<string, BusDevice> { { "1.1.10", Gateway } };
            Dgw.ediGuid = EdiGuid.ToString();
            Dgw.ediParameters = Parameters;
            Dgw.physicalAddress = new PhysicalAddress("1.1.10");
        }

        /// <summary>
        /// A field of a ballast (0) and an LED gear (2), both in group 1, and a sensor (5) in
        /// sensor slot 0; no device reports a fault.
        /// </summary>
        protected void PutField()
        {
            Gateway.SetProperty(6, 0x3d, 0x25);
            Gateway.SetReply(6, 0x41, 0, 0, 0x00);
            Gateway.SetReply(6, 0x41, 2, 2, 0x06);
            Gateway.SetReply(6, 0x41, 5, 5, 0xfe);
            Gateway.SetProperty(6, 66, 0, 0);
            Gateway.SetReply(7, 0x47, 1, 1, 0x05, 0, 0, 0, 0, 0, 0, 0);
            Gateway.SetProperty(8, 0x51, 5, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff);
        }
    }
}
