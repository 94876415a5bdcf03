/*
 * Runs the console program end to end: each test writes the settings file the program reads,
 * invokes the entry point through reflection, and then checks the captured console output and the
 * log text added by that run. Both tests share the same settings file and daily log file, so the
 * settings must be written before RunMain is called.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace MinConsole.Tests
{
    public class ProgramTests
    {
        private static readonly string _ShippedIniFile = Path.Combine(AppContext.BaseDirectory, "MinConsole.ini");
        /// <summary>
        /// The tests write their settings under the entry assembly's name rather than into the
        /// shipped file.
        /// </summary>
        private static readonly string _RunIniFile = Path.Combine(AppContext.BaseDirectory, Assembly.GetEntryAssembly().GetName().Name + ".ini");
        private static readonly string _LogFile = Path.Combine(AppContext.BaseDirectory, DateTime.Now.ToString("yyyy.MM.dd") + ".MinConsole.log");

        private static string RunMain(out string console)
        {
            // Only text appended after this snapshot is returned, so earlier runs on the same day
            // don't disturb the assertions.
            string logBefore = File.Exists(_LogFile) ? File.ReadAllText(_LogFile) : string.Empty;
            TextWriter original = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                typeof(global::De.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restored in finally, so a throwing Main does not leave later tests writing into
                // this writer.
                Console.SetOut(original);
            }
            console = writer.ToString();
            return File.ReadAllText(_LogFile).Substring(logBefore.Length);
        }

        [Fact]
        public void Run_LoadsSettingsFileAndLogsStartAndStop()
        {
            File.Copy(_ShippedIniFile, _RunIniFile, true);

            De.Controller.Program controller = new De.Controller.Program();
            Assert.True(controller.Model.ObjIniData.Sections.ContainsSection("GeneralConfiguration"));
            Assert.Equal("POC_DEV", controller.Model.ObjIniData["DataSource1"]["DbName"]);

            string console;
            string log = RunMain(out console);
            Assert.Equal(string.Empty, console);
            // The log must hold exactly two lines, START then STOP, each with a date, a time and
            // ProcRunner.
            Assert.Matches(new Regex(@"^\d{4}\.\d{2}\.\d{2} - \d{2}\D\d{2}\D\d{2} --- START PROGRAM --- ProcRunner ---[^\n]*\n"
                + @"\d{4}\.\d{2}\.\d{2} - \d{2}\D\d{2}\D\d{2} --- STOP PROGRAM --- ProcRunner ---[^\n]*\n$"), log);
        }

        [Fact]
        public void Run_WithMalformedSettingsFile_PrintsErrorWithSampleAndLogsIt()
        {
            File.WriteAllText(_RunIniFile, "[GeneralConfiguration]\nAppName = MinConsole\nnot a key value pair\n");

            string console;
            string log = RunMain(out console);
            int exitCode = Environment.ExitCode;
            // ExitCode is process-wide, so it is reset before asserting to keep this failure from
            // leaking into the test host's result.
            Environment.ExitCode = 0;
            Assert.Equal(1, exitCode);
            Assert.StartsWith("The following error occured during running the program IniParser.Exceptions.ParsingException: ", console);
            Assert.Contains("not a key value pair", console);
            Assert.Contains(" at IniParser.", console);
            Assert.Contains("[DataSource1StoredProcsToRun]", console);
            Assert.Contains("--- START PROGRAM", log);
            Assert.DoesNotContain("STOP PROGRAM", log);
            Assert.Contains("--- " + console.TrimEnd(), log);
        }
    }
}
