/*
 * Keeps one JSON object in memory, tied to a file path, and lets callers read, add, replace and
 * remove items, addressed either by JSONPath or by a top-level property name. The constructors
 * build the object from a .NET object, a JSON string, or the file itself. Changes reach the disk
 * only when updateJsonFile or Dispose calls saveJson, which overwrites the whole file. The public
 * methods catch exceptions, log them, and report failure as false, an empty string or default(T),
 * so callers must check the return values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SyncCommon.Util
{
    public class JsonManager : IJsonManager
    {
        private JObject jsonObj;
        private string filePath;

        /// <summary>
        /// The object must serialize to a JSON object; an array or a primitive makes the cast
        /// throw.
        /// </summary>
        public JsonManager(object T, string jsonFilePath)
        {
            this.jsonObj = (JObject)(JToken.FromObject(T));
            this.filePath = jsonFilePath;
        }

        public JsonManager(string json, string jsonFilePath)
        {
            this.jsonObj = JObject.Parse(json);
            this.filePath = jsonFilePath;
        }

        /// <summary>
        /// A missing file gives an empty object rather than an error. Keeping the path lets a later
        /// save create the file.
        /// </summary>
        public JsonManager(string jsonFilePath)
        {
            this.filePath = jsonFilePath;
            if (File.Exists(filePath))
            {
                using (StreamReader file = File.OpenText(filePath))
                using (JsonTextReader reader = new JsonTextReader(file))
                {
                    this.jsonObj = (JObject)JToken.ReadFrom(reader);
                }
            }
            else
            {
                this.jsonObj = new JObject();
                this.filePath = jsonFilePath;
            }
        }

        /// <summary>
        /// File.CreateText truncates the file or creates it, and the default JsonTextWriter
        /// formatting writes the JSON with no indentation.
        /// </summary>
        private void saveJson()
        {
            using (StreamWriter file = File.CreateText(filePath))
            using (JsonTextWriter writer = new JsonTextWriter(file))
            {
                this.jsonObj.WriteTo(writer);
            }
        }

        /// <summary>
        /// Any text containing "$" is treated as a JSONPath query; anything else is treated as a
        /// top-level property name. For example, "$.items[0]" is a query and "items" is a key.
        /// </summary>
        private bool isJPath(string jpath)
        {
            return jpath.Contains("$");
        }

        private bool validStrinJson(string jsonstring)
        {
            try
            {
                var obj = JToken.Parse(jsonstring);
                return true;
            }
            catch {
                return false;
            }
        }

        
        /// <summary>
        /// With a JSONPath and no name, each match is replaced by the parsed value, so the value
        /// must be JSON text: "\"abc\"" works, but plain abc throws and updateItemValue returns
        /// false. With a name, that property on every match is set to the raw string, which is not
        /// parsed. For example, ("$.users[*]", "x", "status") sets status to "x" on each user
        /// object, and each match must be an object.
        /// </summary>
        private void updateItemValueFromString(string itemjpath, string value, string name)
        {
            
            if (isJPath(itemjpath))
            {
                JToken[] matches = this.jsonObj.SelectTokens(itemjpath).ToArray();
                int count = matches.Length;
                if (string.IsNullOrWhiteSpace(name))
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Matches are taken once up front because Replace detaches the old
                        // token from the tree being enumerated.
                        matches[i].Replace(JToken.Parse(value));
                    }
                }
                else {
                    for (int i = 0; i < count; i++)
                    {
                        matches[i][name] = value;
                    }
                }
                
            }
            else {
                // Without a path or a name, the whole document is replaced by the parsed value.
                // Otherwise the top-level key is the path text if one was given, else the name.
                if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(itemjpath))
                {
                    this.jsonObj = JObject.Parse(value);
                }
                else {
                    this.jsonObj[string.IsNullOrWhiteSpace(itemjpath)?name:itemjpath] = value;
                }
                
            }
            
        }

        /// <summary>
        /// This is the non-string counterpart of updateItemValueFromString. It follows the same
        /// path, name and whole-document rules, but the value is first serialized to a token
        /// instead of being parsed from text.
        /// </summary>
        private void updateItemValueFromObject(string itemjpath, object value, string name)
        {
            JToken itemvalue = JToken.FromObject(value);
            if (itemvalue != null)
            {
                if (isJPath(itemjpath))
                {
                    JToken[] matches = this.jsonObj.SelectTokens(itemjpath).ToArray();
                    int count = matches.Length;
                    if(string.IsNullOrWhiteSpace(name))
                    {
                        for (int i = 0; i < count; i++)
                        {
                            matches[i].Replace(itemvalue);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            matches[i][name] = itemvalue;
                        }
                    }
                    
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(itemjpath))
                    {
                        // Replacing the whole document needs a value that serializes to a JSON
                        // object; anything else makes the cast throw.
                        this.jsonObj = (JObject)itemvalue;
                    }
                    else {
                        this.jsonObj[string.IsNullOrWhiteSpace(itemjpath) ? name : itemjpath] = itemvalue;
                    }
                    
                }
            }
            else {
                throw new Exception("Error parsing object to json");
            }
        }

        /// <summary>
        /// Without a path, the property is added at the top level. Text that parses as JSON is
        /// stored as JSON, so "42" becomes the number 42, and any other text is stored as a JSON
        /// string. Adding a name that already exists throws, so addItemValue returns false.
        /// </summary>
        private void addItemValueFromString(string itempath, string itemvalue, string itemname) {
            if (string.IsNullOrWhiteSpace(itempath))
            {
                if (this.validStrinJson(itemvalue) )
                {
                    this.jsonObj.Add(itemname, JToken.Parse(itemvalue));
                }
                else {
                    this.jsonObj.Add(itemname, JToken.FromObject(itemvalue));
                }
            }
            else {
                // Only the first match is used. If the path matches nothing, ElementAt throws and
                // addItemValue returns false. Unlike the top-level branch, the value is always
                // parsed here, so it must be valid JSON.
                var tokens = this.jsonObj.SelectTokens(itempath);
                if (tokens != null) {
                    var token = tokens.ElementAt(0);
                    // An array match gets the value appended to it; any other match is treated as
                    // an object and the value is added there.
                    if (token is JArray)
                    {
                        ((JArray)token).Add(JToken.Parse(itemvalue));
                    }
                    else {
                        var Obj = (JObject)token;
                        if (string.IsNullOrWhiteSpace(itemname))
                        {
                            Obj.Add(JToken.Parse(itemvalue));
                        }
                        else {
                            Obj.Add(itemname, JToken.Parse(itemvalue));
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors addItemValueFromString for non-string values, which are serialized with
        /// JToken.FromObject instead of being parsed.
        /// </summary>
        private void addItemValueFromObject(string itempath, object itemvalue, string itemname)
        {
            if (string.IsNullOrWhiteSpace(itempath))
            {
                this.jsonObj.Add(itemname, JToken.FromObject(itemvalue));
            }
            else
            {
                var tokens = this.jsonObj.SelectTokens(itempath);
                if (tokens != null)
                {
                    var token = tokens.ElementAt(0);
                    if (token is JArray)
                    {
                        ((JArray)token).Add(JToken.FromObject(itemvalue));
                    }
                    else
                    {
                        var Obj = (JObject)token;
                        if (string.IsNullOrWhiteSpace(itemname))
                        {
                            Obj.Add(JToken.FromObject(itemvalue));
                        }
                        else
                        {
                            Obj.Add(itemname, JToken.FromObject(itemvalue));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Converts the first match of the JSONPath to T. It returns default(T) when nothing
        /// matches, or after logging a conversion or query error.
        /// </summary>
        public T getItemToObcject<T>(string jpath)
        {
            try
            {
                var tokens = this.jsonObj.SelectTokens(jpath);
                if (tokens != null && tokens.Count() > 0)
                {
                    return tokens.ElementAt(0).ToObject<T>();
                }
                else
                {
                    return default(T);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return default(T);
            }
        }

        /// <summary>
        /// Returns the first match's ToString(). A string value comes back without quotes, and an
        /// object or array comes back as indented JSON text. No match or an error gives an empty
        /// string.
        /// </summary>
        public string getItemToString(string jpath)
        {
            try
            {
                var tokens = this.jsonObj.SelectTokens(jpath);
                if (tokens != null && tokens.Count() > 0)
                {
                    return tokens.ElementAt(0).ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return string.Empty;
            }
        }

        public bool existItem(string jpath)
        {
            try
            {
                var tokens = this.jsonObj.SelectTokens(jpath);
                if (tokens != null && tokens.Count() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Dispatches on the runtime type: strings take the parse-from-text route, and all other
        /// values are serialized. A null value throws at GetType, which is caught and returned as
        /// false.
        /// </summary>
        public bool updateItemValue(string itempath, object value,string name="")
        {
            try
            {
                if (value.GetType() == typeof(string))
                {
                    this.updateItemValueFromString(itempath, value.ToString(),name);
                }
                else
                {
                    this.updateItemValueFromObject(itempath, value, name);
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same string-versus-object dispatch as updateItemValue, with itemname null by
        /// default, for a top-level value or for appending to an array.
        /// </summary>
        public bool addItemValue(string itempath, object itemvalue, string itemname = null)
        {
            try
            {
                if (itemvalue.GetType() == typeof(string))
                {
                    this.addItemValueFromString(itempath, itemvalue.ToString(), itemname);
                }
                else
                {
                    this.addItemValueFromObject(itempath, itemvalue, itemname);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// With no name, a JSONPath removes only its first match, while plain text removes a
        /// top-level property. With a name, the first match must be an object; if it lacks that
        /// property, Property returns null and the call returns false.
        /// </summary>
        public bool removeItem(string itempath, string name="")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    if (isJPath(itempath))
                    {
                        var tokens = this.jsonObj.SelectTokens(itempath);
                        if (tokens != null && tokens.Count() > 0)
                        {
                            tokens.ElementAt(0).Remove();
                        }
                    }
                    else
                    {
                        this.jsonObj.Remove(itempath);
                    }
                }
                else {
                    var tokens = this.jsonObj.SelectTokens(itempath);
                    if (tokens != null && tokens.Count() > 0)
                    {
                        ((JObject)tokens.ElementAt(0)).Property(name).Remove();
                    }
                }
                

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// Overwrites the file with the current in-memory JSON and reports a write failure as false
        /// instead of throwing.
        /// </summary>
        public bool updateJsonFile()
        {
            try
            {
                this.saveJson();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Saves before releasing the state, so disposing persists every change. A write error
        /// propagates, because saveJson is not wrapped here, and any later call fails because the
        /// object and path are null.
        /// </summary>
        public void Dispose()
        {
            this.saveJson();
            this.jsonObj = null;
            this.filePath = null;
        }
    }
}
