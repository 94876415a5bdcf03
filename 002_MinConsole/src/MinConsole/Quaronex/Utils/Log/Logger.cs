using System;
using System.IO;
using DataExtractor;

namespace MinConsole.Quaronex.Utils.Log
{
    public static class Logger
    {
        /// <summary>
        /// Appends the message as one line, prefixed with the time, to the day's log file. The
        /// settings come from the built-in DataExtractorSettings, since no settings file has been
        /// read when the first line is logged. A relative LogDir lies in the base directory.
        /// </summary>
        public static void Log(string message)
        {
            DateTime now = DateTime.Now;
            string fileName = now.ToString(DataExtractorSettings.LogFileNameTimePattern) + "." + DataExtractorSettings.LogFileNameSuffix;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataExtractorSettings.LogDir, fileName);
            File.AppendAllText(path, now.ToString(DataExtractorSettings.LogMessageSuffix) + " " + message + Environment.NewLine);
        }
    }
}
