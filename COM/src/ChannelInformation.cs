using System.Collections.Generic;
using COM;

namespace COM
{
    /// <summary>
    /// One channel with its number, its type and the devices assigned to it.
    /// </summary>
    public class ChannelInformation
    {
        private string channelName1;
        private int channelNo1;
        private Enumerations.ChannelType type1;
        private List<DaliDeviceInformation> daliDeviceInformationList1;

        /// <summary>
        /// Only the device list is initialised; channelName stays null and channelNo stays 0 until
        /// set.
        /// </summary>
        public ChannelInformation()
        {
            daliDeviceInformationList = new List<DaliDeviceInformation>();
        }

        public string channelName
        {
            get { return channelName1; }
            set { channelName1 = value; }
        }

        public int channelNo
        {
            get { return channelNo1; }
            set { channelNo1 = value; }
        }

        public Enumerations.ChannelType type
        {
            get { return type1; }
            set { type1 = value; }
        }

        public List<DaliDeviceInformation> daliDeviceInformationList
        {
            get { return daliDeviceInformationList1; }
            set { daliDeviceInformationList1 = value; }
        }

    }
}
