/*
 * Holds one channel's name, number, type and the DALI device records on it as plain get/set
 * properties with no checks; the constructor starts the device list empty so devices can be added
 * at once.
 */
using System.Collections.Generic;

namespace COM
{
    public class ChannelInformation
    {
        private string _channelName;
        private int _channelNo;
        private Enumerations.ChannelType _type;
        private List<DaliDeviceInformation> _daliDeviceInformationList;

        public ChannelInformation()
        {
            // Set through the property, so a later assignment to daliDeviceInformationList can
            // replace this list or set it to null.
            daliDeviceInformationList = new List<DaliDeviceInformation>();
        }

        public string channelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        public int channelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public Enumerations.ChannelType type
        {
            get { return _type; }
            set { _type = value; }
        }

        public List<DaliDeviceInformation> daliDeviceInformationList
        {
            get { return _daliDeviceInformationList; }
            set { _daliDeviceInformationList = value; }
        }

    }
}
