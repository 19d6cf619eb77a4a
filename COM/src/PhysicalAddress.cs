/*
 * Converts between a three-part dotted address and one packed integer that weights the first part
 * 4096, the second 256 and the third 1. Each constructor fills all four properties through one
 * private setter, and the static helpers either wrap those constructors or format numbers without
 * building an object. The properties have public setters, so changing one later does not update
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace COM
{
    public class PhysicalAddress
    {
        public int Area { get; set; }
        public int Line { get; set; }
        public int Device { get; set; }
        /// <summary>
        /// Packed form Area*4096 + Line*256 + Device, kept in step with the other three only by the
        /// private setters.
        /// </summary>
        public int Address { get; set; }

        public PhysicalAddress(int area, int line, int device)
        {
            SetByLayer(area, line, device);
        }
        public PhysicalAddress(int address)
        {
            SetByAddress(address);
        }
        public PhysicalAddress(string address)
        {
            SetByString(address);
        }

        public override string ToString()
        {
            return Area.ToString() + "." + Line.ToString() + "." + Device.ToString();
        }
        static public string ToString(int main, int middle, int sub)
        {
            return main.ToString() + "." + middle.ToString() + "." + sub.ToString();
        }
        static public string ToString(int address)
        {
            // Splits the packed value by integer division, e.g. 4357: 4357/4096=1,
            // (4357-4096)/256=1, 4357-4096-256=5, giving "1.1.5".
            int main = address / (int)Math.Pow(2, 12);
            int middle = (address - (main * (int)Math.Pow(2, 12))) / (int)Math.Pow(2, 8);
            int sub = address - (main * (int)Math.Pow(2, 12)) -
                                          (middle * (int)Math.Pow(2, 8));
            return main.ToString() + "." + middle.ToString() + "." + sub.ToString();
        }

        static public PhysicalAddress FromStringToPhysicalAddress(string physicalAddress)
        {
            return new PhysicalAddress(physicalAddress);
        }

        static public PhysicalAddress FromLayerToPhysicalAddress(int area, int line, int device)
        {
            return new PhysicalAddress(area, line, device);
        }

        static public PhysicalAddress FromAddressToPhysicalAddress(int address)
        {
            return new PhysicalAddress(address);
        }

        private void SetByAddress(int address)
        {
            Address = address;

            Area = Address / (int)Math.Pow(2, 12);

            Line = (Address - (Area * (int)Math.Pow(2, 12))) / (int)Math.Pow(2, 8);

            Device = Address - (Area * (int)Math.Pow(2, 12)) -
                               (Line * (int)Math.Pow(2, 8));
        }

        private void SetByLayer(int area, int line, int device)
        {
            Area = area;
            Line = line;
            Device = device;
            Address = (area * (int)Math.Pow(2, 12)) + (line * (int)Math.Pow(2, 8)) + (device);
        }

        private void SetByString(string physicalAddress)
        {
            try
            {
                int i = 1;
                List<Char> chars = new List<Char>();
                // Leading dots are dropped, so "..1.2.3" parses like "1.2.3"; a null string throws
                // here and lands in the catch.
                chars.AddRange(physicalAddress.SkipWhile(element => element == '.').ToList());

                string main = "";
                string middle = "";
                string sub = "";

                foreach (var element in chars)
                {
                    switch (i)
                    {
                        case 1:
                            {
                                if (element != '.')
                                    main += element.ToString();
                                else
                                {
                                    i = 2;
                                }

                            }
                            break;
                        case 2:
                            {
                                if (element != '.')
                                    middle += element.ToString();
                                else
                                {
                                    i = 3;
                                }
                            }
                            break;
                        case 3:
                            {
                                if (element != '.')
                                    sub += element.ToString();
                                else
                                {
                                    i = 0;
                                }
                            }
                            break;
                        case 0:
                            {
                            }
                            break;
                    }
                }

                // Int32.Parse throws on an empty or non-numeric part, e.g. "1.2" leaves sub empty.
                SetByLayer(Int32.Parse(main), Int32.Parse(middle), Int32.Parse(sub));
            }
            catch
            {
                // Any failure yields 0.0.0 with Address 0 instead of an exception.
                SetByLayer(0, 0, 0);
            }
        }
    }
}
