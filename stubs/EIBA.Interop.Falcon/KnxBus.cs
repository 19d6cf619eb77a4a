// Stand-in for the KNX bus and its gateways, which are hardware: an in-memory bus reached through
// one KNX interface, whose devices the tests and the example put on it and whose answers they set.
// The Falcon stand-in in Falcon.cs acts on it.
using System.Collections.Generic;

namespace EIBA.Interop.Falcon
{
    public static class KnxBus
    {
        /// <summary>
        /// The one KNX interface the bus is reached through, as the connection dialog returns it
        /// (empty: the user cancelled).
        /// </summary>
        public static FalconConnection Interface = new FalconConnection();

        /// <summary>
        /// The devices, keyed by individual address text such as "1.1.10".
        /// </summary>
        public static Dictionary<string, BusDevice> Devices = new Dictionary<string, BusDevice>();
    }

    /// <summary>
    /// One device on the bus: its programming-mode button, the resets it got, its 64 KiB memory,
    /// every write it received, property writes as "objectIndex/propertyId: hexData", and the
    /// accesses it denies: property writes as "objectIndex/propertyId", memory reads by their
    /// start address as "0xADDR".
    /// </summary>
    public class BusDevice
    {
        public bool ProgrammingMode;
        public int Resets;
        public byte[] Memory = new byte[65536];
        public List<string> Writes = new List<string>();
        public HashSet<string> Denied = new HashSet<string>();

        private readonly Dictionary<string, byte[]> _properties = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, byte[]> _replies = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, byte> _lastRequests = new Dictionary<string, byte>();

        /// <summary>
        /// The value a read of the property answers when no reply fits.
        /// </summary>
        public void SetProperty(int objectIndex, int propertyId, params byte[] value)
        {
            _properties[objectIndex + "/" + propertyId] = value;
        }

        /// <summary>
        /// The value a read of the property answers after a write to it whose first byte is
        /// request.
        /// </summary>
        public void SetReply(int objectIndex, int propertyId, byte request, params byte[] value)
        {
            _replies[objectIndex + "/" + propertyId + "/" + request] = value;
        }

        internal void WriteProperty(int objectIndex, int propertyId, string hexData)
        {
            string key = objectIndex + "/" + propertyId;
            if (Denied.Contains(key))
            {
                throw FalconError.Create(0xC0042A29);
            }
            _lastRequests[key] = FalconError.ParseHex(hexData)[0];
            Writes.Add(key + ": " + hexData);
        }

        /// <summary>
        /// The reply to the last write's first byte, else the property's value; with neither the
        /// device gives no response.
        /// </summary>
        internal byte[] ReadProperty(int objectIndex, int propertyId)
        {
            string key = objectIndex + "/" + propertyId;
            byte request;
            byte[] value;
            if (_lastRequests.TryGetValue(key, out request) && _replies.TryGetValue(key + "/" + request, out value))
            {
                return (byte[])value.Clone();
            }
            if (_properties.TryGetValue(key, out value))
            {
                return (byte[])value.Clone();
            }
            throw FalconError.Create(0xC0042A20);
        }
    }
}
