/*
 * Tests how AppInstSettings fills itself from an INI section, from a DataRow and from a DataTable,
 * and how it dumps its values as HTML and text. Most tests preset some properties first and then
 * check which ones survive loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Reflection;
using IniParser;
using IniParser.Model;
using IniParser.Parser;
using MinConsole.Quaronex.Model;
using Xunit;

namespace MinConsole.Tests
{
    public class AppInstSettingsTests
    {
        /// <summary>
        /// Builds an empty table with one untyped column per public property, so LoadData finds
        /// every column it reads; each cell of a new row starts as DBNull.
        /// </summary>
        private static DataTable TableWithEveryColumn()
        {
            DataTable dt = new DataTable();
            foreach (PropertyInfo property in typeof(AppInstSettings).GetProperties())
            {
                dt.Columns.Add(property.Name);
            }
            return dt;
        }

        [Fact]
        public void LoadDataFromIniFile_ReadsShippedGeneralConfiguration()
        {
            IniData data = new FileIniDataParser().ReadFile(Path.Combine(AppContext.BaseDirectory, "MinConsole.ini"), Encoding.UTF8);
            AppInstSettings settings = new AppInstSettings();
            // These presets must survive loading, which shows that keys missing from the section
            // leave their properties unchanged.
            settings.AppPort = 8080;
            settings.GuiLanguage = "fi";

            settings.LoadDataFromIniFile(data, "GeneralConfiguration");

            Assert.Equal("MinConsole", settings.AppName);
            Assert.Equal(4, settings.LogLevel);
            Assert.Equal(true, settings.FlagEncryptErrorMessages);
            Assert.Equal("yyyy.MM.dd", settings.LogFileNameTimePattern);
            Assert.Equal(string.Empty, settings.NumberGroupSeparator);
            Assert.Equal(8080, settings.AppPort);
            Assert.Equal("fi", settings.GuiLanguage);
            Assert.Equal(0, settings.AppInstSettingsId);
        }

        [Fact]
        public void LoadDataFromIniFile_FlagsAreNumbersAndMissingKeysKeepValues()
        {
            // Flags are read as numbers: 0 becomes false and a non-zero value such as 2 becomes
            // true. LogToConsole is absent from section A, so its preset true is kept, while the
            // word true in section B is rejected with FormatException.
            IniData data = new IniDataParser().Parse("[A]\nLogToFile = 0\nLogToDb = 2\n[B]\nLogToConsole = true\n");
            AppInstSettings settings = new AppInstSettings();
            settings.LogToConsole = true;

            settings.LoadDataFromIniFile(data, "A");

            Assert.Equal(false, settings.LogToFile);
            Assert.Equal(true, settings.LogToDb);
            Assert.Equal(true, settings.LogToConsole);
            Assert.Throws<FormatException>(() => settings.LoadDataFromIniFile(data, "B"));
        }

        [Fact]
        public void DataRowConstructor_SkipsAbsentAndNullColumns()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("AppName", typeof(string));
            dt.Columns.Add("LogLevel", typeof(decimal));
            dt.Columns.Add("LogToFile", typeof(int));
            dt.Columns.Add("DataExtractDir", typeof(string));
            // The row mixes types: decimal 2.5 must end up as LogLevel 2, int 3 as LogToFile true,
            // and the DBNull cell is skipped, so DataExtractDir stays null.
            dt.Rows.Add("Demo", 2.5m, 3, DBNull.Value);

            AppInstSettings settings = new AppInstSettings(dt.Rows[0]);

            Assert.Equal("Demo", settings.AppName);
            Assert.Equal(2, settings.LogLevel);
            Assert.Equal(true, settings.LogToFile);
            Assert.Null(settings.DataExtractDir);
            // CultureInfo and the id have no column at all, so they keep their defaults.
            Assert.Null(settings.CultureInfo);
            Assert.Equal(0, settings.AppInstSettingsId);
        }

        [Fact]
        public void LoadData_NeedsEveryColumnAndKeepsValuesForNulls()
        {
            DataTable partial = new DataTable();
            partial.Columns.Add("AppName");
            partial.Rows.Add("Demo");
            // A row that lacks a property column makes LoadData throw ArgumentException, whereas
            // the constructor skips absent columns.
            Assert.Throws<ArgumentException>(() => new AppInstSettings().LoadData(partial.Rows[0]));

            DataTable dt = TableWithEveryColumn();
            DataRow dr = dt.NewRow();
            // Only two cells get text; the string 7 converts to the integer id and the string
            // False to false, while every other cell stays DBNull.
            dr["AppInstSettingsId"] = "7";
            dr["LogToDb"] = "False";
            dt.Rows.Add(dr);
            AppInstSettings settings = new AppInstSettings();
            settings.AppName = "Earlier";

            settings.LoadData(dr);

            Assert.Equal(7, settings.AppInstSettingsId);
            Assert.Equal(false, settings.LogToDb);
            // AppName's cell is DBNull, so the value set before loading is kept.
            Assert.Equal("Earlier", settings.AppName);
        }

        [Fact]
        public void DataTableToList_GivesOneInstancePerRow()
        {
            // A null table yields an empty list rather than an exception.
            Assert.Empty(AppInstSettings.DataTableToList(null));

            DataTable dt = new DataTable();
            dt.Columns.Add("AppInstSettingsId", typeof(short));
            dt.Rows.Add((short)1);
            // Two rows with the same id still give two separate instances, so rows are never
            // merged by id.
            dt.Rows.Add((short)1);

            List<AppInstSettings> list = AppInstSettings.DataTableToList(dt);

            Assert.Equal(2, list.Count);
            Assert.NotSame(list[0], list[1]);
            Assert.Equal(1, list[1].AppInstSettingsId);
        }

        [Fact]
        public void Dumps_ListEverySettingWithItsValue()
        {
            AppInstSettings settings = new AppInstSettings();
            settings.AppInstSettingsId = 3;
            settings.AppName = "Demo";
            settings.LogToFile = false;

            string html = settings.DumpAppInstSettingsDataAsHtml();
            string text = settings.DumpAppInstSettingsDataAsStr();

            Assert.StartsWith("<table>", html);
            Assert.Contains("<td> AppName <b>--- Demo</b> </td>", html);
            Assert.Contains("<td> LogToFile <b>--- False</b> </td>", html);
            // AppPort was never set, so nothing follows the dashes, and booleans print as False.
            Assert.Contains("<td> AppPort <b>--- </b> </td>", html);
            Assert.EndsWith("</table>" + Environment.NewLine, html);
            Assert.Contains("\t AppInstSettingsId \t : 3\t" + Environment.NewLine, text);
            Assert.Contains("\t LogToFile \t : False\t", text);
            // Every public property must appear in both dumps, so a property added without
            // extending the dump methods fails this test.
            foreach (PropertyInfo property in typeof(AppInstSettings).GetProperties())
            {
                Assert.Contains("<td> " + property.Name + " <b>--- ", html);
                Assert.Contains("\t " + property.Name + " \t : ", text);
            }
        }
    }
}
