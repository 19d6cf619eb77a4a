using System;

namespace COM
{
    public class TXTLogOperation
    {
        private static string logPath = @"c:\VELVEREN Dali Tool\";

        /// <summary>
        /// Appends one timestamped line to a file named after the function; any error is swallowed
        /// so logging never stops the caller.
        /// </summary>
        public static void WriteLog(string info, string functionName)
        {
            // Resets the shared path on each call because the line below appends the file name to
            // it.
            logPath = @"c:\VELVEREN Dali Tool\";
            try
            {
                logPath = logPath + functionName + ".txt";

                using (System.IO.StreamWriter infoOut = new System.IO.StreamWriter(logPath, true))
                {
                    infoOut.WriteLine(DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:fff") + "--> " + info + "\n");
                    infoOut.Close();
                }
            }
            catch (Exception ex)
            { }
            finally
            { }
        }
    }
}
