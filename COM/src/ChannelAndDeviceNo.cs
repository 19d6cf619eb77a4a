/*
 * Groups device numbers under one channel number; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace COM
{
    public class ChannelAndDeviceNo
    {
        public ChannelAndDeviceNo()
        {
            deviceNoList = new List<int>();
        }

        public int channelNo { get; set; }
        public List<int> deviceNoList { get; set; } 
    }
}
