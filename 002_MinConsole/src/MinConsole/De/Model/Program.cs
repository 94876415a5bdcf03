/*
 * Keeps one parsed INI document in a plain property whose setter stores any value, null included.
 */
using IniParser.Model;

namespace MinConsole.De.Model
{
    class Program
    {
        private IniData _ObjIniData;
        public IniData ObjIniData
        {
            get
            {
                return _ObjIniData;
            }
            set
            {
                _ObjIniData = value;
            }
        }
    }
}
