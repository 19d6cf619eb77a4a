/*
 * Adds an exception extension that reads the trailing number of its stack trace, and a byte array
 * joining helper.
 */
using System;
using System.Linq;

namespace COM
{
    public static class ExceptionHelper
    {
        public static int LineNumber(this Exception e)
        {
            int linenum = 0;
            try
            {
                // Takes the text after the last space, e.g. a trace ending in " 42" gives 42; a
                // null trace or a non-numeric tail throws inside the try and leaves 0.
                linenum =
                 Convert.ToInt32(e.StackTrace.Substring(e.StackTrace.LastIndexOf(' ')));
            }
            catch
            {
            }
            return linenum;
        }
    }

    public static class ByteArrayHelper
    {
        /// <summary>
        /// The bytes are joined with underscores, e.g. {1,2,255} gives "1_2_255".
        /// </summary>
        public static string ToString(this byte[] array)
        {

            return string.Join<byte>("_", array);
        }
    }
}
