/*
 * GroupObjectValue holds one untyped Value and reads it back as byte, UInt16 or UInt32 arrays or
 * lists by casting it. Every factory method stores a Byte array. So the byte readers match what
 * the factories build, while the UInt16 and UInt32 readers need an array of that type set through
 * the constructor or Value. Each read casts the live Value, so no converted copy is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace COM
{
    public class GroupObjectValue
    {
        public object Value { get; set; }

        public GroupObjectValue(Object value = null)
        {
            Value = value;
            
        }

        /// <summary>
        /// The cast throws InvalidCastException if Value holds anything but a Byte array, and
        /// returns null when Value is null.
        /// </summary>
        public Byte[] GetAsByteArray()
        {
            return (Byte[])Value;
        }

        public UInt16[] GetAsShortArray()
        {
            return (UInt16[])Value;
        }

        public UInt32[] GetAsLongArray()
        {
            return (UInt32[])Value;
        }

        public List<Byte> GetAsByteList()
        {
            var list = new List<Byte>();
            // Any exception, such as a failed cast, is swallowed, and the list is returned empty.
            try
            {
                if (Value != null)
                {
                    Byte[] array = GetAsByteArray();
                    foreach (Byte element in array)
                    {
                        list.Add(element);
                    }
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }

        public List<UInt16> GetAsShortList()
        {
            var list = new List<UInt16>();
            // Unlike GetAsByteList, a wrong element type is not caught here and the cast exception
            // reaches the caller.
            if (Value != null)
            {
                UInt16[] array = GetAsShortArray();
                foreach (UInt16 element in array)
                {
                    list.Add(element);
                }
            }
            return list;
        }

        public List<UInt32> GetAsLongList()
        {
            var list = new List<UInt32>();
            if (Value != null)
            {
                UInt32[] array = GetAsLongArray();
                foreach (UInt32 element in array)
                {
                    list.Add(element);
                }
            }
            return list;
        }

        public Byte GetFirstByte()
        {
            // Throws when Value is null or empty, since ElementAt(0) on an empty list has no
            // element.
            return GetAsByteList().ElementAt(0);
        }

        public Byte GetByte()
        {
            // This unboxes Value directly, so it needs a boxed Byte; a Byte array, as every
            // factory stores, fails the cast.
            return (Byte)Value;
        }

        public Int64 GetFirstShort()
        {
            return GetAsShortList().ElementAt(0);
        }


        public Int32 GetByteArraySize()
        {
            // A null Value casts to a null array, which gives a size of 0.
            if (GetAsByteArray() != null)
                return GetAsByteArray().Count();
            else
                return 0;                
        }

        public Int32 GetShortArraySize()
        {
            if (GetAsShortArray() != null)
                return GetAsShortArray().Count();
            else
                return 0;
        }

        public static GroupObjectValue CreateByByteArray(Byte[] array)
        {
            return new GroupObjectValue(array);
        }

        public static GroupObjectValue CreateByByteList(List<Byte> value)
        {
            var array = new Byte[value.Count];
            for (int i = 0; i < value.Count; i++)
            {
                array[i] = value[i];
            }

            return new GroupObjectValue(array);
        }

        public static GroupObjectValue CreateByByte(Byte value)
        {
            return new GroupObjectValue(new Byte[]{value});
        }

        /// <summary>
        /// Splits the value into two bytes, low byte first: 300 gives a = 1 and b = 44, so the
        /// array is {44, 1}. Any value outside 0 to 65535 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public static GroupObjectValue CreateByLong(Int64 value)
        {
            var array = new Byte[2];

            Int64 a = value / 256;
            Int64 b = value - a * 256;

            array[0] = Convert.ToByte(b);
            array[1] = Convert.ToByte(a);

            return new GroupObjectValue(array);
        }

        public override string ToString()
        {
            // Joins the decimal form of each byte with no separator, so {1, 23} and {12, 3} both
            // give "123".
            string value = "";
            List<Byte> list= GetAsByteList();
            list.ForEach(element => value += element.ToString());
            return value;
        }
    }
}
