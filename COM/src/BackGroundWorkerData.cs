/*
 * Carries inputs for one long-running operation: its type, replacement data, a fault-reading flag
 * defaulting to true, and a device list that starts empty; replaceInformation stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace COM
{
    public class BackGroundWorkerData
    {
        public BackGroundWorkerData()
        {
            daliDeviceInformationList = new List<DaliDeviceInformation>();
            IsReadFaultInformation = true;
        }

        public ReplaceInformation replaceInformation { get; set; }
        public Enumerations.LongTimeOperations longOperationType { get; set; }
        public bool IsReadFaultInformation { get; set; }
        public List<DaliDeviceInformation> daliDeviceInformationList { get; set; }
    }
}
