using System;
using System.IO;
using System.Reflection;

namespace MinConsole.Quaronex.IO
{
    public static class FileUtility
    {
        /// <summary>
        /// The full path of the running program's settings file, &lt;entry assembly name&gt;.ini in
        /// its base directory. No file is written.
        /// </summary>
        public static string CreateProcessDefaultIniFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Assembly.GetEntryAssembly().GetName().Name + ".ini");
        }
    }
}
