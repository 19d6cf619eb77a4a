using COM;

namespace COM
{
    /// <summary>
    /// Pairs one fault type with its current status; there is one instance per entry in a device's
    /// fault list.
    /// </summary>
    public class DaliDeviceFaultInformation
    {
        private Enumerations.FaultType faultType1;
        private Enumerations.FaultStatus faultStatus1;

        public Enumerations.FaultType faultType
        {
            get { return faultType1; }
            set { faultType1 = value; }
        }

        public Enumerations.FaultStatus faultStatus
        {
            get { return faultStatus1; }
            set { faultStatus1 = value; }
        }
    }
}
