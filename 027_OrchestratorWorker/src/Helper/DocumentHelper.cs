/*
 * Reads attribute values from XML files on disk through one lazily created shared instance.
 * getAttribute puts a single name in a list and passes it to getNodeAttributes. That method
 * streams the file and stops at the first start element with the given local name. It returns the
 * requested attributes found on that element, keyed by name. Errors are logged rather than thrown.
 */
using SynchronizerLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.IO;
namespace OrchestratorWorker.Helper
{
    public class DocumentHelper
    {

        /// <summary>
        /// Marked volatile so a thread reading it without the lock sees a fully constructed object.
        /// </summary>
        private static volatile DocumentHelper instance = null;
        private static object syncInst = new object();

        // Propiedades estaticas
        // Singleton
        public static DocumentHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        // Checked again inside the lock so two threads that both saw null before
                        // locking create only one instance.
                        if (instance == null)
                        {
                            instance = new DocumentHelper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Obtenemos un atributo de un nodo determinado de un xml
        /// </summary>
        /// <param name="pathDocument"></param>
        /// <param name="node"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public string getAttribute(string pathDocument, string node, string attr)
        {
            List<string> attrs = new List<string>();
            attrs.Add(attr);
            // When the node or attribute is missing, or reading fails, the dictionary is empty.
            // FirstOrDefault then yields a default pair whose Value is null, so the caller gets
            // null.
            return getNodeAttributes(pathDocument, node, attrs).FirstOrDefault().Value;
        }

        /// <summary>
        /// Obtenemos los atributos de un node de un determinado documento xml;
        /// </summary>
        /// <param name="pathDocument"></param>
        /// <param name="node"></param>
        /// <param name="attrs"></param>
        /// <returns></returns>
        public Dictionary<string, string> getNodeAttributes(string pathDocument, string node, List<String> attrs)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            try
            {
                using (XmlReader reader = XmlReader.Create(pathDocument))
                {
                    while (reader.Read())
                    {
                        // Compares the local name only, so a namespace prefix does not affect the
                        // match.
                        if (reader.IsStartElement() && reader.LocalName.Equals(node))
                        {
                            if (attrs.Count > 0)
                            {
                                foreach (String attr in attrs)
                                {
                                    String value = reader[attr];
                                    // The indexer gives null for an absent attribute. Skipping it
                                    // means the dictionary holds only attributes that are present.
                                    // A name listed twice makes Add throw, which the catch below
                                    // handles.
                                    if (value != null)
                                    {
                                        attributes.Add(attr, value);
                                    }
                                }
                            }
                            // Returns at the first matching element, so later elements with the
                            // same name are never read.
                            return attributes;
                        }
                    }
                    return attributes;
                }

            }
            catch (Exception e)
            {
                // Nothing is rethrown, so the caller receives whatever was collected before the
                // failure.
                Logger.LogFatal(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " - Error: " + e.Message, null);
                return attributes;
            }
        }
    }
}
