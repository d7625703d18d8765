using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Runtime;

namespace DalraRio.Logging
{
    /// <summary>
    /// Simple Class to output a log file
    /// Intended to be a drop in when writing console apps
    /// </summary>
    /// <notes>
    /// The log file name is taken from the TraceLogFileName application setting.
    /// Typical usage in the main method:
    ///      Logger.Write("message");
    /// </notes>
    public class Logger
    {
        private static string HeaderText
        {
            get
            {
                return string.Format("----------- .::{0}::. -----------", DateTime.Now);
            }
        }

        private static string GetLogFileName()
        {
            // Any directory part or extension in the setting is dropped, so only the bare base
            // name is used. This call sits outside the try in Write(fileName, message), so a
            // missing setting throws to the caller instead of returning false.
            string logFileName = Path.GetFileNameWithoutExtension(ConfigurationManager.AppSettings["TraceLogFileName"].ToString());
            string path = "C:\\DalraRio\\Logs\\";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The name changes each day; for example a base name "Trace" on a day in March gives
            // C:\DalraRio\Logs\Trace_20240315.log, so a new file starts at the first write after
            // midnight.
            return $"{path}{logFileName}_{DateTime.Now.ToString("yyyyMMdd")}.log";
        }

        /// <summary>
        /// Write error messages to the log file with a header record
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool Write(string message, Exception ex)
        {
            // Both parts go through GetLogFileName separately, so the message and the exception
            // each get their own header. Write(ex) is skipped if the message write returns false,
            // because && short-circuits.
            if (Write(message) == true && Write(ex) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Write error messages to the log file with a header record
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool Write(string message)
        {
            return Write(GetLogFileName(), message);
        }

        /// <summary>
        /// Write exceptions to the log file with a header record
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool Write(Exception ex)
        {
            string newMsg = "Exception: " + ex.Message;
            if (ex.InnerException != null && ex.InnerException.ToString().Length > 0)
            {
                // Entries are separated with carriage returns only, not full line breaks.
                newMsg = newMsg + " \rInnerException: " + ex.InnerException?.ToString();
            }
            if (!string.IsNullOrEmpty(ex.StackTrace))
            {
                newMsg = newMsg + " \rStackTrace: " + ex.StackTrace;
            }

            return Write(GetLogFileName(), newMsg);
        }


        /// <summary>
        /// Write messages to the specified file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool Write(string fileName, string message)
        {
            //Added a try/catch for logging where the folder doesn't exist since it is not known until configuration time
            try
            {
                if (File.Exists(fileName))
                {
                    using (StreamWriter w = File.AppendText(fileName))
                    {
                        // The blank line separates this entry from the previous one; a new file
                        // starts directly with the header.
                        w.WriteLine();
                        w.WriteLine(HeaderText);
                        w.WriteLine(message);
                        w.Close();
                    }
                }
                else
                {
                    using (StreamWriter w = new StreamWriter(fileName))
                    {
                        w.WriteLine(HeaderText);
                        w.WriteLine(message);
                        w.Close();
                    }
                }
                return true;
            }
            catch (Exception exLogger)
            {
                // Failures are only written to the console, so the tool keeps running and the
                // caller sees false.
                Console.Write(exLogger.Message);
                return false;
            }
        }
    }
}
