/*
 * Parses the ini file whose path FileUtility.CreateProcessDefaultIniFile returns and stores the
 * result on a model object, all during construction, so a failure to read or parse surfaces from
 * the constructor.
 */
using MinConsole.Quaronex.IO;
using IniParser;
using IniParser.Model;

namespace MinConsole.De.Controller
{
    class Program
    {
        private Model.Program _Model;
        public Model.Program Model
        {
            get
            {
                // Created on first read, and assigning null makes the next read create a fresh
                // one.
                if (_Model == null)
                    _Model = new Model.Program();
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        public Program()
        {
            IniData oData = ProvideParsedData();
            // Going through the Model property ensures a model exists before the data is attached.
            this.Model.ObjIniData = oData;
        }

        public IniData ProvideParsedData()
        {
            string fname = FileUtility.CreateProcessDefaultIniFile();

            FileIniDataParser fileIniDataParser = new FileIniDataParser();
            IniData data = fileIniDataParser.LoadFile(fname);

            return data;
        }
    }
}
