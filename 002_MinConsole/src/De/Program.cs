/*
 * Runs the program's whole job by constructing the controller's Program between a start log line
 * and a stop log line. Any exception thrown during that construction is caught in Main and turned
 * into one report: the exception text, the source file, method and line of its first stack frame,
 * and a long literal block of INI-style configuration text. The report goes to the console and
 * then to the logger, with a six-second pause between them, and the process exit code becomes 1.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace De
{
	/// <summary>
	/// Inside namespace De, the bare name Program resolves to this class, so Main has to fully
	/// qualify MinConsole.De.Controller.Program to reach the controller's class of the same name.
	/// </summary>
	internal class Program
	{
		/// <summary>
		/// Each constant's value equals its own name. None are read in this class. DataSource,
		/// DataSourcesToRun, StoredProcsToRun and StoredProcedure match fragments of the section
		/// and key names in the configuration text below. For example, DataSource + "1" +
		/// StoredProcsToRun spells DataSource1StoredProcsToRun.
		/// </summary>
		public const string StoredProcsToRun = "StoredProcsToRun";
		public const string DataSource = "DataSource";
		public const string DataSourcesToRun = "DataSourcesToRun";
		public const string StoredProcedure = "StoredProcedure";
		public const string StoredProc = "StoredProc";
		public const string Parameters = "Parameters";

		/// <summary>
		/// The arguments are never read. The controller object is created and then discarded, so
		/// all of its work has to happen inside its constructor.
		/// </summary>
		private static void Main(string[] args)
		{
			try
			{
				// This line is logged before any work starts, so each run leaves at least this
				// line in the log, unless the logger call itself throws.
				MinConsole.Quaronex.Utils.Log.Logger.Log("START PROGRAM --- ProcRunner --- ===============================================");
				// Construction either returns normally or throws; a throw skips the STOP line and
				// goes straight to the catch block.
				new MinConsole.De.Controller.Program();
				// This line is reached only when the constructor returns without throwing.
				MinConsole.Quaronex.Utils.Log.Logger.Log("STOP PROGRAM --- ProcRunner --- ===============================================");
			}
			catch (Exception ex)
			{
				// Frame 0 of the exception's own trace is where it was thrown; a caught exception always
				// has one, at the latest in Main.
				StackFrame __frame = new StackTrace(ex, true).GetFrame(0);
				string __methodName = __frame.GetMethod().Name;
				string __className = __frame.GetFileName();
				int __lineNumber = __frame.GetFileLineNumber();
				// The report is built by appending pieces in order: the error text, the file, the
				// method, the line number and then the configuration block.
				string message = string.Empty;
				// The exception's type, message, stack trace and inner exceptions are all reported.
				message += "The following error occured during running the program " + ex.ToString();
				message += "className " + __className + " : ";
				message += "methodName " + __methodName + " : ";
				message += "lineNumber " + __lineNumber + " " + '\r' + '\n';
				// This verbatim literal is appended unchanged to every error report. It is laid
				// out as INI-style text with a general configuration section, a list of data
				// sources to run, per-data-source lists of stored procedures, parameter sections
				// for each procedure and connection settings for each data source. Lines starting
				// with a semicolon are explanatory comments inside that text.
				message += @";This section provides the general configuration of the application
[GeneralConfiguration] 
;Where the log file will be situated
AppLoginName = appuser
AppLoginPass = <password>
AppName = MinConsole
ConnectionStringTemplate = Data Source={0:G}¤Initial Catalog={1:G}¤Persist Security Info=False¤User ID={2:G}¤Password={3:G}¤MultipleActiveResultSets=True
CultureInfo = fi-FI
CultureNameUnderscored = fi_FI
CurrencyDecimalDigits = 2
DbHostNameAndInstance = hostName\POC_QA
DbName = POC_DEV
DebugDir = E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release
DefaultLoginName = appuser
DefaultLoginPass = <password>
DefaultRDBMS = 1
EncryptionAlgorithm = None
FlagEncryptErrorMessages = 1
FlagShowDbSwitcher = 1
LogLevel = 4
LogOutput = 4
NumberDecimalDigits = 2
NumberDecimalSeparator =  
NumberGroupSeparator =  
NumberOfDatabases = 1
LogDir = E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release
;yyyy-represents the year , MM - month , dd - day of the month. Note the forbidden characters for file names
LogFileNameTimePattern = yyyy.MM.dd
;what will be the name of the log file 
LogFileNameSuffix = MinConsole.log	
LogMessageSuffix = yyyy.MM.dd - hh:mm:ss ---		
LogToFile=1
LogToConsole=1
LogToDb=1
DebugFileNameSuffix = MinConsole.debug.log
NumberOfStoredProceduresToRun=2
;WHERE TO EXTRACT THE DATA EXTRACTS
DataExtractDir=E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release\output
NumberOfDataSourcesToRun=2
AppVersion=0.8.0
ErrorMessageWhenNoData=No data retrieved



;We use human counting the first item is 1 , the second 2 , the third 3 e.g. not Programmers ; ) 
;format: DataSource<N>=DataSource<N>Name
[DataSourcesToRun]
DataSource1=POC_DEV
DataSource2=POC_DEV

;This section contais the stored procedures to run 
;We use human counting the first item is 1 , the second 2 , the third 3 e.g. not Programmers ; ) 
;format: StoredProcedure1=StoredProcedure1Name
;format: StoredProcedure2=StoredProcedure2Name
[DataSource1StoredProcsToRun]
StoredProcedure1=procDeleteMe_BugSelectAll1
StoredProcedure2=procDeleteMe_BugSelectAll2

[DataSource2StoredProcsToRun]
StoredProcedure1=procDeleteMe_BugSelectAll3
StoredProcedure2=procDeleteMe_BugSelectAll4


;Fill in here the parameters for the first stored procedure
[DataSource1StoredProcedure1]
Name=procDeleteMe_BugSelectAll1
Param1Name=@TestParam1
Param1Value=TestParam1Value
Param2Name=@Ret
Param2Value=1


;Fill in here the parameters for the first stored procedure
[DataSource1StoredProcedure2]
Name=procDeleteMe_BugSelectAll2


;Fill in here the parameters for the first stored procedure
[DataSource2StoredProcedure1]
Name=procDeleteMe_BugSelectAll3


;Fill in here the parameters for the first stored procedure
[DataSource2StoredProcedure2]
Name=procDeleteMe_BugSelectAll4




[DataSource1]
; The flowing number of this DataSource
DataSourceId=1		
RunId=1				;the number to run to 
Name=POC_DEV	; the name of this datasource 
; 1=Database 
DataSourceTypeId = 1 
; discard this 
CurrencyDecimalDigits = 2 
;The DNS name of the database host \ the instance name and the port if not the default
DbHostNameAndInstance = hostName\POC_QA
; The database name to run the stored procedures on 
DbName = POC_DEV
; The debugging directory 
DebugDir = E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release
; The MSSQL login to use while running the stored procs for this 
LoginName = appuser
; The password for the login
LoginPass = <password>
; Which is the RDBMS in use - 1 - MSSQL 2005 , 2008 , 2 - Oracle etc. 
DefaultRDBMS = 1
; How-many Stored procedures should be run , note that the stored procedures could be written in the other sections but not ran
NumberOfStoredProceduresToRun=2
; Where to put the extracted files 
DataExtractDir=E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release\output
; The template for  the connections string 
ConnectionStringTemplate = Data Source={0:G}¤Initial Catalog={1:G}¤Persist Security Info=False¤User ID={2:G}¤Password={3:G}¤MultipleActiveResultSets=True
; The ASCII number for the char acting token delimiter ( Token = valu of a cell in a Row , Column 
TokenDelimiterAsciiNumber = 44		;This is the ASCII number of the token delimiter to use in the csv file
; The ASCII number for the char acting row end - e.g. the char and the end of the row in the result set 
RowEndAsciiNumber = 13 							;This is the ASCII number of the token delimiter to use in the csv file
; Whether or not to qote tokens - yes to default 
FlagQuoteTokens = 1 ; whether or not to qote tokens in the extract files 



[DataSource2]
; The flowing number of this DataSource
DataSourceId=2
;The sequential number to run this datasource
RunId=2				
Name=POC_DEV	; the name of this datasource 
; 1=Database 
DataSourceTypeId = 1 
; discard this 
CurrencyDecimalDigits = 2 
;The DNS name of the database host \ the instance name and the port if not the default
DbHostNameAndInstance = hostName\POC_QA
; The database name to run the stored procedures on 
DbName = POC_DEV
; The debugging directory 
DebugDir = E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release
; The MSSQL login to use while running the stored procs for this 
LoginName = appuser
; The password for the login
LoginPass = <password>
; Which is the RDBMS in use - 1 - MSSQL 2005 , 2008 , 2 - Oracle etc. 
DefaultRDBMS = 1
; How-many Stored procedures should be run , note that the stored procedures could be written in the other sections but not ran
NumberOfStoredProceduresToRun=2
; Where to put the extracted files 
DataExtractDir=E:\nelle\nelle.9.2.0\sfw\src\MinConsole\MinConsole.0.8.0\MinConsole\bin\Release
; The template for  the connections string 
ConnectionStringTemplate = Data Source={0:G}¤Initial Catalog={1:G}¤Persist Security Info=False¤User ID={2:G}¤Password={3:G}¤MultipleActiveResultSets=True
; The ASCII number for the char acting token delimiter ( Token = valu of a cell in a Row , Column 
TokenDelimiterAsciiNumber = 44		;This is the ASCII number of the token delimiter to use in the csv file
; The ASCII number for the char acting row end - e.g. the char and the end of the row in the result set 
RowEndAsciiNumber = 13 							;This is the ASCII number of the token delimiter to use in the csv file
; Whether or not to qote tokens - yes to default 
FlagQuoteTokens = 1 ; whether or not to qote tokens in the extract files 

 
";
				// The report reaches the console before the pause and the logger call, so it is
				// visible even if logging later fails.
				Console.WriteLine(message);
				// The thread is blocked for 6000 ms, which is six seconds, before the report is
				// logged and Main returns.
				Thread.Sleep(6000);
				// The logger receives exactly the same text as the console, including the
				// configuration block.
				MinConsole.Quaronex.Utils.Log.Logger.Log(message);
				// The normal path never sets this, so the exit code stays at its default of 0. A
				// value of 1 tells the calling process that the run failed.
				Environment.ExitCode = 1;
			}
		}
	}
}
