/*
 * Contract for reading and changing JSON items addressed by path strings: generic and string
 * reads, bool-returning add, update and remove, a separate updateJsonFile call, and Dispose.
 */
namespace SyncCommon.Util
{
    public interface IJsonManager
    {
        T getItemToObcject<T>(string jpath);

        string getItemToString(string jpath);

        bool existItem(string jpath);

        bool addItemValue(string itempath, object itemvalue, string itemname = null);

        bool updateItemValue(string itempath, object value, string name = "");

        bool removeItem(string itempath, string name = "");

        bool updateJsonFile();

        void Dispose();
    }
}
