/*
 * Pairs a fault type with its status for one DALI device; both start at the enumerations' default
 * values until set.
 */
namespace COM
{
    public class DaliDeviceFaultInformation
    {
        private Enumerations.FaultType _faultType;
        private Enumerations.FaultStatus _faultStatus;

        public Enumerations.FaultType faultType
        {
            get { return _faultType; }
            set { _faultType = value; }
        }

        public Enumerations.FaultStatus faultStatus
        {
            get { return _faultStatus; }
            set { _faultStatus = value; }
        }
    }
}
