// Stand-in for the Falcon COM library (EIBA.Interop.Falcon), a Windows COM component that cannot
// be had here. It holds only the members that KnxInterface and its Model call, and acts on the
// in-memory bus of KnxBus.cs instead of a KNX interface. Errors are thrown as Falcon throws them:
// COMExceptions with Falcon's HRESULT and the message "Exception from HRESULT: 0x...".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace EIBA.Interop.Falcon
{
    public enum ConnectionMode
    {
        BCU_MODE, REMOTE_CONN_ORIENTED_MODE
    }

    public enum DeviceOpenError
    {
        DEVICE_OPEN_NOERROR, DEVICE_OPEN_ERROR
    }

    public interface IConnection
    {
        ConnectionMode Mode { get; set; }
        DeviceOpenError Open2(object ediGuid, object parameters);
    }

    public interface IConnectionCustom : IConnection
    {
        string TargetAddress { get; set; }
    }

    public class ConnectionObjectClass : IConnectionCustom
    {
        private bool _open;

        public ConnectionMode Mode { get; set; }
        public string TargetAddress { get; set; }

        /// <summary>
        /// Opens the bus through KnxBus.Interface. The EDI guid comes as a Guid or as text with or
        /// without braces, the parameters as text of one character a parameter byte.
        /// </summary>
        public DeviceOpenError Open2(object ediGuid, object parameters)
        {
            Guid guid = ediGuid is Guid ? (Guid)ediGuid : new Guid(Convert.ToString(ediGuid));
            if (guid != KnxBus.Interface.guidEdi)
            {
                return DeviceOpenError.DEVICE_OPEN_ERROR;
            }
            if (Convert.ToString(parameters) != new string(KnxBus.Interface.Parameters.Select(b => (char)b).ToArray()))
            {
                // The driver's "Value does not fall within the expected range."
                throw new ArgumentException();
            }
            _open = true;
            return DeviceOpenError.DEVICE_OPEN_NOERROR;
        }

        /// <summary>
        /// The connection, once opened; throws "No connection available" otherwise.
        /// </summary>
        internal static ConnectionObjectClass Opened(IConnection connection)
        {
            ConnectionObjectClass opened = connection as ConnectionObjectClass;
            if (opened == null || !opened._open)
            {
                throw FalconError.Create(0xC0042A10);
            }
            return opened;
        }

        /// <summary>
        /// The device at the opened connection's TargetAddress; throws "Device does not exist"
        /// when none is there.
        /// </summary>
        internal static BusDevice Target(IConnection connection)
        {
            string address = Opened(connection).TargetAddress;
            BusDevice device;
            if (address == null || !KnxBus.Devices.TryGetValue(address, out device))
            {
                throw FalconError.Create(0xC0042A0B);
            }
            return device;
        }
    }

    public interface ConfirmedGroupData
    {
        IConnection Connection { get; set; }
    }

    public class ConfirmedGroupDataClass : ConfirmedGroupData
    {
        public IConnection Connection { get; set; }
    }

    public class BusmonClientClass
    {
        public IConnection Connection { get; set; }
    }

    public interface IMemoryAccess
    {
        IConnection Connection { get; set; }
        void Write(int address, string hexData, bool verify);
        object Read(int count, int address);
    }

    public class MemoryAccessClass : IMemoryAccess
    {
        public IConnection Connection { get; set; }

        /// <summary>
        /// Writes the "0x.. 0x.." bytes into the device's memory from address on, and records the
        /// write in its Writes as "0xADDR: hexData".
        /// </summary>
        public void Write(int address, string hexData, bool verify)
        {
            BusDevice device = ConnectionObjectClass.Target(Connection);
            byte[] bytes = FalconError.ParseHex(hexData);
            Array.Copy(bytes, 0, device.Memory, address, bytes.Length);
            device.Writes.Add("0x" + address.ToString("X4") + ": " + hexData);
        }

        public object Read(int count, int address)
        {
            BusDevice device = ConnectionObjectClass.Target(Connection);
            if (device.Denied.Contains("0x" + address.ToString("X4")))
            {
                throw FalconError.Create(0xC0042A0E);
            }
            byte[] bytes = new byte[count];
            Array.Copy(device.Memory, address, bytes, 0, count);
            return bytes;
        }
    }

    public interface IPropertyAccess
    {
        IConnection Connection { get; set; }
        int MaxRetries { get; set; }
        void Write(int objectIndex, int propertyId, object dataType, int index, int elements, string hexData, bool verify);
        object Read(int objectIndex, int propertyId, object dataType, int index, int elements);
    }

    public class PropertyAccessClass : IPropertyAccess
    {
        public IConnection Connection { get; set; }
        public int MaxRetries { get; set; }

        public void Write(int objectIndex, int propertyId, object dataType, int index, int elements, string hexData, bool verify)
        {
            ConnectionObjectClass.Target(Connection).WriteProperty(objectIndex, propertyId, hexData);
        }

        public object Read(int objectIndex, int propertyId, object dataType, int index, int elements)
        {
            return ConnectionObjectClass.Target(Connection).ReadProperty(objectIndex, propertyId);
        }
    }

    public interface INetworkManagement
    {
        IConnection Connection { get; set; }
        void IndividualAddressWrite(string address);
        object IndividualAddressRead();
    }

    public class NetworkManagementClass : INetworkManagement
    {
        public IConnection Connection { get; set; }

        /// <summary>
        /// Gives the one device in programming mode the new individual address.
        /// </summary>
        public void IndividualAddressWrite(string address)
        {
            ConnectionObjectClass.Opened(Connection);
            List<KeyValuePair<string, BusDevice>> programming = KnxBus.Devices.Where(element => element.Value.ProgrammingMode).ToList();
            if (programming.Count == 0)
            {
                throw FalconError.Create(0xC0042A30);
            }
            if (programming.Count > 1)
            {
                throw FalconError.Create(0xC0042A05);
            }
            BusDevice holder;
            if (KnxBus.Devices.TryGetValue(address, out holder) && holder != programming[0].Value)
            {
                throw FalconError.Create(0xC0042A06);
            }
            KnxBus.Devices.Remove(programming[0].Key);
            KnxBus.Devices[address] = programming[0].Value;
        }

        /// <summary>
        /// The addresses (area*4096 + line*256 + device) of the devices in programming mode.
        /// </summary>
        public object IndividualAddressRead()
        {
            ConnectionObjectClass.Opened(Connection);
            return KnxBus.Devices.Where(element => element.Value.ProgrammingMode)
                .Select(element => element.Key.Split('.').Select(int.Parse).ToArray())
                .Select(parts => parts[0] * 4096 + parts[1] * 256 + parts[2])
                .ToArray();
        }
    }

    public interface IDevice
    {
        IConnection Connection { get; set; }
        void Reset();
    }

    public class DeviceClass : IDevice
    {
        public IConnection Connection { get; set; }

        public void Reset()
        {
            ConnectionObjectClass.Target(Connection).Resets++;
        }
    }

    /// <summary>
    /// A KNX interface as the connection dialog returns it: its EDI guid and its parameter bytes.
    /// </summary>
    public class FalconConnection
    {
        public FalconConnection()
        {
            Parameters = new byte[0];
        }

        public Guid guidEdi { get; set; }
        public byte[] Parameters { get; set; }
    }

    public interface ConnectionManager
    {
        FalconConnection GetConnection(string name, bool showDialog);
    }

    public class ConnectionManagerClass : ConnectionManager
    {
        /// <summary>
        /// The dialog's choice: the bus's one interface, empty when the user cancelled.
        /// </summary>
        public FalconConnection GetConnection(string name, bool showDialog)
        {
            return KnxBus.Interface;
        }
    }

    internal static class FalconError
    {
        /// <summary>
        /// A Falcon error as the interop layer throws it.
        /// </summary>
        internal static COMException Create(uint hresult)
        {
            return new COMException("Exception from HRESULT: 0x" + hresult.ToString("X8"), unchecked((int)hresult));
        }

        /// <summary>
        /// Reads Falcon's hex text "0x.. 0x..", one space between values; anything else is out
        /// of the expected range.
        /// </summary>
        internal static byte[] ParseHex(string hexData)
        {
            string[] values = hexData.Split(' ');
            byte[] bytes = new byte[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i].Length != 4 || !values[i].StartsWith("0x"))
                {
                    throw new ArgumentException();
                }
                bytes[i] = Convert.ToByte(values[i].Substring(2), 16);
            }
            return bytes;
        }
    }
}
