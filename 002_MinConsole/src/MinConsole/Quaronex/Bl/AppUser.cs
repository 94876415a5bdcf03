/*
 * Holds one user's database and application login settings as plain properties, and builds a SQL
 * connection string from some of them. LoadDataFromIniFile copies five of these settings from a
 * named section of parsed INI data into the backing fields. The ConnectionString getter then
 * combines the template with four of those values. The loader should run, or the matching
 * properties be set, before ConnectionString is read; the remaining properties are set only by
 * callers.
 */
using System;
using System.Data.SqlClient;


using IniParser.Model;



namespace MinConsole.Quaronex.Bl
{
    public class AppUser
    {
        private string _LoginName;

        public string LoginName
        {
            get { return _LoginName; }
            set { _LoginName = value; }
        }

        private string _SqlLogin;

        public string SqlLogin
        {
            get { return _SqlLogin; }
            set { _SqlLogin = value; }
        }

        private int _LogLevel;

        public int LogLevel
        {
            get { return _LogLevel; }
            set { _LogLevel = value; }
        }
        private int _LogOutput;

        public int LogOutput
        {
            get { return _LogOutput; }
            set { _LogOutput = value; }
        }

        private string _ConnectionStringTemplate;

        public string ConnectionStringTemplate
        {
            get { return _ConnectionStringTemplate; }
            set { _ConnectionStringTemplate = value; }
        }
        /// <summary>
        /// Holds the last string formatted by the getter, so a value given to the setter is
        /// replaced on the next read.
        /// </summary>
        private string _ConnectionString;

        public string ConnectionString
        {
            get
            {
                // Placeholders map by position: {0} host and instance, {1} database, {2} login,
                // {3} password. For example, the template "Server={0};Database={1};User
                // Id={2};Password={3};" with host "srv\inst", database "Main", login "app" and
                // password "pw" gives "Server=srv\inst;Database=Main;User Id=app;Password=pw;". A
                // null template makes string.Format throw an ArgumentNullException.
                _ConnectionString = string.Format(ConnectionStringTemplate, DbHostNameAndInstance, DbName, LoginName, LoginPass);
                return _ConnectionString;
            }
            set { _ConnectionString = value; }
        }

        private string _DbHostNameAndInstance;

        public string DbHostNameAndInstance
        {
            get { return _DbHostNameAndInstance; }
            set { _DbHostNameAndInstance = value; }
        }


        private string _DbName;

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value; }
        }
        private string _AlName;

        public string AlName
        {
            get { return _AlName; }
            set { _AlName = value; }
        }
        private string _AppLoginName;

        public string AppLoginName
        {
            get { return _AppLoginName; }
            set { _AppLoginName = value; }
        }
        private string _AppLoginPass;

        public string AppLoginPass
        {
            get { return _AppLoginPass; }
            set { _AppLoginPass = value; }
        }


        private int? _DefaultRDBMS;

        public int? DefaultRDBMS
        {
            get { return _DefaultRDBMS; }
            set { _DefaultRDBMS = value; }
        }
        
        private string _ServerDNSName;

        public string ServerDNSName
        {
            get { return _ServerDNSName; }
            set { _ServerDNSName = value; }
        }

        public AppUser()
        { }


        private long userObjSessionId;

        public long UserSession
        {
            get { return userObjSessionId; }
            set { userObjSessionId = value; }
        }


        private string _LoginPass;

        public string LoginPass
        {
            get { return _LoginPass; }
            set { _LoginPass = value; }
        }

        /// <summary>
        /// Reads the ConnectionStringTemplate, DbHostNameAndInstance, LoginName, LoginPass and
        /// DbName keys from the given section. Each value is copied only when its key exists, so a
        /// missing key leaves whatever the field already held. Calling the method again with a
        /// second section overlays only the keys that section contains.
        /// </summary>
        public void LoadDataFromIniFile(IniData parsedData, string sectionName)
        {
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("ConnectionStringTemplate") != null)
            {
                // Writes the backing field directly; these setters do nothing beyond storing the
                // value, so the result is the same as using the property.
                this._ConnectionStringTemplate = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("ConnectionStringTemplate").Value);
            }
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DbHostNameAndInstance") != null)
            {
                this._DbHostNameAndInstance = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DbHostNameAndInstance").Value);
            }

            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LoginName") != null)
            {
                this._LoginName = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LoginName").Value);
            }
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LoginPass") != null)
            {
                this._LoginPass = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("LoginPass").Value);
            }
            if (parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DbName") != null)
            {
                this._DbName = Convert.ToString(parsedData.Sections.GetSectionData(sectionName).Keys.GetKeyData("DbName").Value);
            }

        }

    }
}
