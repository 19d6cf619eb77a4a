/*
 * Models one DALI device: its number, name, type, the channels it is on, a text value and a list
 * of fault entries. The constructor stores the arguments, creates both lists and then fills the
 * fault list with one branch chosen by the device type, so the type decides how many entries there
 * are and in which order. Every member after that is a plain property with no checks, and the
 * lists are handed out as the same objects the device holds. Code that changes a fault status does
 * so by editing an entry in daliDeviceFaultList, since the class has no method for that.
 */
using System.Collections.Generic;

namespace COM
{
    /// <summary>
    /// One DALI device on a gateway, with the fault entries that apply to its device type.
    /// </summary>
    public class DaliDeviceInformation
    {
        /// <summary>
        /// Any int is accepted; nothing here limits the range of the device number.
        /// </summary>
        private int _daliDeviceNo;
        private Enumerations.DaliDeviceType _daliDeviceType;
        /// <summary>
        /// Holds the numbers of the channels this device belongs to; nothing here stops duplicates.
        /// </summary>
        private List<int> _channelNoList;
        /// <summary>
        /// One entry per fault type this device reports, in the order the constructor adds them.
        /// </summary>
        private List<DaliDeviceFaultInformation> _daliDeviceFaultList;
        private string _daliDeviceName;
        /// <summary>
        /// Kept as text rather than a number, so callers parse it themselves.
        /// </summary>
        private string _actualValue;

        /// <summary>
        /// Builds the fault list from the device type. Every entry starts as NoFault, and types not
        /// matched below get an empty list.
        /// </summary>
        public DaliDeviceInformation(int ddNo, Enumerations.DaliDeviceType _type, string ddName)
        {
            this.daliDeviceNo = ddNo;
            // The type must be stored before the branches below, because they test the
            // daliDeviceType property and not the _type argument.
            this.daliDeviceType = _type;
            // The name is stored as given, so a null ddName stays null.
            this.daliDeviceName = ddName;
            // actualValue is held as a string and starts at "0".
            this.actualValue = "0";
            this.channelNoList = new List<int>();
            // Created before the branches so that each Add call below has a list to append to.
            this.daliDeviceFaultList = new List<DaliDeviceFaultInformation>();
            // Gear, LED and low-voltage halogen types share these four entries in this order:
            // Device_Online, Lamp_Fault, BurnIn_Active, Device_Malfunction.
            if (daliDeviceType == Enumerations.DaliDeviceType.DaliGEAR ||
                daliDeviceType == Enumerations.DaliDeviceType.DaliLed ||
                daliDeviceType == Enumerations.DaliDeviceType.LvHalogen)
            {
                // For gear, LED and halogen devices Device_Online is at index 0 and
                // Device_Malfunction ends up at index 3.
                DaliDeviceFaultInformation daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Online;
                daliDeviceFaultList.Add(daliDevice);

                // Each entry is a new object. Reusing one instance would make every list entry
                // share a single status.
                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Lamp_Fault;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.BurnIn_Active;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Malfunction;
                daliDeviceFaultList.Add(daliDevice);

                // LED devices get six more entries after the shared four, so their list holds ten.
                if (daliDeviceType == Enumerations.DaliDeviceType.DaliLed)
                {
                    // Short_Circuit goes in at index 4, right after Device_Malfunction. Indexes 0
                    // to 3 of an LED device therefore match those of a gear or halogen device, and
                    // Thermal_Overload ends at index 9.
                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Short_Circuit;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Open_Circuit;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Load_Decrease;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Load_Increase;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Current_Protector_Active;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Thermal_Shut_Down;
                    daliDeviceFaultList.Add(daliDevice);

                    daliDevice = new DaliDeviceFaultInformation();
                    daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                    daliDevice.faultType = Enumerations.FaultType.Thermal_Overload;
                    daliDeviceFaultList.Add(daliDevice);
                }
            }
            else if (daliDeviceType == Enumerations.DaliDeviceType.DaliMSensor ||
                daliDeviceType == Enumerations.DaliDeviceType.DaliMultiSensor)
            {
                // Both sensor types get only two entries, Device_Online then Device_Malfunction.
                DaliDeviceFaultInformation daliDevice = new DaliDeviceFaultInformation();
                // For sensors Device_Malfunction is at index 1, not index 3 as for gear types, so
                // an index taken from one family gives the wrong entry in the other.
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Online;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Malfunction;
                daliDeviceFaultList.Add(daliDevice);
            }
            else if (daliDeviceType == Enumerations.DaliDeviceType.DaliECK)
            {
                // DaliECK devices get fourteen entries. Lamp_Fault comes before Device_Online
                // here, the reverse of the gear order, so code that reads entries by index must
                // not assume one order for all types.
                DaliDeviceFaultInformation daliDevice = new DaliDeviceFaultInformation();
                // For DaliECK devices Lamp_Fault is at index 0 and Device_Online is at index 1.
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Lamp_Fault;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Online;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                // The test and battery entries take indexes 2 to 8, between Device_Online and
                // Device_Malfunction.
                daliDevice.faultType = Enumerations.FaultType.Functional_Test_Error;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Battery_Test_Error;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Functional_Test_Active;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Duration_Test_Active;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Battery_Failure;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Emergency_Lamp_Failure;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Battery_Duration_Failure;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Device_Malfunction;
                daliDeviceFaultList.Add(daliDevice);


                // Device_Malfunction above is the tenth entry; these four complete the list.
                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Circuit_Failure;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Functional_Test_Max_Delay;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Duration_Test_Max_Delay;
                daliDeviceFaultList.Add(daliDevice);

                daliDevice = new DaliDeviceFaultInformation();
                daliDevice.faultStatus = Enumerations.FaultStatus.NoFault;
                daliDevice.faultType = Enumerations.FaultType.Duration_Test_Failed;
                // Duration_Test_Failed is the last entry, at index 13 of the fourteen.
                daliDeviceFaultList.Add(daliDevice);
            }
        }

