/*
 * Static helpers convert between hex text, bytes and ints, and scale percentages to the DALI
 * range; ToHex and the byte-array parsers return null on any exception, while FromHex lets errors
 * through. LogError formats a method's parameter names and call values with the exception text,
 * looks up a source file and line in the exception's stack trace, and passes the line to
 * WriteLogLine, which appends it with a timestamp to a per-caller, per-day file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace COM
{
    public class GeneralFunctions
    {
        /// <summary>
        /// Pads to at least two hex digits: 10 gives "0x0A", 255 gives "0xFF" and 4096 gives
        /// "0x1000".
        /// </summary>
        public static string ToHex(int value)
        {
            try
            {
                int max = 15;
                if (value <= max)
                {
                    return String.Format("0x0{0:X}", value);
                }
                else
                {
                    return String.Format("0x{0:X}", value);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        //COnvert a string like '0x19 0x04 0x95 0x00' to array of bytes
        public static byte[] StringToByteArray(string dataAsString)
        {
            try
            {
                //convert the value string
                //split string on each space
                string delimeter = " ";
                // Each token must be "0x" plus two hex digits, so "0x19 0x04" gives {0x19, 0x04};
                // a doubled space makes an empty token that fails the length check, and any
                // failure returns null.
                string[] splitByteValues = dataAsString.Split(delimeter.ToCharArray());
                byte[] values = new byte[splitByteValues.GetLength(0)];
                //temporary values to build string and count offsets
                int offset = 0;
                foreach (string s in splitByteValues)
                {
                    if (s.Length != 4)
                    {
                        throw new ArgumentException("Invalid data string");
                    }

                    if (!s.StartsWith("0x") && !s.StartsWith("0X"))
                    {
                        throw new ArgumentException("Invalid data string");
                    }

                    values[offset] = Convert.ToByte(s.Substring(2, 2), 16);
                    offset++;
                }

                return values;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static byte[] StringToByteArrayForBusMonitoring(string hex)
        {
            try
            {
                string[] substrings = hex.Split(' ');
                var asBytes = new List<byte>();
                byte currentByte;

                foreach (var s in substrings)
                {
                    // Only each token's first byte is kept: for "1A2B" the pairs "1A" and "2B" are
                    // both parsed, then FirstOrDefault keeps 0x1A. An empty token adds 0, and an
                    // odd-length token makes Substring throw, so the call returns null.
                    currentByte = s.Where((x, i) => i % 2 == 0)
                        .Select((x, i) => Convert.ToByte(s.Substring(i * 2, 2), 16))
                        .ToArray()
                        .FirstOrDefault();

                    asBytes.Add(currentByte);
                }
                return asBytes.ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static int FromHex(string value)
        {
            // The prefix is optional in either case, so "0x1F" and "1F" both give 31; invalid hex
            // is not caught and reaches the caller.
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(2);
            }
            return int.Parse(value, System.Globalization.NumberStyles.HexNumber);
        }

        //switches between DALI values from 1...250 and values for percentage 0...100%
        public static int GetFieldValue(int percentageValue)
        {
            // Multiplying first means integer division truncates only once: 50 gives 125, 33 gives
            // 8250 / 100 = 82, and 1 gives 2.
            return percentageValue * 250 / 100;
        }

        public void WriteLogLine(string sCallerName, string sLogFolder, long lCallerInstance, string sLogLine)
        {
            // Locking on the instance stops concurrent calls through the same object from opening
            // the same file at once.
            lock (this)
            {
                // One file per caller, day and instance number; sLogFolder is joined by plain
                // concatenation, so it must end with a path separator.
                string sLogFile = string.Format
                    (@"{0}_{1:yyyy.MM.dd}_{2:00}.log",
                    sCallerName, DateTime.Now, lCallerInstance);

                //Open the StreamWriter in Append mode (true)
                //Append: Continue writing the log file - keep in mind the log file grows big fast.
                //If a log file gets moved, renamed or deleted the program creates a new one on restart
                StreamWriter oLogFile = new StreamWriter(sLogFolder + sLogFile, true);

                //Log the current time and the event
                oLogFile.WriteLine(string.Format
                    ("[{0:T}] {1}", DateTime.Now, sLogLine));

                oLogFile.Close();
            }
        }

        public void LogError(string logPath, MethodBase method, Exception ex, params object[] values)
        {
            int nLineNr = 0;
            string sFileName = "NULL";
            string LineNr = sFileName + "_" + nLineNr.ToString();


            ParameterInfo[] parms = method.GetParameters();
            object[] parmsKeyValue = new object[parms.Length * 2];

            string message = "Error in " + method.Name + "(";
            int valueIndex = 0;
            // Values match parameters by position: for parameters (a, b) and values (5), the
            // message reads "a=5, b=, " because the missing slot stays null, and extra values are
            // left out.
            for (int i = 0; i < parms.Length; i++, valueIndex += 2)
            {
                message += "{" + valueIndex + "}={" + (valueIndex + 1) + "}, ";
                parmsKeyValue[valueIndex] = parms[i].Name;
                if (i < values.Length)
                    parmsKeyValue[valueIndex + 1] = values[i];
            }
            // Braces in the exception text are doubled so String.Format does not read them as
            // placeholders.
            message += "exception=" + ex.Message.Replace("{", "{{").Replace("}", "}}") + ")";
            StackTrace st = new StackTrace(ex, true);

            StackFrame sf = st.GetFrame(0);

            string errorMessage = String.Format(message, parmsKeyValue);
            if (sf == null)
            {
                string stackTrace = "";
                foreach (var item in values)
                {
                    stackTrace = stackTrace + item + "---";
                }
                WriteLogLine(method.Name, logPath, 123,
                      "Custom Log_" + stackTrace + "_ErrorLine :" + nLineNr.ToString());
            }
            else
            {
                nLineNr = sf.GetFileLineNumber();
                sFileName = sf.GetFileName();
                // File names come only from frames with debug symbols, so this checks up to frame
                // 3 for one that has them, and keeps the last frame there is when the trace ends
                // before that.
                if (sFileName is null)
                {
                    sf = st.GetFrame(1) ?? sf;
                    nLineNr = sf.GetFileLineNumber();
                    errorMessage = String.Format(message, parmsKeyValue);
                    sFileName = sf.GetFileName();
                    if(sFileName is null)
                    {
                        sf = st.GetFrame(2) ?? sf;
                        nLineNr = sf.GetFileLineNumber();
                        errorMessage = String.Format(message, parmsKeyValue);
                        sFileName = sf.GetFileName();
                        if(sFileName is null)
                        {
                            sf = st.GetFrame(3) ?? sf;
                            nLineNr = sf.GetFileLineNumber();
                            errorMessage = String.Format(message, parmsKeyValue);
                            sFileName = sf.GetFileName(); 

                        }
                    }


                }
                LineNr = "FileLocation:"+sFileName + "_"+ errorMessage + "_lineNumber:_" + nLineNr.ToString();
                // The fixed instance number 123 sends every error to a file ending in _123.log
                // under the method's name.
                WriteLogLine(method.Name, logPath, 123,
                      LineNr);
            }
        }

    }
}
