/*
 * Describes one gateway: its physical address, replacement data, the DALI devices behind it, and
 * text for an EDI identifier, EDI parameters and code version. The constructor fills every field
 * except the two EDI strings, so readers can use the address, device list, replacement object and
 * version without null checks unless a setter has stored null.
 */
using System.Collections.Generic;

namespace COM
{
    public class DaliGatewayInformation
    {
        private PhysicalAddress _physicalAddress;
        private ReplaceInformation _replaceInformationData;
        private List<DaliDeviceInformation> _daliDeviceInformationList;
        private string _ediGuid;
        /// <summary>
        /// ediGuid and ediParameters are left null by the constructor, unlike codeVersion, which
        /// starts as an empty string.
        /// </summary>
        private string _ediParameters;
        private string _codeVersion;

        public DaliGatewayInformation()
        {
            physicalAddress = new PhysicalAddress(0);
            daliDeviceInformationList = new List<DaliDeviceInformation>();
            replaceInformationData = new ReplaceInformation();
            codeVersion = "";
        }

        public PhysicalAddress physicalAddress
        {
            get { return _physicalAddress; }
            set { _physicalAddress = value; }
        }

        public ReplaceInformation replaceInformationData
        {
            get { return _replaceInformationData; }
            set { _replaceInformationData = value; }
        }

        public List<DaliDeviceInformation> daliDeviceInformationList
        {
            get { return _daliDeviceInformationList; }
            set { _daliDeviceInformationList = value; }
        }

        public string ediGuid
        {
            get { return _ediGuid; }
            set { _ediGuid = value; }
        }

        public string ediParameters
        {
            get { return _ediParameters; }
            set { _ediParameters = value; }
        }

        public string codeVersion
        {
            get { return _codeVersion; }
            set { _codeVersion = value; }
        }
    }
}
