/*
 * Pairs a slot number with a time; neither is validated.
 */
using System;

namespace COM
{
    public class CalibrationObject
    {
        public int slotNo { get; set; }
        public DateTime time { get; set; }
    }
}
