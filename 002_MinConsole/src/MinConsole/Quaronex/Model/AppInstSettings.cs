/*
 * Holds one set of application-instance settings and fills it from a DataRow (through the
 * constructor or LoadData) or from one section of an IniParser IniData object, then renders every
 * value as an HTML table or as tab-laid-out text. DataTableToList turns each row of a DataTable
 * into one instance through the column-checking constructor. Every loader writes a field only when
 * its source has a usable value and otherwise leaves the current value alone, so calling the
 * parameterless constructor and then several loaders in turn layers sources, with the last one
 * that supplies a key winning. The INI loader reads every setting except GuiLanguage and AppPort,
 * which keep whatever value they already had. There is no static state; each instance owns its own
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using IniParser.Model;

namespace MinConsole.Quaronex.Model
{
    /// <summary>
    /// One flat settings record whose values all live in the private fields below; the properties
    /// and every loader read and write those same fields, so an instance reflects the last source
    /// that supplied each value.
    /// </summary>
    public class AppInstSettings
    {
        #region Properties

        /// <summary>
        /// The id is a non-nullable short, so when no loader supplies it the value is 0 rather than
        /// null, and the two dump methods then print "0".
        /// </summary>
        short _AppInstSettingsId;
        /// <summary>
        /// Reference-typed string settings start as null and stay null until a loader supplies a
        /// non-null value; in the dumps a null string shows as empty text after the label.
        /// </summary>
        string _AppName;
        string _CultureInfo;
        /// <summary>
        /// The nullable int and bool fields use null to mean "never supplied"; in the dumps a null
        /// renders as empty text, while a supplied false or 0 renders as "False" or "0", so the
        /// output still shows which values were set.
        /// </summary>
        int? _CurrencyDecimalDigits;
        bool? _FlagEncryptErrorMessages;
        string _GuiLanguage;
        int? _LogLevel;
        int? _LogOutput;
        int? _NumberDecimalDigits;
        string _NumberDecimalSeparator;
        string _NumberGroupSeparator;
        string _EncryptionAlgorithm;
        int? _AppPort;
        string _DebugDir;
        string _LogDir;
        string _LogMessageSuffix;
        bool? _LogToFile;
        bool? _LogToConsole;
        bool? _LogToDb;
        string _LogFileNameTimePattern;
        string _LogFileNameSuffix;
        string _DebugFileNameSuffix;
        int? _NumberOfStoredProceduresToRun;
        string _DataExtractDir;

        /// <summary>
        /// Each property is a plain pass-through to its backing field with no checks or
        /// conversions, so assigning through a property has the same effect as the direct field
        /// writes in LoadDataFromIniFile.
        /// </summary>
        public short AppInstSettingsId { get { return _AppInstSettingsId; } set { _AppInstSettingsId = value; } }
        public string AppName { get { return _AppName; } set { _AppName = value; } }
        public string CultureInfo { get { return _CultureInfo; } set { _CultureInfo = value; } }
        public int? CurrencyDecimalDigits { get { return _CurrencyDecimalDigits; } set { _CurrencyDecimalDigits = value; } }
        public bool? FlagEncryptErrorMessages { get { return _FlagEncryptErrorMessages; } set { _FlagEncryptErrorMessages = value; } }
        public string GuiLanguage { get { return _GuiLanguage; } set { _GuiLanguage = value; } }
        public int? LogLevel { get { return _LogLevel; } set { _LogLevel = value; } }
        public int? LogOutput { get { return _LogOutput; } set { _LogOutput = value; } }
        public int? NumberDecimalDigits { get { return _NumberDecimalDigits; } set { _NumberDecimalDigits = value; } }
        public string NumberDecimalSeparator { get { return _NumberDecimalSeparator; } set { _NumberDecimalSeparator = value; } }
        public string NumberGroupSeparator { get { return _NumberGroupSeparator; } set { _NumberGroupSeparator = value; } }
        public string EncryptionAlgorithm { get { return _EncryptionAlgorithm; } set { _EncryptionAlgorithm = value; } }
        public int? AppPort { get { return _AppPort; } set { _AppPort = value; } }
        public string DebugDir { get { return _DebugDir; } set { _DebugDir = value; } }
        public string LogDir { get { return _LogDir; } set { _LogDir = value; } }
        public string LogMessageSuffix { get { return _LogMessageSuffix; } set { _LogMessageSuffix = value; } }
        public bool? LogToFile { get { return _LogToFile; } set { _LogToFile = value; } }
        public bool? LogToConsole { get { return _LogToConsole; } set { _LogToConsole = value; } }
        public bool? LogToDb { get { return _LogToDb; } set { _LogToDb = value; } }
        public string LogFileNameTimePattern { get { return _LogFileNameTimePattern; } set { _LogFileNameTimePattern = value; } }
        public string LogFileNameSuffix { get { return _LogFileNameSuffix; } set { _LogFileNameSuffix = value; } }
        public string DebugFileNameSuffix { get { return _DebugFileNameSuffix; } set { _DebugFileNameSuffix = value; } }
        public int? NumberOfStoredProceduresToRun { get { return _NumberOfStoredProceduresToRun; } set { _NumberOfStoredProceduresToRun = value; } }
        public string DataExtractDir { get { return _DataExtractDir; } set { _DataExtractDir = value; } }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Builds an instance from one row, setting a property only when the row's table has that
        /// column and the cell is neither null nor DBNull. A row from a table with only AppName =
        /// "Demo" and LogLevel = DBNull yields AppName "Demo", LogLevel null, AppInstSettingsId 0
        /// and null for everything else, so partial result sets such as a narrow SELECT are
        /// accepted. Conversion errors still throw: an incompatible cell type gives
        /// InvalidCastException or FormatException, and a number that does not fit gives
        /// OverflowException.
        /// </summary>
        public AppInstSettings(System.Data.DataRow dr)
        {
            // Columns.Contains is checked before the indexer because indexing a DataRow by a
            // column name the table lacks throws ArgumentException; the DBNull test then skips
            // database NULLs so the field keeps its default.
            if (dr.Table.Columns.Contains("AppInstSettingsId") && (dr["AppInstSettingsId"] != null && !(dr["AppInstSettingsId"] is System.DBNull)))
            {
                // Convert.ToInt16 narrows the cell value to a short; a stored value such as 40000
                // is above 32767 and throws OverflowException, which aborts the whole constructor.
                AppInstSettingsId = Convert.ToInt16(dr["AppInstSettingsId"]);
            }

            if (dr.Table.Columns.Contains("AppName") && (dr["AppName"] != null && !(dr["AppName"] is System.DBNull)))
            {
                AppName = Convert.ToString(dr["AppName"]);
            }

            if (dr.Table.Columns.Contains("CultureInfo") && (dr["CultureInfo"] != null && !(dr["CultureInfo"] is System.DBNull)))
            {
                CultureInfo = Convert.ToString(dr["CultureInfo"]);
            }

            if (dr.Table.Columns.Contains("CurrencyDecimalDigits") && (dr["CurrencyDecimalDigits"] != null && !(dr["CurrencyDecimalDigits"] is System.DBNull)))
            {
                // Convert.ToInt32 accepts any numeric cell type as well as numeric text; a decimal
                // cell is rounded to the nearest integer (banker's rounding), so 2.5 becomes 2.
                CurrencyDecimalDigits = Convert.ToInt32(dr["CurrencyDecimalDigits"]);
            }

            if (dr.Table.Columns.Contains("FlagEncryptErrorMessages") && (dr["FlagEncryptErrorMessages"] != null && !(dr["FlagEncryptErrorMessages"] is System.DBNull)))
            {
                // Convert.ToBoolean maps a bit or bool cell directly and any nonzero number to
                // true; a string cell must read "True" or "False" (case-insensitive), so a text
                // "1" throws FormatException here.
                FlagEncryptErrorMessages = Convert.ToBoolean(dr["FlagEncryptErrorMessages"]);
            }

            if (dr.Table.Columns.Contains("GuiLanguage") && (dr["GuiLanguage"] != null && !(dr["GuiLanguage"] is System.DBNull)))
            {
                GuiLanguage = Convert.ToString(dr["GuiLanguage"]);
            }

            if (dr.Table.Columns.Contains("LogLevel") && (dr["LogLevel"] != null && !(dr["LogLevel"] is System.DBNull)))
            {
                LogLevel = Convert.ToInt32(dr["LogLevel"]);
            }

            if (dr.Table.Columns.Contains("LogOutput") && (dr["LogOutput"] != null && !(dr["LogOutput"] is System.DBNull)))
            {
                LogOutput = Convert.ToInt32(dr["LogOutput"]);
            }

            if (dr.Table.Columns.Contains("NumberDecimalDigits") && (dr["NumberDecimalDigits"] != null && !(dr["NumberDecimalDigits"] is System.DBNull)))
            {
                NumberDecimalDigits = Convert.ToInt32(dr["NumberDecimalDigits"]);
            }

            if (dr.Table.Columns.Contains("NumberDecimalSeparator") && (dr["NumberDecimalSeparator"] != null && !(dr["NumberDecimalSeparator"] is System.DBNull)))
            {
                NumberDecimalSeparator = Convert.ToString(dr["NumberDecimalSeparator"]);
            }

            if (dr.Table.Columns.Contains("NumberGroupSeparator") && (dr["NumberGroupSeparator"] != null && !(dr["NumberGroupSeparator"] is System.DBNull)))
            {
                NumberGroupSeparator = Convert.ToString(dr["NumberGroupSeparator"]);
            }

            if (dr.Table.Columns.Contains("EncryptionAlgorithm") && (dr["EncryptionAlgorithm"] != null && !(dr["EncryptionAlgorithm"] is System.DBNull)))
            {
                EncryptionAlgorithm = Convert.ToString(dr["EncryptionAlgorithm"]);
            }

            if (dr.Table.Columns.Contains("AppPort") && (dr["AppPort"] != null && !(dr["AppPort"] is System.DBNull)))
            {
                // The port is taken as an Int32 without any range check, so a value outside the
                // usual 0 to 65535 port range is stored unchanged.
                AppPort = Convert.ToInt32(dr["AppPort"]);
            }

            if (dr.Table.Columns.Contains("DebugDir") && (dr["DebugDir"] != null && !(dr["DebugDir"] is System.DBNull)))
            {
                DebugDir = Convert.ToString(dr["DebugDir"]);
            }

            if (dr.Table.Columns.Contains("LogDir") && (dr["LogDir"] != null && !(dr["LogDir"] is System.DBNull)))
            {
                LogDir = Convert.ToString(dr["LogDir"]);
            }

            if (dr.Table.Columns.Contains("LogMessageSuffix") && (dr["LogMessageSuffix"] != null && !(dr["LogMessageSuffix"] is System.DBNull)))
            {
                LogMessageSuffix = Convert.ToString(dr["LogMessageSuffix"]);
            }

            if (dr.Table.Columns.Contains("LogToFile") && (dr["LogToFile"] != null && !(dr["LogToFile"] is System.DBNull)))
            {
                // The three logging switches are read independently, so any combination of file,
                // console and database output can be set; a NULL column leaves that switch null
                // rather than false.
                LogToFile = Convert.ToBoolean(dr["LogToFile"]);
            }

            if (dr.Table.Columns.Contains("LogToConsole") && (dr["LogToConsole"] != null && !(dr["LogToConsole"] is System.DBNull)))
            {
                LogToConsole = Convert.ToBoolean(dr["LogToConsole"]);
            }

            if (dr.Table.Columns.Contains("LogToDb") && (dr["LogToDb"] != null && !(dr["LogToDb"] is System.DBNull)))
            {
                LogToDb = Convert.ToBoolean(dr["LogToDb"]);
            }

            if (dr.Table.Columns.Contains("LogFileNameTimePattern") && (dr["LogFileNameTimePattern"] != null && !(dr["LogFileNameTimePattern"] is System.DBNull)))
            {
                LogFileNameTimePattern = Convert.ToString(dr["LogFileNameTimePattern"]);
            }

            if (dr.Table.Columns.Contains("LogFileNameSuffix") && (dr["LogFileNameSuffix"] != null && !(dr["LogFileNameSuffix"] is System.DBNull)))
            {
                LogFileNameSuffix = Convert.ToString(dr["LogFileNameSuffix"]);
            }

            if (dr.Table.Columns.Contains("DebugFileNameSuffix") && (dr["DebugFileNameSuffix"] != null && !(dr["DebugFileNameSuffix"] is System.DBNull)))
            {
                DebugFileNameSuffix = Convert.ToString(dr["DebugFileNameSuffix"]);
            }

            if (dr.Table.Columns.Contains("NumberOfStoredProceduresToRun") && (dr["NumberOfStoredProceduresToRun"] != null && !(dr["NumberOfStoredProceduresToRun"] is System.DBNull)))
            {
                NumberOfStoredProceduresToRun = Convert.ToInt32(dr["NumberOfStoredProceduresToRun"]);
            }

            if (dr.Table.Columns.Contains("DataExtractDir") && (dr["DataExtractDir"] != null && !(dr["DataExtractDir"] is System.DBNull)))
            {
                DataExtractDir = Convert.ToString(dr["DataExtractDir"]);
            }

        }

        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Renders every setting, including nulls, as a one-column HTML table with one row per
        /// field in declaration order; each cell holds the field name followed by the value in
        /// bold, for example "&lt;td&gt; AppName &lt;b&gt;--- Demo&lt;/b&gt; &lt;/td&gt;". The
        /// output has no surrounding html or body element, so it is meant to be embedded in a
        /// larger page or message.
        /// </summary>
        public string DumpAppInstSettingsDataAsHtml()
        {
            // strInfo is only a holder for the final StringBuilder result and is replaced before
            // the return.
            string strInfo = string.Empty;
            System.Text.StringBuilder sb = new StringBuilder();
            sb.AppendLine("<table>");
            sb.AppendLine("<tr>");
            // Convert.ToString turns a null nullable into empty text and a bool into "True" or
            // "False", so a missing LogLevel renders as "<td> LogLevel <b>--- </b> </td>".
            sb.AppendLine("<td> AppInstSettingsId <b>--- " + Convert.ToString(this.AppInstSettingsId) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> AppName <b>--- " + Convert.ToString(this.AppName) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> CultureInfo <b>--- " + Convert.ToString(this.CultureInfo) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> CurrencyDecimalDigits <b>--- " + Convert.ToString(this.CurrencyDecimalDigits) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> FlagEncryptErrorMessages <b>--- " + Convert.ToString(this.FlagEncryptErrorMessages) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> GuiLanguage <b>--- " + Convert.ToString(this.GuiLanguage) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogLevel <b>--- " + Convert.ToString(this.LogLevel) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogOutput <b>--- " + Convert.ToString(this.LogOutput) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> NumberDecimalDigits <b>--- " + Convert.ToString(this.NumberDecimalDigits) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> NumberDecimalSeparator <b>--- " + Convert.ToString(this.NumberDecimalSeparator) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> NumberGroupSeparator <b>--- " + Convert.ToString(this.NumberGroupSeparator) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> EncryptionAlgorithm <b>--- " + Convert.ToString(this.EncryptionAlgorithm) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> AppPort <b>--- " + Convert.ToString(this.AppPort) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> DebugDir <b>--- " + Convert.ToString(this.DebugDir) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogDir <b>--- " + Convert.ToString(this.LogDir) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogMessageSuffix <b>--- " + Convert.ToString(this.LogMessageSuffix) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogToFile <b>--- " + Convert.ToString(this.LogToFile) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogToConsole <b>--- " + Convert.ToString(this.LogToConsole) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogToDb <b>--- " + Convert.ToString(this.LogToDb) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogFileNameTimePattern <b>--- " + Convert.ToString(this.LogFileNameTimePattern) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> LogFileNameSuffix <b>--- " + Convert.ToString(this.LogFileNameSuffix) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> DebugFileNameSuffix <b>--- " + Convert.ToString(this.DebugFileNameSuffix) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> NumberOfStoredProceduresToRun <b>--- " + Convert.ToString(this.NumberOfStoredProceduresToRun) + "</b> </td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td> DataExtractDir <b>--- " + Convert.ToString(this.DataExtractDir) + "</b> </td>");
            sb.AppendLine("</tr>");
            // The closing tag is appended after the last row; the string contains a line break
            // after every tag because each part goes through AppendLine.
            sb.AppendLine("</table>");
            strInfo = sb.ToString();
            return strInfo;
        }

        /// <summary>
        /// Renders the same values as plain text for a console or log, one block per field in
        /// declaration order. Each block is built by three AppendLine calls: "\n" plus a line
        /// break, a lone tab plus a line break, then a tab, the field name, a tab, " : ", the value
        /// and a trailing tab, so a field takes four lines, two of them blank and one holding only
        /// a tab.
        /// </summary>
        public string DumpAppInstSettingsDataAsStr()
        {
            string strInfo = string.Empty;
            System.Text.StringBuilder sb = new StringBuilder();
            // The output opens with this blank pair and closes with two extra "\n" lines, so the
            // text is set off by blank lines when printed next to other output.
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            // A null value prints as nothing after the colon, for example "\t AppName \t : \t"
            // when no AppName was loaded.
            sb.AppendLine("\t AppInstSettingsId \t : " + Convert.ToString(this.AppInstSettingsId) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t AppName \t : " + Convert.ToString(this.AppName) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t CultureInfo \t : " + Convert.ToString(this.CultureInfo) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t CurrencyDecimalDigits \t : " + Convert.ToString(this.CurrencyDecimalDigits) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t FlagEncryptErrorMessages \t : " + Convert.ToString(this.FlagEncryptErrorMessages) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t GuiLanguage \t : " + Convert.ToString(this.GuiLanguage) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogLevel \t : " + Convert.ToString(this.LogLevel) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogOutput \t : " + Convert.ToString(this.LogOutput) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t NumberDecimalDigits \t : " + Convert.ToString(this.NumberDecimalDigits) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t NumberDecimalSeparator \t : " + Convert.ToString(this.NumberDecimalSeparator) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t NumberGroupSeparator \t : " + Convert.ToString(this.NumberGroupSeparator) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t EncryptionAlgorithm \t : " + Convert.ToString(this.EncryptionAlgorithm) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t AppPort \t : " + Convert.ToString(this.AppPort) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t DebugDir \t : " + Convert.ToString(this.DebugDir) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogDir \t : " + Convert.ToString(this.LogDir) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogMessageSuffix \t : " + Convert.ToString(this.LogMessageSuffix) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogToFile \t : " + Convert.ToString(this.LogToFile) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogToConsole \t : " + Convert.ToString(this.LogToConsole) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogToDb \t : " + Convert.ToString(this.LogToDb) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogFileNameTimePattern \t : " + Convert.ToString(this.LogFileNameTimePattern) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t LogFileNameSuffix \t : " + Convert.ToString(this.LogFileNameSuffix) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t DebugFileNameSuffix \t : " + Convert.ToString(this.DebugFileNameSuffix) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t NumberOfStoredProceduresToRun \t : " + Convert.ToString(this.NumberOfStoredProceduresToRun) + "\t");
            sb.AppendLine("\n");
            sb.AppendLine("\t");
            sb.AppendLine("\t DataExtractDir \t : " + Convert.ToString(this.DataExtractDir) + "\t");
            sb.AppendLine("\n");
            // This second "\n" line, together with the previous one, ends the dump with blank
            // lines after the last field.
            sb.AppendLine("\n");
            strInfo = sb.ToString();
            return strInfo;
        }

        /// <summary>
        /// Leaves every field at its default (id 0, all others null), ready to be filled by
        /// LoadData or LoadDataFromIniFile, possibly one after the other.
        /// </summary>
        public AppInstSettings()
        {

        } // AppInstSettings

        /// <summary>
        /// Overwrites fields from a row on an existing instance. Unlike the DataRow constructor, it
        /// does not check Columns.Contains, so the row's table must have every one of the named
        /// columns or the DataRow indexer throws ArgumentException at the first missing one,
        /// leaving the fields already assigned in place. A NULL cell does not clear the current
        /// value, so reloading an instance keeps the earlier value for any column that is now NULL.
        /// </summary>
        public void LoadData(System.Data.DataRow dr)
        {
            // Null and DBNull are both treated as "no value", the same as in the constructor, so
            // the two DataRow paths give identical results for a row that has all the columns.
            if (dr["AppInstSettingsId"] != null && !(dr["AppInstSettingsId"] is System.DBNull))
            {
                // Same short narrowing as the constructor: a value above 32767 or below -32768
                // throws OverflowException.
                AppInstSettingsId = Convert.ToInt16(dr["AppInstSettingsId"]);
            }

            if (dr["AppName"] != null && !(dr["AppName"] is System.DBNull))
            {
                AppName = Convert.ToString(dr["AppName"]);
            }

            if (dr["CultureInfo"] != null && !(dr["CultureInfo"] is System.DBNull))
            {
                CultureInfo = Convert.ToString(dr["CultureInfo"]);
            }

            if (dr["CurrencyDecimalDigits"] != null && !(dr["CurrencyDecimalDigits"] is System.DBNull))
            {
                CurrencyDecimalDigits = Convert.ToInt32(dr["CurrencyDecimalDigits"]);
            }

            if (dr["FlagEncryptErrorMessages"] != null && !(dr["FlagEncryptErrorMessages"] is System.DBNull))
            {
                // Convert.ToBoolean follows the same rules as in the constructor: bit or numeric
                // cells work, while text other than "True" or "False" throws FormatException.
                FlagEncryptErrorMessages = Convert.ToBoolean(dr["FlagEncryptErrorMessages"]);
            }

            if (dr["GuiLanguage"] != null && !(dr["GuiLanguage"] is System.DBNull))
            {
                GuiLanguage = Convert.ToString(dr["GuiLanguage"]);
            }

            if (dr["LogLevel"] != null && !(dr["LogLevel"] is System.DBNull))
            {
                LogLevel = Convert.ToInt32(dr["LogLevel"]);
            }

            if (dr["LogOutput"] != null && !(dr["LogOutput"] is System.DBNull))
            {
                LogOutput = Convert.ToInt32(dr["LogOutput"]);
            }

            if (dr["NumberDecimalDigits"] != null && !(dr["NumberDecimalDigits"] is System.DBNull))
            {
                NumberDecimalDigits = Convert.ToInt32(dr["NumberDecimalDigits"]);
            }

            if (dr["NumberDecimalSeparator"] != null && !(dr["NumberDecimalSeparator"] is System.DBNull))
            {
                NumberDecimalSeparator = Convert.ToString(dr["NumberDecimalSeparator"]);
            }

            if (dr["NumberGroupSeparator"] != null && !(dr["NumberGroupSeparator"] is System.DBNull))
            {
                NumberGroupSeparator = Convert.ToString(dr["NumberGroupSeparator"]);
            }

            if (dr["EncryptionAlgorithm"] != null && !(dr["EncryptionAlgorithm"] is System.DBNull))
            {
                EncryptionAlgorithm = Convert.ToString(dr["EncryptionAlgorithm"]);
            }

            if (dr["AppPort"] != null && !(dr["AppPort"] is System.DBNull))
            {
                AppPort = Convert.ToInt32(dr["AppPort"]);
            }

            if (dr["DebugDir"] != null && !(dr["DebugDir"] is System.DBNull))
            {
                DebugDir = Convert.ToString(dr["DebugDir"]);
            }

            if (dr["LogDir"] != null && !(dr["LogDir"] is System.DBNull))
            {
                LogDir = Convert.ToString(dr["LogDir"]);
            }

            if (dr["LogMessageSuffix"] != null && !(dr["LogMessageSuffix"] is System.DBNull))
            {
                LogMessageSuffix = Convert.ToString(dr["LogMessageSuffix"]);
            }

            // LogToFile, LogToConsole and LogToDb are assigned separately, so any mix of NULL and
            // non-NULL cells leaves each switch set or untouched independently.
            if (dr["LogToFile"] != null && !(dr["LogToFile"] is System.DBNull))
            {
                LogToFile = Convert.ToBoolean(dr["LogToFile"]);
            }

            if (dr["LogToConsole"] != null && !(dr["LogToConsole"] is System.DBNull))
            {
                LogToConsole = Convert.ToBoolean(dr["LogToConsole"]);
            }

            if (dr["LogToDb"] != null && !(dr["LogToDb"] is System.DBNull))
            {
                LogToDb = Convert.ToBoolean(dr["LogToDb"]);
            }

            if (dr["LogFileNameTimePattern"] != null && !(dr["LogFileNameTimePattern"] is System.DBNull))
            {
                LogFileNameTimePattern = Convert.ToString(dr["LogFileNameTimePattern"]);
            }

            if (dr["LogFileNameSuffix"] != null && !(dr["LogFileNameSuffix"] is System.DBNull))
            {
                LogFileNameSuffix = Convert.ToString(dr["LogFileNameSuffix"]);
            }

            if (dr["DebugFileNameSuffix"] != null && !(dr["DebugFileNameSuffix"] is System.DBNull))
            {
                DebugFileNameSuffix = Convert.ToString(dr["DebugFileNameSuffix"]);
            }

            if (dr["NumberOfStoredProceduresToRun"] != null && !(dr["NumberOfStoredProceduresToRun"] is System.DBNull))
            {
                NumberOfStoredProceduresToRun = Convert.ToInt32(dr["NumberOfStoredProceduresToRun"]);
            }

            if (dr["DataExtractDir"] != null && !(dr["DataExtractDir"] is System.DBNull))
            {
                DataExtractDir = Convert.ToString(dr["DataExtractDir"]);
            }

        }

        /// <summary>
        /// Converts a whole table into a list, one instance per row in the order of dt.Rows, using
        /// the constructor so that tables lacking some of the columns still load. A null table
        /// gives an empty list instead of throwing, and an empty table gives an empty list as well.
        /// </summary>
        public static System.Collections.Generic.List<AppInstSettings> DataTableToList(System.Data.DataTable dt)
        {
            // The capacity is set to the row count up front, or 0 for a null table, so adding the
            // rows never makes the list grow.
            System.Collections.Generic.List<AppInstSettings> Res = new System.Collections.Generic.List<AppInstSettings>(dt == null ? 0 : dt.Rows.Count);
            if (dt == null)
            {
                return Res;
            }

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // The constructor is used instead of the parameterless constructor plus LoadData
                // because it tolerates missing columns; a conversion error in any row ends the
                // loop, and no list is returned.
                AppInstSettings itemAppInstSettings = new AppInstSettings(dr);
                Res.Add(itemAppInstSettings);
            }

            return Res;
        }

        /// <summary>
        /// Copies settings from one section of an IniParser IniData object into the fields, writing
        /// only keys that exist in the section and leaving the rest untouched. GuiLanguage and
        /// AppPort are not read here, so they keep any earlier value. A section holding LogLevel=3
        /// and LogToFile=1 sets LogLevel to 3 and LogToFile to true and changes nothing else. Every
        /// lookup goes through GetSectionData(sectionName), so the section is expected to exist,
        /// and each key is looked up twice: once to test whether it is present and once to read its
        /// text.
        /// </summary>
        public void LoadDataFromIniFile(IniData parsedData, string sectionName)
        {
            // GetKeyData returns null for a key that is not in the section; that test alone
            // decides whether the field is written, so a key that is present with an unparsable
            // value throws during conversion instead of being skipped.
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("AppInstSettingsId") != null)
            {
                // The key's text is parsed as a short; text such as "abc" throws FormatException
                // and "40000" throws OverflowException.
                _AppInstSettingsId = Convert.ToInt16(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("AppInstSettingsId").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("AppName") != null)
            {
                // Convert.ToString of a string hands the value over unchanged, so an empty INI
                // value is stored as empty text rather than skipped.
                _AppName = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("AppName").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("CultureInfo") != null)
            {
                _CultureInfo = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("CultureInfo").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("CurrencyDecimalDigits") != null)
            {
                // Numeric keys are parsed with Convert.ToInt32, which uses the current culture;
                // "2" gives 2, while "2.0" or "two" throws FormatException.
                _CurrencyDecimalDigits = Convert.ToInt32(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("CurrencyDecimalDigits").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("FlagEncryptErrorMessages") != null)
            {
                // INI flags are written as numbers, so the text is first parsed as a short and
                // then turned into a bool: "0" gives false, "1" or any other nonzero number gives
                // true, while "true" or "yes" throws FormatException because the numeric parse
                // happens first.
                _FlagEncryptErrorMessages = Convert.ToBoolean(Convert.ToInt16(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("FlagEncryptErrorMessages").Value));
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogLevel") != null)
            {
                // GuiLanguage is not read from the section, so after an INI load that setting
                // still holds whatever the constructor or LoadData left there.
                _LogLevel = Convert.ToInt32(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogLevel").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogOutput") != null)
            {
                _LogOutput = Convert.ToInt32(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogOutput").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberDecimalDigits") != null)
            {
                _NumberDecimalDigits = Convert.ToInt32(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberDecimalDigits").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberDecimalSeparator") != null)
            {
                _NumberDecimalSeparator = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberDecimalSeparator").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberGroupSeparator") != null)
            {
                _NumberGroupSeparator = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberGroupSeparator").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("EncryptionAlgorithm") != null)
            {
                _EncryptionAlgorithm = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("EncryptionAlgorithm").Value);
            }

            // AppPort is not read from the section either; a port can only come from a DataRow or
            // from the property setter.
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DebugDir") != null)
            {
                _DebugDir = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DebugDir").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogDir") != null)
            {
                _LogDir = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogDir").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogMessageSuffix") != null)
            {
                _LogMessageSuffix = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogMessageSuffix").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToFile") != null)
            {
                // LogToFile, LogToConsole and LogToDb use the same short-then-bool conversion as
                // FlagEncryptErrorMessages, so "LogToFile=0" turns file logging off explicitly,
                // while leaving the key out keeps the previous value.
                _LogToFile = Convert.ToBoolean(Convert.ToInt16(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToFile").Value));
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToConsole") != null)
            {
                _LogToConsole = Convert.ToBoolean(Convert.ToInt16(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToConsole").Value));
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToDb") != null)
            {
                _LogToDb = Convert.ToBoolean(Convert.ToInt16(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogToDb").Value));
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogFileNameTimePattern") != null)
            {
                // The time pattern text is stored as given, with no check here that it is a valid
                // format string.
                _LogFileNameTimePattern = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogFileNameTimePattern").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogFileNameSuffix") != null)
            {
                _LogFileNameSuffix = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LogFileNameSuffix").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DebugFileNameSuffix") != null)
            {
                _DebugFileNameSuffix = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DebugFileNameSuffix").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberOfStoredProceduresToRun") != null)
            {
                // Parsed as Int32 like the other counts; a negative number such as "-1" is stored
                // as is, because nothing here checks the range.
                _NumberOfStoredProceduresToRun = Convert.ToInt32(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("NumberOfStoredProceduresToRun").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DataExtractDir") != null)
            {
                // DataExtractDir is the last key read; the path text is stored without checking
                // that the directory exists.
                _DataExtractDir = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DataExtractDir").Value);
            }

        }

        #endregion // Methods

    }

}
