using System.Collections.Generic;
using COM;

namespace COM
{
    /// <summary>
    /// Describes one gateway and the DALI devices found on it; every member is a plain settable
    /// property with no checks.
    /// </summary>
    public class DaliGatewayInformation
    {
        private PhysicalAddress physicalAddress1;
        private ReplaceInformation replaceInformationData1;
        private List<DaliDeviceInformation> daliDeviceInformationList1;
        private string ediGuid1;
        private string ediParameters1;
        private string codeVersion1;

        /// <summary>
        /// The lists start empty and codeVersion starts as an empty string, but ediGuid and
        /// ediParameters stay null until set.
        /// </summary>
        public DaliGatewayInformation()
        {
            physicalAddress = new PhysicalAddress(0);
            daliDeviceInformationList = new List<DaliDeviceInformation>();
            replaceInformationData = new ReplaceInformation();
            codeVersion = "";
        }

        public PhysicalAddress physicalAddress
        {
            get { return physicalAddress1; }
            set { physicalAddress1 = value; }
        }

        public ReplaceInformation replaceInformationData
        {
            get { return replaceInformationData1; }
            set { replaceInformationData1 = value; }
        }

        public List<DaliDeviceInformation> daliDeviceInformationList
        {
            get { return daliDeviceInformationList1; }
            set { daliDeviceInformationList1 = value; }
        }

        public string ediGuid
        {
            get { return ediGuid1; }
            set { ediGuid1 = value; }
        }

        public string ediParameters
        {
            get { return ediParameters1; }
            set { ediParameters1 = value; }
        }

        public string codeVersion
        {
            get { return codeVersion1; }
            set { codeVersion1 = value; }
        }
    }
}