        /// <summary>
        /// A plain property with no validation, so any number can be written after construction.
        /// </summary>
        public int daliDeviceNo
        {
            get { return _daliDeviceNo; }
            set { _daliDeviceNo = value; }
        }

        /// <summary>
        /// Inside this class the type is read only by the constructor's branches, so changing it
        /// affects nothing here unless other code reads it.
        /// </summary>
        public Enumerations.DaliDeviceType daliDeviceType
        {
            get { return _daliDeviceType; }
            set { _daliDeviceType = value; }
        }

        /// <summary>
        /// Starts empty; the constructor does not fill in channel numbers.
        /// </summary>
        public List<int> channelNoList
        {
            // The getter returns the device's own list object, so adding to it changes this
            // device. The setter can swap in another list or null.
            get { return _channelNoList; }
            set { _channelNoList = value; }
        }

        /// <summary>
        /// Filled by the constructor from the type. Changing daliDeviceType later does not rebuild
        /// this list.
        /// </summary>
        public List<DaliDeviceFaultInformation> daliDeviceFaultList
        {
            // The getter returns the live list, so a status changed on one of its entries changes
            // this device. Setting a new list replaces the constructor's entries completely, in
            // whatever order the caller gives.
            get { return _daliDeviceFaultList; }
            set { _daliDeviceFaultList = value; }
        }

        public string daliDeviceName
        {
            // Holds whatever name the constructor or a caller gave, including null.
            get { return _daliDeviceName; }
            set { _daliDeviceName = value; }
        }

        /// <summary>
        /// Any string can be written, including null or text that is not a number. The
        /// constructor's "0" is the only default.
        /// </summary>
        public string actualValue
        {
            get { return _actualValue; }
            set { _actualValue = value; }
        }

    }
}
