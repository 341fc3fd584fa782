/*
 * Holds one row of the script inventory: an ordering number, a script file name and the folder or
 * instance key the row belongs to. The constructor sets both strings to empty and Order to 0
 * before any object initializer runs.
 */
using ScriptApplier.MapConfig.Interface;

namespace ScriptApplier.MapConfig
{
    public class DictionaryElement : IDictionaryElement
    {
        private string _instance = null;
        private string _spName = null;
        private int _order = 0;
        public DictionaryElement()
        {
            _instance = string.Empty;
            _spName = string.Empty;
            _order = 0;
        }

        public string Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
            }
        }

        public string SpName
        {
            get { return _spName; }
            set
            {
                _spName = value;
            }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                _order = value;
            }
        }
    }
}
