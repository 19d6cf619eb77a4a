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
            // The file name is appended to a local copy of the folder, so calls on other threads
            // never write through each other's path.
            try
            {
                string filePath = logPath + functionName + ".txt";

                using (System.IO.StreamWriter infoOut = new System.IO.StreamWriter(filePath, true))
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
