/*
 * Groups seven memory blocks, four tables and three EEPROM parts, each kept as a byte array, a
 * string and a start address. The constructor sets only the start addresses; arrays and strings
 * stay null until assigned.
 */
namespace COM
{
    public class ReplaceInformation
    {
        public ReplaceInformation()
        {
            // EePromData is created first because its three start addresses are assigned through
            // it below; the defaults ascend from 0x4000 to 0x7432.
            eEPromData = new EePromData();
            groupAdressTableStartAddress = 0x4000;
            associationTableStartAddress = 0x4201;
            commObjectTableStartAddress = 0x4400;
            parametersStartAddress = 0x47e8;
            eEPromData.part1StartAddress = 0x5d5c;
            eEPromData.part2StartAddress = 0x73a3;
            eEPromData.part3StartAddress = 0x7432;
        }

        public byte[] GroupAdressTable { get; set; }
        public string _GroupAdressTable { get; set; }
        public int groupAdressTableStartAddress { get; set; }

        public byte[] AssociationTable { get; set; }
        public string _AssociationTable { get; set; }
        public int associationTableStartAddress { get; set; }

        public byte[] CommObjectTable { get; set; }
        public string _CommObjectTable { get; set; }
        public int commObjectTableStartAddress { get; set; }

        public byte[] Parameters { get; set; }
        public string _Parameters { get; set; }
        public int parametersStartAddress { get; set; }

        public EePromData eEPromData { get; set; }
    }

    /// <summary>
    /// Same array, string and start-address triple per part; start addresses are 0 unless the owner
    /// sets them.
    /// </summary>
    public class EePromData
    {
        public byte[] Part1 { get; set; }
        public string _Part1 { get; set; }
        public int part1StartAddress { get; set; }

        public byte[] Part2 { get; set; }
        public string _Part2 { get; set; }
        public int part2StartAddress { get; set; }

        public byte[] Part3 { get; set; }
        public string _Part3 { get; set; }
        public int part3StartAddress { get; set; }
    }
}
