/*
 * Holds an action for one device plus a list of device number and value pairs; a new instance is
 * unset, with device number -1, a NonDefined action, value 0 and an empty list.
 */
using System.Collections.Generic;

namespace COM
{
    public class DeviceAndAction
    {
        public DeviceAndAction()
        {
            daliDeviceNo = -1;
            // NonDefined is -1, the same value as NOT_SELECTED, so either name tests for an unset
            // action.
            action = Enumerations.OpticFeedBackAction.NonDefined;
            ddNoAndValueList = new List<DaliDeviceNoAndValue>();
            value = 0;
        }

        public int daliDeviceNo { get; set; }

        public Enumerations.OpticFeedBackAction action { get; set; }

        public List<DaliDeviceNoAndValue> ddNoAndValueList { get; set; }
        public int value { get; set; }
    }

    public class DaliDeviceNoAndValue
    {
        public int ddNo { get; set; }
        public int actualValue { get; set; }
    }
}
