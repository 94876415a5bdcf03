#pragma warning disable 1591

namespace DataExtractor {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DataExtractorSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DataExtractorSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataExtractor.DataExtractorSettings", typeof(DataExtractorSettings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ConnectionStringTemplate {
            get {
                return ResourceManager.GetString("ConnectionStringTemplate", resourceCulture);
            }
        }
        
        internal static string AppLoginName {
            get {
                return ResourceManager.GetString("AppLoginName", resourceCulture);
            }
        }
        
        internal static string AppLoginPass {
            get {
                return ResourceManager.GetString("AppLoginPass", resourceCulture);
            }
        }
        
        internal static string DbHostNameAndInstance {
            get {
                return ResourceManager.GetString("DbHostNameAndInstance", resourceCulture);
            }
        }
        
        internal static string DbName {
            get {
                return ResourceManager.GetString("DbName", resourceCulture);
            }
        }
        
        internal static string DebugDir {
            get {
                return ResourceManager.GetString("DebugDir", resourceCulture);
            }
        }
        
        internal static string DefaultLoginName {
            get {
                return ResourceManager.GetString("DefaultLoginName", resourceCulture);
            }
        }
        
        internal static string DefaultLoginPass {
            get {
                return ResourceManager.GetString("DefaultLoginPass", resourceCulture);
            }
        }
        
        internal static string DefaultRDBMS {
            get {
                return ResourceManager.GetString("DefaultRDBMS", resourceCulture);
            }
        }
        
        internal static string LogDir {
            get {
                return ResourceManager.GetString("LogDir", resourceCulture);
            }
        }
        
        internal static string LogFileNameSuffix {
            get {
                return ResourceManager.GetString("LogFileNameSuffix", resourceCulture);
            }
        }
        
        internal static string LogFileNameTimePattern {
            get {
                return ResourceManager.GetString("LogFileNameTimePattern", resourceCulture);
            }
        }
        
        internal static string LogLevel {
            get {
                return ResourceManager.GetString("LogLevel", resourceCulture);
            }
        }
        
        internal static string LogMessageSuffix {
            get {
                return ResourceManager.GetString("LogMessageSuffix", resourceCulture);
            }
        }
        
        internal static string LogOutput {
            get {
                return ResourceManager.GetString("LogOutput", resourceCulture);
            }
        }
        
        internal static string LogToConsole {
            get {
                return ResourceManager.GetString("LogToConsole", resourceCulture);
            }
        }
        
        internal static string LogToDb {
            get {
                return ResourceManager.GetString("LogToDb", resourceCulture);
            }
        }
        
        internal static string LogToFile {
            get {
                return ResourceManager.GetString("LogToFile", resourceCulture);
            }
        }
        
        internal static string FlagShowDbSwitcher {
            get {
                return ResourceManager.GetString("FlagShowDbSwitcher", resourceCulture);
            }
        }

        internal static string FlagEncryptErrorMessages {
            get {
                return ResourceManager.GetString("FlagEncryptErrorMessages", resourceCulture);
            }
        }
        
        internal static string CultureInfo {
            get {
                return ResourceManager.GetString("CultureInfo", resourceCulture);
            }
        }
        
        internal static string EncryptionAlgorithm {
            get {
                return ResourceManager.GetString("EncryptionAlgorithm", resourceCulture);
            }
        }
        
        internal static string CultureNameUnderscored {
            get {
                return ResourceManager.GetString("CultureNameUnderscored", resourceCulture);
            }
        }
        
        internal static string NumberOfDatabases {
            get {
                return ResourceManager.GetString("NumberOfDatabases", resourceCulture);
            }
        }
        
        internal static string NumberOfStoredProceduresToRun {
            get {
                return ResourceManager.GetString("NumberOfStoredProceduresToRun", resourceCulture);
            }
        }
        
        internal static string CurrencyDecimalDigits {
            get {
                return ResourceManager.GetString("CurrencyDecimalDigits", resourceCulture);
            }
        }
        
        internal static string NumberDecimalSeparator {
            get {
                return ResourceManager.GetString("NumberDecimalSeparator", resourceCulture);
            }
        }
        
        internal static string NumberGroupSeparator {
            get {
                return ResourceManager.GetString("NumberGroupSeparator", resourceCulture);
            }
        }
        
        internal static string NumberDecimalDigits {
            get {
                return ResourceManager.GetString("NumberDecimalDigits", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
